namespace Scheduling
{
    /// <summary>
    /// Texts of the appointment painter. Their table is not part of this build, so every read returns
    /// the empty string.
    /// </summary>
    internal static class Strings
    {
        internal static string AppointmentNotFoundTitle { get { return string.Empty; } }

        internal static string Space_To_Space_Indigenous_Space_It_Lasts_Space_0_Space_Minutes_Space_With_Space_0 { get { return string.Empty; } }

        internal static string Space_To_Space_Indigenous_Space_It_Lasts_Space_0_Space_Minutes_Symbol { get { return string.Empty; } }

        internal static string Time_4_Args { get { return string.Empty; } }
    }
}
