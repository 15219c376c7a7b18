namespace OutlookSync
{
    /// <summary>
    /// Reader of the program's hidden string table. Its blob is not shipped: every read returns
    /// the empty string.
    /// </summary>
    internal static class ResourceStrings2
    {
        internal static string GetString(int offset)
        {
            return string.Empty;
        }
    }
}
