/*
 * Handles appointment, client and billing actions for the main form. Appointment changes go to
 * SyncHelper with the current sync options, and the medical visit control is flagged to reload
 * when the change touches its current client. Appointment deletions also remove the appointment's
 * prestations and visit. Billing helpers build bills through billingControl and then switch to the
 * billing view by clicking billingButton. Letter helpers open a letter dialog, copy its heading,
 * footer and page settings back into options.VisitOptions, and reapply them through
 * ConfigureMedicalVisit. Appointment and patient lists are handed to DataTransfer for export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.ClientClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.VelriTra;
using Brividor.DoctorsOffice.Configuration;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalVisitControl;
using Brividor.Prestations;
using Brividor.RichEditorControls;
using Brividor.RichEditorControls.StickyNotes;
using Brividor.StickyNotesPanel;
using Brividor.SyncLibrary;

namespace OutlookSync
{
    public partial class MainForm : Form
    {
        #region private methods

        /// <summary>
        /// Passes the list and the shared database to DataTransfer.ExportAppointments and returns
        /// its result unchanged.
        /// </summary>
        private bool ValidateAppointments(List<Appointment> appList)
        {
            return DataTransfer.ExportAppointments(database, appList);
        }

        /// <summary>
        /// Decides whether an appointment may be deleted, and may detach its visit first.
        /// Appointments later than now use EmptyVisitDeletingBehaviour. Earlier appointments use
        /// NotEmptyVisitDeletingBehaviour, unless the current user lacks visits permission. True
        /// allows the deletion; a detach returns whatever DetachVisitFromAppointment reports.
        /// </summary>
        private bool ConfirmAppointmentDelete(Appointment app)
        {
            // The dialog label is the date in dd/MM/yyyy form followed directly by the client
            // name, with no separator between them.
            string AppointmentFullName = app.DateTime.ToString("dd/MM/yyyy") + app.ClientFullName;

            // Future appointments use the empty-visit setting, and the dialog is built with false
            // as its first argument.
            if (app.DateTime > DateTime.Now)
            {
                switch (options.VisitOptions.EmptyVisitDeletingBehaviour)
                {
                    case VisitDeleteBehaviour.Ask:
                        AppointmentDeleteDialog dlg = new AppointmentDeleteDialog(false, AppointmentFullName);
                        dlg.ShowDialog();
                        // When the dialog's KeepVisit is true, the method returns true without
                        // detaching; otherwise it returns the detach result. The dialog is
                        // disposed before either return.
                        bool illDelete = dlg.KeepVisit;
                        dlg.Dispose();

                        if (illDelete == true)
                            return true;
                        else
                            return database.VisitsDB.DetachVisitFromAppointment(app);

                    case VisitDeleteBehaviour.AlwaysDelete:
                        return true;

                    case VisitDeleteBehaviour.AlwaysDetach:
                        return database.VisitsDB.DetachVisitFromAppointment(app);

                    // NeverDelete shows a warning and refuses the deletion.
                    case VisitDeleteBehaviour.NeverDelete:
                        DialogResult dr2 = MessageBox.Show(ResourceStrings.CantDeleteAppointmentBecauseOfSettingsString, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                }
            }
            else if (database.CurrentUserDetails.VisitsPermission == false)
            {
                // Without visits permission, the setting is skipped and the visit is detached with
                // no prompt.
                return database.VisitsDB.DetachVisitFromAppointment(app);
            }
            else
            {
                switch (options.VisitOptions.NotEmptyVisitDeletingBehaviour)
                {
                    case VisitDeleteBehaviour.Ask:
                        // Same choices as the future-appointment branch, but the dialog is built
                        // with true as its first argument.
                        AppointmentDeleteDialog dlg = new AppointmentDeleteDialog(true, AppointmentFullName);
                        DialogResult dr = dlg.ShowDialog();
                        bool illDelete = dlg.KeepVisit;
                        dlg.Dispose();

                        if (illDelete == true)
                            return true;
                        else
                            return database.VisitsDB.DetachVisitFromAppointment(app);

                    case VisitDeleteBehaviour.AlwaysDelete:
                        return true;

                    case VisitDeleteBehaviour.AlwaysDetach:
                        return database.VisitsDB.DetachVisitFromAppointment(app);

                    case VisitDeleteBehaviour.NeverDelete:
                        DialogResult dr2 = MessageBox.Show(ResourceStrings.CantDeleteAppointmentBecauseOfSettingsString, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                }
            }
            // Reached only when the configured behaviour matches none of the four cases.
            return false;
        }
        
        /// <summary>
        /// Adds a sticky note whose text is the client name, the date, the prestations string and
        /// the description. setReminderIfNeeded picks the VisualOnly alarm, otherwise None.
        /// alarmDate is passed through either way, and CreateNote's result is returned.
        /// </summary>
        private bool CreateAppointmentNote(Appointment app, DateTime alarmDate, bool setReminderIfNeeded, bool alignLeft)  
        {
            NoteAlarm alarm;

            if (setReminderIfNeeded)
            {
                alarm = NoteAlarm.VisualOnly;
            }
            else
            {
                alarm = NoteAlarm.None;
            }

            // The description is appended straight after the prestations string, with no
            // separator.
            return stickyNotesPanel.CreateNote(app.ClientFullName + " - " + app.DateTime.ToString("dd/MM/yyyy") + " - " +
             ((Brividor.GenericDatabaseLibrary.IPrestationsSupplier)database.PrestationsDB).GetPrestationsString(app.Prestations, true)
             + app.Description, alarmDate, alarm, alignLeft);
        }

        /// <summary>
        /// Notifies SyncHelper, then flags medicalVisitControl for reload when the appointment's
        /// non-zero ClientID equals the ID of the client currently shown. Returns true only when
        /// that flag was set.
        /// </summary>
        private bool OnAppointmentUpdated(Appointment app)
        {
            SyncHelper.AppointmentUpdated(app, options.SyncOptions);

            // A ClientID of 0 skips the client comparison entirely.
            if (app.ClientID != 0)
            {
                if (medicalVisitControl.CurrentClient != null)
                {
                    if (app.ClientID == medicalVisitControl.CurrentClient.ID)
                    {
                        medicalVisitControl.NeedsUpdateFromDB = true;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same sync call and reload check as OnAppointmentUpdated. When the reload flag
        /// is set it returns true at once, so the sharing step below runs only for appointments of
        /// other clients.
        /// </summary>
        private bool OnAppointmentCreated(Appointment app)
        {
            SyncHelper.AppointmentCreated(app, options.SyncOptions);

            if (app.ClientID != 0)
            {
                if (medicalVisitControl.CurrentClient != null)
                {
                    if (app.ClientID == medicalVisitControl.CurrentClient.ID)
                    {
                        medicalVisitControl.NeedsUpdateFromDB = true;
                        return true;
                    }
                }
            }

            // Either option marks the visit stored under the appointment's ID as shared. Any
            // exception while fetching or saving that visit is swallowed, and the method still
            // returns false.
            if ((options.VisitOptions.AutomaticallyShareOnSaving) || 
                (options.ScheduleOptions.AutoShareVisit) )
            {
                try
                {
                    MedicalVisit visit = database.VisitsDB.GetVisit(app.ID);
                    visit.Shared = true;
                    database.VisitsDB.ModifyVisit(visit);
                }
                catch
                {

                }
            }

            return false;
        }

        /// <summary>
        /// Notifies SyncHelper, then removes the appointment's prestations and its visit from the
        /// data set; both results are ignored. The visit control is flagged for reload when its
        /// loaded list holds a visit whose ID equals appID, because visits are keyed by appointment
        /// ID here.
        /// </summary>
        private void OnAppointmentDeleted(int appID, int clientID)
        {
            SyncHelper.AppointmentDeleted(appID, clientID, options.SyncOptions);

            bool prestDeleteResults = ((Brividor.GenericDatabaseLibrary.IPrestationsSupplier)database.PrestationsDB).RemoveAllAppointmentPrestations(appID);
            bool visDeleteResults = database.VisitsDB.RemoveMedicalVisitFromDataSet(appID);

            // A null VisitList skips the check.
            if (medicalVisitControl.VisitList != null)
                foreach (MedicalVisit v in medicalVisitControl.VisitList)
                {
                    if (v.ID == appID)
                    {
                        medicalVisitControl.NeedsUpdateFromDB = true;
                        return;
                    }
                }
        }

        /// <summary>
        /// Bulk removal: drops each appointment's visit from the data set, with no SyncHelper call.
        /// It tracks whether any appointment belongs to the displayed client and sets the reload
        /// flag once, after the loop. An empty list returns false.
        /// </summary>
        private bool OnAppointmentsRemoved(List<Appointment> apps)
        {
            bool needsUpdate = false;
            foreach (Appointment app in apps)
            {
                bool visDeleteResults = database.VisitsDB.RemoveMedicalVisitFromDataSet(app.ID);

                if (app.ClientID != 0)
                {
                    if (medicalVisitControl.CurrentClient != null)
                    {
                        if (app.ClientID == medicalVisitControl.CurrentClient.ID)
                            needsUpdate = true;
                    }
                }
            }

            if (needsUpdate)
            {
                medicalVisitControl.NeedsUpdateFromDB = true;
                return true;
            }
            return false;

        }

        /// <summary>
        /// Creates a bill from one appointment. It returns early when billing is disabled, or when
        /// the appointment already has a BillID and the user answers No. Holding Control dates the
        /// bill on the appointment date instead of today; holding Shift makes an estimate.
        /// </summary>
        private void BillAppointment(Appointment app)
        {
            if (billingEnabled == false)
                return;

            if ((app.BillID != 0) && (MessageBox.Show(ResourceStrings2.GetString(17989), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No))
            {
                return;
            }

            DateTime billDate; 

            if (!KeyboardHelper.IsControlKeyPressed)
            {
                billDate = DateTime.Now;
            }
            else
            {
                billDate = app.DateTime;
            }

            BillType billType = BillType.Bill;

            if (KeyboardHelper.IsKeyPressed(Keys.ShiftKey))
                billType = BillType.Estimate;
            
            // The appointment's client is billed unless BillToClientID is non-zero. If that lookup
            // throws, the error message is shown and the appointment's client is kept.
            Client client = app.Client;
            if (app.BillToClientID != 0)
            {
                try
                {
                    client = database.GetBillingClient(app.BillToClientID);
                }
                catch(Exception ex)
                {
                    DialogResult dr = MessageBox.Show(ResourceStrings2.GetString(18121) + ex.Message);
                }
            }

            // The location group is resolved from the appointment's location and passed along with
            // only the billable prestations.
            AppointmentLocationGroup group = options.ScheduleOptions.GetLocationGroupForLocation(app.LocationID);

            List<PrestationInApp> prestations = FilterBillablePrestations(app.Prestations);
            IBillBaseInfo bill = billingControl.CreateBillWithDetails(billDate, client, prestations, app, billType, group, true, null, false, -1);

            // On success, the bill ID is stored on the appointment, saved synchronously, and the
            // billing view is opened. A null bill leaves the appointment untouched.
            if (bill != null)
            {
                app.BillID = bill.ID;
                database.ScheduleDB.ModifyAppointmentSynchronous(app, false, null);
                billingButton.PerformClick();
            }
        }
        
        /// <summary>
        /// Creates a bill that is not linked to an appointment. When emailing is requested, the
        /// patient's email becomes the recipient; a missing patient leaves it null. Returns the new
        /// bill's ID, or 0 when no bill was created.
        /// </summary>
        private int CreateBill(DateTime billDate, Client client, List<PrestationInApp> prestations, bool showBill, bool sendEmailWhenCreatingBill, bool attachToDoctor, int forcedInsuranceID)
        {
            string emailToSendTo = null;

            if (sendEmailWhenCreatingBill)
            {
                Patient p = database.GetPatient(client.ID, false);
                if (p != null)
                    emailToSendTo = p.Email;
            }


            IBillBaseInfo bill = billingControl.CreateBillWithDetails(
                billDate,
                client,
                FilterBillablePrestations(prestations),
                null,
                BillType.Bill,
                null,
                showBill,
                emailToSendTo,
                attachToDoctor,
                forcedInsuranceID);

            if (bill != null)
            {
                billingButton.PerformClick();
                return bill.ID;
            }
            return 0;
        }

        private void ShowBill(int billID)
        {
            // Switches to the billing view only when billingControl reports the bill was shown.
            if (billingControl.ShowBill(billID))
                billingButton.PerformClick();
        }

        private string GetBillDescription(int id)
        {
            // Returns the bill's ToString text, or a resource string when no bill has this ID.
            Bill bill = database.BillingDB.GetBillByID(id);
            if (bill == null)
                return ResourceStrings2.GetString(18214);

            return bill.ToString();
        }

        private string GetClientFullName(int id)
        {
            // Returns the client's full name, or the same resource string as GetBillDescription
            // when no client is found.
            Client c = database.ClientDB.GetPatient(id, true);
            if (c == null)
                return ResourceStrings2.GetString(18214);
            else
                return c.FullName;
        }

        /// <summary>
        /// Searches bills by the appointment client's surname and first name, with dateLow set to
        /// the appointment's day. The user picks from a dialog and the first selected bill's ID is
        /// returned. It returns 0 when there is no appointment or client, the dialog is cancelled,
        /// or nothing is selected.
        /// </summary>
        private int FindBillForAppointment(Appointment app)
        {
            if ((app == null) || (app.Client == null))
                return 0;

            BillFindData data = new BillFindData();
            data.surname = app.ClientSurname;
            data.name = app.ClientFirstName;
            data.findBills = true;
            data.dateLow = app.DateTime.Date;

            List<Bill> bills = database.BillingDB.FindBillsSynchronous(data);
            
            BillsFoundDialog dlg = new BillsFoundDialog(billingControl);
            dlg.BillsList = bills;

            int elected = 0;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.SelectedBills.Count > 0)
                    elected = dlg.SelectedBills[0].ID;
            }

            dlg.Dispose();
            return elected;
        }

        /// <summary>
        /// With refreshLetters, the schedule is flagged, and the visit control too when its current
        /// client differs from c. Otherwise the client listing is flagged only when the surname's
        /// first letter maps to the letter index on display. An empty or null surname throws here
        /// and is ignored.
        /// </summary>
        private void RefreshClientViews(Client c, bool refreshLetters)
        {
            if (refreshLetters)
            {
                scheduleControl.NeedsUpdateFromDB = true;
                if (medicalVisitControl.CurrentClient != c)
                {
                    medicalVisitControl.NeedsUpdateFromDB = true;
                }
            }
            else
            {
                try
                {
                    if (ClientListingControl.GetIndexFromLetter(c.Surname[0]) == clientListing.CurrentLetterIndex)
                        clientListing.NeedsUpdateFromDB = true;
                }
                catch
                {
                }
            }
        }

        private void DeleteClientMedia(int cID)
        {
            ((IMedicalMediaDatabase)database.VisitsDB).DeleteAllClientMediaFromFileSystem(cID);
        }

        /// <summary>
        /// Clears the visit control if it shows the deleted client, then reloads all data.
        /// </summary>
        private void OnClientDeleted(int cID)
        {
            Client current_client = medicalVisitControl.CurrentClient;
            if (current_client != null)
            {
                if (current_client.ID == cID)
                {
                    medicalVisitControl.ClearControl(false);
                }
            }
            ReloadAllData(false);
        }

        private bool LoadClientVisits(Client c)
        {
            // Loads the visits synchronously before switching to the visit view; the method always
            // returns true.
            medicalVisitControl.LoadVisitsSynchronous(c, 0);
            medicalVisitButton.PerformClick();
            return true;
        }

        private bool ShowPatientLetter(Patient c)
        {
            clientListing.ShowLetterDialog(c.ID, null, false);
            return true;
        }

        /// <summary>
        /// Opens a letter dialog for the patient, dated now, using CurrentDoctor, and ignores the
        /// dialog result. Heading and footer are copied back only when non-null, while the saved
        /// lists and page settings are copied unconditionally. ConfigureMedicalVisit then reapplies
        /// them.
        /// </summary>
        private bool EditPatientLetter(Patient c)
        {
            letterDialog = medicalVisitControl.CreateLetterDialog(c, DateTime.Now, CurrentDoctor, null);
            DialogResult res = letterDialog.ShowDialog();

            if (letterDialog.HeadingInfo != null)
            {
                options.VisitOptions.LetterHeadingInfo = letterDialog.HeadingInfo;
            }
            options.VisitOptions.SavedLetterHeadingInfos = letterDialog.LetterControl.HeaderSavedHeadingInfos;

            if (letterDialog.FooterInfo != null)
            {
                options.VisitOptions.LetterFooterInfo = letterDialog.FooterInfo;
            }
            options.VisitOptions.SavedLetterFooterInfos = letterDialog.LetterControl.FooterSavedHeadingInfos;

            options.VisitOptions.LetterPageSettings = letterDialog.LetterControl.LetterEditorControl.PageSettings;
            ConfigureMedicalVisit();
            letterDialog.Dispose();
            return true;
        }

        /// <summary>
        /// Searches the schedule by surname, name and birth date across a fixed, very wide date
        /// range. A null client returns false.
        /// </summary>
        private bool FindClientAppointments(Client c)
        {
            if (c == null)
            {
                return false;
            }

            FindAppointmentData data = new FindAppointmentData();
            data.surname = c.Surname;
            data.name = c.Name;
            data.birthDate = new DateTime?(c.BirthDate);
            data.rangeStart = new DateTime?(new DateTime(1970, 1, 1));
            data.rangeEnd = new DateTime?(new DateTime(2079, 1, 1));

            scheduleControl.FindAppointments(data);

            return true;
        }

        /// <summary>
        /// Opens a manual bill with no prestations. It is refused for a null patient, when billing
        /// is disabled, or when manual billing is disabled in the billing options; in that last
        /// case a message is shown. The billing view opens whatever bill is returned.
        /// </summary>
        private bool CreateManualBill(Patient c)
        {
            if (c == null)
            {
                return false;
            }

            if (billingEnabled == false)
                return false;

            if (billingControl.Options.DisableManualBilling == true)
            {
                DialogResult Result = MessageBox.Show(ResourceStrings2.GetString(18221));
                return false;
            }

            Bill bill = billingControl.CreateBillWithDetails(DateTime.Now, c, null, BillType.Bill, 0, null, true, false, -1);
            billingButton.PerformClick();

            return true;
        }

        private bool OpenPatientRecord(Client c)
        {
            if (c == null)
            {
                return false;
            }

            // This cast throws InvalidCastException when c is not a Patient. The extras view is
            // opened before the recipe is created.
            Patient p = (Patient)c;
            extrasButton.PerformClick();
            clientPanelState.CreateRecipeForPatient(p);
            return true;
        }

        private bool ShowPatientDocuments(Client c)
        {
            // Switches to the billing view first, then shows this client's documents.
            billingButton.PerformClick();
            billingControl.ShowPatientDocuments(c.ID);
            return true;
        }

        /// <summary>
        /// Prints letters for several patients. The list is kept in the patients field while the
        /// dialog is open. The dialog opens for the first patient, with printing events wired to
        /// HandleMultiLetterPrint and SetLetterCustomPatientString. An empty list returns at once.
        /// Options are copied back as in EditPatientLetter.
        /// </summary>
        private void PrintPatientLetters(List<Patient> clients)
        {
            if (clients.Count == 0)
            {
                return;
            }

            patients = clients;

            letterDialog = medicalVisitControl.CreateLetterDialog(clients[0], DateTime.Now, CurrentDoctor, null);
            isLetterOpen = true;
            letterDialog.LetterControl.OnPrinting += new SabPrintEventHandler(HandleMultiLetterPrint);
            letterDialog.LetterControl.PrintingNextLetter += new MultiPrintingEventHandler(SetLetterCustomPatientString);

            DialogResult res = letterDialog.ShowDialog();
            if (letterDialog.HeadingInfo != null)
            {
                options.VisitOptions.LetterHeadingInfo = letterDialog.HeadingInfo;
            }
            options.VisitOptions.SavedLetterHeadingInfos = letterDialog.LetterControl.HeaderSavedHeadingInfos;

            if (letterDialog.FooterInfo != null)
            {
                options.VisitOptions.LetterFooterInfo = letterDialog.FooterInfo;
            }
            options.VisitOptions.SavedLetterFooterInfos = letterDialog.LetterControl.FooterSavedHeadingInfos;

            options.VisitOptions.LetterPageSettings = letterDialog.LetterControl.LetterEditorControl.PageSettings;
            ConfigureMedicalVisit();
            letterDialog.Dispose();
        }

        private bool MatchIds(int clientID, int reportsDays)
        {
            // Delegates entirely to ShowNotAllowedMessage and returns its result.
            return ShowNotAllowedMessage(clientID, reportsDays);
        }

        private void ValidatePatients(List<Patient> patients)
        {
            // Exports the patients through DataTransfer; the returned flag is not used further.
            bool needsUpdate = DataTransfer.ExportPatients(database, patients);
        }

        #endregion
    }
}
