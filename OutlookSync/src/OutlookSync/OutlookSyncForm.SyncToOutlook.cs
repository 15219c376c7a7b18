/*
 * Pushes patients and appointments from the local scheduling database into the user's Outlook
 * contacts and calendar, within a date window chosen on the form. RunSyncToOutlook reads the
 * window and the create, modify, delete and patients options from the form's controls. It then
 * loads both sides and compares them by id into lists of ContactSyncEntry and AppointmentSyncEntry
 * operations. SyncSelectionForm shows those lists, and on OK the operations are applied: contacts
 * first, then calendar items. A shared cancel flag lets the user stop after any failed item, and
 * birthdays of newly created contacts can be removed from the calendar at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Brividor.VelriTra.Office;

using Brividor.VelriTra;
using Patient = Brividor.ClientClassLibrary.Patient;
using Client = Brividor.ClientClassLibrary.Client;
using Appointment = Brividor.AppointmentClassLibrary.Appointment;
using OutlookAppointmentItem = Microsoft.Office.Interop.Outlook._AppointmentItem;
using OutlookContactItem = Microsoft.Office.Interop.Outlook._ContactItem;
using OutlookAppointmentsItems = Microsoft.Office.Interop.Outlook.Items;
using OutlookContactsItems = Microsoft.Office.Interop.Outlook.Items;
using OutlookApplication = Microsoft.Office.Interop.Outlook.ApplicationClass;
using OutlookPostingItem = Microsoft.Office.Interop.Outlook._PostItem;
using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync {
    /// <summary>
    /// Controls synchronization between Outlook and the application.
    /// </summary>
    public partial class OutlookSyncForm : System.Windows.Forms.Form {
        
        /// <summary>
        /// Runs the whole push in one call: read settings, load data, build operations, confirm,
        /// apply and close the form. The window fields, the TriState option fields and the loaded
        /// lists are set here and read by the helper methods this method calls.
        /// </summary>
        private void RunSyncToOutlook() {
            // Errors from an earlier run are cleared so that only problems found in this run stay
            // marked on the combos.
            validationErrors.Clear();
            

            // The splash screen is opened with automatic progress while Outlook and the database
            // are being loaded, and the progress wraps to zero instead of stopping at its maximum.
            SplashScreen.StatusText = ResourceStrings2.GetString(46109);
            SplashScreen.StartSplashScreen(true, true, true, false);
            SplashScreen.AutoAdvanceProgress = 2;
            SplashScreen.ProgressOverflowToZero = true;
             // Lets the splash screen paint before the long synchronous work below blocks the UI
             // thread.
             Application.DoEvents();

             // Cached lookups from an earlier run are dropped before new data is read.
             ClearCaches();

            // DATE FROM SETTINGS
            List<DateTime> birthdays = new List<DateTime>();
            // Each pass syncs its appointments unless its from-date combo says not to.
            isFirstLoad = true;

            // The combo index is cast straight to FromDatePreset, so the combo's item order must
            // match the enum's order. Any index that matches none of the cases marks the combo
            // with an error and ends the run.
            FromDatePreset fromDatePreset = (FromDatePreset)(doOuFromCombo.SelectedIndex);
            switch (fromDatePreset) {
                case FromDatePreset.Today:
                    // Every preset is measured from today's midnight. Today gives 00:00 of the
                    // current day, and the later cases subtract the matching TimeSpan field from
                    // that same midnight.
                    windowStartDate = DateTime.Now.Date;
                    break;
                case FromDatePreset.Yesterday:
                    windowStartDate = DateTime.Now.Date - oneDay;
                    break;
                case FromDatePreset.FourDaysAgo:
                    windowStartDate = DateTime.Now.Date - fourDays;
                    break;
                case FromDatePreset.AWeekAgo:
                    windowStartDate = DateTime.Now.Date - oneWeek;
                    break;
                case FromDatePreset.TwoWeeksAgo:
                    windowStartDate = DateTime.Now.Date - twoWeeks;
                    break;
                case FromDatePreset.AMonthAgo:
                    windowStartDate = DateTime.Now.Date - oneMonth;
                    break;
                case FromDatePreset.TwoMonthsAgo:
                    windowStartDate = DateTime.Now.Date - twoMonths;
                    break;
                case FromDatePreset.SixMonthsAgo:
                    windowStartDate = DateTime.Now.Date - halfYear;
                    break;
                case FromDatePreset.OneYearAgo:
                    windowStartDate = DateTime.Now.Date - oneYear;
                    break;
                case FromDatePreset.CustomDate:
                    // The custom start comes from the doOuCustomDate field rather than from the
                    // combo.
                    windowStartDate = doOuCustomDate;
                    break;
                case FromDatePreset.DontSynchronize:
                    // DontSynchronize pushes the window start to DateTime.MaxValue and clears
                    // isFirstLoad, so no appointments are read from either side. In this pass,
                    // only contacts can be synced, and only when the patients option is Yes.
                    windowStartDate = DateTime.MaxValue;
                    isFirstLoad = false;
                    break;
                default:
                    // Returns before any Outlook or database access, leaving the error marker on
                    // the from-date combo.
                    validationErrors.SetError(doOuFromCombo, ResourceStrings.PleaseChooseDateString);
                     return;
            }

            // DATE TO
            ToDatePreset toDatePreset = (ToDatePreset)(doOuToCombo.SelectedIndex);
            switch (toDatePreset) {
                case ToDatePreset.Tomorrow:
                    // The end presets count forward from today's midnight. Fixed days use
                    // TimeSpan, so Tomorrow gives 00:00 of the next day.
                    windowEndDate = DateTime.Now.Date + TimeSpan.FromDays(1);
                    break;
                case ToDatePreset.OneWeekFromNow:
                    windowEndDate = DateTime.Now.Date + TimeSpan.FromDays(7);
                    break;
                case ToDatePreset.TwoWeeksFromNow:
                    windowEndDate = DateTime.Now.Date + TimeSpan.FromDays(14);
                    break;
                case ToDatePreset.OneMonthFromNow:
                    // AddMonths keeps the day of the month where it can, and otherwise clamps it
                    // to the last day of the target month. For example, the 31st plus one month
                    // lands on the 30th when the next month has 30 days.
                    windowEndDate = DateTime.Now.Date.AddMonths(1);
                    break;
                case ToDatePreset.TwoMonthsFromNow:
                    windowEndDate = DateTime.Now.Date.AddMonths(2);
                    break;
                case ToDatePreset.SixMonthsFromNow:
                    windowEndDate = DateTime.Now.Date.AddMonths(6);
                    break;
                case ToDatePreset.OneYearFromNow:
                    windowEndDate = DateTime.Now.Date.AddYears(1);
                    break;
                case ToDatePreset.CustomDate:
                    // The custom end takes the loadedAt field.
                    windowEndDate = loadedAt;
                    break;
                default:
                    // As with the start date, an unmatched index stops the run and leaves an error
                    // marker on the to-date combo.
                    validationErrors.SetError(doOuToCombo, ResourceStrings.PleaseChooseDateString);
                    return;
            }

            // SYNCHRONIZATION OPTIONS
            if (doOuPatientsYesRadio.Checked)
                contactLinkSetting = TriState.Yes;
            else if (doOuPatientsNoRadio.Checked)
                contactLinkSetting = TriState.No;
            else
                contactLinkSetting = TriState.Some;

            // Each action option is a three-way choice. Yes applies the item without asking, No
            // never builds that kind of operation, and any other state becomes Some, which asks
            // the user item by item while changes are applied.
            if (doOuCreateYesRadio.Checked)
                doOuCreateSync = TriState.Yes;
            else if (doOuCreateNoRadio.Checked)
                doOuCreateSync = TriState.No;
            else
                doOuCreateSync = TriState.Some;

            if (doOuModifyYesRadio.Checked)
                doOuModifySync = TriState.Yes;
            else if (doOuModifyNoRadio.Checked)
                doOuModifySync = TriState.No;
            else
                doOuModifySync = TriState.Some;

            if (doOuDeleteYesRadio.Checked)
                doOuDeleteSync = TriState.Yes;
            else if (doOuDeleteNoRadio.Checked)
                doOuDeleteSync = TriState.No;
            else
                doOuDeleteSync = TriState.Some;

            // Nothing is left to sync when appointments are off (DontSynchronize) and patients are
            // not set to Yes. Under Some the patient list is built from the appointments in the
            // window, so with no appointments it would be empty too.
            if (contactLinkSetting != TriState.Yes && !isFirstLoad)
            {
                SplashScreen.CloseForm(true);
                DialogResult mb = MessageBox.Show(ResourceStrings.NothingToDoString);
                return;
            }

            // Both Outlook lists start as null. Later code reads appointmentItems only when
            // isFirstLoad is set, and contactItems only when the patients option is not No.
            appointmentItems = null;
            contactItems = null;
            // Open Outlook
            try {
                // Starting Outlook through COM and reading both folders share one try, so a
                // failure at any of these steps logs the error, shows the Outlook failure message
                // and stops the run.
                outlookApp = new OutlookApplication();
                if (isFirstLoad) {
                       // Only Outlook calendar items inside the window are read, so the delete
                       // pass further down can only ever remove items in this range.
                       appointmentItems = GetAppointmentsInRange(windowStartDate, windowEndDate);
                }
                if (contactLinkSetting != TriState.No) {
                       // Contacts are read for both Yes and Some, since both need them for the
                       // comparison.
                       contactItems = GetContacts();
                }
            } catch (Exception ex) {
                SplashScreen.CloseForm(true);
                LogHelper.LogError(ex);
                syncHost.LogException(ex);
                DialogResult mb = Win32MessageBox.Show(ResourceStrings.SyncFailedFromOutlookString, "", true);
                return;
            }


            // Open clients and appointments list
            SplashScreen.StatusText = ResourceStrings2.GetString(46174);
            // Both lists start empty, so the comparison loops below still work when loading is
            // skipped.
            appointments = new List<Appointment>();
            patients = new List<Patient>();
            try {
                if (isFirstLoad) {
                    // The local database is queried with the date parts of the window, so a time
                    // of day on either end is ignored.
                    appointments = dataContext.ScheduleView.ScheduleDB.GetAppointmentsInInterval(windowStartDate.Date, windowEndDate.Date, true);
                }
                switch (contactLinkSetting) {
                    case TriState.Yes:
                         char from;
                         from = 'A';
                         // Twenty-six queries are made, one per letter starting at 'A'. For
                         // example, fromInt 2 gives (char)('A' + 2), which is 'C', so the letters
                         // 'A' through 'Z' are queried and their results joined.
                         for (int fromInt = 0; fromInt < 26; fromInt++) {
                            List<Patient> letterPatients = dataContext.ClientListing.ClientDB.GetAllPatientsWithLetter((char)(((int)from) + fromInt), true);
                            patients.AddRange(letterPatients.ToArray());
                        }
                        break;
                    case TriState.Some:
                         // Under Some only patients who have an appointment in the window are
                         // loaded, one database call per distinct client.
                         foreach (Appointment app in appointments) {
                             // A ClientID of 0 means the appointment has no client, so no patient
                             // is looked up for it. A patient already in the list is not added
                             // again, so each patient appears only once.
                             if (app.ClientID == 0)
                                continue;
                             int ID = app.ClientID;
                             // Skips a client already added by an earlier appointment. Three
                             // appointments for one client therefore produce a single GetPatient
                             // call and a single list entry.
                             if (FindPatientById(patients, ID) != null)
                                continue;

                             Patient patient = dataContext.ClientListing.ClientDB.GetPatient(ID, true);
                             patients.Add(patient);
                        }
                        break;
                    case TriState.No:
                        break;
                    default:
                        // The thrown exception is caught by the handler just below, so an
                        // unexpected option shows the database failure message.
                        throw new Exception(ResourceStrings2.GetString(46255));
                }
            } catch (Exception ex) {
                // Any failure while reading the local database closes the splash screen, logs the
                // error, shows the database failure message and ends the run without touching
                // Outlook.
                SplashScreen.CloseForm(true);
                syncHost.LogException(ex);
                DialogResult mb = Win32MessageBox.Show(ResourceStrings.SyncFailedFromDoString, "", true);
                return;
            }

            // Form lists of operations

            
            int counter = 0;
            // A: Form list of contacts' operations: modify, delete or create
            SplashScreen.StatusText = ResourceStrings.ComparingPatientsString;
            // From here on the progress is driven by hand: automatic advance is turned off and the
            // maximum is set to the number of patients.
            SplashScreen.AutoAdvanceProgress = 0;
            SplashScreen.ProgressBarMaximum = patients.Count;
            SplashScreen.Progress = 0;
            Application.DoEvents();

            List<ContactSyncEntry> contactsSyncOperations = new List<ContactSyncEntry>();
            if (contactLinkSetting != TriState.No) {
                foreach (var patient in patients) {
                     // counter++ returns the value from before the increment, so the text shows
                     // the 0-based value while Progress gets the incremented one. For the first
                     // patient the text gets 0 and Progress gets 1.
                     SplashScreen.ProgressBarText = String.Format(ResourceStrings2.GetString(46298), counter++, patients.Count);
                    SplashScreen.Progress = counter;
                    Application.DoEvents();

                    // Outlook contacts are matched to patients by the patient's ID. A patient with
                    // no match becomes a Create candidate.
                    var contact = FindContactById(contactItems, patient.ID);
                    if (contact != null) {
                        // An existing contact yields a Modify entry only when IsOutOfSync reports
                        // a difference, so contacts that already match produce no operation.
                        if (doOuModifySync != TriState.No)
                        {
                            // We have both the contact and the client in my Calendar: 
                            // Modify the contact only if the contact data has changed.
                            if (IsOutOfSync(patient, contact))
                            {
                                ContactSyncEntry contactOperation = new ContactSyncEntry();
                                contactOperation.SyncPatient = patient;
                                contactOperation.Contact = contact;
                                contactOperation.OperationType = SyncOperationType.Modify;
                                contactsSyncOperations.Add(contactOperation);
                            }
                        }
                    } 
                    else {
                        // We have a client in my calendar, but no contact in Outlook: Create one in Outlook
                        if (doOuCreateSync != TriState.No)
                        {
                            // Create entries carry no Contact. The apply phase therefore builds
                            // its prompt text from SyncPatient.
                            ContactSyncEntry contactOperation = new ContactSyncEntry();
                            contactOperation.SyncPatient = patient;
                            contactOperation.Contact = null;
                            contactOperation.OperationType = SyncOperationType.Create;
                            contactsSyncOperations.Add(contactOperation);
                        }
                    }

                }

                // Deletes are only considered under Yes. Under Some the patient list holds only
                // clients with appointments in the window, so a contact without a match there
                // would not mean the patient is gone.
                if (contactLinkSetting == TriState.Yes && doOuDeleteSync != TriState.No) {
                    foreach (var contact in contactItems) {
                        int contactID = GetContactId(contact);
                        // Contacts whose GetContactId returns 0 are skipped, so they are never
                        // marked for deletion.
                        if (contactID == 0) continue;
                        var client = FindPatientById(patients, contactID);
                        if (client == null) {
                            // We have a contact in Outlook, but no corresponding client in my Calendar
                            // Mark it to be deleted.
                            ContactSyncEntry contactOperation = new ContactSyncEntry();
                            // Delete entries carry no SyncPatient. Their prompt text is built from
                            // the contact's own name fields.
                            contactOperation.SyncPatient = null;
                            contactOperation.Contact = contact;
                            contactOperation.OperationType = SyncOperationType.Delete;
                            contactsSyncOperations.Add(contactOperation);
                        }
                    }
                }

            }

            // B: Form list of appointments' operations: modify, delete or create
            counter = 0;
            // The progress bar is reset for the appointment pass, and its maximum becomes the
            // number of local appointments.
            SplashScreen.StatusText = ResourceStrings2.GetString(46313);
            SplashScreen.ProgressBarText = "";
            SplashScreen.Progress = 0;
            SplashScreen.ProgressBarMaximum = appointments.Count;
            Application.DoEvents();

            List<AppointmentSyncEntry> appointmentsSyncOperations = new List<AppointmentSyncEntry>();
            // Appointment operations are built only when the from-date option allows it. Otherwise
            // the list stays empty and only contact operations are offered.
            if (isFirstLoad) {
                foreach (var app in appointments) {
                     SplashScreen.ProgressBarText = String.Format(ResourceStrings2.GetString(46298), counter++, appointments.Count);
                    SplashScreen.Progress = counter;
                    Application.DoEvents();

                    // Outlook items are matched to local appointments by app.ID. Outlook items
                    // from outside the window were never read, so they cannot match.
                    var appOutlook = FindAppointmentItemById(appointmentItems, app.ID);
                    if (appOutlook != null) {
                        if (doOuModifySync != TriState.No) {
                            // We have both the appointment and the client in Outlook: 
                            // Modify the appointment only if the appointment data has changed
                            if (IsAppointmentOutOfSync(app, appOutlook)) {
                                AppointmentSyncEntry appOperation = new AppointmentSyncEntry();

                                appOperation.SyncAppointment = app;
                                // EntryId is filled with the text from BuildAppointmentSubject.
                                // The apply phase uses it in the prompts for Create and Modify.
                                appOperation.EntryId = BuildAppointmentSubject(app);
                                appOperation.Location = GetAppointmentLocationName(app);
                                appOperation.OutlookAppointment = appOutlook;
                                appOperation.OperationType = SyncOperationType.Modify;
                                appointmentsSyncOperations.Add(appOperation);
                            }
                        }
                    } else // ELSE: CREATE NEW
                    {
                        // We have a calendar appointment, but no corresponding appointment in Outlook Calendar
                        if (doOuCreateSync != TriState.No) {
                            AppointmentSyncEntry appOperation = new AppointmentSyncEntry();

                            appOperation.SyncAppointment = app;
                            appOperation.OutlookAppointment = null;
                            appOperation.EntryId = BuildAppointmentSubject(app);
                            appOperation.Location = GetAppointmentLocationName(app);
                            appOperation.OperationType = SyncOperationType.Create;
                            appointmentsSyncOperations.Add(appOperation);
                        }
                    }
                }
                // Every Outlook item in the window that carries a nonzero id is checked against
                // the local data.
                if (doOuDeleteSync != TriState.No) {
                    // Look for other appointments in Outlook and delete them too
                    foreach (var appOutlook in appointmentItems)
                    {
                        int appId = GetAppointmentId(appOutlook);
                        // Items whose GetAppointmentId returns 0 are skipped, so they are never
                        // deleted.
                        if (appId == 0) continue;
                        // A null result from FindAppointmentById marks the Outlook item for
                        // deletion. Delete entries set neither EntryId nor Location.
                        var appApp = FindAppointmentById(appId);
                        if (appApp == null) {
                            // We have an Outlook appointment, but no corresponding appointment in Calendar: Delete it from Outlook
                            AppointmentSyncEntry appOperation = new AppointmentSyncEntry();

                            appOperation.SyncAppointment = null;
                            appOperation.OutlookAppointment = appOutlook;
                            appOperation.OperationType = SyncOperationType.Delete;
                            appointmentsSyncOperations.Add(appOperation);
                        }
                    }
                }
    
            }

            // Lookup caches are dropped once the comparison is finished and before the dialog
            // opens.
            ClearCaches();
        
            // Show summary dialog:
            SplashScreen.ProgressBarText = "";
            SplashScreen.Progress = 0;
             Application.DoEvents();
            // The dialog gets the same list objects that the apply loops below iterate, so
            // whatever state the dialog leaves them in is what gets applied.
            SyncSelectionForm dlgConfirmation = new SyncSelectionForm(appointmentsSyncOperations, contactsSyncOperations, true);

            SplashScreen.CloseForm(true);
            // Changes are made only when the dialog returns OK. Any other result takes the else
            // branch, which just releases the Outlook items.
            if (dlgConfirmation.ShowDialog() == DialogResult.OK) {
                // Warning dialog
                DialogResult PleaseChooseMb = MessageBox.Show(ResourceStrings2.GetString(46394));
                SplashScreen.StatusText = ResourceStrings2.GetString(46740);
                SplashScreen.StartSplashScreen(false, true, false, false);
                // Update contacts first
                MAPIFolder inbox = GetContactsFolder();
                bool cancel = false;
                foreach (var operation in contactsSyncOperations) {
                    if (cancel) break;
                    switch (operation.OperationType) {
                        case SyncOperationType.Create:
                            // For Create there is no Outlook contact yet, so the prompt text comes
                            // from the patient's Surname and Name.
                            String customerAskText = operation.SyncPatient.Surname + ResourceStrings2.GetString(2168) + operation.SyncPatient.Name;
                            if (doOuCreateSync == TriState.Some) {
                                if (MessageBox.Show(customerAskText, ResourceStrings.AskCreateContactInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    // continue skips the CloseContact at the end of the loop body,
                                    // so the item is released here before the operation is
                                    // skipped.
                                    CloseContact(operation.Contact);
                                    continue;
                                }
                            }

                            try {
                                AddContactToOutlook(operation, inbox);
                                // A birthday is recorded only after AddContactToOutlook returns
                                // without an exception, so failed or declined creations never
                                // reach the birthday cleanup.
                                if(syncOptions.removeBirthdays)
                                    birthdays.Add(operation.SyncPatient.BirthDate.Date);
                            } catch (Exception ex) {
                                syncHost.LogException(ex);
                                // On an error the user chooses whether to go on. No sets cancel,
                                // and the loop exits at the start of the next iteration. Yes falls
                                // through to the break and releases the contact as usual.
                                if (MessageBox.Show(ResourceStrings.ErrorWhileCreatingContactString + customerAskText + ResourceStrings2.GetString(1703) + ex.Message + ResourceStrings2.GetString(46799), ResourceStrings2.GetString(46828), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                                    cancel = true;
                                    continue;
                                }
                            }
                            break;
                        case SyncOperationType.Modify:
                            // Modify and Delete build their prompt from the Outlook contact's
                            // LastName and FirstName, since Delete entries have no patient.
                            String customerAskText1 = operation.Contact.LastName + ResourceStrings2.GetString(2168) + operation.Contact.FirstName;
                            if (doOuModifySync == TriState.Some) {
                                if (MessageBox.Show(customerAskText1, ResourceStrings.AskModifyContactInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    CloseContact(operation.Contact);
                                    continue;
                                }
                            }

                            try {
                                // Modify entries exist only when IsOutOfSync found a difference.
                                UpdateOutlookContact(operation);
                            } catch (Exception ex) {
                                syncHost.LogException(ex);
                                if (MessageBox.Show(ResourceStrings.ErrorWhileModifyingContactString + customerAskText1 + ResourceStrings2.GetString(1703) + ex.Message + ResourceStrings2.GetString(46799), ResourceStrings2.GetString(46828), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                                    cancel = true;
                                    continue;
                                }
                            }
                            break;
                        case SyncOperationType.Delete:
                            String customerAskText2 = operation.Contact.LastName + ResourceStrings2.GetString(2168) + operation.Contact.FirstName;
                            if (doOuDeleteSync == TriState.Some) {
                                // Unlike the create and modify prompts, this question is shown
                                // with the form as its owner window.
                                if (MessageBox.Show(this, customerAskText2, ResourceStrings.AskDeleteContactInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    CloseContact(operation.Contact);
                                    continue;
                                }
                            }

                            try {
                                RemoveOutlookContact(operation);
                            } catch (Exception ex) {
                                syncHost.LogException(ex);
                                if (MessageBox.Show(ResourceStrings.ErrorWhileDeletingContactString + customerAskText2 + ResourceStrings2.GetString(1703) + ex.Message + ResourceStrings2.GetString(46799), ResourceStrings2.GetString(46828), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                                    cancel = true;
                                    continue;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // Reached by every operation that was not skipped with continue, so the
                    // contact is released once it has been applied or has failed with Yes chosen.
                    CloseContact(operation.Contact);
                }

                // Caches are cleared again between the contact phase and the calendar phase.
                ClearCaches();

                // Now update the calendar
                MAPIFolder calendarFolder = GetCalendarFolder();
                foreach (var operation in appointmentsSyncOperations) {
                    // A cancel chosen in the contact loop also takes effect here, so the calendar
                    // loop then does nothing.
                    if (cancel) break;
                    switch (operation.OperationType) {
                        case SyncOperationType.Create:
                            // Create entries have no Outlook item, so the date comes from the
                            // local appointment and the label from EntryId.
                            String customerAskText = operation.SyncAppointment.DateTime.ToShortDateString() + ResourceStrings2.GetString(2168) + operation.EntryId;
                            if (doOuCreateSync == TriState.Some) {
                                if (MessageBox.Show(this, customerAskText, ResourceStrings.AskCreateAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    CloseAppointment(operation.OutlookAppointment);
                                    continue;
                                }
                            }

                            try {
                                AddAppointmentToOutlook(operation, calendarFolder);
                            } catch (Exception ex) {
                                syncHost.LogException(ex);
                                if (MessageBox.Show(ResourceStrings.ErrorWhileCreatingAppointmentString + customerAskText + ResourceStrings2.GetString(1703) + ex.Message + ResourceStrings2.GetString(46799), ResourceStrings2.GetString(46828), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                                    cancel = true;
                                    continue;
                                }
                            }
                            break;
                        case SyncOperationType.Modify:
                            // Modify takes the date from the Outlook item's current Start, so the
                            // prompt shows the value before the update.
                            String customerAskText1 = operation.OutlookAppointment.Start.ToShortDateString() + ResourceStrings2.GetString(2168) + operation.EntryId;
                            if (doOuModifySync == TriState.Some) {
                                if (MessageBox.Show(this, customerAskText1, ResourceStrings.AskModifyAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    CloseAppointment(operation.OutlookAppointment);
                                    continue;
                                }
                            }

                            try {
                                UpdateOutlookAppointment(operation);
                            } catch (Exception ex) {
                                syncHost.LogException(ex);
                                if (MessageBox.Show(ResourceStrings.ErrorWhileModifyingAppointmentString + customerAskText1 + ResourceStrings2.GetString(1703) + ex.Message + ResourceStrings2.GetString(46799), ResourceStrings2.GetString(46828), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                                    cancel = true;
                                    continue;
                                }
                            }
                            break;
                        case SyncOperationType.Delete:
                            // Delete entries have no local appointment and no EntryId, so the
                            // prompt uses the Outlook item's Start and Subject.
                            String customerAskText2 = operation.OutlookAppointment.Start.ToShortDateString() + ResourceStrings2.GetString(2168) + operation.OutlookAppointment.Subject;
                            if (doOuDeleteSync == TriState.Some) {
                                if (MessageBox.Show(this, customerAskText2, ResourceStrings.AskDeleteAppointmentInOutlookString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                    CloseAppointment(operation.OutlookAppointment);
                                    continue;
                                }
                            }

                            try {
                                // Error handling matches the contact loop: No stops the remaining
                                // calendar operations, and Yes moves on to the next one.
                                RemoveOutlookAppointment(operation);
                            } catch (Exception ex) {
                                syncHost.LogException(ex);
                                if (MessageBox.Show(ResourceStrings.ErrorWhileDeletingAppointmentString + customerAskText2 + ResourceStrings2.GetString(1703) + ex.Message + ResourceStrings2.GetString(46799), ResourceStrings2.GetString(46828), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No) {
                                    cancel = true;
                                    continue;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // Releases the Outlook item of each operation that was not skipped with
                    // continue.
                    CloseAppointment(operation.OutlookAppointment);
                }
            } else {
                // When the dialog is not accepted, nothing is changed, but every Outlook item held
                // by an operation is still released.
                foreach (var operation in contactsSyncOperations) {
                    CloseContact(operation.Contact);
                }
                foreach (var operation in appointmentsSyncOperations) {
                    CloseAppointment(operation.OutlookAppointment);
                }
            }


            // Remove birthdays if selected
            if (syncOptions.removeBirthdays)
                DeleteOutlookAppointmentsOn(birthdays);


            // Close dialog
            dlgConfirmation.Dispose();
            // The confirmation dialog is disposed and the splash screen closed before the final
            // message is shown.
            SplashScreen.CloseForm(true);
            DialogResult mb1 = MessageBox.Show(ResourceStrings2.GetString(46841));
            
            ClearCaches();
            // The form always closes with DialogResult OK at this point, whether or not the user
            // accepted the operations.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
