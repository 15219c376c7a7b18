using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;

namespace Brividor.VelriTra.Office
{
	public partial class OutlookSyncForm : System.Windows.Forms.Form
	{
        #region Event Handlers

        /// <summary>
        /// Runs one whole sync pass: reads the chosen date range and radio options, loads both
        /// sides, builds contact and appointment operation lists, shows them in the recap dialog,
        /// and applies them only if the user confirms with OK.
        /// </summary>
        private void SynchronizeClick()
        {
            errorProvider.Clear();
            SplashScreen.StatusText = "Salto a Outlook...";
            SplashScreen.StartSplashScreen(true, true, true, false);
            SplashScreen.AutoAdvanceProgress = 2;
            SplashScreen.ProgressOverflowToZero = true;

            ManageSplashScreen();

            // From.
            switch ((FromDatePreset)dateFromCombo.SelectedIndex)
            {
                // Every preset starts from DateTime.Now.Date, so ranges begin at midnight.
                case FromDatePreset.Today:
                    theDateFrom = DateTime.Now.Date;
                    break;
                case FromDatePreset.Yesterday:
                    // The From presets subtract fixed TimeSpan values rather than calendar months.
                    theDateFrom = DateTime.Now.Date.Subtract(fromYesterday);
                    break;
                case FromDatePreset.FourDaysAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromFourDaysAgo);
                    break;
                case FromDatePreset.AWeekAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromAWeekAgo);
                    break;
                case FromDatePreset.TwoWeeksAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromTwoWeeksAgo);
                    break;
                case FromDatePreset.AMonthAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromAMonthAgo);
                    break;
                case FromDatePreset.TwoMonthsAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromTwoMonthsAgo);
                    break;
                case FromDatePreset.SixMonthsAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromSixMonthsAgo);
                    break;
                case FromDatePreset.OneYearAgo:
                    theDateFrom = DateTime.Now.Date.Subtract(fromOneYearAgo);
                    break;
                case FromDatePreset.CustomDate:
                    theDateFrom = dateFromPat;
                    break;
                case FromDatePreset.DontSynchronize:
                    // MaxValue together with watchAppDate = false means no appointments are
                    // fetched or compared. The To date below is still required.
                    theDateFrom = DateTime.MaxValue;
                    watchAppDate = false;
                    break;
                default:
                    // An unselected or unknown combo index marks the combo with an error and ends
                    // the pass before anything is fetched.
                    errorProvider.SetError(dateFromCombo, OutlookSyncStrings.PleaseChooseDateString);
                    return;
            }

            // To.
            switch ((ToDatePreset)dateToCombo.SelectedIndex)
            {
                case ToDatePreset.Tomorrow:
                    theDateTo = DateTime.Now.Date.AddDays(1);
                    break;
                case ToDatePreset.OneWeekFromNow:
                    theDateTo = DateTime.Now.Date.AddDays(7);
                    break;
                case ToDatePreset.TwoWeeksFromNow:
                    theDateTo = DateTime.Now.Date.AddDays(14);
                    break;
                case ToDatePreset.OneMonthFromNow:
                    // AddMonths clamps to the month's last day. For example, Jan 31 plus one month
                    // gives Feb 28, or Feb 29 in a leap year.
                    theDateTo = DateTime.Now.Date.AddMonths(1);
                    break;
                case ToDatePreset.TwoMonthsFromNow:
                    theDateTo = DateTime.Now.Date.AddMonths(2);
                    break;
                case ToDatePreset.SixMonthsFromNow:
                    theDateTo = DateTime.Now.Date.AddMonths(6);
                    break;
                case ToDatePreset.OneYearFromNow:
                    theDateTo = DateTime.Now.Date.AddYears(1);
                    break;
                case ToDatePreset.CustomDate:
                    theDateTo = dateToPat;
                    break;
                default:
                    errorProvider.SetError(dateToCombo, OutlookSyncStrings.PleaseChooseDateString);
                    return;
            }
            // Each option is a radio triple. Neither Yes nor No means Some, which later asks
            // before each single change.
            if (watchAppDbYes.Checked)
                watchAppdb = TriState.Yes;
            else if (watchAppDbNo.Checked)
                watchAppdb = TriState.No;
            else
                watchAppdb = TriState.Some;
            if (createAppDbYes.Checked)
                createAppdb = TriState.Yes;
            else if (createAppDbNo.Checked)
                createAppdb = TriState.No;
            else
                createAppdb = TriState.Some;

            if (watchContactDbYes.Checked)
                watchContactdb = TriState.Yes;
            else if (watchContactDbNo.Checked)
                watchContactdb = TriState.No;
            else
                watchContactdb = TriState.Some;
            if (createContactDbYes.Checked)
                createContactdb = TriState.Yes;
            else if (createContactDbNo.Checked)
                createContactdb = TriState.No;
            else
                createContactdb = TriState.Some;

            // With neither full contact sync nor an appointment range there is nothing to compare,
            // so the pass stops here. Contacts set to ask still stop here when appointments are
            // off.
            if (watchAppdb != TriState.Yes && !watchAppDate)
            {
                SplashScreen.CloseForm(true);
                MessageBox.Show(OutlookSyncStrings.NothingToDoString);
                return;
            }

            // These are cleared so a skipped fetch leaves null instead of data from an earlier
            // pass.
            appointmentListFromProgram = null;
            contactListFromProgram = null;

            try
            {
                // One Outlook instance serves both reads and the later apply steps. An Outlook or
                // database failure closes the splash first, so the message box is not hidden, then
                // the exception propagates.
                theApplication = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                if (watchAppDate)
                    appointmentListFromProgram = GetOutlookAppointmentList(theDateFrom, theDateTo);
                if (watchAppdb != TriState.No)
                    contactListFromProgram = GetOutlookContactList();
            }
            catch (System.Exception ex)
            {
                SplashScreen.CloseForm(true);
                MessageBox.Show(OutlookSyncStrings.SyncFailedFromOutlookString);
                throw ex;
            }
            SplashScreen.StatusText = "Dal database...";

            // Start with empty lists so the Count and foreach below work when a fetch is skipped.
            dataAppointmentListFromProgram = new List<GenericAppointment>();
            dataPatientListFromProgram = new List<GenericContact>();
            try
            {
                if (watchAppDate)
                    dataAppointmentListFromProgram = dataProvider.GetAppointmentsInRange(theDateFrom, theDateTo);
                switch (watchAppdb)
                {
                    case TriState.Yes:
                        dataPatientListFromProgram = dataProvider.GetAllContacts();
                        break;
                    case TriState.No:
                        break;
                    case TriState.Some:
                        // Ask mode limits the database contacts to those linked to the fetched
                        // appointments. If appointments are off, that list is empty, so no
                        // contacts are compared.
                        dataPatientListFromProgram = dataProvider.GetContactsForAppointments(dataAppointmentListFromProgram);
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
            // Progress now switches from auto-advance to counted steps, one per database contact.
            SplashScreen.ProgressBarMaximum = dataPatientListFromProgram.Count;
            SplashScreen.Progress = 0;
            List<ContactSyncOperation> contactSyncOperationList = new List<ContactSyncOperation>();

            if (watchAppdb != TriState.No)
            {
                foreach (GenericContact dataPatient in dataPatientListFromProgram)
                {
                    // i is incremented after it is formatted, so the text lags the bar by one.
                    // With 5 contacts, the first shows "0 di 5" while Progress is 1.
                    SplashScreen.ProgressBarText = String.Format("{0} di {1}", i++, dataPatientListFromProgram.Count);
                    SplashScreen.Progress = i;
                    // Database and Outlook contacts are matched by the database ID stored on the
                    // Outlook item.
                    _ContactItem item = FindOutlookContactById(contactListFromProgram, dataPatient.ID);
                    if (item != null)
                    {
                        // A Modify is queued only when the comparator reports a difference.
                        // Unchanged pairs produce no operation.
                        if (watchContactdb != TriState.No && ContactToOutlookItemComparator(dataPatient, item) == true)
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
                        // Missing Outlook contacts become Create operations, gated by the
                        // appointment create option.
                        if (createAppdb != TriState.No)
                        {
                            ContactSyncOperation operation = new ContactSyncOperation();
                            operation.dbContact = dataPatient;
                            operation.outlookContact = null;
                            operation.type = SyncOperationType.Create;
                            contactSyncOperationList.Add(operation);
                        }
                    }
                }
                // Orphan detection runs only when every database contact was loaded. With a
                // partial list, every other linked Outlook contact would look deleted.
                if (watchAppdb == TriState.Yes && createContactdb != TriState.No)
                {
                    foreach (_ContactItem contact in contactListFromProgram)
                    {
                        int dbId = ExtractDBIdFromContactItem(contact);
                        // An ID of 0 means the Outlook item carries no database link, so it is
                        // left alone rather than queued for deletion.
                        if (dbId == 0)
                            continue;
                        GenericContact dataPatient = FindDBContactByID(dataPatientListFromProgram, dbId);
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
            // The bar maximum is reset before the appointment loop, so its count matches this
            // list.
            SplashScreen.ProgressBarMaximum = dataAppointmentListFromProgram.Count;
            List<AppointmentSyncOperation> appointmentSyncOperationList = new List<AppointmentSyncOperation>();

            if( watchAppDate )
            {
                foreach (GenericAppointment dataAppointment in dataAppointmentListFromProgram)
                {
                    SplashScreen.ProgressBarText = String.Format("{0} di {1}", i++, dataAppointmentListFromProgram.Count);
                    SplashScreen.Progress = i;
                    _AppointmentItem item = FindOutlookAppointmentById(appointmentListFromProgram, dataAppointment.ID);
                    if (item != null) // Exists also in Outlook.
                    {
                        // Appointment Modify is gated by the contact watch option, the same one
                        // used for contacts.
                        if (watchContactdb != TriState.No && AppointmentToOutlookItemComparator(dataAppointment, item) == true)
                        {
                            AppointmentSyncOperation operation = new AppointmentSyncOperation();
                            operation.dbAppointment     = dataAppointment;
                            // The subject and contact text are formatted now so the recap dialog
                            // and the prompts below can show them.
                            operation.dbAppointmentSubject = FormatActivitySubject(dataAppointment);
                            operation.dbAppointmentContact = FormatActivityContact( dataAppointment );
                            operation.outlookAppointment   = item;
                            operation.type                 = SyncOperationType.Modify;
                            appointmentSyncOperationList.Add(operation);
                        }
                    }
                    else
                    {
                        if (createAppdb != TriState.No)
                        {
                            AppointmentSyncOperation operation = new AppointmentSyncOperation();
                            operation.dbAppointment     = dataAppointment;
                            operation.outlookAppointment = null;
                            operation.dbAppointmentSubject = FormatActivitySubject(dataAppointment);
                            operation.dbAppointmentContact = FormatActivityContact(dataAppointment);
                            operation.type = SyncOperationType.Create;
                            appointmentSyncOperationList.Add(operation);
                        }
                    }
                }
                // Outlook appointments in the range whose linked database ID no longer exists are
                // queued for deletion. Unlinked ones are skipped below.
                if (createContactdb != TriState.No)
                {
                    foreach (_AppointmentItem item in appointmentListFromProgram)
                    {
                        int dbId = ExtractDBIdFromAppointmentItem(item);
                        if (dbId == 0)
                            continue;
                        GenericAppointment dataAppointment = FindDBAppointmentByID(dataAppointmentListFromProgram, dbId);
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
            ManageSplashScreen();
            SplashScreen.ProgressBarText = "";
            SplashScreen.Progress = 0;

            // The recap dialog is built before the splash closes, so the wait screen stays up
            // while it loads.
            OutlookRecapDialog form = new OutlookRecapDialog(appointmentSyncOperationList, contactSyncOperationList, true);
            SplashScreen.CloseForm(true);

            // Nothing is written unless the recap is confirmed. Contacts are applied before
            // appointments.
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (ContactSyncOperation op in contactSyncOperationList)
                {
                    string personAsText;

                    switch (op.type)
                    {
                        case SyncOperationType.Create:
                            personAsText = op.dbContact.Surname + " " + op.dbContact.Name;

                            // In ask mode, answering No skips only this operation; continue moves
                            // on to the next one.
                            if (createAppdb == TriState.Some)
                                if (MessageBox.Show(personAsText, OutlookSyncStrings.AskCreateContactInOutlookString, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            // Each operation has its own try, so one failure shows a message with
                            // the person's name and the loop goes on.
                            try
                            {
                                CreateOutlookContactFromContactSyncOperation(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileCreatingContactString
                                    + personAsText + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Modify:
                            // Modify and Delete take the name from the Outlook item, because
                            // dbContact is null for Delete operations.
                            personAsText = op.outlookContact.LastName + " " + op.outlookContact.FirstName;

                            if (watchContactdb == TriState.Some)
                                if (MessageBox.Show(personAsText,
                                    OutlookSyncStrings.AskModifyContactInOutlookString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            try
                            {
                                UpdateOutlookContactFromContactSyncOperation(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileModifyingContactString
                                    + personAsText + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Delete:
                            personAsText = op.outlookContact.LastName + " " + op.outlookContact.FirstName;

                            // Contact deletions ask according to the contact create option.
                            if (createContactdb == TriState.Some)
                                if (MessageBox.Show(personAsText,
                                    OutlookSyncStrings.AskDeleteContactInOutlookString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            try
                            {
                                DeleteContactSyncOperation(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileDeletingContactString
                                    + personAsText + ":\n" + ex.Message);
                            }
                            break;
                    }
                }
                ManageSplashScreen();

                foreach (AppointmentSyncOperation op in appointmentSyncOperationList)
                {
                    string appointment;

                    switch (op.type)
                    {
                        case SyncOperationType.Create:
                            // A Create has no Outlook item yet, so its date comes from the
                            // database appointment.
                            appointment = op.dbAppointment.DateTime.ToShortDateString() + " "
                                + op.dbAppointmentSubject;

                            if (createAppdb == TriState.Some)
                                if (MessageBox.Show(appointment, OutlookSyncStrings.
                                    AskCreateAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.No)
                                    continue;
                            try
                            {
                                CreateAppointmentInOutlookFromAppointmentSyncOperation(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileCreatingAppointmentString
                                    + appointment + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Modify:
                            // A Modify shows the current Outlook start date with the subject
                            // formatted from the database.
                            appointment = op.outlookAppointment.Start.ToShortDateString() + " "
                                + op.dbAppointmentSubject;

                            if (watchContactdb == TriState.Some)
                                if (MessageBox.Show(appointment,
                                    OutlookSyncStrings.
                                 AskModifyAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.No)
                                    continue;
                            try
                            {
                                ModifyDatabaseActivityFromAppointmentSyncOperation(op);
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show(OutlookSyncStrings.ErrorWhileModifyingAppointmentString
                                    + appointment + ":\n" + ex.Message);
                            }
                            break;
                        case SyncOperationType.Delete:
                            // A Delete has no database appointment, so both date and subject come
                            // from the Outlook item.
                            appointment = op.outlookAppointment.Start.ToShortDateString() + " "
                                + op.outlookAppointment.Subject;

                            if (createContactdb == TriState.Some)
                                if (MessageBox.Show(appointment,
                                    OutlookSyncStrings.AskDeleteAppointmentInOutlookString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    continue;
                            try
                            {
                                DeleteAppointmentInOutlookFromAppointmentSyncOperation(op);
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
            // The recap dialog is disposed whether the user confirmed or cancelled.
            form.Dispose();
            SplashScreen.CloseForm(true);
            ManageSplashScreen();
        }
        #endregion
	}
}
