/*
 * Edits a PatientLabelSettings object in a modal dialog. The constructor copies its rows, four
 * margins and label count into the controls, and the OK button's Click handler writes them back
 * into that same object, which Settings then returns. A row box is remembered when focus leaves
 * it, so a double-click in the field list or a press of the add button appends the selected field
 * in brackets to that box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
namespace Brividor.ClientListingControlLibrary.Reports
{
    public partial class LabelSettingsDialog : Form
    {
        TextBox[] pierceableRows;
        /// <summary>
        /// Set on Leave, so it still names the last row box after focus moves to the field list or
        /// add button; it stays null until some row box has been left.
        /// </summary>
        TextBox currentBox;
        PatientLabelSettings implement;
        public LabelSettingsDialog(PatientLabelSettings settings)
        {
            this.implement = settings;
            InitializeComponent();
            // These dialog results close the form after implementSettings_Click has saved the
            // values, or close it without saving on cancel.
            implementSettings.DialogResult = DialogResult.OK;
            copyrightInclude.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.implementSettings;
            this.CancelButton = this.copyrightInclude;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MinimizeBox = this.MaximizeBox = false;
            pierceableRows = new TextBox[] { 
                rowOne, rowTwo, rowThree, rowFour, rowFive, rowSix, 
                rowSeven, rowEight, rowNine, rowTen };
            int idx = 0;
            foreach (string row in settings.Rows)
            {
                pierceableRows[idx++].Text = row;
            }
            // Index order is left, top, bottom, right, and implementSettings_Click uses the same
            // order.
            leftMargin.Value = (decimal)settings.labelMargins[0];
            topMargin.Value = (decimal)settings.labelMargins[1];
            bottomMargin.Value = (decimal)settings.labelMargins[2];
            rightMargin.Value = (decimal)settings.labelMargins[3];
            try
            {
                // The designer limits labelCount to 1 through 4, so a stored 0 or 7 throws here
                // and the count falls back to 1.
                labelCount.Value = (decimal)settings.labelCount;
            }
            catch
            {
                labelCount.Value = 1;
            }
        }

        private void implementSettings_Click(object sender, EventArgs e)
        {
            // Rows.Length sets how many boxes are saved; row box i goes back to Rows[i].
            for (int i = 0; i < implement.Rows.Length; i++)
            {
                implement.Rows[i] = pierceableRows[i].Text;
            }
            implement.labelMargins[0] = (float)leftMargin.Value;
            implement.labelMargins[1] = (float)topMargin.Value;
            implement.labelMargins[2] = (float)bottomMargin.Value;
            implement.labelMargins[3] = (float)rightMargin.Value;
            implement.labelCount = (int)labelCount.Value;
        }
        public PatientLabelSettings Settings
        {
            get { return this.implement; }
        }

        private void addField2Selected_Click(object sender, EventArgs e)
        {
            AddRowToText();
        }

        private void AddRowToText()
        {
            if (availFields.SelectedIndex != -1 && currentBox != null)
            {
                string s = availFields.SelectedItem.ToString();
                // For a selected item X, this appends "[X]" to the end of the text, not at the
                // caret.
                currentBox.Text += string.Format("[{0}]", s);
            }
        }

        private void listedRow_Enter(object sender, EventArgs e)
        {
            currentBox = (TextBox)sender;
        }

        private void pierceableRows_Enter(object sender, EventArgs e)
        {
            // Every box is reset to white first, so only the box just entered stays highlighted.
            foreach (TextBox tb in pierceableRows)
            {
                tb.BackColor = Color.White;
            }
            ((TextBox)sender).BackColor = Color.AliceBlue;
        }

        private void availFields_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddRowToText();
        }

        

    }
}
