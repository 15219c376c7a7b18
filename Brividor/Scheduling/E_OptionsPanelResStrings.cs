namespace Scheduling
{
    /// <summary>
    /// Texts of the schedule options panel. Their table is not part of this build, so every read
    /// returns the empty string.
    /// </summary>
    internal static class E_OptionsPanelResStrings
    {
        internal static string MinEndTimeInfoString { get { return string.Empty; } }

        internal static string ActivateAutomaticSmsOnThisPCString { get { return string.Empty; } }
    }
}
