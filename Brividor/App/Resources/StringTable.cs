namespace App.Resources
{
    /// <summary>
    /// Reader of the hidden string table. Its blob is not shipped: every read returns the empty
    /// string.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int offset)
        {
            return string.Empty;
        }
    }
}
