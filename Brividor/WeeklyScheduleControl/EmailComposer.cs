/*
 * Dialog for editing an e-mail template: a text box holds the template, and a list offers named
 * tokens that a double-click inserts at the caret. Callers read the result through TheText, and
 * the OK and Cancel buttons close the form with the matching dialog result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    public class EmailComposer : Form
    {
        private IContainer components = null;
        private TextBox TextContent;
        private Button ButtonOk;
        private Button ButtonCancel;
        private GroupBox GroupSubstitutions;
        private ListBox Substitutions;
        private GroupBox GroupHelp;
        private Label LabelHelp;

        /// <summary>
        /// Flat caption/token pairs: even indexes hold list captions and odd indexes tokens, so
        /// list item i maps to entry 2i+1.
        /// </summary>
        private string[] SubstitutionAssignments = new string[]
        {
            "Client first name", @"\C_Firstname",
            "Client surname", @"\C_Surname",
            "Client full name", @"\C_Name",
            "Doctor", @"\Doctor",
            "Appointment date", @"\App_Date",
            "Appointment time", @"\App_Time",
            "Practice name", @"\Practice",
            "Practice address", @"\P_Address",
            "Practice phone", @"\Phone",
            "Practice e-mail", @"\CC_emails",
            "Calendar link", @"\Link"
        };

        public EmailComposer(string text)
        {
            InitializeComponent();
            TextContent.Text = text;

            // Adds only the captions, in array order, which keeps each list index aligned with its
            // pair; 22 entries give 11 items.
            for (int i = 0; i < SubstitutionAssignments.Length / 2; i++)
            {
                int index = Substitutions.Items.Add(SubstitutionAssignments[i * 2]);
            }
        }

        public string TheText
        {
        	get { return TextContent.Text; }
        }

        private void SubstitutionsMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Substitutions.SelectedItem == null)
            {
                return;
            }

            // Setting Text resets the caret, so this saved position is used to place it after the
            // inserted text, e.g. from 5 to 13.
            int beginning_text_cursor_position = TextContent.SelectionStart;
            // Appends a closing backslash to the token; e.g. \Doctor becomes \Doctor\, eight
            // characters.
            string text_to_insert = SubstitutionAssignments[Substitutions.SelectedIndex * 2 + 1] + @"\";
            // Inserts at SelectionStart without removing any selected text.
            TextContent.Text = TextContent.Text.Insert(TextContent.SelectionStart, text_to_insert);
            TextContent.Select(beginning_text_cursor_position + text_to_insert.Length, 0);
        }

        private void SubstitutionsSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmailComposer));
            this.TextContent = new TextBox();
            this.ButtonOk = new Button();
            this.ButtonCancel = new Button();
            this.GroupSubstitutions = new GroupBox();
            this.Substitutions = new ListBox();
            this.GroupHelp = new GroupBox();
            this.LabelHelp = new Label();
            this.GroupSubstitutions.SuspendLayout();
            this.GroupHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextContent
            // 
            resources.ApplyResources(this.TextContent, "TextContent");
            this.TextContent.Name = "TextContent";
            // 
            // ButtonOk
            // 
            resources.ApplyResources(this.ButtonOk, "ButtonOk");
            this.ButtonOk.DialogResult = DialogResult.OK;
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // GroupSubstitutions
            // 
            resources.ApplyResources(this.GroupSubstitutions, "GroupSubstitutions");
            this.GroupSubstitutions.Controls.Add(this.Substitutions);
            this.GroupSubstitutions.Name = "GroupSubstitutions";
            this.GroupSubstitutions.TabStop = false;
            // 
            // Substitutions
            // 
            resources.ApplyResources(this.Substitutions, "Substitutions");
            this.Substitutions.FormattingEnabled = true;
            this.Substitutions.Name = "Substitutions";
            this.Substitutions.SelectedIndexChanged += new EventHandler(this.SubstitutionsSelectedIndexChanged);
            this.Substitutions.MouseDoubleClick += new MouseEventHandler(this.SubstitutionsMouseDoubleClick);
            // 
            // GroupHelp
            // 
            resources.ApplyResources(this.GroupHelp, "GroupHelp");
            this.GroupHelp.Controls.Add(this.LabelHelp);
            this.GroupHelp.Name = "GroupHelp";
            this.GroupHelp.TabStop = false;
            // 
            // LabelHelp
            // 
            resources.ApplyResources(this.LabelHelp, "LabelHelp");
            this.LabelHelp.Name = "LabelHelp";
            // 
            // EmailComposer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.GroupHelp);
            this.Controls.Add(this.GroupSubstitutions);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.TextContent);
            this.Name = "EmailComposer";
            this.GroupSubstitutions.ResumeLayout(false);
            this.GroupHelp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
