/*
 * Drives the scheduler's reminder alarms, automatic follow-up (callback) appointments and SMS
 * services. The alert menu handlers pass the selected appointment and a computed alarm time to
 * alertHandler. QueueAutoCallbacks fills the pendingCallbacks queue, and ShowNextPendingCallback
 * takes items off its front one at a time. ScheduleCallbackAppointment builds callbackAppointment,
 * then PlaceCallbackAppointment or CancelCallbackDialog finishes it and moves on to the next item.
 * InitializeSmsServices must run before any SMS work: it sets up smsGateway and smsManager, an
 * optional gateway log file, an hourly scheduling timer and the once-a-day birthday messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PanelLang = Brividor.Prestations.PanelLibrary.Lang;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.AppointmentClassLibrary;
using System.IO;
using System.Net;
using Brividor.ClientClassLibrary;
using System.Threading;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// Each alert handler does nothing when no appointment is selected or no alertHandler is
        /// attached. Otherwise it passes an alarm time that is offset from the appointment's own
        /// time (or, in the FromNow variants, from DateTime.Now), a fixed true, and the current
        /// check state of reportMenuItem.
        /// </summary>
        private void AlertTenSecondsBefore(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            // Example: an appointment at 09:00:00 gives an alarm at 08:59:50.
            alertHandler(selectedAppointment, selectedAppointment.DateTime.Subtract(new TimeSpan(0, 0, 10)), true, reportMenuItem.Checked);
        }

        private void AlertFifteenSecondsBefore(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime.Subtract(new TimeSpan(0, 0, 15)), true, reportMenuItem.Checked);
        }

        private void AlertAtAppointmentTime(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime, true, reportMenuItem.Checked);
        }

        private void AlertFiveMinutesAfter(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime.AddMinutes(5), true, reportMenuItem.Checked);
        }

        private void AlertTenMinutesAfter(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime.AddMinutes(10), true, reportMenuItem.Checked);
        }

        private void AlertFifteenMinutesAfter(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime.AddMinutes(15), true, reportMenuItem.Checked);
        }

        private void AlertTwentyMinutesAfter(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime.AddMinutes(20), true, reportMenuItem.Checked);
        }

        private void AlertThirtyMinutesAfter(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, selectedAppointment.DateTime.AddMinutes(30), true, reportMenuItem.Checked);
        }

        private void AlertFiveMinutesFromNow(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            // The offset counts from the moment of the click, not from the appointment; clicking
            // at 14:02 sets the alarm for 14:07.
            alertHandler(selectedAppointment, DateTime.Now.AddMinutes(5), true, reportMenuItem.Checked);
        }

        private void AlertTenMinutesFromNow(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, DateTime.Now.AddMinutes(10), true, reportMenuItem.Checked);
        }

        private void AlertFifteenMinutesFromNow(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, DateTime.Now.AddMinutes(15), true, reportMenuItem.Checked);
        }

        private void AlertTwentyMinutesFromNow(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, DateTime.Now.AddMinutes(20), true, reportMenuItem.Checked);
        }

        private void AlertThirtyMinutesFromNow(object sender, EventArgs e)
        {
            if (selectedAppointment == null || alertHandler == null) return;

            alertHandler(selectedAppointment, DateTime.Now.AddMinutes(30), true, reportMenuItem.Checked);
        }

        /// <summary>
        /// Flips the menu check and saves it to options, so the alert handlers and the saved
        /// setting always see the same value.
        /// </summary>
        private void ToggleShowDialogOption(object sender, EventArgs e)
        {
            reportMenuItem.Checked = !reportMenuItem.Checked;
            options.showDialogBeforeSettingAlarm = reportMenuItem.Checked;
        }

        /// <summary>
        /// Expects callbackAppointment to have been built by ScheduleCallbackAppointment; only its
        /// time is replaced here, with the slot that was chosen.
        /// </summary>
        private void PlaceCallbackAppointment(DateTime dateTime)
        {
            callbackAppointment.DateTime = dateTime;

            bool appointmentPopped = PopAppointmentDialog(callbackAppointment, false, false, false);
            // The field is cleared whether or not the dialog placed the appointment, so it can't
            // be placed twice.
            callbackAppointment = null;

            // If the dialog did not pop, the callback is dropped and the queue moves on to its
            // next pending item.
            if (!appointmentPopped)
            {
                callbackLabel.Visible = false;
                ShowNextPendingCallback();
            }
        }

        /// <summary>
        /// Appends one PendingAutoCallback for every auto callback of every prestation in the
        /// appointment, keeping prestation order. Nothing is shown here; ShowNextPendingCallback
        /// takes the items off later.
        /// </summary>
        private void QueueAutoCallbacks(Appointment appointment)
        {
            // Search if an autocallback has to be scheduled
            foreach (Brividor.Prestations.PrestationInApp prestationInApp in appointment.Prestations)
            {
                foreach (var autoCallback in prestationInApp.GetAutoCallbackList())
                {
                    PendingAutoCallback pendingAutoCallback = new PendingAutoCallback(autoCallback, prestationInApp, appointment, false);
                    pendingCallbacks.Add(pendingAutoCallback);
                }
            }
        }

        /// <summary>
        /// Works the queue first-in-first-out. A true result only means an item was removed and
        /// handed on; ScheduleCallbackAppointment can still return early without building an
        /// appointment.
        /// </summary>
        private bool ShowNextPendingCallback()
        {
            callbackLabel.Visible = false;

            if (pendingCallbacks.Count == 0)
                return false;
            else
            {
                var pendingAutoCallback = pendingCallbacks[0];
                pendingCallbacks.RemoveAt(0);

                ScheduleCallbackAppointment(pendingAutoCallback);

                return true;
            }
        }

        /// <summary>
        /// Returns false only when the SMS manager throws SmsLimitExceededException, and the email
        /// step is skipped in that case. Any other exception in the SMS step is caught and ignored,
        /// and the email step still runs.
        /// </summary>
        private bool SendAppointmentNotifications(Appointment newAppointment)
        {
            // send sms
            try
            {
                if (options.AutoSmsOptions.automaticPerformScheduling)
                {
                    // The patient is loaded again by ClientID, because the SMS manager takes a
                    // patient record alongside the appointment.
                    var clt = database.ClientSupplier.GetPatient(newAppointment.ClientID, false);
                    try
                    {
                        smsManager.ScheduleAppointmentSms(newAppointment, clt, false);
                    }
                    catch (AutomaticSmsManagement.SmsLimitExceededException)
                    {
                        return false;
                    }
                }
            }
            catch
            {
            }

            // send email
            if (options.SendEmail && emailHandler != null && newAppointment.Client != null)
            {
                // Notices go only for future appointments, and not when HasSamePatientAppointments
                // reports other appointments for the same patient.
                if (newAppointment.DateTime > DateTime.Now)
                {
                    if (!HasSamePatientAppointments(newAppointment))
                        TrySendAppointmentNotice(newAppointment, Brividor.GenericDatabaseLibrary.Action.Schedule);
                }
            }

            return true;
        }

        /// <summary>
        /// When the queue is empty and continueCallbacks is set, pending schedule tasks are
        /// processed next. The result is always true.
        /// </summary>
        private bool ProcessCallbacksAfterAppointment(Appointment newAppointment)
        {
            if (!ShowNextPendingCallback() && continueCallbacks)
                ProcessPendingScheduleTasks(true);

            return true;
        }

        /// <summary>
        /// Finds the follow-up prestation, asks for confirmation if the auto callback requires it,
        /// shows the centred callback label and changes the cursor. It then builds
        /// callbackAppointment and moves the view to its day, so a time can be chosen there.
        /// </summary>
        private void ScheduleCallbackAppointment(PendingAutoCallback pendingAutoCallback)
        {
            Brividor.Prestations.AutoCallback autoCallback = pendingAutoCallback.autoCallback;
            Brividor.Prestations.PrestationInApp callingPrestation = pendingAutoCallback.callingPrestation;

            int prestationID = autoCallback.CallbackPrestationID;

            Brividor.Prestations.Prestation callbackPrestation = Brividor.Prestations.Prestation.FindPrestation(prestationsSupplier.GetPrestationList(false), prestationID);

            // If the callback prestation is missing from the list, a message box is shown and
            // nothing is queued or advanced; the next pending callback waits for a later
            // ShowNextPendingCallback.
            if (callbackPrestation == null)
            {
                DialogResult res = Win32MessageBox.Show(PanelLang.System.String_default);
                return;
            }

            // The date keeps the calling appointment's time of day; a calling appointment at 09:30
            // with DaysLater 14 gives a callback at 09:30 fourteen days on.
            DateTime callbackDate = pendingAutoCallback.CallingAppointmentDateTime.AddDays(autoCallback.DaysLater);
            string confirmationText = pendingAutoCallback.BuildCallbackMessage(callbackPrestation);

            if (autoCallback.AskConfirmation)
            {
                DialogResult res = MessageBox.Show(confirmationText, Scheduling.SchedulerResources.String7, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Answering No drops this callback; the label is not shown and the queue does not
                // advance here.
                if (res == DialogResult.No)
                    return;
            }

            callbackLabel.Text = confirmationText + "\r\n\r\n" + Scheduling.SchedulerResources.String8;
            // Centres the label on the primary screen's working area; for a 1920-pixel-wide area
            // and a 400-pixel label, Left is 760.
            callbackLabel.Left = (Screen.PrimaryScreen.WorkingArea.Width - callbackLabel.Width) / 2;
            callbackLabel.Top = (Screen.PrimaryScreen.WorkingArea.Height - callbackLabel.Height) / 2;
            callbackLabel.Visible = true;

            // Without a confirmation dialog, the UI thread is blocked for one second after the
            // label is made visible and before the cursor changes.
            if (!autoCallback.AskConfirmation)
                Thread.Sleep(1000);

            this.Cursor = callbackCursor;

            // The duration comes from the prestation's TimeMinutes; TimeSpan carries minutes past
            // 59 into hours, so 90 gives 1:30.
            callbackAppointment = new Appointment(0, callbackDate, new TimeSpan(0, callbackPrestation.TimeMinutes, 0), pendingAutoCallback.Client, @"", DoctorIndex);

            callbackAppointment.Prestations = new List<Brividor.Prestations.PrestationInApp>();
            var presInApp = new Brividor.Prestations.PrestationInApp(callbackPrestation.DoctorIndex);
            presInApp.BasePrestation = callbackPrestation;

            // A discounted price is carried over as the closest matching price for the same
            // company, so DiscountedPriceCompany must be set whenever DiscountedPrice is.
            if (callingPrestation.DiscountedPrice != null)
                presInApp.DiscountedPrice = database.PrestationsSupplier.FindSimilarDiscountedPrice(callingPrestation.DiscountedPrice, callingPrestation.DiscountedPriceCompany.ID);

            // The schedule task ID goes with the new prestation, so later task processing can link
            // it to this auto callback.
            presInApp.ScheduleTaskID = autoCallback.CallbackScheduleTaskID;

            callbackAppointment.Prestations.Add(presInApp);
            callbackAppointment.CustomIconID = callbackPrestation.CustomIconID;
            callbackAppointment.LocationID = pendingAutoCallback.LocationID;

            GoToDay(callbackAppointment.DateTime, false);
        }

        /// <summary>
        /// Undoes what ScheduleCallbackAppointment set up (the cursor, the label and the pending
        /// appointment), then starts the next queued callback, if there is one.
        /// </summary>
        private void CancelCallbackDialog()
        {
            this.Cursor = Cursors.Arrow;
            callbackLabel.Visible = false;
            callbackAppointment = null;

            bool res = ShowNextPendingCallback();
        }

        private void HideCallbackLabel(object sender, EventArgs e)
        {
            callbackLabel.Hide();
        }

        /// <summary>
        /// Static, so the value is shared by every ScheduleControl instance, and it can only be set
        /// from inside this class.
        /// </summary>
        public static bool ThisPCCanSendAutomaticSms
        {
            get { return thisPcCanSendAutomaticSms; }
            private set { thisPcCanSendAutomaticSms = value; }
        }

        public void InitializeSmsServices(SmsProviderGateway.SmsBaseGateway smsGateway)
        {
            // Reset on each call, so a previous initialisation can't leave the flag set.
            ThisPCCanSendAutomaticSms = false;

            // The flag is set when the connection string contains either the literal marker or the
            // resource string; failing that, when the app setting is "1".
            if (database.MainDB.Connection.ConnectionString.Contains(@"SABTEST") || database.MainDB.Connection.ConnectionString.Contains(Scheduling.ResourceStrings.GetString(69554)))
                ThisPCCanSendAutomaticSms = true;
            else if (System.Configuration.ConfigurationManager.AppSettings[@"ThisPCCanSendAutomaticSms"] == "1")
                ThisPCCanSendAutomaticSms = true;

            LogHelper.WriteLine("ThisPCCanSendAutomaticSms: " + ThisPCCanSendAutomaticSms.ToString());

            this.smsGateway = smsGateway;

            // With no gateway, the SMS menu entries are hidden and smsManager, the timer and the
            // birthday messages are never set up.
            if (smsGateway == null)
            {
                LogHelper.WriteLine("Sms services could not be initialized.");
                settingsResetItem.Visible =
                menuSeparator.Visible = false;
                
                return;
            }

            if (System.Configuration.ConfigurationManager.AppSettings["SmsGatewayLogEnabled"] == "1")
            {
                // Logging is opt-in through app settings. Each start gets its own file in the
                // local application data folder, named by date and time down to the second, and
                // the path is kept in cachedText.
                string logFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Brividor\SMS Sabblog";
                DirectoryInfo di = Directory.CreateDirectory(logFolder);
                cachedText = logFolder + "\\" + DateTime.Now.ToString("yyMMdd-HHmmss") + ".log";
                logFileStream = File.Create(cachedText);

                smsGateway.LogMessageExternal += new SmsProviderGateway.LogHandler(LogSmsGatewayMessage);
            }

            smsManager = new AutomaticSmsManagement(this, smsGateway);

            // isPrinting holds the result of the gateway login test; scheduling and birthday
            // messages run only when it is true.
            isPrinting = smsGateway.TestLoginSuccess();

            if (isPrinting)
            {
                LogHelper.WriteLine("Sms services were initialized.");
                if (ThisPCCanSendAutomaticSms)
                {
                    if (options.AutoSmsOptions.automaticPerformScheduling)
                    {
                        LogHelper.WriteLine("automatic sms scheduling started.");
                        // One scheduling pass runs at once; the timer then repeats it every
                        // 3,600,000 ms.
                        PerformAutomaticSmsScheduling();

                        smsSchedulingTimer.Interval = 1000 * 3600; // fires automatically every 3600 seconds (1 hour)
                        smsSchedulingTimer.Tick += new EventHandler(OnSmsSchedulingTick);
                        smsSchedulingTimer.Start();
                    }
                }
                // The birthday messages depend on the login test, the option and a last-sent date
                // before today, but not on ThisPCCanSendAutomaticSms.
                if (options.AutoSmsOptions.sendBirthdayAtProgramStart && options.LastBirthdaySmsDateSent < DateTime.Now.Date)
                {
                    LogHelper.WriteLine("Sending birthday sms");
                    SendBirthdaySmsMessages();
                }
            }
            else
                LogHelper.WriteLine("Could not create session for sms sending");
        }

        /// <summary>
        /// Gateway log messages go through Invoke, so the file is written on the control's UI
        /// thread. The call waits until the line has been written.
        /// </summary>
        private void LogSmsGatewayMessage(string str)
        {
            object o = this.Invoke(new LogHandler(WriteSmsLogLine), new object[] { str });
        }

        private void WriteSmsLogLine(string str)
        {
            // Does nothing when logging was not enabled at initialisation.
            if (logFileStream == null) return;
            // Lines are joined with a bare "\n" and encoded with the system's default ANSI code
            // page.
            str += "\n";
            byte[] buffer = Encoding.Default.GetBytes(str);
            logFileStream.Write(buffer, 0, buffer.Length);
        }

        private void OnSmsSchedulingTick(object sender, EventArgs e)
        {
            // The option is checked again on every tick, so turning it off stops the scheduling
            // passes without stopping the timer.
            if (options.AutoSmsOptions.automaticPerformScheduling)
                PerformAutomaticSmsScheduling();
        }

        private void SendBirthdaySmsMessages()
        {
            // step 1 : try log in

            if (!smsGateway.TestLoginSuccess())
            {
                var res = MessageBox.Show("Nebylo možné se připojit ke SMS serveru. Zpráva s blahopřáním nebude odeslána.", "Odesílání SMS...");
                return;
            }

            // step 2 : find clients with birthday today

            string clientFilter = "CONVERT(int,DAY(" + Brividor.ClientClassLibrary.ClientSupplier.birthdayField + ")) + CONVERT(int,MONTH(" + Brividor.ClientClassLibrary.ClientSupplier.birthdayField + ")) * 100 = " +
                (DateTime.Now.Month * 100 + DateTime.Now.Day);

            // The optional filter from options is appended inside parentheses, so it can only
            // narrow the birthday match.
            if (!string.IsNullOrEmpty(options.BirthdayAlertFilter))
                clientFilter += " AND (" + options.BirthdayAlertFilter + ")";

            var clients = database.ClientSupplier.FindBaseClients(clientFilter);

            List<Patient> patientsWithBirthdayToday = new List<Patient>();

            // With no matching clients, it returns before prompting and without recording the
            // date, so the search runs again at the next start.
            if (clients.Count == 0)
                return;

            string str = "Nalezena jména pro odeslání zpráv:\n\n";
            
            foreach (Client client in clients)
            {
                Patient p = database.ClientSupplier.GetPatient(client.ID, false);
                // Patients without a mobile number are skipped and are not listed. If every match
                // is skipped, the prompt still appears, listing no names.
                if (string.IsNullOrEmpty(p.MobileNumber))
                    continue;

                str = str + client.FullName + "\n";

                patientsWithBirthdayToday.Add(p);
            }

            var res2 = MessageBox.Show(str, "Brividor", MessageBoxButtons.YesNo);
            if (res2 == DialogResult.No)
                return;

            SplashScreen.StatusText = "Odesílání SMS...";
            SplashScreen.StartSplashScreen();

            foreach (Patient client in patientsWithBirthdayToday)
            {
                // Every patient gets the same preset text, and any status other than HTTP 200
                // counts as a failure.
                var response = smsGateway.SendSms(options.AutoSmsOptions.birthdayPresetTextToSend, client.MobileNumber);
                if (response.responseCode != HttpStatusCode.OK)
                {
                    // The splash is closed before asking whether to continue, and it is not
                    // reopened for the rest of the loop.
                    SplashScreen.CloseForm();
                    var res = MessageBox.Show("Nebylo možné poslat zprávu na jedno z telefonních čísel.\nUjistěte se prosím, že všechna telefonní čísla mají formát +420123456789 - včetně předvolby.\n\nPokračovat v odesílání?", "Brividor", MessageBoxButtons.YesNo);
                    if (res == DialogResult.No)
                        return;
                }
            }
            // The date is recorded only after the loop ends. Declining either prompt leaves it
            // unchanged, so the messages are offered again at the next start that day.
            options.LastBirthdaySmsDateSent = DateTime.Now.Date;

            SplashScreen.CloseForm();
        }
    }
}
