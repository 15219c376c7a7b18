/*
 * Builds a fixed-size modal form in code, with a one-line code box, a multi-line text box, and OK
 * and Cancel buttons. The caller sets EntryCode and EntryText before ShowDialog and reads them
 * back after it closes. Both properties read and write the text boxes directly, so the controls
 * are the only store of the values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
    /// <summary>
    /// Asks for the code and the text of one entry of a CodeAndTextQuickSelectionDialog. A code
    /// already in the list is handled by the caller, which gives the new entry a suffix.
    /// </summary>
    public class CodeTextEntryDialog : Form
    {
        private Dictionary<string, string> entries;
        private bool editing;
        private TextBox codeTextBox;
        private TextBox textTextBox;
        private Button okButton;
        private Button cancelButton;

        public CodeTextEntryDialog(Dictionary<string, string> entries, bool editing)
        {
            this.entries = entries;
            this.editing = editing;

            this.codeTextBox = new TextBox();
            this.textTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();

            this.codeTextBox.SetBounds(12, 12, 360, 20);
            this.textTextBox.SetBounds(12, 40, 360, 150);
            this.textTextBox.Multiline = true;
            // AcceptsReturn makes Enter add a line inside the text box. From the code box, Enter
            // still presses the form's AcceptButton.
            this.textTextBox.AcceptsReturn = true;
            this.textTextBox.ScrollBars = ScrollBars.Vertical;
            this.okButton.SetBounds(216, 200, 75, 23);
            this.okButton.Text = "OK";
            // A button's DialogResult closes the modal form with that result on click, so neither
            // button needs a click handler.
            this.okButton.DialogResult = DialogResult.OK;
            this.cancelButton.SetBounds(297, 200, 75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;

            // The size fits the controls with a 12-pixel margin: 12 + 360 + 12 = 384 wide, and the
            // buttons' bottom at 200 + 23, plus 12, gives 235 high.
            this.ClientSize = new System.Drawing.Size(384, 235);
            this.Controls.AddRange(new Control[] { this.codeTextBox, this.textTextBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
        }

        /// <summary>
        /// Setting it before ShowDialog prefills the code box; reading it afterwards returns
        /// whatever the user left there.
        /// </summary>
        public string EntryCode
        {
            get { return this.codeTextBox.Text; }
            set { this.codeTextBox.Text = value; }
        }

        public string EntryText
        {
            get { return this.textTextBox.Text; }
            set { this.textTextBox.Text = value; }
        }
    }
}
