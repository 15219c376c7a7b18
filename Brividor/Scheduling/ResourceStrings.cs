namespace Scheduling
{
    /// <summary>
    /// Reads the scheduler's resource names and texts by their offset in the string table. The
    /// table is not part of this build, so every read returns the empty string.
    /// </summary>
    internal static class ResourceStrings
    {
        internal static string GetString(int offset)
        {
            return string.Empty;
        }

        internal static string InformationText_TahomaFontName { get { return string.Empty; } }
    }
}
