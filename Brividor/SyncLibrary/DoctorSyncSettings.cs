/*
 * Holds one doctor's sync settings and decides whether a local appointment belongs in that
 * doctor's sync. The appointment's DoctorIndex must match and, when TaskIDFilter is nonzero, it
 * must contain a prestation with that ID. Subclasses add a remote schedule ID, numeric for
 * SuperSaas and a string for Google.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;

namespace Brividor.SyncLibrary
{
    class DoctorSyncSettings
    {
        public int DoctorIndex { get; set; } = 0;

        public bool IsAppointmentRelevant(Appointment appointment)
        {
            if (appointment.DoctorIndex != DoctorIndex) return false;

            // Zero turns the task filter off, so every appointment of the doctor passes.
            if(TaskIDFilter != 0)
            {
                foreach(PrestationInApp task in appointment.Prestations)
                {
                    if(task.PrestationID == TaskIDFilter)
                    {
                        return true;
                    }
                }

                return false;
                
            }

            return true;
        }

        public int TaskIDFilter { get; set; } = 0;

    }

    class SuperSaasDoctorSyncSettings : DoctorSyncSettings
    {
        public int RemoteScheduleID { get; set; } = 0;

    }

    class GoogleDoctorSyncSettings : DoctorSyncSettings
    {
        public string RemoteScheduleID { get; set; } = null;

    }

}
