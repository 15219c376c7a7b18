/*
 * Mirrors the practice's appointments into SuperSaas schedules through the SuperSaaS API client,
 * both on each local change and by a periodic full sync. SetupDatabase must run before Initialize,
 * which logs in, may sync once, and starts a WinForms timer that repeats the full sync. The full
 * sync reads each configured calendar and rebuilds lightweight Appointment copies from bookings
 * tagged with the event prefix. It then inserts, updates or deletes bookings so the calendar
 * matches the local schedule for the window. All state is static and shared: the options, the API
 * client, the per-calendar table linking local to remote IDs, the error counters, and the
 * keepGoing flag, which any failing call can clear to stop a run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Newtonsoft.Json;
using SuperSaaS.API;

namespace Brividor.SyncLibrary
{
    public static class SuperSaasSyncHelper
    {
        /// <summary>
        /// Cleared when the LogError prompt is answered No; the sync loops check it after each
        /// remote write and end the run. It is reset to true at the start of Initialize and of each
        /// sync.
        /// </summary>
        static bool keepGoing = true;

        /// <summary>
        /// Source of local appointments and of the prestation text; it must be set by SetupDatabase
        /// before any sync or attribute building.
        /// </summary>
        static MainDatabase mainDatabase;

        /// <summary>
        /// Null when no periodic sync runs. StopTimer disposes and nulls it, so the tick handler
        /// compares against it to decide whether to restart.
        /// </summary>
        static Timer timer = null;

        /// <summary>
        /// Time of the last remote call, used by CheckConnectionTimeout to space calls at least 250
        /// ms apart; MinValue lets the first call go at once.
        /// </summary>
        static DateTime lastConnection = DateTime.MinValue;

        static int errorCount = 0;

        /// <summary>
        /// Grows by 5 after each error prompt, which widens the gap before the next prompt; see
        /// LogError.
        /// </summary>
        static int errorMessagesCount = 1;

        /// <summary>
        /// Keyed by SuperSaas calendar id, then by local RealAppointmentID, giving the SuperSaas
        /// appointment id. It is filled on insert and by scanning bookings, so updates and deletes
        /// can find the remote booking without another lookup.
        /// </summary>
        static Dictionary<int, Dictionary<int, int>> doToSaasIDLinks = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// Duration of the last full run, set by the parameterless MainSyncDOToSuperSaasCalendar.
        /// </summary>
        static TimeSpan lastSyncTime = TimeSpan.Zero;

        public static bool Initialized { get; private set; }

        /// <summary>
        /// True only when options are set and enabled and a login has succeeded.
        /// </summary>
        public static bool Active { get { return options != null && options.Enabled && Initialized; } }

        /// <summary>
        /// Written into a booking's super_field, followed by the local ID. Bookings whose field
        /// equals the bare tag are treated as stale and deleted during lookup.
        /// </summary>
        const string eventIDPrefix = "doctorsoffice";

        static SuperSaasSyncOptions options = null;

        const string dateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        const string unavailableTimeFullName = "Non disponibile";

        /// <summary>
        /// Placeholder written into personal fields when details are not shared;
        /// HasAppointmentChanged compares the remote name against it.
        /// </summary>
        const string hiddenField = "---";

        static SuperSaaS.API.Client saasApiClient = null;

        public static void SetupDatabase(MainDatabase mainDatabase_)
        {
            mainDatabase = mainDatabase_;
        }

        /// <summary>
        /// Returns false without logging in when SyncPCName is set and the upper-cased machine name
        /// differs from it, so only the named PC syncs. A login failure shows the exception in a
        /// message box and returns false, leaving Initialized unchanged. On success, the optional
        /// first sync runs before the timer starts, so the first tick comes a full interval later.
        /// </summary>
        public static bool Initialize(SuperSaasSyncOptions options_, bool doSync)
        {
            LogMe("Initialization");

            keepGoing = true;

            options = options_;

            if (!string.IsNullOrEmpty(options.SyncPCName) && Environment.MachineName.ToUpper() != options.SyncPCName)
            {
                LogMe(string.Format("Initialization: wrong PC {0} / {1}", Environment.MachineName, options.SyncPCName));
                return false;
            }
            
            // Ensures later lookups by doctor index can use ContainsKey and enumerate without a
            // null check.
            if (options.CalendarConfigsForDoctorIndexes == null)
                options.CalendarConfigsForDoctorIndexes = new Dictionary<int, CalendarSyncConfig[]>();
                       
            bool accessOK = false;
            try
            {
                // With logError false, TestLogin logs and rethrows instead of counting toward the
                // error prompt; the catch below turns that into a message box.
                accessOK = TestLogin(options.UserName, options.ApiKey, false);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Errore in accesso SuperSaas");
            }           

            if (accessOK)
            {
                Initialized = true;
                if (doSync)
                {
                    // The prompt can veto the startup sync; the timer still starts either way.
                    if (options.PromptBeforeSyncing)
                        doSync = MessageBox.Show("Eseguire la sincronizzazione a SuperSaas ?", "SuperSaas", MessageBoxButtons.YesNo) == DialogResult.Yes;
                    if (doSync)
                        MainSyncDOToSuperSaasCalendar();
                }

                RestartTimer();

                LogMe("Initialization successful");

                return true;
            }
            else
            {
                LogMe("Initialization failed");
                return false;
            }
        }

        static void LogMe(string text)
        {
            LogHelper.LogMe("Saas Sync - " + text);
        }

        /// <summary>
        /// Logs every error but asks the user whether to continue only at growing intervals;
        /// callers store the answer in keepGoing. errorCount resets on each prompt and
        /// errorMessagesCount grows by 5, so prompts come after 10 errors, then after 60 more, then
        /// after 110 more. Between prompts it returns true.
        /// </summary>
        static bool LogError(string text, Exception ex)
        {
            LogMe(text + " - " + ex.Message);

            errorCount++;

            if (errorCount >= 10 * errorMessagesCount && errorCount % (10 * errorMessagesCount) == 0)
            {
                errorCount = 0;
                errorMessagesCount += 5;

                if (MessageBox.Show(string.Format("Errori ripetuti nella sincronizzazione a SuperSAAS, vedere log per dettagli\r\n\r\n({0})\r\n\r\nSi desidera continuare con la sicronizzazione ?", ex.Message), "Errore SuperSaas", MessageBoxButtons.YesNo) == DialogResult.Yes)                
                    return true;
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the shared API client with one for these credentials and proves them by listing
        /// schedules. Empty credentials return false without touching the client; an API failure is
        /// logged and rethrown.
        /// </summary>
        internal static bool TestLogin(string userName, string apiKey, bool logError)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(apiKey))
            {
                return false;
            }

            try
            {
                saasApiClient = new SuperSaaS.API.Client(userName, apiKey, null, false);
                saasApiClient.Schedules.List();
                return true;
            }
            catch (Exception ex)
            {
                if (logError)
                    LogError("In fase di test accesso: ", ex);
                else
                    LogMe("In fase di test accesso: " + ex.Message);
                throw ex;
            }
        }

        public static void Close()
        {
            if (Initialized)
            {
                LogMe("Closing");

                // The timer is stopped before the optional closing sync, so a tick cannot start a
                // second run meanwhile.
                StopTimer();

                if (options.Enabled && options.SyncOnClose)
                {
                    bool doSync = true;
                    if (options.PromptBeforeSyncing)
                        doSync = MessageBox.Show("Eseguire la sincronizzazione a SuperSaas ?", "SuperSaas", MessageBoxButtons.YesNo) == DialogResult.Yes;

                    if (doSync)
                        MainSyncDOToSuperSaasCalendar();
                }
            }
        }

        /// <summary>
        /// A zero interval leaves no timer running. Minutes are converted to milliseconds, so 5
        /// minutes gives an interval of 300000.
        /// </summary>
        static void RestartTimer()
        {
            StopTimer();

            if (options.SyncIntervalMinutes != 0)
            {
                timer = new Timer();
                timer.Tick += new EventHandler(SuperSaasSyncTimer_Tick);
                timer.Interval = (int)(options.SyncIntervalMinutes * 60000.0f);
                timer.Start();
            }
        }

        static void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        static void SuperSaasSyncTimer_Tick(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            try
            {
                if (options.PromptBeforeSyncing)
                {
                    if (MessageBox.Show("Eseguire la sincronizzazione a SuperSaas ?", "SuperSaas", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        MainSyncDOToSuperSaasCalendar();
                    }
                }
                else
                {
                    MainSyncDOToSuperSaasCalendar();
                }
            }
            finally
            {
                // Restarts only if the timer was not replaced or removed during the sync, for
                // example by Close or RestartTimer.
                if (timer != null && timer == sender)
                    timer.Start();
            }
        }

        /// <summary>
        /// Uses the client created by the last TestLogin, so it needs a prior successful login.
        /// </summary>
        internal static SuperSaaS.API.Models.Schedule[] GetCalendars()
        {
            return saasApiClient.Schedules.List();
        }

        /// <summary>
        /// Index 0 means all doctors and returns every config of every doctor, skipping null
        /// arrays. An unknown index returns null, which the wrappers treat as failure. Each result
        /// is a new array built from the stored configs.
        /// </summary>
        public static CalendarSyncConfig[] GetCalendarConfigsForDoctorIndex(int doctorIndex)
        {
            if (doctorIndex == 0)
            {
                List<CalendarSyncConfig> res = new List<CalendarSyncConfig>();
                foreach (var item in options.CalendarConfigsForDoctorIndexes)
                {
                    if (item.Value != null)
                    {
                        foreach (var itemConfig in item.Value)
                        {
                            res.Add(itemConfig);
                        }
                    }
                }

                return res.ToArray();
            }
            else
            {
                if (options.CalendarConfigsForDoctorIndexes.ContainsKey(doctorIndex))
                {
                    List<CalendarSyncConfig> res = new List<CalendarSyncConfig>();
                    foreach (var item in options.CalendarConfigsForDoctorIndexes[doctorIndex])
                    {
                        res.Add(item);
                    }

                    return res.ToArray();
                }
                else
                {
                    return null;
                }
            }            
        }

        /// <summary>
        /// Scans the calendar's bookings from SyncIntervalDaysBeforeToday days ago onward. Bookings
        /// tagged with the bare prefix in either field are deleted. Each booking whose super_field
        /// is the prefix plus a number is linked, so the prefix followed by 42 links local ID 42 to
        /// that booking's id. A later booking with the same local ID overwrites the earlier link.
        /// The method returns the booking linked to doIDToFind, or null.
        /// </summary>
        static SuperSaaS.API.Models.Appointment FindSaasAppointmentFromDOAppointmentID(int doIDToFind, int doctorIndex, int saasCalendarId)
        {
            if (!doToSaasIDLinks.ContainsKey(saasCalendarId))
            {
                doToSaasIDLinks.Add(saasCalendarId, new Dictionary<int, int>());
            }
            var DoToSaasIDLinks = doToSaasIDLinks[saasCalendarId];

            // GetAppointments returns null on an API or JSON error; then no booking is found.
            var allAppointments = GetAppointments(saasCalendarId);
            if (allAppointments == null)
                return null;

            foreach (var ONappointment in allAppointments)
            {
                if (ONappointment.field_2_r != null && ONappointment.field_2_r == eventIDPrefix || (ONappointment.super_field != null && ONappointment.super_field == eventIDPrefix))
                {
                    saasApiClient.Appointments.Delete(saasCalendarId, ONappointment.id); //Clear old imported appointments
                }
                else if (ONappointment.super_field != null && ONappointment.super_field.StartsWith(eventIDPrefix))
                {
                    var doIDString = ONappointment.super_field.Replace(eventIDPrefix, "");
                    int appDoID = 0;
                    if (int.TryParse(doIDString, out appDoID))
                    {
                        if (DoToSaasIDLinks.ContainsKey(appDoID))
                            DoToSaasIDLinks[appDoID] = ONappointment.id;
                        else
                            DoToSaasIDLinks.Add(appDoID, ONappointment.id);
                    }
                }
            }

            // This pass runs after all links are refreshed, so the match uses the latest booking
            // recorded for the ID.
            foreach (var appointment in allAppointments)
            {
                if (DoToSaasIDLinks.ContainsKey(doIDToFind) && appointment.id == DoToSaasIDLinks[doIDToFind])
                {
                    return appointment;
                }
            }
            return null;
        }

        static SuperSaaS.API.Models.Appointment[] GetAppointments(CalendarSyncConfig calendarSyncConfig)
        {
            return GetAppointments(calendarSyncConfig.CalendarId, DateTime.Now.AddDays(-options.SyncIntervalDaysBeforeToday), 1000);
        }

        /// <summary>
        /// Fetches up to 1000 bookings starting SyncIntervalDaysBeforeToday days before now.
        /// </summary>
        static SuperSaaS.API.Models.Appointment[] GetAppointments(int calendarId)
        {
            return GetAppointments(calendarId, DateTime.Now.AddDays(-options.SyncIntervalDaysBeforeToday), 1000);
        }

        /// <summary>
        /// Returns null for calendar id 0 or on any API or JSON error. Errors go through LogError,
        /// so repeated failures reach the prompt; callers treat null as no data.
        /// </summary>
        static SuperSaaS.API.Models.Appointment[] GetAppointments(int calendarId, DateTime minDate, int limit)
        {
            if (calendarId == 0)
            {
                LogMe("No configuration for this Doctor");
                return null; //No configuration for this Doctor
            }

            try
            {
                CheckConnectionTimeout();
                return saasApiClient.Appointments.List(calendarId, false, minDate, limit);
            }
            catch (JsonReaderException jex)
            {
                LogError("JSON Error ", jex);
                return null;
            }
            catch (Exception ex)
            {
                LogError("Generic SuperSaas Error ", ex);
                return null;
            }
        }

        /// <summary>
        /// Throttles remote calls to one per 250 ms: if 100 ms have passed since the last call, it
        /// sleeps 150 ms. It blocks the calling thread, which for timer-driven syncs is the UI
        /// thread.
        /// </summary>
        static void CheckConnectionTimeout()
        {
            double remainingMS = 250 - (DateTime.Now - lastConnection).TotalMilliseconds;
            if (remainingMS > 0)
                System.Threading.Thread.Sleep((int)remainingMS);
            lastConnection = System.DateTime.Now;
        }

        /// <summary>
        /// Returns the linked booking id from the cache, or otherwise scans the calendar; 0 means
        /// no booking was found.
        /// </summary>
        static int GetSaasAppointmentID(int doAppointmentID, int doctorIndex, int saasCalendarId)
        {
            if (!doToSaasIDLinks.ContainsKey(saasCalendarId))
            {
                doToSaasIDLinks.Add(saasCalendarId, new Dictionary<int, int>());
            }
            var DoToSaasIDLinks = doToSaasIDLinks[saasCalendarId];

            int saasAppointmentToEditID = 0;
            if (DoToSaasIDLinks.ContainsKey(doAppointmentID))
            {
                saasAppointmentToEditID = DoToSaasIDLinks[doAppointmentID];
            }
            else
            {
                var saasAppointmentToEdit = FindSaasAppointmentFromDOAppointmentID(doAppointmentID, doctorIndex, saasCalendarId);
                if (saasAppointmentToEdit != null)
                    saasAppointmentToEditID = saasAppointmentToEdit.id;
            }

            return saasAppointmentToEditID;
        }

        /// <summary>
        /// Builds the field map for create and update. start and finish use the fixed date format.
        /// super_field carries the prefix plus RealAppointmentID, which is how later syncs
        /// recognise and match bookings. With details off, every personal field, including the
        /// name, gets the placeholder, and country gets IT.
        /// </summary>
        static Dictionary<string, string> CreateAppointmentAttributes(Appointment appointment)
        {
            Dictionary<string, string> ATTR = new Dictionary<string, string>();

            ATTR.Add("start", appointment.DateTime.ToString(dateTimeFormat));
            ATTR.Add("finish", appointment.End.ToString(dateTimeFormat));
            ATTR.Add("super_field", eventIDPrefix + appointment.RealAppointmentID.ToString());

            if (options.IncludeAppointmentDetails)
            {
                // Slots without a client show the unavailable-time name.
                if (appointment.Client != null)
                    ATTR.Add("full_name", appointment.ClientFullName);
                else
                    ATTR.Add("full_name", unavailableTimeFullName);

                string description = GetAppointmentDescription(appointment);

                ATTR.Add("description", description);

                ATTR.Add("field_1_r", hiddenField); //Need to set fake set data to avoid common mistakes
                ATTR.Add("address", hiddenField); //Need to set fake set data to avoid common mistakes
                ATTR.Add("country", "IT"); //Need to set fake set data to avoid common mistakes
                ATTR.Add("mobile", hiddenField); //Need to set fake set data to avoid common mistakes
                ATTR.Add("phone", hiddenField); //Need to set fake set data to avoid common mistakes

            }
            else //Set fake data
            {
                ATTR.Add("full_name", hiddenField);
                ATTR.Add("field_1_r", hiddenField);
                ATTR.Add("country", "IT");
                ATTR.Add("address", hiddenField);
                ATTR.Add("mobile", hiddenField);
                ATTR.Add("phone", hiddenField);
            }

            return ATTR;
        }

        /// <summary>
        /// existingOnSaas is rebuilt from the remote booking, so trailing spaces are trimmed from
        /// its name before comparing. Start and duration are always compared. The name is checked
        /// against the local name or the placeholder, depending on IncludeAppointmentDetails. The
        /// description is compared only when either side has one, so null against empty counts as
        /// unchanged.
        /// </summary>
        static bool HasAppointmentChanged(Appointment existingOnSaas, Appointment inDoApp)
        {
            if (existingOnSaas.DateTime != inDoApp.DateTime)
                return true;
            if (existingOnSaas.Duration != inDoApp.Duration)
                return true;
            if (options.IncludeAppointmentDetails)
            {
                // An unavailable time must carry the fixed name remotely; otherwise it is reported
                // as changed.
                if (inDoApp is Brividor.AppointmentClassLibrary.UnavailableTime && existingOnSaas.ClientFullName.TrimEnd() != unavailableTimeFullName)
                    return true;
                if (existingOnSaas.ClientFullName.TrimEnd() != inDoApp.ClientFullName)
                    return true;
            }
            else
            {
                if (existingOnSaas.ClientFullName.TrimEnd() != hiddenField)
                    return true;
            }
            string description = GetAppointmentDescription(inDoApp);
            if (!String.IsNullOrEmpty(description) || !String.IsNullOrEmpty(existingOnSaas.Description))
            {
                if (existingOnSaas.Description != description)
                    return true;
            }

            return false;
        }

        private static string GetAppointmentDescription(Appointment inDoApp)
        {
            // Prestations text and free description go on separate lines and are trimmed, so an
            // appointment with neither gives an empty string.
            return (mainDatabase.PrestationsSupplier.GetPrestationsString(inDoApp.Prestations, false) + "\r\n" + inDoApp.Description).Trim();
        }

        /// <summary>
        /// Returns false for calendar id 0 or for a duration outside the config's bounds in
        /// minutes, where 0 disables a bound; for example, MinDuration 10 skips a 5-minute
        /// appointment. On success, the new id is recorded in the link table.
        /// </summary>
        public static bool InsertAppointment(Appointment appointment, CalendarSyncConfig calendarConfig)
        {
            int calendarId = calendarConfig.CalendarId;
            if (calendarId == 0)
            {
                return false; //No configuration for this Doctor
            }

            if (calendarConfig.MinDuration > 0 && appointment.DurationMinutes < calendarConfig.MinDuration)
                return false;
            if (calendarConfig.MaxDuration > 0 && appointment.DurationMinutes > calendarConfig.MaxDuration)
                return false;

            Dictionary<string, string> ATTR = CreateAppointmentAttributes(appointment);

            int saasAppointmentID;

            try
            {
                LogMe(string.Format("Inserting DO appointment {0} into SAAS calendar id {1}", appointment.MultiDoctorAppointmentID, calendarId));
                CheckConnectionTimeout();
                saasAppointmentID = saasApiClient.Appointments.Create(calendarId, 0, ATTR, false, false).id;

                if (!doToSaasIDLinks.ContainsKey(calendarId))
                {
                    doToSaasIDLinks.Add(calendarId, new Dictionary<int, int>());
                }
                // Add throws if this local ID is already linked for the calendar; that exception
                // lands in the generic catch below.
                doToSaasIDLinks[calendarId].Add(appointment.RealAppointmentID, saasAppointmentID); //Add link to local dictionary, needed to update and delete in the future even different do application in the small delay of superSAAS online storage availability
            }
            catch (SuperSaaS.API.SSSException ssex)
            {
                // Only an SSSException with this HResult is logged and counted; other exceptions
                // of that type return false silently.
                if (ssex.HResult == -2146233088)
                    keepGoing = LogError(string.Format("Errore Inserimento - ID: {0} - Data/Orario: {1:dd/MM/yyyy HH:mm}", appointment.ID, appointment.DateTime), ssex);
                return false;
            }
            catch (Exception ex)
            {
                // Other failures are logged and may clear keepGoing; the method then continues to
                // the true return.
                keepGoing = LogError("Errore generico: ", ex);
            }
            return true;
        }

        /// <summary>
        /// Sends the appointment to every calendar configured for its doctor; index 0 reaches all
        /// calendars. Returns false when no config exists or any insert fails, but still attempts
        /// every calendar.
        /// </summary>
        public static bool InsertAppointment(Appointment appointment) //Wrapper
        {
            var allCalendarConfigs = GetCalendarConfigsForDoctorIndex(appointment.DoctorIndex);
            if (allCalendarConfigs == null)
                return false;

            bool everythingOk = true;
            foreach (var calendarConfig in allCalendarConfigs)
            {
                everythingOk &= InsertAppointment(appointment, calendarConfig);
            }
            return everythingOk;
        }

        /// <summary>
        /// Finds the remote booking through the link table or a calendar scan; if none exists, the
        /// appointment is inserted instead. Only SSSException is caught here; other exceptions
        /// reach the caller.
        /// </summary>
        public static bool UpdateAppointment(Appointment appointment, CalendarSyncConfig calendarSyncConfig)
        {
            int calendarId = calendarSyncConfig.CalendarId;
            if (calendarId == 0)
            {
                return false; //No configuration for this Doctor
            }

            int saasAppointmentToEditID = GetSaasAppointmentID(appointment.RealAppointmentID, appointment.DoctorIndex, calendarId);

            Dictionary<string, string> ATTR = CreateAppointmentAttributes(appointment);

            if (saasAppointmentToEditID != 0)
            {
                try
                {
                    LogMe(string.Format("Updating DO appointment {0} into SAAS calendar id {1}", appointment.MultiDoctorAppointmentID, calendarId));
                    CheckConnectionTimeout();
                    saasApiClient.Appointments.Update(calendarId, saasAppointmentToEditID, ATTR, false, false);
                }
                catch (SuperSaaS.API.SSSException)
                {
                    return false;
                }
            }
            else
            {
                return InsertAppointment(appointment, calendarSyncConfig); //Insert the appointment is not available and it is requested to be updated
            }
            return true;
        }

        public static bool UpdateAppointment(Appointment appointment) //Wrapper
        {
            var allCalendarConfigs = GetCalendarConfigsForDoctorIndex(appointment.DoctorIndex);
            if (allCalendarConfigs == null)
                return false;

            bool everythingOk = true;
            foreach (var calendarConfig in allCalendarConfigs)
            {
                everythingOk &= UpdateAppointment(appointment, calendarConfig);
            }
            return everythingOk;
        }

        /// <summary>
        /// Looks up the linked booking, waits for the throttle, and deletes it; any exception
        /// during the delete yields false.
        /// </summary>
        public static bool DeleteAppointment(int appointmentID, int doctorIndex, CalendarSyncConfig calendarSyncConfig)
        {
            int calendarId = calendarSyncConfig.CalendarId;
            if (calendarId == 0)
            {
                return false; //No configuration for this Doctor
            }

            int saasAppointmentToEditID = GetSaasAppointmentID(appointmentID, doctorIndex, calendarId);

            CheckConnectionTimeout();

            try
            {
                LogMe(string.Format("Deleting DO appointment {0}, DoctorIndex {1} into SAAS calendar id {2}", appointmentID, doctorIndex, calendarId));
                saasApiClient.Appointments.Delete(calendarId, saasAppointmentToEditID);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes from every calendar of the doctor, following the same pattern as the insert and
        /// update wrappers.
        /// </summary>
        public static bool DeleteAppointmentByDoctorIndex(int appointmentID, int doctorIndex) //Wrapper
        {
            var allCalendarConfigs = GetCalendarConfigsForDoctorIndex(doctorIndex);
            if (allCalendarConfigs == null)
                return false;

            bool everythingOk = true;
            foreach (var calendarConfig in allCalendarConfigs)
            {
                everythingOk &= DeleteAppointment(appointmentID, doctorIndex, calendarConfig);
            }
            return everythingOk;
        }

        /// <summary>
        /// Runs a full sync for the current doctor, or for each doctor index from 1 to DoctorCount
        /// when all doctors are selected. The window runs from SyncIntervalDaysBeforeToday days ago
        /// to SyncIntervalDaysAfterToday days ahead. Each calendar is synced on its own, and
        /// keepGoing is reset per calendar, so a failure in one does not skip the others.
        /// </summary>
        public static void MainSyncDOToSuperSaasCalendar() //Wrapper
        {
            keepGoing = true;
            Boolean splashShowed = false;
            // The splash auto-advances and is closed only if it was opened here.
            if (options.ShowSplashScreen)
            {
                splashShowed = true;
                CommonElleliaHelpers.SplashScreen.StartSplashScreen(true, false, false, true);
                CommonElleliaHelpers.SplashScreen.AutoAdvanceProgress = 1;
                CommonElleliaHelpers.SplashScreen.StatusText = "SuperSaas Calendar Sync";
            }

            DateTime startSyncTime = DateTime.Now;

            if (mainDatabase.CurrentDoctor == GenericDatabaseLibrary.Doctor.allDoctors)
            {
                for (int i = 1; i <= GenericDatabaseLibrary.Doctor.DoctorCount; i++)
                {
                    var allCalendarConfigs = GetCalendarConfigsForDoctorIndex(i);
                    if (allCalendarConfigs != null)
                    {
                        foreach (var calendarConfig in allCalendarConfigs)
                        {
                            MainSyncDOToSuperSaasCalendar(DateTime.Now.AddDays(-options.SyncIntervalDaysBeforeToday), DateTime.Now.AddDays(options.SyncIntervalDaysAfterToday), i, calendarConfig);
                        }
                    }
                }
            }
            else
            {
                var allCalendarConfigs = GetCalendarConfigsForDoctorIndex(mainDatabase.CurrentDoctor.DoctorIndex);
                if (allCalendarConfigs != null)
                {
                    foreach (var calendarConfig in allCalendarConfigs)
                    {
                        MainSyncDOToSuperSaasCalendar(DateTime.Now.AddDays(-options.SyncIntervalDaysBeforeToday), DateTime.Now.AddDays(options.SyncIntervalDaysAfterToday), mainDatabase.CurrentDoctor.DoctorIndex, calendarConfig);
                    }
                }
            }

            lastSyncTime = DateTime.Now - startSyncTime;

            if (splashShowed)
                CommonElleliaHelpers.SplashScreen.CloseForm();
        }

        /// <summary>
        /// Makes one SuperSaas calendar match a doctor's local schedule within the window. It reads
        /// the tagged bookings, filters the local appointments, inserts or updates each one, then
        /// deletes tagged bookings that have no local counterpart. stage counts progress for the
        /// log and the error message. Returns false on a read error, when keepGoing is cleared, or
        /// on an exception.
        /// </summary>
        public static bool MainSyncDOToSuperSaasCalendar(DateTime minDate, DateTime maxDate, int doctorIndex, CalendarSyncConfig calendarSyncConfig)
        {
            keepGoing = true;
            int stage = 0;

            try
            {
                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                TimeSpan syncInterval = maxDate - minDate;
                // The fetch limit is 100 bookings per whole day of the window: 7 days back and 30
                // ahead give 37 days and a limit of 3700. Only minDate bounds the remote query.
                int days = (int)syncInterval.TotalDays;
                #region Read Saas Calendar
                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                var calendarAppointments = GetAppointments(calendarSyncConfig.CalendarId, minDate, days * 100);

                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));

                if (calendarAppointments == null)
                {
                    LogMe("Sync error for Doctor Index: " + doctorIndex);
                    return false;
                }

                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));

                List<Appointment> appointmentsInSaaSCalendar = new List<Appointment>();
                if (calendarAppointments != null)
                {
                    LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                    foreach (var appointment in calendarAppointments)
                    {
                        // Only bookings tagged with the prefix and a numeric ID take part; other
                        // bookings are neither updated nor deleted.
                        if (appointment.super_field != null && appointment.super_field.StartsWith(eventIDPrefix))
                        {
                            var strID = appointment.super_field.Replace(eventIDPrefix, "");
                            int id2 = 0;
                            if (int.TryParse(strID, out id2))
                            {
                                DateTime start = DateTime.Parse(appointment.start);
                                DateTime finish = DateTime.Parse(appointment.finish);
                                // The remote full name is kept as the client's Surname; the
                                // duration is derived from finish minus start.
                                Appointment inSaaSCalendar = new Appointment(id2, start, finish - start, new Brividor.ClientClassLibrary.Client() { Surname = appointment.full_name }, appointment.description, doctorIndex);

                                appointmentsInSaaSCalendar.Add(inSaaSCalendar);
                            }
                        }
                    }
                }

                #endregion

                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                // Reads all doctors' appointments in the window; the loop below keeps only those
                // for this doctor.
                List<Appointment> appointmentsInDo = mainDatabase.ScheduleDB.GetAppointmentsInInterval(minDate, maxDate, true);

                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                List<Appointment> filteredDoApps = new List<Appointment>();
                foreach (var appointment in appointmentsInDo)
                {
                    if (options.SyncUnavailableTimes || !(appointment is UnavailableTime))
                    {
                        if (calendarSyncConfig.MinDuration > 0 && appointment.Duration.TotalMinutes < calendarSyncConfig.MinDuration)
                            continue;
                        if (calendarSyncConfig.MaxDuration > 0 && appointment.Duration.TotalMinutes > calendarSyncConfig.MaxDuration)
                            continue;

                        // Appointments with doctor index 0 go to every doctor's calendars.
                        if (appointment.DoctorIndex == doctorIndex || appointment.DoctorIndex == 0)
                        {
                            filteredDoApps.Add(appointment);
                        }
                    }
                }

                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                List<Appointment> filteredDoAppsSyncedInSaas = new List<Appointment>();

                int inserted = 0, updated = 0, deleted = 0;
                foreach (var inDoApp in filteredDoApps)
                {
                    // Matching is by RealAppointmentID, the number stored after the prefix in
                    // super_field.
                    Appointment inSaas = appointmentsInSaaSCalendar.Find((x) => (x.RealAppointmentID == inDoApp.RealAppointmentID));

                    if (inSaas != null)
                    {
                        if (HasAppointmentChanged(inSaas, inDoApp))
                        {
                            // Only calendarSyncConfig is written. The return value is ignored;
                            // only keepGoing ends the run.
                            UpdateAppointment(inDoApp, calendarSyncConfig);
                            if (!keepGoing)
                                return false;

                            updated++;
                        }
                    }
                    else
                    {
                        InsertAppointment(inDoApp, calendarSyncConfig);
                        if (!keepGoing)
                            return false;

                        inserted++;
                    }
                    // Every handled local appointment is recorded, changed or not, so the delete
                    // pass keeps its booking.
                    filteredDoAppsSyncedInSaas.Add(inDoApp);
                }
                if (!keepGoing)
                    return false;

                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                foreach (var inSaas in appointmentsInSaaSCalendar)
                {
                    // Tagged bookings with no match in the filtered set are removed, including
                    // bookings whose local appointment now fails the duration bounds or belongs to
                    // another doctor.
                    Appointment matching = filteredDoAppsSyncedInSaas.Find((x) => (x.RealAppointmentID == inSaas.RealAppointmentID));
                    if (matching == null)
                    {
                        DeleteAppointment(inSaas.RealAppointmentID, doctorIndex, calendarSyncConfig);
                        if (!keepGoing)
                            return false;

                        deleted++;
                    }
                }
                LogMe(string.Format("Sync Doctor Index: {0} - stage: {1}", doctorIndex, stage++));
                LogMe(string.Format("Sync completed for Doctor Index: {0} - {1} inserted, {2} updated, {3} deleted", doctorIndex, inserted, updated, deleted));

                return true;
            }
            catch (Exception ex)
            {
                // LogError may prompt, and its answer is stored in keepGoing; the stage number is
                // then shown in a message box.
                keepGoing = LogError("Errore generale durante sincronizzazione, stadio: " + stage, ex);
                MessageBox.Show("Errore generale durante sincronizzazione, stadio: " + stage);
                // Returns false after logging, like the other failure paths.
                return false;
            }
        }

        /// <summary>
        /// Replaces the shared options with the given object and edits it in a modal dialog; the
        /// timer and login are not redone here.
        /// </summary>
        public static void PopOptions(SuperSaasSyncOptions options_)                
        {
            options = options_;
            SuperSaasSyncOptionsDialog ssOptionsDialog = new SuperSaasSyncOptionsDialog(GenericDatabaseLibrary.Doctor.List_Enabled_NoAllDoctors, options);
            ssOptionsDialog.ShowDialog();
            ssOptionsDialog.Dispose();
        }
    }
}
