namespace Scheduling
{
    /// <summary>
    /// Reads the scheduler's localized texts by their offset in the string table. The table is
    /// not part of this build, so every read returns the empty string.
    /// </summary>
    internal static class LocalizedStrings
    {
        internal static string GetString(int offset)
        {
            return string.Empty;
        }
    }
}
