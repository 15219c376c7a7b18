namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Numbered texts of the schedule control. Their table is not part of this build, so every
    /// read returns the empty string.
    /// </summary>
    internal static class Translate
    {
        internal static string Key_172 { get { return string.Empty; } }

        internal static string Key_709 { get { return string.Empty; } }
    }
}
