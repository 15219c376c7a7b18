/*
 * Glue code for the main form that connects its panels (client listing, schedule, medical visits,
 * billing, prestations, warehouse) to the shared database and options objects. It covers patient
 * export, media load and save, multi-letter printing, creating bills from appointments, saving the
 * record open in each visible panel, a fixed-order full data reload, SMS gateway actions and
 * building the doctor drop-down menu. Most methods are thin wrappers over `database`, `options`,
 * `billingControl` and `scheduleControl`, which are set elsewhere on the form. A few block the UI
 * thread by polling a busy flag with `Thread.Sleep`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using Brividor.RichEditorControls;
using Brividor.Billing;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.MedicalVisitControl;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.GenericDatabaseLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.VelriTra;
using Brividor.DrugsAndRecipes;
using Brividor.DoctorsOffice;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;


namespace OutlookSync
{
	public partial class MainForm : Form
	{
        private void ShowPatientVisitReport(List<Patient> patientList)
        {
            // Hands the visit database, the visit options and the billing control to the exporter
            // along with the chosen patients.
            PatientExporter.ExportPatientsToFolder(database.VisitsDB, patientList, options.VisitOptions, billingControl);
        }

        /// <summary>
        /// Runs a synchronous search for unpaid bills and returns each distinct nonzero client ID,
        /// in order of first appearance. For example, bills for clients 5, 0, 5, 7 give [5, 7].
        /// </summary>
        private List<int> GetClientIdsFromUnpaidBills(object sender)
        {
            BillFindData findData = new BillFindData();
            findData.paid = false;
            findData.findBills = true;
            List<Bill> bills = database.BillingDB.FindBillsSynchronous(findData);
            List<int> clientIds = new List<int>();

            foreach (var bill in bills)
            {
                // A client ID of 0 is left out of the result.
                if (bill.ClientID != 0)
                {
                    // `List.Contains` is a linear scan, so removing duplicates costs time
                    // proportional to the number of bills times the number of distinct clients.
                    if (!clientIds.Contains(bill.ClientID))
                    {
                        clientIds.Add(bill.ClientID);
                    }
                }
            }
            return clientIds;
        }

        /// <summary>
        /// Asks for a date and returns the clients with no appointments since then. Returns null
        /// when the dialog is not confirmed, so callers must check for null. The dialog is disposed
        /// on both paths.
        /// </summary>
        private List<Client> PromptClientsWithoutAppointments()
        {
            DateDialog dateDialog = new DateDialog();
            dateDialog.Text = ResourceStrings2.GetString(18342);
            if (dateDialog.ShowDialog() == DialogResult.OK)
            {
                DateTime sinceDate = dateDialog.Date;
                List<Client> clients = database.ScheduleDB.FindPatientsWithoutAppointmentsSince(sinceDate);

                dateDialog.Dispose();
                return clients;
            }

            dateDialog.Dispose();
            return null;
        }

        private byte[] LoadMediaFromDatabase(string fileName)
        {
            // Without a visits database, a message is shown and null is returned instead of media
            // bytes.
            if (database.VisitsDB == null)
            {
                DialogResult warningResult = MessageBox.Show(ResourceStrings2.GetString(8423));
                return null;
            }
            return database.VisitsDB.GetMediaFromDatabase(fileName, 0);
        }

        private bool SaveMediaToDatabase(byte[] data, string fileName)
        {
            // Writes the bytes under the given file name and returns the database's success flag.
            return database.VisitsDB.AddMediaToDatabase(data, fileName, 0);
        }

        private void CreateClientBillingReport(Client client, int period)
        {
            billingControl.CreateBillingReport(client, period, true);
        }

        /// <summary>
        /// Print preview is left alone. For a real print with a letter open, the flag is cleared
        /// first so a later print event does nothing more. One letter is printed per entry in
        /// `patients`, the original print is cancelled, and the letter dialog closes with OK.
        /// </summary>
        private void HandleMultiLetterPrint(object sender, SabPrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
                return;

            if (isLetterOpen)
            {
                isLetterOpen = false;
                letterDialog.LetterControl.PrintMultiLetter(patients.Count, false);

                e.Cancel = true;

                letterDialog.DialogResult = DialogResult.OK;
            }
        }

        private void SetLetterCustomPatientString(int lastPrintedPage, SabPrintEventArgs e)
        {
            // The printed page index is used directly as an index into `patients`, so page n gets
            // patient n's string. The index must be below `patients.Count`.
            Patient patientToPrint = patients[lastPrintedPage];

            if (patientToPrint != null)
                letterDialog.CustomString = options.VisitOptions.GeneratePatientStringForLetter(patientToPrint);
        }

        private void FindBilledClientsClick(object sender, EventArgs e)
        {
            BilledClientsFindDialog findBilled = new BilledClientsFindDialog(false);
            DialogResult result = findBilled.ShowDialog();

            // The amount range and date range from the dialog go to the database, and the matching
            // clients replace the listing's search results.
            List<Client> people = database.GetBilledClientsByAmount(findBilled.FromAmount, findBilled.ToAmount, findBilled.FromDate, findBilled.ToDate);
            clientListing.FindClientsResponse(people);
            findBilled.Dispose();
        }

        private void OpenAppointmentAndWait(Appointment appointment)
        {
            // Navigates to the appointment, then polls every 100 ms until the schedule's
            // background worker finishes. `Application.DoEvents` keeps the UI pumping meanwhile,
            // so the New button runs only after loading ends.
            scheduleControl.GoToAppointment(appointment, false);

			while (database.ScheduleDB.BackWorker.IsBusy)
			{
				Thread.Sleep(100);
				Application.DoEvents();
			}

			newButton.PerformClick();
        }

        /// <summary>
        /// Keeps every prestation except those linked to a schedule task marked DoNotBill.
        /// Prestations with ScheduleTaskID 0, or whose task lookup returns null, are kept. For
        /// example, tasks 0, 3 (DoNotBill) and 4 keep the first and third.
        /// </summary>
        private List<PrestationInApp> FilterBillablePrestations(List<PrestationInApp> prestations)
        {
            List<PrestationInApp> outPrestations = new List<PrestationInApp>();

            for (int i = 0; i < prestations.Count; i++)
            {
                if (prestations[i].ScheduleTaskID != 0)
                {
                    ScheduleTask scheduleTask = database.PrestationsDB.GetScheduleTask(prestations[i].ScheduleTaskID);
                    if (scheduleTask != null && scheduleTask.DoNotBill)
                        continue;
                }

                outPrestations.Add(prestations[i]);
            }
            return outPrestations;
        }

        /// <summary>
        /// Does nothing when billing is disabled. Holding Control dates the bill at the
        /// appointment's time instead of now.
        /// </summary>
        private void CreateBillForAppointment(Appointment appointment)
        {
            if (!billingEnabled)
                return;
            DateTime billTime;
            if (!KeyboardHelper.IsControlKeyPressed)
            {
                billTime = DateTime.Now;
            }
            else
                billTime = appointment.DateTime;

            List<PrestationInApp> prestations = null;
            try
            {
                // Rereads the appointment from the database so that the prestations billed, and
                // the BillID later written, come from the stored copy rather than the caller's
                // object.
                Appointment appointmentFromDb = scheduleControl.ScheduleDB.GetAppointmentByID(appointment.ID, false);
                if (appointmentFromDb != null && appointmentFromDb.Prestations != null)
                    prestations = FilterBillablePrestations(appointmentFromDb.Prestations);
                else
                    prestations = new List<PrestationInApp>();

                Client clientToBeBilled = appointment.Client;
                // A nonzero BillToClientID bills another client. If that lookup throws, a message
                // is shown and the appointment's own client is billed.
                if (appointment.BillToClientID != 0)
                {
                    try
                    {
                        clientToBeBilled = database.GetBillingClient(appointment.BillToClientID);
                    }
                    catch (Exception ex)
                    {
                        DialogResult errorResult = MessageBox.Show(ResourceStrings2.GetString(18121) + ex.Message);
                    }
                }

                // The appointment's location picks the location group passed into bill creation.
                AppointmentLocationGroup locationGroup = options.ScheduleOptions.GetLocationGroupForLocation(appointment.LocationID);
                IBillBaseInfo bill = billingControl.CreateBillWithDetails(billTime, clientToBeBilled, prestations, appointment, BillType.Bill, locationGroup, true);

                // A null bill means none was created. Otherwise the bill ID is saved on the stored
                // appointment and the billing view is opened.
                if (bill != null)
                {
                    appointmentFromDb.BillID = bill.ID;
                    database.ScheduleDB.ModifyAppointmentSynchronous(appointmentFromDb, false);

                    billingButton.PerformClick();
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading, billing or saving goes to the database's exception
                // handler instead of propagating.
                database.DataExceptionCaught(ex);
            }
        }

        private void OpenPatientRecord(Patient patient)
        {
            // Switches to the extras panel before starting a recipe for the patient.
            extrasButton.PerformClick();
            clientPanelState.CreateRecipeForPatient(patient);
        }

        private void LoadAllTemplates(object sender, EventArgs e)
        {
            medicalVisitControl.LoadEditorTemplates();
            clientListing.LoadProfileTemplates();
        }

        private void ProcessMedicalVisits(List<MedicalVisit> visits)
        {
            DataTransfer.ExportVisits(database, visits);
        }

        private Drug GetSelectedDrug()
        {
            return clientPanelState.SelectDrug();
        }

        /// <summary>
        /// Only sets flags, so the visit and schedule controls refetch from the database the next
        /// time they update. Nothing is reloaded here.
        /// </summary>
        private void MarkDataForReload(int changeKind)
        {
            medicalVisitControl.NeedsUpdateFromDB = true;
            scheduleControl.NeedsUpdateFromDB = true;
        }

        private void MarkAppointmentsForReload(object sender, EventArgs e)
        {
            scheduleControl.NeedsUpdateFromDB = true;
        }

        private void HandleNoOpClick(object sender, EventArgs e)
        {
        }

        private void HandleNoOpChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns at once while `isLoading` is set. Otherwise it stores the current record of each
        /// visible panel only, in the order client, visit, bill.
        /// </summary>
        private void SaveOpenData(bool showProgress = false)
        {
            if (isLoading)
                return;

            if (showProgress)
            {
                SetStatusMessage(ResourceStrings.SavingChangesString, 4000);
            }

            try
            {
                // Hidden panels are not saved. An exception in one store skips the rest and goes
                // to the shared error helper.
                if (clientListing.Visible)
                    clientListing.GetAndStoreCurrentClient();

                if (medicalVisitControl.Visible)
                    medicalVisitControl.GetAndStoreCurrentVisit();

                if (billingControl.Visible)
                    billingControl.GetAndStoreCurrentBill();
            }
            catch (Exception e)
            {
                Brividor.MedicalCabinetDatabase.MainDatabase.ErrorHelper.DataExceptionCaught(e);
            }

            if (showProgress)
            {
                // Stops the loader state before the status display is ended.
                loaderState.IsRunning = false;

                progressBar.Value = 99000;

                EndStatusUpdate(null);
                Thread.Sleep(200);
                EndStatusUpdate(null);
            }
        }

        /// <summary>
        /// Refreshes every panel in a fixed order: clients, prestations, schedule weeks, visits and
        /// billing, custom lists, then warehouse. Each step writes progress to the splash screen
        /// status and the log. Returns early in lab-only mode.
        /// </summary>
        private void ReloadAllData(bool keepOpenVisits)
        {
            isChatVisible = false;

            if (LabOnly)
                return;

            LogHelper.LogMe(ResourceStrings2.GetString(18427));

            int waitCount = 0;
            // Waits for the current view to stop being busy, checking every 100 ms. After 202
            // sleeps (about 20 s) it shows a message and carries on anyway.
            while (currentViewMode.IsBusy)
            {
                Thread.Sleep(100);
                if (waitCount++ > 200)
                {
                    LogHelper.LogMe(ResourceStrings2.GetString(18476));

                    DialogResult timeoutResult = MessageBox.Show(ResourceStrings2.GetString(18597));
                    break;
                }
            }

            LogHelper.LogMe(ResourceStrings2.GetString(18993));

            SplashScreen.StatusText = ResourceStrings.LoadingClientDetailsString;
            clientListing.ReloadClientsSynchronous(true);

            SplashScreen.StatusText = ResourceStrings.LoadingTasksString;

            LogHelper.LogMe(ResourceStrings2.GetString(19046));

            prestationsPanel.ReloadPrestations();
            LogHelper.LogMe(ResourceStrings2.GetString(19095));

            SplashScreen.StatusText = ResourceStrings.LoadingAppointmentsString;
            scheduleControl.ReloadWeeksSynchronous();

            // Visits and billing are reloaded unless the visit control is visible and the caller
            // asked to keep open visits, in which case both are left as they are.
            if (!medicalVisitControl.Visible || !keepOpenVisits)
            {
                LogHelper.LogMe(ResourceStrings2.GetString(19150));

                SplashScreen.StatusText = ResourceStrings.LoadingVisitsString;
                medicalVisitControl.ReloadVisitsSynchronous(true);

                LogHelper.LogMe(ResourceStrings2.GetString(19201));

                SplashScreen.StatusText = ResourceStrings.LoadingBillingString;
                billingControl.ReloadEverything();
            }

            prestationsPanel.ReloadCustomLists();
            LogHelper.LogMe(ResourceStrings2.GetString(19254));
            SplashScreen.StatusText = ResourceStrings.LoadingWarehouseString;

            warehousePanel.ReloadWarehouse();
            // Copies the button's text into its tooltip after the reload.
            billingButton2.ToolTipText = billingButton2.Text;

            LogHelper.LogMe(ResourceStrings2.GetString(19309));
        }

        internal void ShowSmsOptions()
        {
            // Shows the gateway's options dialog only when a gateway exists.
            if (smsGateway != null)
            {
                bool optionsResult = smsGateway.ShowOptionsDialog(false);
            }
        }

        internal void ShowSmsLog()
        {
            // Returns without action when there is no schedule control.
            if (scheduleControl == null)
                return;

            scheduleControl.ShowSmsLog();
        }

        /// <summary>
        /// Sets `IsReady` from a login test and mirrors it into the shared automatic SMS flag.
        /// Without a gateway the result is false. Message boxes appear only when `silent` is false.
        /// </summary>
        public bool CheckSmsLogin(bool silent)
        {
            if (smsGateway != null)
            {
                IsReady = smsGateway.TestLoginSuccess();
                AutomaticSmsManagement.gatewayLoggedIn = IsReady;
            }
            else
                IsReady = false;

            if (!silent)
            {
                if (IsReady)
                {
                    DialogResult successResult = MessageBox.Show(ResourceStrings.SmsLoginSuccessString);
                }
                else
                {
                    DialogResult failureResult = MessageBox.Show(ResourceStrings.SmsLoginFailureString);
                }
            }

            return IsReady;
        }

        /// <summary>
        /// Cancels the scheduled SMS of each appointment from now to one month ahead, keyed by its
        /// multi-doctor appointment ID as a string. A splash screen shows during the loop.
        /// </summary>
        internal void CancelFutureSmsMessages()
        {
            SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
            SplashScreen.StartSplashScreen();

            foreach (Appointment appointment in database.ScheduleDB.GetAppointmentsInInterval(DateTime.Now, DateTime.Now.AddMonths(1), true))
            {
                smsGateway.CancelScheduledMessage(appointment.MultiDoctorAppointmentID.ToString());
            }
            SplashScreen.CloseForm();
        }

        /// <summary>
        /// Reads and writes the `isPatientListLoaded` field.
        /// </summary>
        public bool ChangingDoctor
        {
            get { return isPatientListLoaded; }
            set { isPatientListLoaded = value; }
        }

        public Doctor CurrentDoctor { get { return currentDoctor; } private set { currentDoctor = value; } }

        /// <summary>
        /// Multi-doctor mode needs a doctor or secretary user and more than one enabled doctor.
        /// Otherwise the two drop-down buttons are hidden, multi-doctor mode is turned off and no
        /// menu is built.
        /// </summary>
        private void BuildDoctorMenu()
        {
            if (sharedLoginOptions.UserType != UserType.Doctor && sharedLoginOptions.UserType != UserType.Secretary)
            {
                LogHelper.LogMe(ResourceStrings2.GetString(19356));

                warehouseDropDownButton.Visible = windowDropDownButton.Visible = false;
                Doctor.MultiDoctorEnabled = false;
                return;
            }
            if (Doctor.List_Enabled_NoAllDoctors.Count <= 1)
            {
                LogHelper.LogMe(ResourceStrings2.GetString(19425));

                warehouseDropDownButton.Visible = windowDropDownButton.Visible = false;
                Doctor.MultiDoctorEnabled = false;
                return;
            }
            LogHelper.LogMe(ResourceStrings2.GetString(19494));

            // When the option is set, both doctor lists are sorted by surname before the menu is
            // filled.
            if (options.SortDoctorsInToolbar)
            {
                Doctor.List_Enabled_AndAllDoctors.SortByDoctorSurname();
                Doctor.List_Enabled_NoAllDoctors.SortByDoctorSurname();
            }
            LogHelper.LogMe(ResourceStrings2.GetString(19535));
            Doctor.MultiDoctorEnabled = true;
            windowDropDownButton.Visible = true;
            windowDropDownButton.DropDown.Items.Clear();

            ToolStripDropDown dropDown = null;
            int doctorCount = Doctor.List_Enabled_AndAllDoctors.Count;
            // With more than 28 entries a table-layout drop-down replaces the default one, using
            // ceil(count / 28) columns. For example, 60 entries give 3 columns.
            if (doctorCount > 28)
            {
                dropDown = new ToolStripDropDown();
                dropDown.LayoutStyle = ToolStripLayoutStyle.Table;
                ((TableLayoutSettings)dropDown.LayoutSettings).ColumnCount = (int)Math.Ceiling((float)doctorCount / 28);

                windowDropDownButton.DropDown = dropDown;
            }
            else
                dropDown = windowDropDownButton.DropDown;

            foreach (Doctor doctor in Doctor.List_Enabled_AndAllDoctors)
            {
                // The all-doctors entry becomes an Overview item, followed by a separator, a
                // Doctor list item and another separator.
                if (doctor == Doctor.allDoctors)
                {
                    ToolStripMenuItem overviewItem = new ToolStripMenuItem(ResourceStrings.OverviewString, ResourceStrings.doctors);

                    var overviewIndex = dropDown.Items.Add(overviewItem);
                    overviewItem.Click += OnDoctorMenuItemClick;

                    overviewItem.Tag = Doctor.allDoctors;
                    dropDown.Items.Add(new ToolStripSeparator());

                    ToolStripMenuItem doctorListItem = new ToolStripMenuItem(ResourceStrings.DoctorListString, ResourceStrings.doctors);

                    var doctorListIndex = dropDown.Items.Add(doctorListItem);
                    doctorListItem.Click += OpenDoctorListForm;

                    var separatorIndex = dropDown.Items.Add(new ToolStripSeparator());
                }
                else
                {
                    Image icon;
                    // Type 1 doctors get the handshake icon. Other doctors get an empty icon when
                    // the hide option is set, and the doctor icon otherwise.
                    if (doctor.Type == 1)
                        icon = ImageResources.handshake;
                    else if (options.HideNormalDoctorsIcon)
                        icon = ResourceStrings.EmptyIcon;
                    else
                        icon = ImageResources.doctor1;

                    ToolStripMenuItem doctorItem = new ToolStripMenuItem(doctor.FullNameNoTitle, icon);

                    var doctorIndex = dropDown.Items.Add(doctorItem);
                    doctorItem.BackColor = Color.Transparent;
                    doctorItem.BackgroundImageLayout = ImageLayout.None;
                    doctorItem.BackgroundImage = doctor.ColouredImage;
                    // The doctor whose DoctorIndex is 1 starts checked and highlighted.
                    if (doctor.DoctorIndex == 1)
                    {
                        doctorItem.Checked = true;
                        doctorItem.BackColor = SystemColors.Menu;
                    }
                    doctorItem.Click += OnDoctorMenuItemClick;

                    // The click handler finds the chosen doctor through the Tag.
                    doctorItem.Tag = doctor;
                }
            }
            // After the doctor items, doctor groups are loaded, their menu is rebuilt and the
            // window title is refreshed.
            DoctorGroupsManager.LoadDoctorGroups();
            RebuildDoctorGroupMenu();
            UpdateTitle();
        }

        private void OpenDoctorListForm(object sender, EventArgs e)
        {
            // Only one doctor list window exists at a time. If one is already open it is shown
            // again.
            if (doctorListPanel != null)
            {
                doctorListPanel.Show();
                return;
            }
            doctorListPanel = new DoctorListForm(this);
            doctorListPanel.WindowLayout = options.DoctorListSettings;
            doctorListPanel.Show();

            // The close handler clears this reference, so the next open creates a new window.
            doctorListPanel.FormClosed += OnDoctorListFormClosed;
        }

        private void OnDoctorListFormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window layout to options before the reference is dropped and the form is
            // disposed.
            options.DoctorListSettings = doctorListPanel.WindowLayout;
            doctorListPanel = null;
            ((DoctorListForm)sender).Dispose();
        }
    }
}
