using System;
using System.Windows.Forms;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Edits the name, notes, default discount and agreement type of a discounted price list. The
    /// list is changed only when the dialog is confirmed.
    /// </summary>
    public class DiscountedPriceListDialog : Form
    {
        private DiscountedPriceList list;
        private TextBox nameTextBox;
        private TextBox notesTextBox;
        private NumericUpDown defaultDiscountNumericUpDown;
        private NumericUpDown agreementTypeNumericUpDown;

        public DiscountedPriceListDialog(DiscountedPriceList list)
        {
            this.list = list;

            nameTextBox = new TextBox();
            nameTextBox.Dock = DockStyle.Top;
            nameTextBox.Text = list.Name;
            notesTextBox = new TextBox();
            notesTextBox.Dock = DockStyle.Top;
            notesTextBox.Text = list.Notes;
            defaultDiscountNumericUpDown = new NumericUpDown();
            defaultDiscountNumericUpDown.Dock = DockStyle.Top;
            // Bounds are set before Value, since a Value outside them throws;
            // DefaultDiscountPercent must lie between -100 and 100.
            defaultDiscountNumericUpDown.Minimum = -100;
            defaultDiscountNumericUpDown.Maximum = 100;
            defaultDiscountNumericUpDown.Value = list.DefaultDiscountPercent;
            agreementTypeNumericUpDown = new NumericUpDown();
            agreementTypeNumericUpDown.Dock = DockStyle.Top;
            // The minimum stays at its default of 0, so AgreementType must not be negative.
            agreementTypeNumericUpDown.Maximum = int.MaxValue;
            agreementTypeNumericUpDown.Value = list.AgreementType;

            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            okButton.Click += new EventHandler(okButton_Click);
            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;

            // Docking starts from the last control added. The Top boxes are therefore added in
            // reverse, so name, notes, discount and agreement type show from the top down, and
            // Cancel ends up below OK.
            Controls.Add(agreementTypeNumericUpDown);
            Controls.Add(defaultDiscountNumericUpDown);
            Controls.Add(notesTextBox);
            Controls.Add(nameTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Runs before the OK result closes the dialog; Cancel never reaches here, so the list
        /// stays untouched.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            list.Name = nameTextBox.Text;
            list.Notes = notesTextBox.Text;
            list.DefaultDiscountPercent = (int)defaultDiscountNumericUpDown.Value;
            list.AgreementType = (int)agreementTypeNumericUpDown.Value;
        }
    }
}
