/*
 * Handles the options panel's buttons and inputs: SMS preset and email text editing,
 * add/edit/delete forwarding, preview labels, custom icons, location groups and birthday alerts.
 * Edits are made in modal dialogs, and results are written back to panel fields, button Tags or
 * scheduleOptions only when the dialog returns OK. Add, edit and delete clicks call handler
 * delegates held by the panel, and a button disables itself when its delegate is null. Location
 * group edits update PanelLocationGroups first and then clear list rows that point at removed
 * groups.
 */
namespace Brividor.WeeklyScheduleControl
{
    using Brividor.GenericDatabaseLibrary;
    using Brividor.SmsProviderGateway;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Brividor.IconsProvider;
    using Brividor.AppointmentClassLibrary;
    using Brividor.ClientClassLibrary;

    public partial class ScheduleOptionsPanel : UserControl
    {
        private void EditFirstSmsPreset(object sender, EventArgs e)
        {
            // The dialog edits a throwaway preset that holds only the text, so cancelling leaves
            // firstPresetText untouched.
            SmsPreset tempPreset = new SmsPreset();
            tempPreset.MessageText = firstPresetText;
            using (SmsPresetDialog dlg = new SmsPresetDialog(AutomaticSmsManagement.placeholders, false) { Preset = tempPreset })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    firstPresetText = dlg.Preset.MessageText;
            }
        }

