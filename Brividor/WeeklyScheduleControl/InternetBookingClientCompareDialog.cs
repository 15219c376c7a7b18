/*
 * Lays out a three-column table with one row per patient field, putting the booking patient's
 * value beside the similar patient's value. The user's choice is returned only through
 * DialogResult, and neither patient is changed here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Shows the patient created by an internet booking beside an existing patient with the same
    /// name. OK means both are the same person (the booking is moved to the existing patient);
    /// Cancel keeps them apart.
    /// </summary>
    public class InternetBookingClientCompareDialog : Form
    {
        private ListView lvwCompare;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// Both patients' members are read directly, so neither may be null.
        /// </summary>
        public InternetBookingClientCompareDialog(Patient bookingClient, Patient similarClient)
        {
            lvwCompare = new ListView();
            btnOk = new Button();
            btnCancel = new Button();

            lvwCompare.View = View.Details;
            lvwCompare.FullRowSelect = true;
            lvwCompare.Location = new Point(12, 12);
            lvwCompare.Size = new Size(460, 180);
            // Column widths 120 + 165 + 165 = 450 fit inside the 460-pixel list.
            lvwCompare.Columns.Add("", 120);
            lvwCompare.Columns.Add("", 165);
            lvwCompare.Columns.Add("", 165);

            // The order of these calls is the order of the rows.
            AddRow(SchedulerResources.SurnameString, bookingClient.Surname, similarClient.Surname);
            AddRow(SchedulerResources.NameString, bookingClient.Name, similarClient.Name);
            // ToShortDateString uses the current culture, so both dates appear in the same local
            // format.
            AddRow(SchedulerResources.BirthDateString, bookingClient.BirthDate.ToShortDateString(), similarClient.BirthDate.ToShortDateString());
            AddRow(SchedulerResources.AddressString, bookingClient.FullAddress, similarClient.FullAddress);
            AddRow(SchedulerResources.MobileString, bookingClient.MobileNumber, similarClient.MobileNumber);
            AddRow(SchedulerResources.EMailString, bookingClient.Email, similarClient.Email);

            btnOk.Location = new Point(316, 202);
            btnOk.Text = "OK";
            // With DialogResult set on the buttons, a click closes a dialog shown with ShowDialog
            // and returns that value. Enter and Escape do the same through AcceptButton and
            // CancelButton.
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(397, 202);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(484, 237);
            this.Controls.Add(lvwCompare);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The field label becomes the item text, and the two values become its subitems, filling
        /// the second and third columns in that order.
        /// </summary>
        private void AddRow(string field, string bookingValue, string similarValue)
        {
            ListViewItem item = lvwCompare.Items.Add(field);
            item.SubItems.Add(bookingValue);
            item.SubItems.Add(similarValue);
        }
    }
}
