/*
 * Three span kinds: Appointment = 0, UnavailableTime = 1, PreferredTime = 2.
 */
using System;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public enum TimeSpanType : int
    {
        Appointment,
        UnavailableTime,
        PreferredTime
    }
}
