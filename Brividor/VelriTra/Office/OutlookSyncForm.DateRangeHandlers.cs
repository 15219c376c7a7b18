/*
 * Event handlers for a sync-settings form. The date combo boxes open a DateDialog when their
 * custom-date entry is picked and swap that entry for one that shows the chosen date, keeping the
 * date in a field. The closing handler copies combo indices and radio-button choices into _options
 * for both sync directions, and the direction switch enables one group box at a time. Flags make
 * each date handler ignore calls that arrive while it is already running, and one appointment
 * helper filters the loaded list by date.
 */
namespace Brividor.VelriTra.Office
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Brividor.DoctorsOffice;
    using Brividor.WeeklyScheduleControl;
    using Resources = App.Resources.LocalizedStrings;

    public partial class OutlookSyncForm : Form
    {
        private void HandleToDateComboBox(object sender, EventArgs e)
        {
            // The flag is cleared below before the item list and SelectedIndex are changed, so a
            // re-entry caused by those changes returns here instead of opening a second dialog.
            if (!this._toDateHandlerEnabled)
            {
                return;
            }
            // HandleOutlookToDateComboBox shares this flag, so while either handler runs the other
            // also returns early.
            this._toDateHandlerEnabled = false;
            if(this.cbOuDateTo.SelectedIndex == (int)ToDatePreset.CustomDate) //Custom Date
            {
                DateDialog dateSelection = new DateDialog();
                DialogResult result = dateSelection.ShowDialog();
                // On Cancel the custom entry stays selected but _customToDate keeps its previous
                // value.
                if (result == DialogResult.OK)
                {
                    // Inserting at 7 pushes the old custom entry to 8, which is then removed, so
                    // the item count is unchanged and the labelled custom entry stays at index 7.
                    this.cbOuDateTo.Items.Insert(7,Resources.CustomDateString + string.Format("({0:d})", dateSelection.Date));
                    this._customToDate = dateSelection.Date;
                    this.cbOuDateTo.Items.RemoveAt(8);
                    this.cbOuDateTo.SelectedIndex = 7;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whether the user confirmed or cancelled.
                dateSelection.Dispose();
            }
            this._toDateHandlerEnabled = true;
        }        
        private void HandleFromDateComboBox(object sender, EventArgs e)
        {
            if (!this._fromDateHandlerEnabled)
            {
                return;
            }
            this._fromDateHandlerEnabled = false;
            // The to-date combo is re-enabled on every change, so only the branch below leaves it
            // disabled.
            this.cbOuToDate.Enabled = true;
            if(this.cbOuFromDate.SelectedIndex == (int)FromDatePreset.CustomDate) //Custom Date
            {
                DateDialog dateSelection = new DateDialog();
                DialogResult result = dateSelection.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Same insert-then-remove swap as the to-date handlers, but at index 9, with
                    // the old entry moving to 10.
                    this.cbOuFromDate.Items.Insert(9,Resources.CustomDateString + string.Format("({0:d})", dateSelection.Date));
                    this._customOutlookFromDate = dateSelection.Date;
                    this.cbOuFromDate.Items.RemoveAt(10);
                    this.cbOuFromDate.SelectedIndex = 9;
                }
                dateSelection.Dispose();
            }
            else if(this.cbOuFromDate.SelectedIndex == (int)FromDatePreset.DontSynchronize) //Sync all dates
            {
                // With this from-date preset the to-date combo is disabled.
                this.cbOuToDate.Enabled = false;
            }
            this._fromDateHandlerEnabled = true;
        }
        private void HandleOutlookToDateComboBox(object sender, EventArgs e)
        {
            if (!this._toDateHandlerEnabled)
            {
                return;
            }
            this._toDateHandlerEnabled = false;
            if (this.cbOuToDate.SelectedIndex == (int)ToDatePreset.CustomDate) //Custom Date
            {
                DateDialog dateSelection = new DateDialog();
                DialogResult result = dateSelection.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.cbOuToDate.Items.Insert(7, Resources.CustomDateString + string.Format("({0:d})", dateSelection.Date));
                    this._customOutlookToDate = dateSelection.Date;
                    this.cbOuToDate.Items.RemoveAt(8);
                    this.cbOuToDate.SelectedIndex = 7;
                }
                dateSelection.Dispose();
            }
            this._toDateHandlerEnabled = true;
        }
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it, which raises
            // FormClosing and runs HandleSettingsFormClosing.
            this.DialogResult = DialogResult.OK;
        }
        private void HandleSettingsFormClosing(object sender, FormClosingEventArgs e)
        {
            //Save the dates settings
            this._options.doOuFromDatePreset = (FromDatePreset)this.cbOuFromDate.SelectedIndex;
            // The selected index is cast straight to the preset enum, so combo item order must
            // match the enum values; the custom-date swap keeps both the count and the position.
            // This runs on every close, whatever the DialogResult, and a group with no checked
            // radio button leaves its option at its previous value.
            this._options.doOuToDatePreset = (ToDatePreset)this.cbOuToDate.SelectedIndex;
            //Save the contact sync settings
            if (this.rbOuSyncAllContacts.Checked)
                this._options.doOuPatientsToSync = TriState.Yes;
            else if (this.rbOuSyncSomeContacts.Checked)
                this._options.doOuPatientsToSync = TriState.Some;
            else if (this.rbOuSyncNoneContacts.Checked)
                this._options.doOuPatientsToSync = TriState.No;
            //Save the Create settings
            if (this.rbOuHowCreateYes.Checked)
                this._options.doOuHowCreate = TriState.Yes;
            else if (this.rbOuHowCreateSome.Checked)
                this._options.doOuHowCreate = TriState.Some;
            else if (this.rbOuHowCreateNo.Checked)
                this._options.doOuHowCreate = TriState.No;
            //Save the modify settings
            if (this.rbOuHowModifyYes.Checked)
                this._options.doOuHowModify = TriState.Yes;
            else if (this.rbOuHowModifySome.Checked)
                this._options.doOuHowModify = TriState.Some;
            else if (this.rbOuHowModifyNo.Checked)
                this._options.doOuHowModify = TriState.No;
            //Save the delete settings
            if (this.rbOuHowDeleteYes.Checked)
                this._options.doOuHowDelete = TriState.Yes;
            else if (this.rbOuHowDeleteSome.Checked)
                this._options.doOuHowDelete = TriState.Some;
            else if (this.rbOuHowDeleteNo.Checked)
                this._options.doOuHowDelete = TriState.No;

            //Dates
            this._options.ouDoFromDatePreset = (FromDatePreset)this.cbOuDateFrom.SelectedIndex;
            // The second block saves the other direction from its own controls: cbOuDateFrom,
            // cbOuDateTo and the Db radio buttons.
            this._options.ouDoToDatePreset = (ToDatePreset)this.cbOuDateTo.SelectedIndex;
            //Contacts
            if (this.rbOuSyncContactsYes.Checked)
                this._options.ouDoPatientsToSync = TriState.Yes;
            else if (this.rbOuSyncContactsSome.Checked)
                this._options.ouDoPatientsToSync = TriState.Some;
            else if (this.rbOuSyncContactsNo.Checked)
                this._options.ouDoPatientsToSync = TriState.No;
            //Create
            if (this.rbOuHowCreateYesDb.Checked)
                this._options.ouDoHowCreate = TriState.Yes;
            else if (this.rbOuHowCreateSomeDb.Checked)
                this._options.ouDoHowCreate = TriState.Some;
            else if (this.rbOuHowCreateNoDb.Checked)
                this._options.ouDoHowCreate = TriState.No;
            //Modify
            if (this.rbOuHowModifyYesDb.Checked)
                this._options.ouDoHowModify = TriState.Yes;
            else if (this.rbOuHowModifySomeDb.Checked)
                this._options.ouDoHowModify = TriState.Some;
            else if (this.rbOuHowModifyNoDb.Checked)
                this._options.ouDoHowModify = TriState.No;
            //Delete
            if (this.rbOuHowDeleteYesDb.Checked)
                this._options.ouDoHowDelete = TriState.Yes;
            else if (this.rbOuHowDeleteSomeDb.Checked)
                this._options.ouDoHowDelete = TriState.Some;
            else if (this.rbOuHowDeleteNoDb.Checked)
                this._options.ouDoHowDelete = TriState.No;
        }
        private void HandleSwitchSyncDirection(object sender, EventArgs e)
        {
            // Only the group box matching the checked radio button is enabled and given the
            // lighter background; if neither button is checked, both boxes are disabled and
            // groupBox1 gets the light color.
            this.groupBox5.Enabled = this.radioButton2.Checked;
            this.groupBox1.Enabled = this.radioButton1.Checked;
            if(this.radioButton2.Checked)
            {
                this.groupBox5.BackColor = SystemColors.ControlLightLight;
                this.groupBox1.BackColor = SystemColors.Control;
            }
            else
            {
                this.groupBox1.BackColor = SystemColors.ControlLightLight;
                this.groupBox5.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Builds a new list from _dbOrganizerAppointments without changing it; the result is empty
        /// when nothing matches or when dateFrom is later than dateTo.
        /// </summary>
        private List<GenericAppointment> TrimAppointmentListByDate(DateTime dateFrom, DateTime dateTo)
        {
            List<GenericAppointment> retListAppts = new List<GenericAppointment>();
            foreach (GenericAppointment appt in this._dbOrganizerAppointments)
            {
                // Both bounds are inclusive and compare full date-times, so a dateTo at midnight
                // excludes appointments later that day.
                if (appt.DateTime >= dateFrom && appt.DateTime <= dateTo)
                    retListAppts.Add(appt);
            }
            return retListAppts;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit Dispose, then lets
            // the base Form release its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
