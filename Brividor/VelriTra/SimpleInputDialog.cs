/*
 * Defines two small modal input forms: one picks an object from a drop-down list and one enters a
 * bounded decimal. Each builds its controls in InitializeComponent from its resource file, then
 * the constructor overrides the captions and fills in the data. Callers show the form, check for
 * DialogResult.OK from the OK button or Enter, and then read SelectedObject or NumericInput.
 */
namespace Brividor.VelriTra
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for choosing an object from a list.
    /// </summary>
    public class SimpleListInputDialog : Form
    {
        private Button btnOk;
        private Button btnCancel;
        private GroupBox groupBox1;
        private Label lblSubtitle;
        private ComboBox cbList;
        private IContainer components = null;

        /// <summary>
        /// Create an input dialog that allows input from a list of object
        /// </summary>
        /// <param name="title">dialog title</param>
        /// <param name="subtitle">text to be shown above the listbox</param>
        /// <param name="list">the list of objects being shown in the listbox, supporting ToString()</param>
        /// <param name="groupboxTitle">optional groupbox title (can be null)</param>
        public SimpleListInputDialog(string title, string subtitle, object[] list, string groupboxTitle = null)
        {
            // Must run first, because it creates the controls the following lines write to; the
            // captions it loads from resources are then overwritten.
            InitializeComponent();
            this.Text = title;
            this.lblSubtitle.Text = subtitle;
            this.groupBox1.Text = groupboxTitle;
            // The drop-down-list style lets the user choose only these items, and none is selected
            // at first.
            cbList.Items.AddRange(list);
        }

        /// <summary>
        /// Get or set the selected object in the listbox
        /// </summary>
        public object SelectedObject
        {
            get
            {
                // This is null when nothing has been chosen, which can happen even after OK
                // because no item is preselected.
                return this.cbList.SelectedItem;
            }
            set
            {
                this.cbList.SelectedItem = value;
            }
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources loads each control's layout and text from the resource entry named after
        /// it. The buttons' DialogResult values, together with AcceptButton and CancelButton, make
        /// Enter and Escape close the dialog with OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SimpleListInputDialog));
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.lblSubtitle = new Label();
            this.cbList = new ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbList);
            this.groupBox1.Controls.Add(this.lblSubtitle);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            this.lblSubtitle.Name = "lblSubtitle";
            // 
            // cbList
            // 
            this.cbList.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbList, "cbList");
            this.cbList.FormattingEnabled = true;
            this.cbList.Name = "cbList";
            // 
            // SimpleListInputDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SimpleListInputDialog";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Dialog for input of a numeric value
    /// </summary>
    public class SimpleNumericInputDialog : Form
    {
        private Button btnOk;
        private Button btnCancel;
        private GroupBox groupBox1;
        private Label lblSubtitle;
        private NumericUpDown nudInput;
        private IContainer components = null;

        /// <summary>
        /// Create a numeric input dialog
        /// </summary>
        /// <param name="title">title of the dialog</param>
        /// <param name="subtitle">sub-title or explanation text</param>
        /// <param name="min">min allowed numeric value</param>
        /// <param name="max">max allowed numeric value</param>
        /// <param name="decimalPlaces">number of decimal places to display in the input</param>
        /// <param name="groupboxTitle">optional title of the box which holds sub-title and input</param>
        public SimpleNumericInputDialog(string title, string subtitle, decimal min, decimal max, int decimalPlaces, string groupboxTitle = null)
        {
            InitializeComponent();
            this.Text = title;
            this.lblSubtitle.Text = subtitle;
            this.groupBox1.Text = groupboxTitle;
            // Maximum is set before Minimum. NumericUpDown moves the other bound when one is set
            // past it, and it clamps the current value into the new range.
            this.nudInput.Maximum = max;
            this.nudInput.Minimum = min;
            this.nudInput.DecimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// Get or set the numeric value shown in the input
        /// </summary>
        public decimal NumericInput
        {
            get
            {
                return this.nudInput.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum to
                // Maximum.
                this.nudInput.Value = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SimpleNumericInputDialog));
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.nudInput = new NumericUpDown();
            this.lblSubtitle = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.nudInput).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.nudInput);
            this.groupBox1.Controls.Add(this.lblSubtitle);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // nudInput
            // 
            resources.ApplyResources(this.nudInput, "nudInput");
            this.nudInput.Name = "nudInput";
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            this.lblSubtitle.Name = "lblSubtitle";
            // 
            // SimpleNumericInputDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SimpleNumericInputDialog";
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.nudInput).EndInit();
            this.ResumeLayout(false);
        }
    }
}
