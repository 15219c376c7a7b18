/*
 * Schedules, changes and cancels appointment reminder SMS through a gateway, using a background
 * worker whose completion handler marks the appointment's message as scheduled in the schedule
 * database. CheckAppointmentsToProcess screens each appointment's client and mobile number and
 * passes it to ScheduleAppointmentSms. That method checks the daily limit and the date rules,
 * fills the preset text's tokens, and hands the message to the worker. Static fields (the schedule
 * control, the login flag, the prompt flag) are shared by every instance. The constructor must run
 * before ProcessSmsPlaceholders, which reads the static scheduleControl it sets. While
 * gatewayLoggedIn is false, the scheduling, change and cancellation methods return without
 * touching the gateway.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Brividor.ClientClassLibrary;
using Brividor.SmsProviderGateway;
using Brividor.AppointmentClassLibrary;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    public class AutomaticSmsManagement
    {
        /// <summary>
        /// Built on the same gateway in the constructor; its completion event is what writes the
        /// scheduled flag to the database.
        /// </summary>
        SmsBackgroundWorker bw;
        SmsBaseGateway smsGateway;

        /// <summary>
        /// Static, so each new instance overwrites it, and the completion handler and
        /// ProcessSmsPlaceholders use whichever control was set last.
        /// </summary>
        public static ScheduleControl scheduleControl;
        /// <summary>
        /// Holds the daily counters that CheckSmsDailyLimit resets and ScheduleAppointmentSms
        /// increments, as well as the preset text and the date rules.
        /// </summary>
        AutomaticSmsOptions options;

        public static bool gatewayLoggedIn = false;

        // placeholders.
        public static SmsProviderGateway.Placeholder[] placeholders = new Brividor.SmsProviderGateway.Placeholder[]
        {
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.NameString, "{NOME}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.SurnameString, "{COGNOME}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AddressString, "{INDIRIZZO_RESIDENZA}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.BirthDateString, "{DATA_NASCITA}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.BirthPlaceString, "{LUOGO_NASCITA}"),
            new Brividor.SmsProviderGateway.Placeholder(AppointmentClassLibrary.Appointment.GetFieldName(AppointmentClassLibrary.Appointment.AppointmentField.ID), "{ID_APPUNTAMENTO_PER_CLIENTE}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.MobileString, "{CELLULARE}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.OfficeString, "{TELEFONO_UFFICIO}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.PhoneString, "{TELEFONO_ABITAZIONE}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.ProfessionString, "{PROFESSIONE}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.TaxIDNumberString, "{CODICE_FISCALE}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.TaxIDNumber2String, "{PARTITA_IVA}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentDateString, "{DATA_APPUNTAMENTO}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentTimeString, "{ORA_APPUNTAMENTO}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentDuration, "{DURATA}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentEndString, "{ORA_FINE}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentTasksString, "{PRESTAZIONI}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentLocationString, "{LUOGO}"),
            new Brividor.SmsProviderGateway.Placeholder(Scheduling.SchedulerResources.AppointmentDescriptionString, "{DESCRIZIONE}")
        };

        /// <summary>
        /// Only becomes true when the user picks Cancel in the limit dialog, and nothing here sets
        /// it back. After that, a reached limit is refused without asking.
        /// </summary>
        public static bool doNotAskAboutSmsLimit = false;

        /// <summary>
        /// Every entry is appended, and LogChanged receives the whole accumulated text rather than
        /// only the newest line.
        /// </summary>
        string logstring = "";
        public event LogHandler LogChanged;

        public AutomaticSmsManagement(ScheduleControl sControl, SmsProviderGateway.SmsBaseGateway smsGateway)
        {
            this.smsGateway = smsGateway;
            AutomaticSmsManagement.scheduleControl = sControl;
            this.options = scheduleControl.Options.AutoSmsOptions;
            this.bw = new SmsBackgroundWorker(smsGateway);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// On success, the client-assigned ID, which ScheduleAppointmentSms wrote as the
        /// MultiDoctorAppointmentID string (for example "42"), is parsed back and used to set the
        /// database flag for that appointment. A failed message is only logged and leaves the flag
        /// untouched.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SmsProcessingState state = (SmsProcessingState)e.Result;

            Sms sms = state.relevantSms;
            log("SMS ID: " + sms.clientAssignedID + ", state: " + state.statusMessage + ", status: " +
                    sms.status.ToString() + ", success: " + sms.success.ToString());
            if (!sms.success)
            {
                log("Failed to process message for appointment " + sms.clientAssignedID + ".");
                return;
            }

            int id = 0;
            bool result = Int32.TryParse(sms.clientAssignedID, out id);
            
            scheduleControl.ScheduleDB.SetScheduledSms(id, true);
        }

        

        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progress = e.ProgressPercentage;
            SmsProcessingState state = (SmsProcessingState)e.UserState;
        }

        /// <summary>
        /// Each entry is prefixed with a day/month/year, 24-hour timestamp in brackets.
        /// </summary>
        void log(string message)
        {
            this.logstring += DateTime.Now.ToString("[dd/MM/yyyy HH:mm:ss]") + ": " + message + Environment.NewLine;
            if (LogChanged != null)
            {
                LogChanged(logstring);
            }
        }

        /// <summary>
        /// Returns how many messages were handed to the worker. Appointments are skipped, with a
        /// log line, when they have no client, the client cannot be loaded, the mobile number is
        /// missing or invalid, or an SMS is already scheduled. Returns 0 at once when not logged
        /// in.
        /// </summary>
        public int CheckAppointmentsToProcess(List<Appointment> appointmentsInRange, bool overrideRangeCheck)
        {
            int numberOfScheduledMessages = 0;

            if (!gatewayLoggedIn)
            {
                return numberOfScheduledMessages;
            }

            // The pattern is not anchored, so any "+" followed by 10 to 13 digits anywhere in the
            // number matches. For example, "+393331234567" passes, while "3331234567" without a
            // plus does not.
            Regex reg = new Regex(@"\+[0-9]{10,13}");
            
            foreach (Appointment appointment in appointmentsInRange)
            {
                if (appointment.Client == null) continue;
                GenericClient genericClient = null;
                
                // ensure generic client reference is good.
                try
                {
                    // If the client is not a GenericClient, the cast throws, and the catch block
                    // reloads the patient by ID and replaces appointment.Client with the result.
                    genericClient = (GenericClient)appointment.Client;
                    if (genericClient == null) throw new Exception("casting error");
                }
                catch
                {
                    log(String.Format("Reloading patient data for {0}...", appointment.Client.FullName));

                    try
                    {
                        appointment.Client = (Client)scheduleControl.ScheduleDB.ClientSupplier.GetPatient(appointment.Client.ID, false);
                        genericClient = (GenericClient)appointment.Client;
                    }
                    catch (Exception e)
                    {
                        // A failed reload or a failed second cast skips only this appointment.
                        log(String.Format("Reloading error for {0}.\r\nDetails: {1}", appointment.Client.FullName, e.Message));
                        continue;
                    }
                }

                if (String.IsNullOrEmpty(genericClient.MobileNumber))
                {
                    log(String.Format("Patient {0} does not have a registered mobile number, skipping...", genericClient.FullName));
                    continue;
                }

                // A number that fails and starts with the default country prefix, in either "+NN"
                // or "00NN" form, is tested again as "+NN" followed by the rest without spaces.
                // The client's number stays as it is; the gateway formats it for sending.
                if (!reg.IsMatch(genericClient.MobileNumber))
                {
                    // try replacing prefixes
                    string mobileNumber = genericClient.MobileNumber;
                    string prefix = "+" + this.smsGateway.Options.TwoDigitDefaultPrefix;
                    if (mobileNumber.StartsWith(prefix))
                        mobileNumber = mobileNumber.Substring(prefix.Length);

                    prefix = "00" + this.smsGateway.Options.TwoDigitDefaultPrefix;
                    if (mobileNumber.StartsWith(prefix))
                        mobileNumber = mobileNumber.Substring(prefix.Length);

                    // The equality test rejects numbers from which no prefix was stripped. For
                    // example, with a prefix of 39, "0039 333 1234567" becomes " 333 1234567", is
                    // retested as "+393331234567" and passes.
                    if (mobileNumber == genericClient.MobileNumber || !reg.IsMatch("+" + this.smsGateway.Options.TwoDigitDefaultPrefix + mobileNumber.Replace(" ", "")))
                    {
                        log(String.Format("Patient {0} has an invalid mobile number ({1}), skipping...", genericClient.FullName, genericClient.MobileNumber));
                        continue;
                    }
                }

                
                // Checked after the number so that a client with a bad number is reported even
                // when a message already exists.
                if (appointment.SmsScheduled == true)
                {
                    log(String.Format("Appointment {0} already has an associated message, skipping...", appointment.ID));
                    continue;
                }

                try
                {
                    if (ScheduleAppointmentSms(appointment, genericClient, overrideRangeCheck))
                        numberOfScheduledMessages++;
                }
                catch (SmsLimitExceededException ex)
                {
                    // Reaching the daily limit ends the whole loop, and the remaining appointments
                    // are left unprocessed.
                    return numberOfScheduledMessages;
                }
            }
            return numberOfScheduledMessages;
        }

        

        
        /// <summary>
        /// Resets the counter the first time it is called on a new day, setting
        /// LastSmsScheduledDateTime to today's midnight. Once SmsScheduledToday reaches
        /// MaxSmsScheduledPerDay (for example 50 of 50), it either refuses silently or asks the
        /// user. Yes allows the message, No refuses this one, and Cancel refuses and suppresses
        /// future prompts.
        /// </summary>
        internal static bool CheckSmsDailyLimit(AutomaticSmsOptions options)
        {
            if (options.LastSmsScheduledDateTime.Date < DateTime.Now.Date)
            {
                options.SmsScheduledToday = 0;
                options.LastSmsScheduledDateTime = DateTime.Now.Date;
            }

            if (options.SmsScheduledToday >= options.MaxSmsScheduledPerDay)
            {
                if (doNotAskAboutSmsLimit)
                {
                    // declare error condition
                    return false;
                }
                else
                {
                    DialogResult res = MessageBox.Show(@"Today, too many messages have been scheduled.
Do you still want to proceed with appointment scheduling? This may result in inexpected costs.", 
                                                         "Limite giornaliero superato" , MessageBoxButtons.YesNoCancel);
                    // Closing the dialog without choosing also returns Cancel, so it suppresses
                    // later prompts as well.
                    if (res == DialogResult.No) { 
                        
                        return false; }
                    else if (res == DialogResult.Cancel)
                    {
                        doNotAskAboutSmsLimit = true;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false when not logged in or when the date rules fail, and throws
        /// SmsLimitExceededException when the daily limit refuses. The limit is checked before
        /// overrideRangeCheck is considered, so the override never bypasses it.
        /// </summary>
        public bool ScheduleAppointmentSms(Appointment appointment, GenericClient genericClient, bool overrideRangeCheck)
        {
            if (!gatewayLoggedIn)
            {
                return false;
            }

            if (!CheckSmsDailyLimit(options))
            {
                throw new SmsLimitExceededException();
            }

            bool dateValidationResult = options.IsWithinSchedulingWindow(appointment);
            bool statusValidationResult = options.IsBookedMinimumDaysBefore(appointment);
            // overrideRangeCheck skips both the scheduling-window check and the
            // minimum-days-before check.
            if (overrideRangeCheck || (dateValidationResult && statusValidationResult))
            {
                log("SMS SCHEDULING: Appointment " + appointment.MultiDoctorAppointmentID.ToString() + " - " + appointment.RealAppointmentID.ToString());

                Sms sms = new Sms();
                // This ID is the key later used by the completion handler and by
                // CancelScheduledMessage.
                sms.clientAssignedID = appointment.MultiDoctorAppointmentID.ToString();
                sms.destination = genericClient.MobileNumber;
                sms.messageText = ProcessSmsPlaceholders(options.presetTextToSend, appointment, genericClient);
                sms.status = SmsStatus.ToBeScheduled;
                // For example, an appointment at 10:30 with daysBeforeAppointment set to 2 gives a
                // send time of 10:30 two days earlier.
                sms.scheduledDateTime = appointment.DateTime.Subtract(TimeSpan.FromDays(options.daysBeforeAppointment));

                log("Message text: " + sms.messageText);
                log("Scheduled at: " + sms.scheduledDateTime.ToString("dd/MM/yyyy HH:mm:ss"));
                log("Destination: " + sms.destination);

                var result = bw.PerformSmsAction(sms);

                // The counter rises when the message is handed to the worker, before its outcome
                // is known. The database flag is set only in the completion handler.
                options.SmsScheduledToday++;
                return true;
            }
            else
            {
                log("SMS NOT SCHEDULED: Appointment " + appointment.MultiDoctorAppointmentID.ToString() +
                    " does not meet the required criteria - " + appointment.RealAppointmentID.ToString());
                return false;
            }
        }

        /// <summary>
        /// Cancels the existing message and schedules a new one without the range override. If
        /// cancellation fails, nothing is rescheduled. If the new message is refused, the old one
        /// stays cancelled and false is returned.
        /// </summary>
        public bool ModifyAppointmentSms(Appointment appointment, GenericClient genericClient)
        {
            if (!gatewayLoggedIn)
            {
                return false;
            }

            log("SMS MODIFICATION: Appointment " + appointment.MultiDoctorAppointmentID.ToString() + " - " + appointment.RealAppointmentID.ToString());
           
            if (!CancelAppointmentSms(appointment)) return false;

            try {  return ScheduleAppointmentSms(appointment, genericClient, false); }   
            catch(SmsLimitExceededException ex) { return false; }
        }

        /// <summary>
        /// The database flag is cleared only when the gateway answers OK. Any other status returns
        /// false and leaves the flag set.
        /// </summary>
        public bool CancelAppointmentSms(Appointment appointment)
        {
            if (!gatewayLoggedIn)
            {
                return false;
            }
            
            log("SMS CANCELLATION: Appointment " + appointment.MultiDoctorAppointmentID.ToString() + " - " + appointment.RealAppointmentID.ToString());
            
            var response = smsGateway.CancelScheduledMessage(appointment.MultiDoctorAppointmentID.ToString());
            if (response.status != SmsRequestStatus.OK) return false;
                        
            scheduleControl.ScheduleDB.SetScheduledSms(appointment.MultiDoctorAppointmentID, false);
            return true;
        }

        /// <summary>
        /// Removes scheduled sms associated to a list of appointments.
        /// </summary>
        /// <param name="appointments"></param>
        internal void CancelAppointmentsSms(List<Appointment> appointments)
        {
            if (!gatewayLoggedIn)
            {
                return;
            }

            foreach(Appointment appointment in appointments)
            {
                // in this cycle we don't check the return code; we in any case go ahead with all the others.
                var res = this.CancelAppointmentSms(appointment);
            }
        }
     

        /// <summary>
        /// The full accumulated log text.
        /// </summary>
        public string Log { get { return logstring; } }

        /// <summary>
        /// True while the worker is still processing.
        /// </summary>
        public bool IsBusy { get { return bw.IsBusy; } }

        #region LocalClasses
        /// <summary>
        /// Thrown by ScheduleAppointmentSms when the daily limit refuses a message. Callers that
        /// catch it stop the batch or return false.
        /// </summary>
        [Serializable()]
        public class SmsLimitExceededException : System.Exception
        {
            public SmsLimitExceededException() : base() { }
            public SmsLimitExceededException(string message) : base(message) { }
            public SmsLimitExceededException(string message, System.Exception inner) : base(message, inner) { }

            // A constructor is needed for serialization when an
            // exception propagates from a remoting server to the client.
            protected SmsLimitExceededException(System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        }
        #endregion

        /// <summary>
        /// Replaces each token in turn with string.Replace. Every occurrence is replaced, and a
        /// null value removes the token. Because the replacements run in sequence, a substituted
        /// value that itself contains a later token would also be replaced. Reads the static
        /// scheduleControl, so an instance must have been constructed first.
        /// </summary>
        public static string ProcessSmsPlaceholders(string preset, Appointment appointment, GenericClient genericClient)
        {
            preset = preset.Replace(ClientClassLibrary.GenericClient.NameString, genericClient.Name);
            preset = preset.Replace(ClientClassLibrary.GenericClient.SurnameString, genericClient.Surname);
            preset = preset.Replace(ClientClassLibrary.GenericClient.AddressString, genericClient.FullAddress);
            preset = preset.Replace(ClientClassLibrary.GenericClient.BirthDateString, genericClient.BirthDate.ToString(scheduleControl.Options.DateFormatString));
            preset = preset.Replace(ClientClassLibrary.GenericClient.BirthPlaceString, genericClient.BirthPlace);
            preset = preset.Replace(ClientClassLibrary.GenericClient.EmailString, genericClient.Email);
            preset = preset.Replace(ClientClassLibrary.GenericClient.MobileString, genericClient.MobileNumber);
            preset = preset.Replace(ClientClassLibrary.GenericClient.OfficeString, genericClient.OfficeNumber);
            preset = preset.Replace(ClientClassLibrary.GenericClient.PhoneString, genericClient.PhoneNumber);
            preset = preset.Replace(ClientClassLibrary.GenericClient.ProfessionString, genericClient.Profession);
            // The tax IDs are a patient's; a client without them leaves their tokens empty.
            IHasTaxIDNumber taxIDs = genericClient as IHasTaxIDNumber;
            // The tax IDs come only from a client implementing IHasTaxIDNumber, and for any other
            // client both tokens are removed.
            preset = preset.Replace("{CODICE_FISCALE}", taxIDs == null ? "" : taxIDs.TaxIDNumber);
            preset = preset.Replace("{PARTITA_IVA}", taxIDs == null ? "" : taxIDs.TaxIDNumber2);
            preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentDateString, appointment.DateTime.ToString(Options.LocalCultureInfo.DateTimeFormat.ShortDatePattern));
            preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentTimeString, appointment.DateTime.ToString(Options.LocalCultureInfo.DateTimeFormat.ShortTimePattern));
            // Written as total minutes, so a duration of one and a half hours gives "90".
            preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentDuration, appointment.Duration.TotalMinutes.ToString());
            preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentEndString, appointment.End.ToString(Options.LocalCultureInfo.DateTimeFormat.ShortTimePattern));
            preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentDescriptionString, appointment.Description);
            preset = preset.Replace("{ID_APPUNTAMENTO_PER_CLIENTE}", appointment.ID.ToString());

            // If the location lookup throws, the token becomes "N/S" instead of failing the whole
            // message; the services lookup below does the same.
            try
            {
                string cabinetName = scheduleControl.Options.GetLocationString(appointment.LocationID);
                preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentLocationString, cabinetName);
            }
            catch
            {
                preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentLocationString, "N/S");
            }

            try
            {
                string prestations = scheduleControl.PrestationsSupplier.GetPrestationsString(appointment.Prestations, false);
                preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentTasksString, prestations);
            }
            catch
            {
                preset = preset.Replace(ClientClassLibrary.GenericClient.AppointmentTasksString, "N/S");
            }

            return preset;
        }
    }
}
