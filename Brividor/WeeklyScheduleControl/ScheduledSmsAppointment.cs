/*
 * Serializable record pairing an appointment ID with a date and time; the empty constructor leaves
 * both fields at default values.
 */
using System;

namespace Brividor.WeeklyScheduleControl
{
    [Serializable]
    public class ScheduledSmsAppointment
    {
        public int appointmentID;
        public DateTime dateTime;

        public ScheduledSmsAppointment(int appointmentID, DateTime dateTime)
        {
            this.appointmentID = appointmentID;
            this.dateTime = dateTime;
        }

        public ScheduledSmsAppointment()
        {
        }
    }
}
