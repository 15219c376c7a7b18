/*
 * A fixed-size dialog with one short-format date picker. OK and Cancel set the dialog result, and
 * Enter and Escape press them through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// Asks for the date of a bill to create.
    /// </summary>
    public class NewBillDateChoiceDialog : Form
    {
        private DateTimePicker datePicker;
        private Button btnOK;
        private Button btnCancel;

        public NewBillDateChoiceDialog()
        {
            this.datePicker = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            this.datePicker.SetBounds(8, 8, 188, 20);
            // The short format shows only the date, so the time of day can be neither seen nor
            // edited here.
            this.datePicker.Format = DateTimePickerFormat.Short;

            this.btnOK.SetBounds(40, 40, 75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.SetBounds(121, 40, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new System.Drawing.Size(204, 71);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The chosen day, at midnight.
        /// </summary>
        public DateTime BillDate
        {
            // The setter keeps any time of day in the picker, but the getter drops it: a value set
            // at 14:30 reads back as midnight of the same day.
            get { return this.datePicker.Value.Date; }
            set { this.datePicker.Value = value; }
        }
    }
}
