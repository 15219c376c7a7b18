namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Reader of hidden strings by number. The blob it read is not held, so every read returns the
    /// empty string.
    /// </summary>
    internal static class CultureUtilities
    {
        internal static string Pr(int index)
        {
            return string.Empty;
        }
    }
}
