/*
 * Marks a free time slot as a ScheduleTimeSpan that can also carry the appointments falling on the
 * same day.
 */
using System;
using System.Collections.Generic;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Available hours
    /// </summary>
    [Serializable]
    public class AvailableTimeSpan : ScheduleTimeSpan
    {
        protected List<Appointment> sameDayAppointments;

        public AvailableTimeSpan() { }
        /// <summary>
        /// The byte-location overloads pass doctor index 0. A caller passing an int variable binds
        /// instead to the doctor-index overloads below, so the argument type picks the meaning.
        /// </summary>
        public AvailableTimeSpan(DateTime appDateTime, TimeSpan duration, byte locationID)
            : base(appDateTime, duration, locationID, 0)
        {
        }
        public AvailableTimeSpan(DateTime appDateTime, int durationMinutes, byte locationID)
            : base(appDateTime, durationMinutes, locationID, 0)
        {
        }
        public AvailableTimeSpan(DateTime appDateTime, TimeSpan duration, int doctorIndex)
            : base(appDateTime, duration, doctorIndex)
        {
        }
        public AvailableTimeSpan(DateTime appDateTime, int durationMinutes, int doctorIndex)
            : base(appDateTime, durationMinutes, doctorIndex)
        {
        }

        public List<Appointment> SameDayAppointments { get { return sameDayAppointments; } set { sameDayAppointments = value; } }
    }
}
