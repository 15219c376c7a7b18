namespace Scheduling
{
    /// <summary>
    /// Texts and formats of the appointment blocks. Their table is not part of this build, so every
    /// read returns the empty string.
    /// </summary>
    internal static class Resources
    {
        internal static string AppointmentDateTimeFormat { get { return string.Empty; } }

        internal static string AppointmentDescriptionFormat { get { return string.Empty; } }

        internal static string AppointmentDescriptionWithDoctorFormat { get { return string.Empty; } }

        internal static string ErrorMultiLocationsWithout0 { get { return string.Empty; } }

        internal static string ErrorOpeningDatabaseTableDoctor { get { return string.Empty; } }

        internal static string PrivatePatientString { get { return string.Empty; } }

        internal static string ScheduleTimeSpanCannotBeNull { get { return string.Empty; } }
    }
}
