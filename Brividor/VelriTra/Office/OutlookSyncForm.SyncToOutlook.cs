/*
 * Reads the sync options from the form, loads appointments and contacts from both Outlook and the
 * database, and builds lists of create, modify and delete operations that would bring Outlook in
 * line with the database. It then shows those operations for confirmation and applies the
 * confirmed ones to Outlook. The database is the reference side, and each Outlook item is matched
 * to a database entry by the ID it carries. The date-range and TriState fields set at the start
 * are read by every later phase, so they must be filled before any loading or comparing. Contacts
 * are compared and applied before appointments, with PurgeOutlookCache called between phases and
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Brividor.CommonElleliaHelpers;
using OutlookSyncStrings = App.Resources.LocalizedStrings;

namespace Brividor.VelriTra.Office
{
	public partial class OutlookSyncForm : System.Windows.Forms.Form
	{
        #region Event Handlers

        /// <summary>
        /// Runs one complete sync pass: read options, load both sides, compare, confirm, apply. It
        /// returns early without touching Outlook when a date combo has no valid choice or when the
        /// options leave nothing to sync. Load failures are reported to the user and then rethrown
        /// to the caller.
        /// </summary>
        private void SynchronizeClick()
        {
            // Clears date-combo errors left by an earlier attempt, so only problems with the
            // current choices are shown.
            errorProvider1.Clear();
            SplashScreen.StatusText = "Salto a Outlook...";
            SplashScreen.StartSplashScreen(true, true, true, false);
            SplashScreen.AutoAdvanceProgress = 2;
            SplashScreen.ProgressOverflowToZero = true;

            // Purges the Outlook cache before the new pass loads any Outlook data.
            PurgeOutlookCache();

            // Each pass syncs its date range unless its from-date combo says not to.
            syncDateRange = true;
            // From.
            switch ((FromDatePreset)cbOuFromDate.SelectedIndex)
            {
                case FromDatePreset.Today:
                    // Date drops the time of day, so every preset counts from local midnight and
                    // the Today range covers the whole current day.
                    _syncFromDate = DateTime.Now.Date;
                    break;
                case FromDatePreset.Yesterday:
                    // Each past preset subtracts one of the form's TimeSpan fields from today's
                    // midnight.
                    _syncFromDate = DateTime.Now.Date.Subtract(HelperTimespan1Day);
                    break;
                case FromDatePreset.FourDaysAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(MinTimeSpan);
                    break;
                case FromDatePreset.AWeekAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(OneWeekTimeSpan);
                    break;
                case FromDatePreset.TwoWeeksAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(TwoWeeksTimeSpan);
                    break;
                case FromDatePreset.AMonthAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(OneMonthTimeSpan);
                    break;
                case FromDatePreset.TwoMonthsAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(OneHalfMonthTimeSpan);
                    break;
                case FromDatePreset.SixMonthsAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(HalfYearTimeSpan);
                    break;
                case FromDatePreset.OneYearAgo:
                    _syncFromDate = DateTime.Now.Date.Subtract(YearTimeSpan);
                    break;
                case FromDatePreset.CustomDate:
                    _syncFromDate = _customOutlookFromDate;
                    break;
                case FromDatePreset.DontSynchronize:
                    // DontSynchronize turns off appointment syncing, but the to-date combo below
                    // is still read and must hold a valid choice, or the method returns.
                    _syncFromDate = DateTime.MaxValue;
                    syncDateRange = false;
                    break;
                default:
                    // Reached when nothing is selected (SelectedIndex is -1) or the index maps to
                    // no preset; the error is shown beside the combo and nothing is loaded.
                    errorProvider1.SetError(cbOuFromDate, OutlookSyncStrings.PleaseChooseDateString);
                    return;
            }

            // To.
            switch ((ToDatePreset)cbOuToDate.SelectedIndex)
            {
                case ToDatePreset.Tomorrow:
                    // Future presets count forward from today's midnight, so Tomorrow ends the
                    // range at the start of the next day.
                    _syncToDate = DateTime.Now.Date.AddDays(1);
                    break;
                case ToDatePreset.OneWeekFromNow:
                    _syncToDate = DateTime.Now.Date.AddDays(7);
                    break;
                case ToDatePreset.TwoWeeksFromNow:
                    _syncToDate = DateTime.Now.Date.AddDays(14);
                    break;
                case ToDatePreset.OneMonthFromNow:
                    // AddMonths clamps to the length of the target month, so the 31st of a month
                    // followed by a 30-day month gives the 30th.
                    _syncToDate = DateTime.Now.Date.AddMonths(1);
                    break;
                case ToDatePreset.TwoMonthsFromNow:
                    _syncToDate = DateTime.Now.Date.AddMonths(2);
                    break;
                case ToDatePreset.SixMonthsFromNow:
                    _syncToDate = DateTime.Now.Date.AddMonths(6);
                    break;
                case ToDatePreset.OneYearFromNow:
                    _syncToDate = DateTime.Now.Date.AddYears(1);
                    break;
                case ToDatePreset.CustomDate:
                    _syncToDate = _customOutlookToDate;
                    break;
                default:
                    errorProvider1.SetError(cbOuToDate, OutlookSyncStrings.PleaseChooseDateString);
                    return;
            }
            // Each radio group maps to a TriState: the Yes button gives Yes, the No button gives
            // No, and the remaining button gives Some. For the create, modify and delete groups,
            // Some means the user is asked about each item before it is applied.
            if (rbOuSyncAllContacts.Checked)
                _contactsToSync = TriState.Yes;
            else if (rbOuSyncNoneContacts.Checked)
                _contactsToSync = TriState.No;
            else
                _contactsToSync = TriState.Some;
            if (rbOuHowCreateYes.Checked)
                _howCreate = TriState.Yes;
            else if (rbOuHowCreateNo.Checked)
                _howCreate = TriState.No;
            else
                _howCreate = TriState.Some;

            if (rbOuHowModifyYes.Checked)
                _howModify = TriState.Yes;
            else if (rbOuHowModifyNo.Checked)
                _howModify = TriState.No;
            else
                _howModify = TriState.Some;
            if (rbOuHowDeleteYes.Checked)
                _howDelete = TriState.Yes;
            else if (rbOuHowDeleteNo.Checked)
                _howDelete = TriState.No;
            else
                _howDelete = TriState.Some;

            // With no date range and contacts not set to Yes, nothing is left to do, because the
            // Some mode takes its contacts from the in-range appointments. The splash is closed
            // first so the message box is not hidden behind it.
            if (_contactsToSync != TriState.Yes && !syncDateRange)
            {
                SplashScreen.CloseForm(true);
                MessageBox.Show(OutlookSyncStrings.NothingToDoString);
                return;
            }

            // Resets the Outlook lists so that a phase skipped in this pass cannot reuse lists
            // from an earlier one.
            _outlookAppointments = null;
            _outlookContacts = null;

            try
            {
                // A new Outlook application object is created for each pass; loading from it is
                // guarded so a failure closes the splash and tells the user.
                outlookApplication = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                if (syncDateRange)
                    _outlookAppointments = GetOutlookAppointments(_syncFromDate, _syncToDate);
                // The Some mode also loads the Outlook contacts, because every database contact
                // still has to be looked up on the Outlook side.
                if (_contactsToSync != TriState.No)
                    _outlookContacts = GetOutlookContacts();
            }
            catch (System.Exception ex)
            {
                SplashScreen.CloseForm(true);
                MessageBox.Show(OutlookSyncStrings.SyncFailedFromOutlookString);
                throw ex;
            }
            SplashScreen.StatusText = "Dal database...";

            // The database lists start empty, so the Count reads and foreach loops below still
            // work when a load is skipped.
            _dbOrganizerAppointments = new List<GenericAppointment>();
            _dbOrganizerContacts = new List<GenericContact>();
            try
            {
                if (syncDateRange)
                    _dbOrganizerAppointments = _dbConnectionToUse.GetAppointmentsInRange(_syncFromDate, _syncToDate);
                switch (_contactsToSync)
                {
                    case TriState.Yes:
                        _dbOrganizerContacts = _dbConnectionToUse.GetAllContacts();
                        break;
                    case TriState.No:
                        break;
                    case TriState.Some:
                        // Some loads only the contacts linked to the in-range appointments, so the
                        // appointment load above has to run first.
                        _dbOrganizerContacts = _dbConnectionToUse.GetContactsForAppointments(_dbOrganizerAppointments);
                        break;
                    default:
                        throw new System.Exception("Unexpected enum value in CalendarSyncForm.SynchronizeClick()");
                }
            }
            catch (System.Exception ex)
            {
                SplashScreen.CloseForm(true);
                MessageBox.Show(OutlookSyncStrings.SyncFailedFromDoString);
                throw ex;
            }

            int i = 0;
            SplashScreen.StatusText = OutlookSyncStrings.ComparingPatientsString;
            SplashScreen.AutoAdvanceProgress = 0;
            // The progress maximum is the number of database contacts, which is 0 when contact
            // syncing is off.
            SplashScreen.ProgressBarMaximum = _dbOrganizerContacts.Count;
            SplashScreen.Progress = 0;
            List<ContactSyncOperation> contactSyncOperationList = new List<ContactSyncOperation>();

            if (_contactsToSync != TriState.No)
            {
                foreach (GenericContact dataPatient in _dbOrganizerContacts)
                {
                    // The text shows the count before the increment and the bar shows the value
                    // after it, so for 5 contacts the first step reads "0 di 5" while the bar is
                    // at 1.
                    SplashScreen.ProgressBarText = String.Format("{0} di {1}", i++, _dbOrganizerContacts.Count);
                    SplashScreen.Progress = i;
                    // Finds the Outlook contact that carries this database ID; null means Outlook
                    // has no copy yet.
                    _ContactItem item = getOutlookContactByID(_outlookContacts, dataPatient.ID);
                    if (item != null)
                    {
                        // A matched contact becomes a Modify operation only when modifying is
                        // allowed and the two sides differ; matched and equal contacts produce no
                        // operation.
                        if (_howModify != TriState.No && IsDifferent(dataPatient, item) == true)
                        {
                            ContactSyncOperation operation = new ContactSyncOperation();
                            operation.dbContact = dataPatient;
                            operation.outlookContact = item;
                            operation.type = SyncOperationType.Modify;
                            contactSyncOperationList.Add(operation);
                        }
                    }
                    else
                    {
                        // An unmatched database contact becomes a Create operation unless creating
                        // is turned off.
                        if (_howCreate != TriState.No)
                        {
                            ContactSyncOperation operation = new ContactSyncOperation();
                            operation.dbContact = dataPatient;
                            operation.outlookContact = null;
                            operation.type = SyncOperationType.Create;
                            contactSyncOperationList.Add(operation);
                        }
                    }
                }
                // Deletions are proposed only in the Yes mode. In the Some mode the database list
                // holds only the appointment-linked contacts, so a missing ID would not show that
                // the contact is gone from the database.
                if (_contactsToSync == TriState.Yes && _howDelete != TriState.No)
                {
                    foreach (_ContactItem contact in _outlookContacts)
                    {
                        int dbId = GetOutlookContactID(contact);
                        // Outlook contacts whose ID reads as 0 are skipped, so they are never
                        // proposed for deletion.
                        if (dbId == 0)
                            continue;
                        GenericContact dataPatient = GetStoreContactByID(_dbOrganizerContacts, dbId);
                        if (dataPatient == null)
                        {
                            ContactSyncOperation operation = new ContactSyncOperation();
                            operation.dbContact = null;
                            operation.outlookContact = contact;
                            operation.type = SyncOperationType.Delete;
                            contactSyncOperationList.Add(operation);
                        }
                    }
                }
            }
            i = 0;
            SplashScreen.StatusText = "Confronto gli appuntamenti...";
            SplashScreen.ProgressBarText = "";
            SplashScreen.Progress = 0;
            // The progress maximum is reset to the number of database appointments for the second
            // comparison phase.
            SplashScreen.ProgressBarMaximum = _dbOrganizerAppointments.Count;
            List<AppointmentSyncOperation> appointmentSyncOperationList = new List<AppointmentSyncOperation>();

            // With syncing turned off, the appointment list stays empty and the recap dialog shows
            // only contact operations.
            if( syncDateRange )
            {
                foreach (GenericAppointment dataAppointment in _dbOrganizerAppointments)
                {
                    SplashScreen.ProgressBarText = String.Format("{0} di {1}", i++, _dbOrganizerAppointments.Count);
                    SplashScreen.Progress = i;
                    _AppointmentItem item = getOutlookAppointmentByID(_outlookAppointments, dataAppointment.ID);
                    if (item != null) // Exists also in Outlook.
                    {
                        if (_howModify != TriState.No && IsDifferent(dataAppointment, item) == true)
                        {
                            AppointmentSyncOperation operation = new AppointmentSyncOperation();
                            operation.dbAppointment     = dataAppointment;
                            // The extended subject and the contact text are computed once here and
                            // stored on the operation, so the recap dialog and the apply step both
                            // use them.
                            operation.dbAppointmentSubject = GetAppointmentSubjectExtended(dataAppointment);
                            operation.dbAppointmentContact = GetAppointmentContactString( dataAppointment );
                            operation.outlookAppointment   = item;
                            operation.type                 = SyncOperationType.Modify;
                            appointmentSyncOperationList.Add(operation);
                        }
                    }
                    else
                    {
                        if (_howCreate != TriState.No)
                        {
                            AppointmentSyncOperation operation = new AppointmentSyncOperation();
                            operation.dbAppointment     = dataAppointment;
                            operation.outlookAppointment = null;
                            operation.dbAppointmentSubject = GetAppointmentSubjectExtended(dataAppointment);
                            operation.dbAppointmentContact = GetAppointmentContactString(dataAppointment);
                            operation.type = SyncOperationType.Create;
                            appointmentSyncOperationList.Add(operation);
                        }
                    }
                }
                // Both appointment lists cover the same from and to range, so an Outlook
                // appointment in that window whose database ID is missing from the database list
                // is proposed for deletion.
                if (_howDelete != TriState.No)
                {
                    foreach (_AppointmentItem item in _outlookAppointments)
                    {
                        int dbId = GetOutlookAppointmentID(item);
                        // As with contacts, an Outlook appointment whose ID reads as 0 is skipped
                        // and never deleted.
                        if (dbId == 0)
                            continue;
                        GenericAppointment dataAppointment = GetStoreAppointmentByID(_dbOrganizerAppointments, dbId);
                        if (dataAppointment == null)
                        {
                            AppointmentSyncOperation operation = new AppointmentSyncOperation();
                            operation.dbAppointment     = null;
                            operation.outlookAppointment = item;
                            operation.type = SyncOperationType.Delete;
                            appointmentSyncOperationList.Add(operation);
                        }
                    }
                }
            }
            // Purges the Outlook cache after comparing and before the recap dialog is shown.
            PurgeOutlookCache();
            SplashScreen.ProgressBarText = "";
            SplashScreen.Progress = 0;

            OutlookRecapDialog form = new OutlookRecapDialog(appointmentSyncOperationList, contactSyncOperationList, true);
            // The splash is closed before the modal recap dialog opens, so it does not cover the
            // dialog.
            SplashScreen.CloseForm(true);

            // Only OK applies the operations; any other result leaves Outlook unchanged, and the
            // form is still disposed below.
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (ContactSyncOperation op in contactSyncOperationList)
                {
                    string personAsText;

                    switch (op.type)
                    {
                        case SyncOperationType.Create:
                            // Create operations have no Outlook contact yet, so the label shown to
                            // the user comes from the database contact.
                            personAsText = op.dbContact.Surname + " " + op.dbContact.Name;

                            // In the Some mode each item is confirmed on its own; answering No
                            // runs continue, which skips to the next operation in the foreach.
                            if (_howCreate == TriState.Some)
                                if (MessageBox.Show(personAsText, OutlookSyncStrings.AskCreateContactInOutlookString, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            // A failure on one contact is shown with the contact's name, and the
                            // loop goes on with the remaining operations.
                            try
                            {
                                AddOutlookContact(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileCreatingContactString
                                    + personAsText + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Modify:
                            // The Modify label uses the names currently stored in Outlook, before
                            // the database values are written over them.
                            personAsText = op.outlookContact.LastName + " " + op.outlookContact.FirstName;

                            if (_howModify == TriState.Some)
                                if (MessageBox.Show(personAsText,
                                    OutlookSyncStrings.AskModifyContactInOutlookString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            try
                            {
                                ModifyOutlookContact(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileModifyingContactString
                                    + personAsText + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Delete:
                            // Delete operations carry no database contact, so the label has to
                            // come from the Outlook item.
                            personAsText = op.outlookContact.LastName + " " + op.outlookContact.FirstName;

                            if (_howDelete == TriState.Some)
                                if (MessageBox.Show(personAsText,
                                    OutlookSyncStrings.AskDeleteContactInOutlookString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            try
                            {
                                DeleteOutlookContact(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileDeletingContactString
                                    + personAsText + ":\n" + ex.Message);
                            }
                            break;
                    }
                }
                // Purges the Outlook cache again between applying contacts and applying
                // appointments.
                PurgeOutlookCache();

                foreach (AppointmentSyncOperation op in appointmentSyncOperationList)
                {
                    string appointment;

                    switch (op.type)
                    {
                        case SyncOperationType.Create:
                            // A created appointment is labelled with its database date and the
                            // extended subject stored during comparison.
                            appointment = op.dbAppointment.DateTime.ToShortDateString() + " "
                                + op.dbAppointmentSubject;

                            if (_howCreate == TriState.Some)
                                if (MessageBox.Show(appointment, OutlookSyncStrings.
                                    AskCreateAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.No)
                                    continue;
                            try
                            {
                                createAppointmentInOutlook(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileCreatingAppointmentString
                                    + appointment + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Modify:
                            // Modify labels use the Outlook start date, which is the value about
                            // to be replaced, together with the database subject.
                            appointment = op.outlookAppointment.Start.ToShortDateString() + " "
                                + op.dbAppointmentSubject;

                            if (_howModify == TriState.Some)
                                if (MessageBox.Show(appointment,
                                    OutlookSyncStrings.
                                 AskModifyAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.No)
                                    continue;
                            try
                            {
                                modifyAppointmentInOutlook(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileModifyingAppointmentString
                                    + appointment + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Delete:
                            // Delete operations were built without a database subject, so both the
                            // date and the subject come from the Outlook item.
                            appointment = op.outlookAppointment.Start.ToShortDateString() + " "
                                + op.outlookAppointment.Subject;

                            if (_howDelete == TriState.Some)
                                if (MessageBox.Show(appointment,
                                    OutlookSyncStrings.AskDeleteAppointmentInOutlookString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            try
                            {
                                // As with contacts, a failure on one appointment is reported and
                                // the remaining operations still run.
                                deleteAppointmentInOutlook(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileDeletingAppointmentString
                                    + appointment + ":\n" + ex.Message);
                            }
                            break;
                    }
                }
            }
            // Cleanup runs whatever the dialog returned: the recap form is disposed, the splash is
            // closed again and the Outlook cache is purged.
            form.Dispose();
            SplashScreen.CloseForm(true);
            PurgeOutlookCache();
        }
        #endregion
	}
}
