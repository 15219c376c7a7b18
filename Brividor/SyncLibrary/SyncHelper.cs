/*
 * Forwards each local appointment change to the Google and SuperSaas sync helpers, each only when
 * that helper is active and its options ask for sync on change. It also starts and stops both
 * helpers at application start and close.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;

namespace Brividor.SyncLibrary
{
    public static class SyncHelper
    {
        public static void AppointmentCreated(Appointment appointment, SyncOptions syncOptions)
        {
            // Preferred times are never sent to either service.
            if (appointment is PreferredTime)
                return;

            if (GoogleSyncHelper.Active && syncOptions.GoogleSyncOptions.AutoSyncAtChange)
            {
                GoogleSyncHelper.InsertAppointment(appointment);
            }
            if (SuperSaasSyncHelper.Active && syncOptions.SuperSaasSyncOptions.AutoSyncAtChange)
            {
                SuperSaasSyncHelper.InsertAppointment(appointment);
            }
        }

        public static void AppointmentUpdated(Appointment appointment, SyncOptions syncOptions)
        {
            if (appointment is PreferredTime)
                return;

            if (GoogleSyncHelper.Active && syncOptions.GoogleSyncOptions.AutoSyncAtChange)
            {
                GoogleSyncHelper.UpdateAppointment(appointment);
            }
            if (SuperSaasSyncHelper.Active && syncOptions.SuperSaasSyncOptions.AutoSyncAtChange)
            {
                SuperSaasSyncHelper.UpdateAppointment(appointment);
            }
        }

        /// <summary>
        /// Deletes carry only the ID and doctor index, so there is no appointment type to check
        /// here.
        /// </summary>
        public static void AppointmentDeleted(int appointmentID, int doctorIndex, SyncOptions syncOptions)
        {
            if (GoogleSyncHelper.Active && syncOptions.GoogleSyncOptions.AutoSyncAtChange)
            {
                GoogleSyncHelper.DeleteAppointment(appointmentID, doctorIndex);
            }
            if (SuperSaasSyncHelper.Active && syncOptions.SuperSaasSyncOptions.AutoSyncAtChange)
            {
                SuperSaasSyncHelper.DeleteAppointmentByDoctorIndex(appointmentID, doctorIndex);
            }
        }

        /// <summary>
        /// The SuperSaas helper always receives the database, even when disabled, because its syncs
        /// and attribute building read it. The startup sync runs only when the caller asks for it
        /// and SyncOnStart is set.
        /// </summary>
        public static void Initialize(MainDatabase mainDB, SyncOptions syncOptions, bool doSync)
        {
            if (syncOptions.GoogleSyncOptions.Enabled)
            {
                GoogleSyncHelper.Initialize(mainDB, syncOptions.GoogleSyncOptions);
            }

            SuperSaasSyncHelper.SetupDatabase(mainDB);
            if (syncOptions.SuperSaasSyncOptions.Enabled)
            {
                bool execSync = doSync && syncOptions.SuperSaasSyncOptions.SyncOnStart;
                SuperSaasSyncHelper.Initialize(syncOptions.SuperSaasSyncOptions, execSync);
            }
        }

        /// <summary>
        /// Each helper is closed only if it initialized; closing SuperSaas may run a final sync.
        /// </summary>
        public static void Close()
        {
            if (GoogleSyncHelper.Initialized)
                GoogleSyncHelper.Close();

            if (SuperSaasSyncHelper.Initialized)
                SuperSaasSyncHelper.Close();
        }
    }
}
