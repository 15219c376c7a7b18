/*
 * Mirrors the practice's local schedule into Google Calendar, with one calendar per doctor index
 * taken from the options. Initialize stores the database and options, builds a CalendarService
 * once, runs a full sync and starts a WinForms timer that repeats it. Close stops the timer, syncs
 * once more and disposes the service. Each sync reads the prefixed events in a date window,
 * updates or inserts every local appointment of the doctor, and deletes prefixed events that have
 * no local counterpart. All state is static and shared, so Initialize must run before any insert,
 * update, delete or sync call.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Brividor.AppointmentClassLibrary;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using event_ = Google.Apis.Calendar.v3.Data.Event;
using Timer = System.Windows.Forms.Timer;

namespace Brividor.SyncLibrary
{
    public static class GoogleSyncHelper
    {
        static MainDatabase mainDatabase = null;

        static string[] Scopes = { CalendarService.Scope.CalendarEvents, CalendarService.Scope.Calendar };
        static string ApplicationName = "Doctor's Office Google Calendar Sync";
        static string credentialsPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Example Author";
        static string credentialsFileName = "client_id.json";

        /// <summary>
        /// Every event written here gets this prefix before the appointment ID, so appointment 42
        /// becomes event ID doctorsoffice42. The sync only touches events whose ID starts with it,
        /// so other events in the calendar are left alone.
        /// </summary>
        const string eventIDPrefix = "doctorsoffice";

        /// <summary>
        /// Created by Initialize and reused by every insert, update, delete and list call; it stays
        /// null until then.
        /// </summary>
        static CalendarService calendarService = null;

        static GoogleSyncOptions options = null;

        public static bool Initialized { get; private set; } = false;

        /// <summary>
        /// True only when options are set, sync is enabled in them and Initialize succeeded.
        /// </summary>
        public static bool Active
        {
            get
            {
                return options != null && options.Enabled == true && Initialized;
            }
        }

        /// <summary>
        /// Returns false if creating the service or the first sync throws; in that case
        /// RestartTimer is not reached.
        /// </summary>
        public static bool Initialize(MainDatabase mainDatabase_, GoogleSyncOptions options_)
        {
            LogMe("Initialization");
            mainDatabase = mainDatabase_;
            options = options_;

            try
            {
                if (calendarService == null)
                {
                    calendarService = CreateService();
                }

                // Set before the first sync so that a failure there lands in the catch, which sets
                // it back to false.
                Initialized = true;
                MainSyncDOToGCalendar();

                RestartTimer();

                LogMe("Initialization successful");
                return true;

            }
            catch
            {
                Initialized = false;
                LogMe("Initialization failed");
                return false;
            }
        }

        private static void LogMe(string text)
        {
            LogHelper.LogMe("Google Sync - " + text);
        }

        /// <summary>
        /// Stopping the timer first keeps a tick from starting another sync while the final one
        /// runs. Nothing happens if Initialize never succeeded.
        /// </summary>
        public static void Close()
        {
            if (Initialized == true)
            {
                StopTimer();
                MainSyncDOToGCalendar();
                calendarService.Dispose();
            }
        }


        #region "Timer stuff"

        static Timer timer = null;

        /// <summary>
        /// Disposes any existing timer first, so repeated calls leave at most one timer. A
        /// SyncIntervalMinutes of 0 leaves periodic sync off.
        /// </summary>
        static void RestartTimer()
        {
            StopTimer();

            if (options.SyncIntervalMinutes != 0)
            {
                timer = new Timer();
                timer.Tick += GoogleSyncTimer_Tick;
                // Converts minutes to milliseconds: 15 minutes gives 15 * 60 * 1000 = 900000 ms.
                timer.Interval = (int)(options.SyncIntervalMinutes * 60 * 1000);

                timer.Start();
            }

        }

        private static void StopTimer()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Exceptions are logged, not thrown, so one failed sync does not stop later ticks.
        /// </summary>
        private static void GoogleSyncTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MainSyncDOToGCalendar();
            }
            catch (Exception ex)
            {
                LogMe("Sync failed: " + ex.Message);
            }
        }

        #endregion

        #region "Google API stuff"

        /// <summary>
        /// Opens client_id.json relative to the current working directory and caches the OAuth
        /// token in a token.json store under the roaming application data folder. AuthorizeAsync is
        /// blocked on with .Result until authorization completes, which needs user interaction only
        /// when no usable token is stored.
        /// </summary>
        static CalendarService CreateService()
        {

            UserCredential credential;

            using (var stream = new FileStream(credentialsFileName, FileMode.Open, FileAccess.Read))
            {
                string credPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\"  + "token.json";

                GoogleClientSecrets clientSecrets = GoogleClientSecrets.Load(stream);

                FileDataStore fileDataStore = new FileDataStore(credPath, true);

                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    clientSecrets.Secrets,
                    Scopes,
                    "user",
                    CancellationToken.None,
                    fileDataStore).Result;

                Console.WriteLine("Credential file saved to: " + credPath);
            }



            return new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = credential,
                ApplicationName = ApplicationName
            });
        }



        /// <summary>
        /// Builds and disposes its own service to list the user's calendars instead of using the
        /// shared calendarService, so it needs the same credentials file as CreateService.
        /// </summary>
        internal static CalendarList GetCalendars()
        {
            CalendarService service = CreateService();
            CalendarList calendarList = service.CalendarList.List().Execute();
            service.Dispose();

            return calendarList;
        }

        /// <summary>
        /// Returns null when no calendar is configured for the doctor; the insert, update, delete
        /// and sync methods then do nothing and return false.
        /// </summary>
        public static string GetCalendarIdForDoctorIndex(int doctorIndex)
        {
            if (options.CalendarIdsForDoctorIndexes.ContainsKey(doctorIndex))
            {
                return options.CalendarIdsForDoctorIndexes[doctorIndex];
            }

            return null;
        }

        /// <summary>
        /// With a null calendarId, returns false without contacting Google. API errors from Execute
        /// propagate to the caller.
        /// </summary>
        public static bool InsertAppointment(Appointment appointment, string calendarId)
        {
            if(calendarId == null)
            {
                return false;
            }

            event_ eventToInsert = CreateEvent(appointment);
            calendarService.Events.Insert(eventToInsert, calendarId).Execute();
            return true;

        }

        public static bool InsertAppointment(Appointment appointment)
        {
            string calendarId = GetCalendarIdForDoctorIndex(appointment.DoctorIndex);

            return InsertAppointment(appointment, calendarId);
        }

        /// <summary>
        /// A 404 means the event is missing remotely, so it is inserted instead. Other API errors
        /// are caught with no action, and the result is true whenever calendarId is not null.
        /// </summary>
        public static bool UpdateAppointment(Appointment appointment, string calendarId)
        {
            if (calendarId == null)
            {
                return false;
            }

            event_ updatedEvent = CreateEvent(appointment);
            EventsResource.UpdateRequest request = calendarService.Events.Update(updatedEvent, calendarId, updatedEvent.Id);
            try
            {
                request.Execute();
            }
            catch (Google.GoogleApiException ex)
            {
                if(ex.Error.Code == 404)
                {
                    InsertAppointment(appointment, calendarId);
                }

            }

            return true;

        }

        public static bool UpdateAppointment(Appointment appointment)
        {
            string calendarId = GetCalendarIdForDoctorIndex(appointment.DoctorIndex);

            return UpdateAppointment(appointment, calendarId);
        }

        /// <summary>
        /// Gives each event a fixed ID derived from the appointment, so later updates and deletes
        /// can find it. DoctorIndex is always stored as a private extended property, which the sync
        /// reads back. Client name, prestations, description and task IDs are sent only when
        /// IncludeAppointmentDetails is set. Otherwise a fixed generic summary and description
        /// replace them, while the location is still sent.
        /// </summary>
        private static event_ CreateEvent(Appointment appointment)
        {
            event_ myEvent = new event_();
            myEvent.Id = eventIDPrefix + appointment.RealAppointmentID;

            myEvent.ExtendedProperties = new event_.ExtendedPropertiesData();
            myEvent.ExtendedProperties.Private__ = new Dictionary<string, string>();

            myEvent.ExtendedProperties.Private__.Add("DoctorIndex", appointment.DoctorIndex.ToString());

            if (options.IncludeAppointmentDetails == true)
            {
                myEvent.Summary = appointment.ClientFullName;
                myEvent.Location = appointment.LocationString;
                myEvent.Description = mainDatabase.PrestationsSupplier.GetPrestationsString(appointment.Prestations, false) + "\r\n" + appointment.Description;

                myEvent.ExtendedProperties.Private__.Add("Description", appointment.Description);
                List<string> taskIDs = new List<string>();
                foreach(Prestations.PrestationInApp task in appointment.Prestations)
                {
                    taskIDs.Add(task.PrestationID.ToString());
                }

                // Task IDs 3 and 7 are stored as "3, 7".
                myEvent.ExtendedProperties.Private__.Add("TaskIDs", String.Join(", ", taskIDs.ToArray()));
            }
            else
            {
                myEvent.Summary = "Appuntamento";
                myEvent.Location = appointment.LocationString;
                myEvent.Description = "Sincronizzato da Doctor's Office";
            }

            var start = new EventDateTime();
            start.DateTime = appointment.DateTime;
            myEvent.Start = start;
            EventDateTime end = new EventDateTime();
            end.DateTime = appointment.End;
            myEvent.End = end;

            return myEvent;
        }

        /// <summary>
        /// Any failure, including an event that does not exist, returns false instead of throwing.
        /// </summary>
        public static bool DeleteAppointment(int appointmentID, string calendarId)
        {
            if (calendarId == null)
            {
                return false;
            }

            string eventID = eventIDPrefix + appointmentID;
            EventsResource.DeleteRequest deleteRequest = calendarService.Events.Delete(calendarId, eventID);
            try
            {
                deleteRequest.Execute();

            }
            catch
            {
                return false;
            }

            return true;
        }

        public static bool DeleteAppointment(int appointmentID, int doctorIndex)
        {
            string calendarId = GetCalendarIdForDoctorIndex(doctorIndex);
            return DeleteAppointment(appointmentID, calendarId);
        }

        /// <summary>
        /// Syncs the current doctor, or every doctor index when all doctors are selected. The
        /// window runs from SyncIntervalDaysBeforeToday days before now to
        /// SyncIntervalDaysAfterToday days after now.
        /// </summary>
        public static void MainSyncDOToGCalendar()
        {

            bool showSplashScreen = false;

            // The splash screen shows only if the previous sync took over 2 seconds. The first run
            // has a lastSyncTime of zero and shows none; a run after one that took 3.5 seconds
            // shows it.
            if (lastSyncTime.TotalSeconds > 2)
            {
                showSplashScreen = true;
                SplashScreen.StartSplashScreen(true, false, false, true);
                SplashScreen.AutoAdvanceProgress = 1;
                SplashScreen.StatusText = "Google Calendar Sync";
            }
            DateTime startTime = DateTime.Now;

            try
            {
                if (mainDatabase.CurrentDoctor == Doctor.allDoctors)
                {
                    for (int doctorIndex = 0; doctorIndex < Doctor.DoctorCount; doctorIndex++)
                    {
                        MainSyncDOToGCalendar(DateTime.Now.AddDays(-options.SyncIntervalDaysBeforeToday), DateTime.Now.AddDays(options.SyncIntervalDaysAfterToday), doctorIndex);
                    }
                }
                else
                {
                    MainSyncDOToGCalendar(DateTime.Now.AddDays(-options.SyncIntervalDaysBeforeToday), DateTime.Now.AddDays(options.SyncIntervalDaysAfterToday), mainDatabase.CurrentDoctor.DoctorIndex);
                }

                // Updated only when every doctor's sync completes. An exception keeps the old
                // duration, and the finally block still closes the splash screen.
                lastSyncTime = DateTime.Now - startTime;
            }
            finally
            {
                if (showSplashScreen == true)
                {
                    SplashScreen.CloseForm();
                }
            }

        }

        static TimeSpan lastSyncTime = TimeSpan.Zero;

        /// <summary>
        /// Returns false only when the doctor has no configured calendar. It reads at most
        /// maxAppointmentsToSync events, with recurring events expanded into single instances and
        /// ordered by start time.
        /// </summary>
        public static bool MainSyncDOToGCalendar(DateTime minDate, DateTime maxDate, int doctorIndex, int maxAppointmentsToSync = 2500)
        {
            string calendarId = GetCalendarIdForDoctorIndex(doctorIndex);
            if (calendarId == null)
            {
                return false;
            }

            EventsResource.ListRequest request = calendarService.Events.List(calendarId);
            request.TimeMin = minDate;
            request.TimeMax = maxDate;
            request.ShowDeleted = false;
            request.SingleEvents = true;
            request.MaxResults = maxAppointmentsToSync;
            request.OrderBy = EventsResource.ListRequest.OrderByEnum.StartTime;

            Events events = request.Execute();

            List<Appointment> googleAppointments = new List<Appointment>();

            if (events.Items != null)
            {
                foreach (var eventItem in events.Items)
                {
                    // Events without the prefix, or whose remainder is not an integer, are ignored
                    // and therefore never deleted. For doctorsoffice42 the prefix is removed and
                    // 42 is parsed.
                    if (eventItem.Id.StartsWith(eventIDPrefix))
                    {
                        int appointmentID = 0;

                        if (int.TryParse(eventItem.Id.Replace(eventIDPrefix, ""), out appointmentID))
                        {
                            int doctorIndexProp = int.Parse(eventItem.ExtendedProperties.Private__["DoctorIndex"]);

                            string description = null;
                            eventItem.ExtendedProperties.Private__.TryGetValue("Description", out description);

                            // The duration is end minus start, so 09:00 to 09:30 gives 30 minutes.
                            Appointment appointment = new Appointment(appointmentID, eventItem.Start.DateTime.Value, eventItem.End.DateTime.Value - eventItem.Start.DateTime.Value, null, description, doctorIndexProp);

                            googleAppointments.Add(appointment);
                        }
                    }

                }


            }

            List<Appointment> inDoctorsOfficeAppointments = mainDatabase.ScheduleDB.GetAppointmentsInInterval(minDate, maxDate, true);

            List<Appointment> inDoctorsOfficeAppointmentsOfThisDoctor = new List<Appointment>();

            foreach (Appointment a in inDoctorsOfficeAppointments)
            {
                // When unavailable times are excluded, they do not count as local appointments, so
                // their existing Google events are removed in the delete pass below.
                if (options.SyncUnavailableTimes == false && a is UnavailableTime) continue;

                if (a.DoctorIndex == doctorIndex)
                {
                    inDoctorsOfficeAppointmentsOfThisDoctor.Add(a);
                }
            }

            List<Appointment> addedInDO = new List<Appointment>();

            // Matches by RealAppointmentID. An appointment already in Google is updated, otherwise
            // it is inserted, and either way it is recorded in addedInDO.
            foreach (Appointment inDoApp in inDoctorsOfficeAppointmentsOfThisDoctor)
            {
                if (googleAppointments.Find(x => x.RealAppointmentID == inDoApp.RealAppointmentID) != null)
                {
                    UpdateAppointment(inDoApp);
                }
                else
                {
                    InsertAppointment(inDoApp);
                }
                addedInDO.Add(inDoApp);
            }


            // Google events in the window whose ID matches no local appointment of this doctor are
            // deleted, for example an appointment removed locally.
            foreach (Appointment inGoogle in googleAppointments)
            {
                if (addedInDO.Find(x => x.RealAppointmentID == inGoogle.RealAppointmentID) == null)
                {
                    DeleteAppointment(inGoogle.RealAppointmentID, doctorIndex);
                }
            }

            return true;

        }

        #endregion

        /// <summary>
        /// Replaces the shared options and shows the options dialog modally for the enabled
        /// doctors, excluding the all-doctors entry. It neither re-initializes nor restarts the
        /// timer.
        /// </summary>
        public static void PopOptions(GoogleSyncOptions options_)
        {
            options = options_;

            GoogleSyncOptionsDialog googleSyncOptionsDialog = new GoogleSyncOptionsDialog(Doctor.List_Enabled_NoAllDoctors, options);
            googleSyncOptionsDialog.ShowDialog();
            googleSyncOptionsDialog.Dispose();

        }

    }
}
