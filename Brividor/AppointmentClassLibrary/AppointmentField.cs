/*
 * Names the thirteen appointment fields, numbered 0 to 12 from ID, and marks the enum
 * serializable.
 */
using System;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public enum AppointmentField
    {
        ID,
        Date,
        Time,
        Duration,
        Location,
        Tasks,
        TasksPrice,
        Description,
        PatientSurname,
        PatientName,
        CreationDate,
        Billed,
        Doctor
    }
}