        private void EditSecondSmsPreset(object sender, EventArgs e)
        {
            // Same pattern as the first preset, but it reads and writes birthdayPresetSmsText.
            SmsPreset tempPreset = new SmsPreset();
            tempPreset.MessageText = birthdayPresetSmsText;
            using (SmsPresetDialog dlg = new SmsPresetDialog(AutomaticSmsManagement.placeholders, false) { Preset = tempPreset })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    birthdayPresetSmsText = dlg.Preset.MessageText;
            }
        }

        private void OnAddButtonClick(object sender, EventArgs e)
        {
            // With no subscriber the button disables itself, so later clicks do nothing instead of
            // silently failing.
            if (addHandler != null)
                addHandler(this, null);
            else
                addButton.Enabled = false;
        }

        private void OnEditButtonClick(object sender, EventArgs e)
        {
            if (editHandler != null)
                editHandler(this, null);
            else
                editButton.Enabled = false;
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            // The delete button calls checkSmsConnectionHandlers, not confirmedDeleteHandler; the
            // confirmed delete is raised in ConfirmDelete.
            if (checkSmsConnectionHandlers != null)
                checkSmsConnectionHandlers(this, null);
            else
                deleteButton.Enabled = false;
        }

        private void UpdateButtonForeColor(object sender, EventArgs e)
        {
            var b = (Button)sender;
            // GetBrightness is the HSL lightness, from 0 to 1. For example, navy (0,0,128) gives
            // (128+0)/2/255 ≈ 0.25, so the text turns white; light grey gives black text.
            if (b.BackColor.GetBrightness() < .5d)
                b.ForeColor = Color.White;
            else
                b.ForeColor = Color.Black;
        }

        private void OnExampleRefresh(object sender, EventArgs e)
        {
            UpdateExampleMessage();
        }

        private void UpdateExampleMessage()
        {
            var temp1 = Scheduling.SchedulerResources.AutoSmsExampleString;
            string temp2;
            // Fills the resource template with three values: {0} is today plus dayOffsetUpDown
            // days, {1} is the time one hour from now, and {2} is today plus daysScheduleAheadBox
            // days. For example, on day 10 with an offset of 2 and a look-ahead of 7, it shows day
            // 12 and day 17. The decimal up-down values are truncated by the Int32 cast.
            temp2 = string.Format(temp1, 
                (DateTime.Now.Date.AddDays((Int32)dayOffsetUpDown.Value)).ToShortDateString(), 
                (DateTime.Now.AddHours(1)).ToShortTimeString(),
                (DateTime.Now.Date.AddDays((Int32)daysScheduleAheadBox.Value)).ToShortDateString());
            exampleMessageLabel.Text = temp2;
        }

        private void UpdateSendTimeLabel(object sender, EventArgs e)
        {
            // Adds hoursBeforeUpDown to the picked appointment time, so 09:00 with 3 hours shows
            // 12:00. The result is written into logPathLabel.
            DateTime tempMinEnd = appointmentDatePicker.Value.AddHours((Int32)hoursBeforeUpDown.Value);
            logPathLabel.Text = String.Format(Scheduling.E_OptionsPanelResStrings.MinEndTimeInfoString, tempMinEnd.ToShortTimeString());
        }

        private void ConfirmDelete(object sender, EventArgs e)
        {
            // Answering No returns, so the delete handler runs only after a Yes.
            if (MessageBox.Show(Scheduling.SchedulerResources.ConfirmDeleteString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            if (confirmedDeleteHandler != null)
                confirmedDeleteHandler(this, null);
        }

        private void ManageCustomIcons(object sender, EventArgs e)
        {
            using (SqlConnection conn = connectionProvider())
            {
                // Reloads from the database first, so the dialog starts from the stored icons, not
                // a stale cache.
                ScheduleIconsProvider.ReloadCustomIcons(conn);
                List<CustomIcon> temp = ScheduleIconsProvider.CustomIcons32;
                using (CustomIconsManagementDialog dlg = new CustomIconsManagementDialog(temp))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        temp = dlg.GetCustomIcons();
                        // The edited list is saved back over the same open connection only when
                        // the dialog returns OK.
                        bool success = ScheduleIconsProvider.SaveCustomIcons(conn, temp);
                    }
                }
                conn.Dispose();
            }
        }

        private void EditLocationGroups(object sender, EventArgs e)
        {
            using (var dlg = new LocationGroupsDialog(PanelLocationGroups))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The flag is set before the list is replaced, so other code can see that the
                    // groups differ from what was loaded.
                    locationGroupsChanged = true;
                    PanelLocationGroups = dlg.LocationGroups;
                    // Must run after the assignment so that rows are checked against the new group
                    // list.
                    RefreshLocationGroupItems();
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private List<AppointmentLocationGroup> PanelLocationGroups
        {
            get { return appointmentLocationGroups; }
            set { appointmentLocationGroups = value; }
        }

        private void RefreshLocationGroupItems()
        {
            foreach(ListViewItem item in locationGroupsList.Items)
            {
                // The second subitem's Tag holds a group ID as a boxed int. A row whose group is
                // gone gets empty text and Tag 0, so it stays non-null and is checked again on the
                // next refresh.
                if (item.SubItems[1].Tag != null)
                {
                    AppointmentLocationGroup matchingGroup = PanelLocationGroups.Find(g => g.ID == (int)item.SubItems[1].Tag);
                    if (matchingGroup == null)
                    {
                        item.SubItems[1].Text = "";
                        item.SubItems[1].Tag = 0;
                    }
                }
            }
        }

        private void ValidateSmsCapability(object sender, EventArgs e)
        {
            // The flag lets this method turn itself off while it changes the checkbox itself.
            if (!smsWarningEnabled)
                return;

            if (ScheduleControl.ThisPCCanSendAutomaticSms == false)
            {
                MessageBox.Show(Scheduling.E_OptionsPanelResStrings.ActivateAutomaticSmsOnThisPCString);
                // Setting Checked can raise the checkbox's change events. Clearing the flag first
                // makes any call back into this method return at once, instead of showing the
                // warning a second time.
                smsWarningEnabled = false;
                autoRefreshCheck.Checked = false;
                smsWarningEnabled = true;
            }
        }

        private void EditEmailOne(object sender, EventArgs e)
        {
            // Each email body lives in its button's Tag. A Tag that is not a string reaches the
            // composer as null.
            EmailComposer ec = new EmailComposer(emailButtonOne.Tag as string);
            if (ec.ShowDialog() == DialogResult.OK)
                emailButtonOne.Tag = ec.TheText;

            ec.Dispose();
        }

        private void EditEmailTwo(object sender, EventArgs e)
        {
            EmailComposer ec = new EmailComposer(emailButtonTwo.Tag as string);
            if (ec.ShowDialog() == DialogResult.OK)
                emailButtonTwo.Tag = ec.TheText;

            ec.Dispose();
        }

        private void EditEmailThree(object sender, EventArgs e)
        {
            EmailComposer ec = new EmailComposer(emailButtonThree.Tag as string);
            if (ec.ShowDialog() == DialogResult.OK)
                emailButtonThree.Tag = ec.TheText;

            ec.Dispose();
        }

        private void EditEmailFour(object sender, EventArgs e)
        {
            EmailComposer ec = new EmailComposer(emailButtonFour.Tag as string);
            if (ec.ShowDialog() == DialogResult.OK)
                emailButtonFour.Tag = ec.TheText;

            ec.Dispose();
        }

        private void ToggleFilterComboBox(object sender, EventArgs e)
        {
            // The archive filter combo can be used only while automatic archiving is checked.
            archiveCombo.Enabled = archiveAutoCheck.Checked;
        }

        private void ShowTimeInfo(object sender, EventArgs e)
        {
            MessageBox.Show(Scheduling.SchedulerResources.DefaultTimeInfoString);
        }

        private void ApplyBirthdayAlertFilter(object sender, EventArgs e)
        {
            // Without a provider, the filter stored earlier is left unchanged.
            if (birthdayAlertFilterProvider is null)
                return;

            scheduleOptions.BirthdayAlertFilter = birthdayAlertFilterProvider();
        }

        private void PromptBirthdayAlerts(object sender, EventArgs e)
        {
            // Matches birth dates ending in today's month and day as four digits. For example, 7
            // March gives 3*100+7 = 307, formatted as "0307", so the clause becomes LIKE '%0307'.
            string filter = "AND RIF_DATA_NASCITA LIKE \'%" + ((DateTime.Now.Month * 100) + DateTime.Now.Day).ToString("0000") + "\'";
            // The user filter is wrapped in parentheses, so its own OR terms cannot widen the
            // birthday condition.
            if (!String.IsNullOrEmpty(scheduleOptions.BirthdayAlertFilter))
            {
                filter += " AND (" + scheduleOptions.BirthdayAlertFilter + ")";
            }
            var supplier = clientSupplierProvider();

            var clients = supplier.FindBaseClients(filter);
            var patients = new List<Patient>();
            // With no birthday matches, the method returns without any message.
            if (clients.Count == 0)
                return;

            string message = @"Seguenti pazienti trovati:" + Environment.NewLine;
            bool raiseMessageBox = false;
            foreach (var client in clients)
            {
                var pat = supplier.GetPatient(client.ID, false);
                // Only patients with a mobile number are listed, since only they can get an SMS;
                // the box appears only if at least one qualifies.
                if (!String.IsNullOrEmpty(pat.MobileNumber))
                {
                    raiseMessageBox = true;
                    message += client.FullName + Environment.NewLine;
                    patients.Add(pat);
                }
            }
            if (raiseMessageBox)
            {
                var result = MessageBox.Show(message, @"Invia SMS promemoria?", MessageBoxButtons.YesNo);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; it is released only on explicit disposal,
            // not during finalization.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

    }
}
