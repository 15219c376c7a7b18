namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Reader of the encoded names used by the dialogs. The encoded table is not part of the
    /// sources, so every read returns the empty string (a font built from it falls back to the
    /// default family).
    /// </summary>
    internal static class Codifiche
    {
        internal static string GetBeaSerifNormal13
        {
            get { return string.Empty; }
        }
    }
}
