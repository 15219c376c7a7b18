namespace Brividor.Prestations.PanelLibrary.Lang
{
    // Texts of the prestations panel read by the schedule control. Their blob is not in the
    // sources: every read returns the empty string.
    public static class System
    {
        public static string String_default
        {
            get { return ""; }
        }
    }
}
