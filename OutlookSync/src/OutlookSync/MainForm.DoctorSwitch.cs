/*
 * Switches the main window between a single doctor, the all-doctors overview and a doctor group,
 * and routes the lab window's patient and bill requests through that switching. ChangeDoctor is
 * the central path: it saves open data and the outgoing doctor's schedule settings, repoints the
 * databases and billing control, reloads options and data, then restores the incoming doctor's
 * locations and last viewed day. SelectDoctorGroup and ChangeDoctor call each other: picking a
 * group while a single doctor is active first switches to the all-doctors entry, and every doctor
 * change clears the group. The SuppressStats flag and the doctorGroup field decide what
 * UpdateTitle and the widgets show.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Billing;
using Brividor.MedicalCabinetDatabase;
using Brividor.VelriTra;

using Brividor.Billing.BillingControlLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.Prestations.PanelLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.LabClassLibrary;
using Brividor.LabInterfaceLibrary;
using Brividor.CommonElleliaHelpers;

namespace OutlookSync
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the window title and status bar from one of three cases: a single doctor
        /// (SuppressStats false) shows the doctor's surname, full name and coloured image; the
        /// overview with no group shows the overview text; a selected group shows its name. Any
        /// internet booking notice is appended after a dash, so a title "X" with notice "N" becomes
        /// "X - N".
        /// </summary>
        private void UpdateTitle()
        {
            string doctorsTabText = "";

            if (!SuppressStats)
            {
                Doctor doc = database.CurrentDoctor;

                doctorsTabText = string.Format(ResourceStrings.DoctorsMainWindowText, doc.Surname, ResourceStrings.MultiDoctorString);

                statusRightLabel.Visible = true;
                // A transparent back colour lets the doctor's coloured image show as the label
                // background.
                statusRightLabel.BackColor = System.Drawing.Color.Transparent;
                statusRightLabel.BackgroundImage = doc.ColouredImage;

                statusLeftLabel.Text = doc.FullName;
            }
            else if (doctorGroup == null)//allDoctors
            {
                // Overview with no group; the right label is hidden because no single doctor image
                // applies.
                doctorsTabText = string.Format(ResourceStrings.DoctorsMainWindowText, ResourceStrings.OverviewString);
                statusRightLabel.Visible = false;
                statusLeftLabel.Text = ResourceStrings.OverviewString;
            }
            else
            {
                doctorsTabText = string.Format(ResourceStrings.DoctorsMainWindowText, doctorGroup.Name);
                statusRightLabel.Visible = false;
                statusLeftLabel.Text = doctorGroup.Name;
            }

            if (!string.IsNullOrEmpty(InternetBookingNotice))
            {
                doctorsTabText += " - " + InternetBookingNotice;
            }

            this.Text = doctorsTabText;
        }
        #region Fonctions Evenements

        private void OnDoctorMenuItemClick(object sender, EventArgs e)
        {
            // Each doctor menu item carries its Doctor in Tag, so the clicked item gives the
            // doctor directly; a sender or Tag of another type would make these casts throw.
            Doctor chosenDoctor = (Doctor)((ToolStripItem)sender).Tag;

            ChangeDoctor(chosenDoctor);
        }

        /// <summary>
        /// Order matters here: the outgoing doctor's day, location and multi-location choice are
        /// stored while CurrentDoctor still points to it, and only then is CurrentDoctor replaced
        /// and the databases reloaded.
        /// </summary>
        internal void ChangeDoctor(Doctor chosenDoctor)
        {
            // Raised for the whole switch and lowered as the very last step.
            ChangingDoctor = true;

            SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
            SplashScreen.StartSplashScreen(false, false, false, false);

            // Checks the doctor item whose DoctorIndex matches the chosen doctor and unchecks the
            // other doctor items; matching is by index, so a different Doctor instance with the
            // same index still matches. Separators and other non-menu items are skipped.
            foreach (ToolStripItem tmpToolStripItem in windowDropDownButton.DropDown.Items)
            {
                if (!(tmpToolStripItem is ToolStripMenuItem))
                {
                    continue;
                }
                if (tmpToolStripItem.Tag is Doctor)
                {
                    ToolStripMenuItem tmpToolStripMenuItem = (ToolStripMenuItem)tmpToolStripItem;
                    bool itemSelected = ((Doctor)tmpToolStripMenuItem.Tag).DoctorIndex == chosenDoctor.DoctorIndex;
                    tmpToolStripMenuItem.Checked = itemSelected;
                    tmpToolStripMenuItem.BackColor = itemSelected ? SystemColors.Menu : Color.Transparent;
                }
            }

            // Open data is saved under the outgoing doctor before anything switches.
            SaveOpenData(false);
            // Choosing the all-doctors entry turns on overview mode, and the chained assignment
            // pushes the same flag to every widget.
            SuppressStats = chosenDoctor == Doctor.allDoctors;
            scheduleControl.OverviewMode = clientListing.OverviewMode = billingControl.OverviewMode = prestationsPanel.OverviewMode = warehousePanel.OverviewMode = medicalVisitControl.OverviewMode = SuppressStats;
            // Clears any group; because SuppressStats is already set for the new choice, a null
            // group never triggers a nested ChangeDoctor.
            SelectDoctorGroup(null);
            StoreAllOptions();

            // Created on demand so the per-doctor location setters and getters below always have a
            // target.
            if (options.NonSharedOptions == null)
            {
                options.NonSharedOptions = new NonSharedOptions();
            }

            // With no current doctor there is nothing to save, so this block is skipped.
            if (CurrentDoctor != null)
            {
                bool currentDoctorSharesBilling = CurrentDoctor.SharesBilling;

                if (options.MultiDoctorSaveScheduleDate)
                {
                    CurrentDoctor.LastDateViewed = scheduleControl.CurrentDay;
                }
                // Location choices are stored keyed by DoctorIndex and read back below for the
                // incoming doctor.
                options.NonSharedOptions.SetLastLocation(CurrentDoctor.DoctorIndex, scheduleControl.CurrentLocation);
                options.NonSharedOptions.SetLastMultiLocation(CurrentDoctor.DoctorIndex, scheduleControl.Options.multiLocations);
                SplashScreen.StatusText = ResourceStrings.SavingSettingsString;
                SaveOptions();
            }

            CurrentDoctor = chosenDoctor;
            SplashScreen.StatusText = ResourceStrings.LoadingDatabaseString;
            // Billing is left out here and switched separately through billingControl on the next
            // line.
            database.ChangeDatabasesExceptBilling(this.CurrentDoctor);

            billingControl.ChangeDoctor(CurrentDoctor);

            // Custom forms reload now only when Stage3 is the active panel; otherwise
            // customFormsNeedUpdate defers the reload.
            if (ActiveHelpPanel == Stage.Stage3)
            { // change custom forms
                SplashScreen.StatusText = ResourceStrings.LoadingCustomFormsString;
                customFormsNeedUpdate = false;
                medicalVisitControl.UpdateCustomFormsDoctor();
            }
            else
            {
                customFormsNeedUpdate = true;
            }

            billingControl.ClearControlBills(false);

            List<AppointmentColour> appointmentColours = database.ScheduleDB.GetAppointmentColours(true);
            // Locations must be reloaded before the multi-location fallback below, which builds
            // its default list from Locations.Count.
            options.ScheduleOptions.Locations = database.ScheduleDB.LoadLocations();
            options.ScheduleOptions.LocationGroups = database.ScheduleDB.LoadLocationGroups();

            // Saved recipes are loaded from the new database and the recipe settings are handed to
            // the panel state.
            Boolean drugListUpdated = clientPanelState.LoadSavedRecipes(database, options.RecipeControlOptions);
            clientPanelState.Settings = options.RecipeControlOptions;

            ApplyOptions();

            database.BusyProcessingDataEnd();

            // Reload, title and schedule setup run after ApplyOptions so they see the new doctor's
            // options.
            ReloadAllData(false);
            UpdateTitle();
            ConfigureScheduleControl(false);

            try
            {
                // Restores the incoming doctor's saved location. With no saved multi-location list
                // every location is selected, so three locations give the list 0, 1, 2; a saved
                // list goes through CheckMultiLocationsIntegrity instead. Any exception here is
                // swallowed and the switch continues.
                scheduleControl.CurrentLocation = options.NonSharedOptions.GetLastLocation(chosenDoctor.DoctorIndex);
                scheduleControl.Options.multiLocations = options.NonSharedOptions.GetLastMultiLocation(chosenDoctor.DoctorIndex);
                if (scheduleControl.Options.multiLocations == null)
                {
                    scheduleControl.Options.multiLocations = new List<int>();
                    for (int counter = 0; counter < options.ScheduleOptions.Locations.Count; counter++)
                    {
                        scheduleControl.Options.multiLocations.Add(counter);
                    }
                }
                else
                {
                    scheduleControl.Options.CheckMultiLocationsIntegrity();
                }
            }
            catch
            {
            }

            ConfigureClientListing();
            try
            {
                // A failure configuring the medical visit is logged without stopping the rest of
                // the switch.
                ConfigureMedicalVisit();
            }
            catch (Exception ex)
            {
                Brividor.MedicalCabinetDatabase.MainDatabase.ErrorHelper.LogException(ex, false);
            }

            billingControl.OptionsPermissionChanged(database.CurrentUserDetails.BillingRecapPermission);

            // The last viewed day is restored only when the new choice is a single doctor.
            if (options.MultiDoctorSaveScheduleDate && !SuppressStats)
            {
                scheduleControl.GoToDay(chosenDoctor.LastDateViewed, false);
            }
            // Sticky notes reload for the new state just before the splash screen closes.
            bool b = stickyNotesPanel.ReloadStickyNotes(null);
            SplashScreen.CloseForm(true);
            ChangingDoctor = false;
        }

        private bool ShowNotAllowedMessage(int doctorIndex, int warehouseIndex)
        {
            // Shows the continue message and returns false whatever button the user picks.
            DialogResult result = MessageBox.Show(ResourceStrings.ContinueAnyway);

            return false;
        }

        /// <summary>
        /// Create the menus that change the current doctors group.
        /// </summary>
        private void RebuildDoctorGroupMenu()
        {
            // Tagged items are collected first and removed afterwards because removing from Items
            // while enumerating it would throw; untagged items stay, and the group items are
            // appended after them.
            List<ToolStripItem> ltsiDoctorGroupsMenuItems = new List<ToolStripItem>();

            // only clicked menus have a .Tag
            foreach (ToolStripItem tsi in warehouseDropDownButton.DropDown.Items)
            {
                if (tsi.Tag != null)
                {
                    ltsiDoctorGroupsMenuItems.Add(tsi);
                }
            }
            foreach (var item in ltsiDoctorGroupsMenuItems)
            {
                warehouseDropDownButton.DropDown.Items.Remove(item);
            }

            foreach (var currentDoctorGroup in DoctorGroupsManager.DoctorGroups)
            {
                ToolStripMenuItem defaultDoctorsItem = new ToolStripMenuItem(currentDoctorGroup.Name, ResourceStrings.doctors);
                defaultDoctorsItem.Tag = currentDoctorGroup;
                // The handler reads the captured item's Tag, so each click selects the group that
                // item was built for.
                defaultDoctorsItem.Click += delegate(object anObject, EventArgs ae)
                {
                    SelectDoctorGroup(defaultDoctorsItem.Tag as DoctorGroup);
                };
                warehouseDropDownButton.DropDown.Items.Add(defaultDoctorsItem);
            }
        }

        /// <summary>
        /// Switches the current doctors group and performes related actions (overview mode, group selection in patient and schedule widgets).
        /// </summary>
        private void SelectDoctorGroup(DoctorGroup newDoctorGroup)
        {
            // From single-doctor mode a non-null group first switches to the all-doctors overview;
            // that ChangeDoctor call itself runs SelectDoctorGroup(null), which is why doctorGroup
            // is assigned only afterwards.
            if (!SuppressStats)
            { // any non null group puts us in overview mode
                if (newDoctorGroup != null)
                {
                    ChangeDoctor(Doctor.allDoctors);

                }
            }

            doctorGroup = newDoctorGroup;
            UpdateTitle();

            // A tagged item is checked when its Tag as a DoctorGroup equals the new group by ==.
            foreach (ToolStripItem tmpToolStripItem in warehouseDropDownButton.DropDown.Items)
            {
                if (tmpToolStripItem.Tag != null)
                {
                    DoctorGroup itemGroup = tmpToolStripItem.Tag as DoctorGroup;
                    (tmpToolStripItem as ToolStripMenuItem).Checked = itemGroup == newDoctorGroup;
                }
            }

            // A group limits the schedule to its location indexes; null restores the normal
            // multi-location view.
            scheduleControl.FilterByDoctorGroup(newDoctorGroup);
            if (newDoctorGroup != null)
            {
                scheduleControl.SetMultiLocation(newDoctorGroup.LocationIndexes);
            }
            else
            {
                scheduleControl.ResetMultiLocationView();
            }
            prestationsPanel.FilterByDoctorGroup(newDoctorGroup);
            // The medical visit widget is filtered only for doctor users.
            if (database.CurrentUserDetails.UserType == UserType.Doctor)
            {
                medicalVisitControl.FilterByDoctorGroup(newDoctorGroup);
            }
        }

        private void OnEditDoctorGroupsClick(object sender, EventArgs e)
        {
            // Groups are reloaded before editing, so the editor starts from stored data. Only OK
            // replaces the in-memory list with the edited groups, but the list is saved and the
            // menu rebuilt either way.
            DoctorGroupsManager.LoadDoctorGroups();
            DoctorGroupEditorForm currentDoctorGroupsManager = new DoctorGroupEditorForm(scheduleControl.Options.Locations);
            if (currentDoctorGroupsManager.ShowDialog() == DialogResult.OK)
            {
                DoctorGroupsManager.DoctorGroups.Clear();
                DoctorGroupsManager.DoctorGroups.AddRange(currentDoctorGroupsManager.ModifiedGroups.ToArray());
            }
            DoctorGroupsManager.SaveDoctorGroups(database);

            RebuildDoctorGroupMenu();
            currentDoctorGroupsManager.Dispose();
        }

        private void LaunchSecondaryWindow()
        {
            // Switches to the reports view, runs the import against the current database, then
            // reloads all data so imported records show.
            reportsButton.PerformClick();
            DataTransfer.ImportFile(this, database);
            ReloadAllData(true);
        }

        private void OpenOutlookSync()
        {
            // Refused in the all-doctors overview. The current client is stored before the dialog
            // opens, and any exception from creating or showing the dialog is shown with its
            // message.
            if (SuppressStats == true)
            {
                MessageBox.Show(ResourceStrings.CannotSendEmailAllDoctors);
                return;
            }

            clientListing.GetAndStoreCurrentClient();

            try
            {
                OutlookSync.OutlookSyncForm emailDA = new OutlookSync.OutlookSyncForm(this, currentReportKind);
                emailDA.ShowDialog();
                emailDA.Dispose();
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ResourceStrings.NoOutlookPIAString + "\n" + ex.Message, "",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Exclamation);
            }
        }

        internal void ShowLabInterface()
        {
            // The lab window is created once and reused; creation needs a full license or a
            // passing license check, and a failed check returns at once. Its events route back to
            // this form for patient editing, opening bills and creating bills.
            if (labInterface == null)
            {
                if (DatabaseHelper.LicenseType != LicenseType.Full && !LicenseChecker.CheckLicense())
                {
                    return;
                }
                labInterface = new LabInterface(database);
                labInterface.FormClosed += new FormClosedEventHandler(OnFormClosed);
                labInterface.PopPatientInfo += new PatientInfoIDHandler(GetPatientForLab);
                labInterface.ShowBill += new IDHandler(OpenBill);
                labInterface.CreateBill += new LabFile.CreateBillHandler(CreateLabBill);
                labInterface.Show();
            }

            // In lab-only mode the other navigation buttons and both drop-downs are hidden and the
            // billing view is shown.
            if (LabOnly)
            {
                newButton.Visible =
                medicalVisitButton.Visible =
                warehouseButton.Visible =
                reportsButton.Visible =
                extrasButton.Visible =
                notesButton.Visible =
                clientsButton.Visible = false;

                warehouseDropDownButton.Visible =
                windowDropDownButton.Visible = false;

                billingButton.PerformClick();
            }
            labInterface.BringToFront();
        }

        private IBillBaseInfo CreateLabBill(LabFile labFile)
        {
            // A non-zero billing doctor index in the lab options that differs from the current
            // doctor switches the main window to that doctor first, so the bill is created under
            // that doctor.
            int location = labInterface.Options.BillingDoctorIndex;
            if (location != 0)
            { // doctor selected from lab options
                if (CurrentDoctor.DoctorIndex != location)
                {
                    ChangeDoctor(Doctor.GetByDoctorIndex(location));
                }
            }

            Patient labPatient = labFile.Patient;
            Patient company = labPatient;
            // The bill goes to the first linked society marked BillLinkedWithCompany, else to the
            // patient; when several qualify, link order decides.
            foreach (ContactLink link in ((IContactLinks)database.ClientDB).GetAllContactLinks(labPatient.ID))
            {
                Patient linkedPatient = database.ClientDB.GetPatient(link.GetTheLinkedContactTo(labPatient.ID).ID, false);
                if (linkedPatient.IsSociety)
                {
                    if (linkedPatient.BillLinkedWithCompany)
                    {
                        company = linkedPatient;
                        break;
                    }
                }
            }

            int billNumber = 0;
            DateTime billDate = DateTime.Now.Date;
            // An existing bill is looked up by BillID; only if it still exists are its number and
            // date reused and the bill deleted, after all open bills are closed. Otherwise number
            // 0 and today's date are passed.
            if (labFile.Bill != null)
            {
                Bill b = database.BillingDB.GetBillByID(labFile.BillID);
                if (b != null)
                {
                    billNumber = labFile.Bill.Number;
                    billDate = labFile.Bill.Date.Date;
                    billingControl.CloseAllBills();
                    database.BillingDB.DeleteBill(b);
                }
            }

            IBillBaseInfo bill = billingControl.CreateBillWithDetails(billDate, company, labFile.LabFileTests, BillType.Estimate, billNumber);
            // The billing view is brought forward only when a bill was created.
            if (bill != null)
            {
                billingButton.PerformClick();
                this.BringToFront();
            }
            return bill;
        }

        private void OpenBill(int billID)
        {
            // Applies the same billing-doctor switch as CreateLabBill, then brings billing forward
            // only if ShowBill reports success.
            int location = labInterface.Options.BillingDoctorIndex;
            if (location != 0)
            { // doctor selected from lab options
                if (CurrentDoctor.DoctorIndex != location)
                {
                    ChangeDoctor(Doctor.GetByDoctorIndex(location));
                }
            }

            if (billingControl.ShowBill(billID))
            {
                billingButton.PerformClick();
                this.BringToFront();
            }
        }
        Patient GetPatientForLab(int ID)
        {
            // Returns null for an unknown ID. An accepted edit is saved and the edited object
            // returned; a cancelled edit is dropped by reloading the patient.
            Patient p = database.GetPatient(ID, true);
            if (p == null)
            {
                return null;
            }

            if (EditPatientDetails(ref p))
            {
                bool ok = database.ClientDB.ModifyPatient(p, false);
            }
            else
            {
                p = database.GetPatient(p.ID, false);
            }
            return p;
        }

        private void OnPreferencesClick(object sender, EventArgs e)
        {
            // Opens the audit log dialog modally and disposes it afterwards.
            AuditLogForm uif = new AuditLogForm(database);
            uif.ShowDialog();
            uif.Dispose();
        }

        static internal void RequireLogin()
        {
            // Unlocks with the shared login's stored user and password; if unlocking fails,
            // isSubmitting is cleared and the application exits.
            UnlockDialog pwc = new UnlockDialog(sharedLoginOptions.CurrentUserID, sharedLoginOptions.CurrentUserPassword);
            pwc.ShowDialog();
            bool uok = pwc.Unlocked;
            pwc.Dispose();

            if (!uok)
            {
                isSubmitting = false;
                Application.Exit();
            }
        }

        internal void CloseAllBills()
        {
            billingControl.CloseAllBills();
        }

        private void HandleHotkeyKeyDown(object sender, KeyEventArgs e)
        {
            // Hotkeys reach the client listing only while Stage2 is the active panel.
            if (ActiveHelpPanel == Stage.Stage2)
            {
                clientListing.HotkeyCheck(e);
            }
        }
        #endregion
        #region Pour supporter le click des boutons.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 shows the help tips for the active panel; returning false marks the key as not
            // handled, so normal dispatch continues.
            if (keyData == (Keys.F1))
            {
                ShowActiveHelpTips();
                return false;    // Indicate Message Is Not Processed
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        private void OnPlaceholderClick(object sender, EventArgs e) { }

        private void OpenHelp(object sender, EventArgs e)
        {
            // The target is the stored text with a resource string appended, passed to
            // Process.Start.
            Process auteur = Process.Start(AppEnvironment.ReadStoredText() + ResourceStrings.BrividorTouchingHeaven);
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            // Refresh only saves open data; it does not reload anything.
            SaveOpenData(false);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
