/*
 * Builds a modal form with one input per distinct template parameter name and reads the entered
 * values back keyed by that name. The constructor picks each input's kind from the list
 * dictionary, the name's two-character prefix or a bracketed option list, then wraps it in a
 * top-docked group box tagged with the raw name. ParametersAndValues walks those group boxes and
 * turns each box's single child into a string. The OK and Cancel buttons set DialogResult, so a
 * caller reads the values after ShowDialog returns OK.
 */
namespace Brividor.RichEditorControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TemplateParametersDialog : Form {
        public TemplateParametersDialog(string[] parameters , Dictionary<string , string[]>parameterLists ) {
            InitializeComponent();

            List<string> parametersList = new List<string>();

            // Repeated names are skipped so each name gets one box; without this, the Add in
            // ParametersAndValues would throw on a duplicate key.
            foreach (string param in parameters) {
                if (parametersList.Contains(param))
                    continue;
                parametersList.Add(param);

                string labelText;
                GroupBox groupBox = new GroupBox();
                // The raw name, prefix and brackets included, becomes the result key, so it must
                // match the text between the template markers exactly.
                groupBox.Tag = param;
                groupBox.Size = new Size(800, 50);
                groupBox.Dock = DockStyle.Top;

                // The checks below are tested in order. A name found in parameterLists always gets
                // a ComboBox and keeps its prefix in the label. Prefixes win over brackets, so
                // "r_x[a|b]" becomes a rich text box.
                bool isList = parameterLists.ContainsKey(param);
                bool isInt = param.StartsWith("i_");
                bool isBool = param.StartsWith("b_");
                bool isDate = param.StartsWith("d_");
                bool isTime = param.StartsWith("t_");
                bool isRtf = param.StartsWith("r_");
                bool isMultiItemList = param.Contains("[") && param.Contains("]");

                if (isList) {
                    ComboBox field = new ComboBox();
                    field.Items.AddRange(parameterLists[param]);
                    field.Dock = DockStyle.Fill;
                    groupBox.Controls.Add(field);

                    labelText = param;
                } else if (isInt) {
                    NumericUpDown field = new NumericUpDown();
                    field.Dock = DockStyle.Fill;
                    // This raises the NumericUpDown default maximum of 100. The minimum keeps its
                    // default of 0.
                    field.Maximum = int.MaxValue;
                    labelText = param.Substring(2);

                    groupBox.Controls.Add(field);
                } else if (isBool) {
                    CheckBox field = new CheckBox();
                    field.Dock = DockStyle.Fill;
                    // Cuts the two-character prefix, so "b_Paid" becomes the label "Paid"; the
                    // date, time and rich text branches cut their prefixes in the same way.
                    labelText = param.Substring(2);
                    field.Text = labelText;

                    groupBox.Controls.Add(field);
                } else if (isDate) {
                    DateTimePicker field = new DateTimePicker();
                    field.Dock = DockStyle.Fill;
                    labelText = param.Substring(2);
                    field.Format = DateTimePickerFormat.Custom;
                    field.CustomFormat = "MMMM dd, yyyy";

                    groupBox.Controls.Add(field);
                } else if (isTime) {
                    DateTimePicker field = new DateTimePicker();
                    field.Dock = DockStyle.Fill;
                    labelText = param.Substring(2);
                    field.Format = DateTimePickerFormat.Custom;
                    field.CustomFormat = "hh:mm tt";   
                    field.ShowUpDown = true;

                    groupBox.Controls.Add(field);
                } else if (isRtf) {
                    RichEditorControl field = new RichEditorControl();
                    groupBox.Size = new Size(800, 100);
                    field.Dock = DockStyle.Fill;
                    groupBox.Controls.Add(field);

                    labelText = param.Substring(2);
                } else if (isMultiItemList) {
                    int indexOfBracket = param.IndexOf("[");
                    labelText = param.Substring(0, indexOfBracket);
                    // Everything after the first "[" up to the last "]" is split on "|", so
                    // "Color[red|blue]" offers "red" and "blue".
                    int indexOfClosing = param.LastIndexOf("]");
                    // If the last "]" comes before the first "[", as in "a]b[c", the options are
                    // everything after "[", here just "c".
                    string options = indexOfClosing > indexOfBracket
                        ? param.Substring(indexOfBracket + 1, indexOfClosing - indexOfBracket - 1)
                        : param.Substring(indexOfBracket + 1);
                    string[] spOptions = options.Split('|');

                    ComboBox field = new ComboBox();
                    field.Items.AddRange(spOptions);
                    field.Dock = DockStyle.Fill;
                    groupBox.Controls.Add(field);
                } else {
                    TextBox field = new TextBox();
                    field.Dock = DockStyle.Fill;
                    groupBox.Controls.Add(field);

                    labelText = param;
                }

                groupBox.Text =  labelText;

                this.panel.Controls.Add(groupBox);
                // Docked controls lay out from the back of the z-order. Bringing each new box to
                // the front therefore stacks the boxes top to bottom in parameter order.
                groupBox.BringToFront();
            }
            // This counts every entry, repeated names included, at 50 pixels each, plus fixed
            // space. Three names give 42+150+50 = 242, while nine give 542, which is capped to
            // 500.
            int height = 42 + 50 * parameters.Length + 50;
            if (height > 500)
                height = 500;

            this.Height = height;
        }

        public Dictionary<string, string> ParametersAndValues {
            get {
                Dictionary<string, string> parametersAndValues = new Dictionary<string, string>();
                // Only group boxes are read. Controls[0] is the one input each constructor branch
                // added.
                foreach (Control control in this.panel.Controls) {
                    if (control is GroupBox) {
                        GroupBox box = (GroupBox)control;

                        string parameter = control.Tag as string;
                        Control @field = box.Controls[0];
                        string val = null;

                        // Check boxes yield "True" or "False", and rich text yields its RTF
                        // markup. Every other input yields its Text: the custom date or time
                        // format, the typed number, or the ComboBox text, which may be typed
                        // rather than picked.
                        if (@field is CheckBox)
                            val = ((@field as CheckBox).Checked) ? "True" : "False";
                        else if (@field is RichEditorControl)
                            val = (@field as RichEditorControl).AdvRichEditComponent.Rtf;
                        else
                            val = @field.Text;
                        
                        
                        parametersAndValues.Add(parameter, val);
                    }
                }
                return parametersAndValues;
            }
        }


        private Button okButton;
        private Button cancelButton;
        private Panel panel;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing  && components != null) 
				components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Placement, sizes and captions come from the form's resources. The panel is added before
        /// the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateParametersDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// panel
			// 
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// TemplateParametersForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Name = "TemplateParametersForm";
			this.ResumeLayout(false);
        }
    }
}
