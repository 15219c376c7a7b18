namespace OutlookSync
{
    /// <summary>
    /// Texts shown by the Outlook sync while it works. They come from ResourceStrings, which
    /// already reads them in the current UI culture, so they are shown as given.
    /// </summary>
    internal static class Localization
    {
        internal static string GetStringLocalized(string text)
        {
            return text;
        }
    }
}
