/*
 * A dialog with two spin boxes, a bill number and a year, which Number and Year read and write as
 * int. OK and Cancel set the dialog result.
 */
using System;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// Asks for the number and year of a bill to create.
    /// </summary>
    public class NewBillNumberChoiceDialog : Form
    {
        private NumericUpDown numberUpDown;
        private NumericUpDown yearUpDown;
        private Button btnOK;
        private Button btnCancel;

        public NewBillNumberChoiceDialog()
        {
            this.numberUpDown = new NumericUpDown();
            this.yearUpDown = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            this.numberUpDown.SetBounds(8, 8, 100, 20);
            // Raising the maximum to int.MaxValue keeps the (int) cast in the Number getter from
            // overflowing. The minimum stays at the control's default of 0.
            this.numberUpDown.Maximum = int.MaxValue;
            this.yearUpDown.SetBounds(116, 8, 80, 20);
            this.yearUpDown.Minimum = 1900;
            this.yearUpDown.Maximum = 9999;
            // Value is set after the limits because, under the default maximum of 100, the current
            // year would be out of range and throw.
            this.yearUpDown.Value = DateTime.Now.Year;

            this.btnOK.SetBounds(40, 40, 75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.SetBounds(121, 40, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new System.Drawing.Size(204, 71);
            this.Controls.Add(this.numberUpDown);
            this.Controls.Add(this.yearUpDown);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public int Number
        {
            get { return (int)this.numberUpDown.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its limits, so
            // Number = -1 or Year = 1899 fails here.
            set { this.numberUpDown.Value = value; }
        }

        public int Year
        {
            get { return (int)this.yearUpDown.Value; }
            set { this.yearUpDown.Value = value; }
        }
    }
}
