namespace OutlookSync
{
    /// <summary>
    /// Hidden texts of the main window: the folder under the local application data and the
    /// prefixes of the per-user SMS gateway settings. Their table is not shipped: each reads as
    /// the empty string.
    /// </summary>
    internal static class Strings
    {
        internal static readonly string alptp = string.Empty;
        internal static readonly string ascApp = string.Empty;
        internal static readonly string stsApp = string.Empty;
    }
}
