namespace App.Lookup
{
    /// <summary>
    /// Reader of the image tools' packed string table. The table is not part of the sources, so
    /// every read returns the empty string.
    /// </summary>
    internal static class ResourceStrings
    {
        internal static string ReadPackedString(int offset)
        {
            return string.Empty;
        }
    }
}
