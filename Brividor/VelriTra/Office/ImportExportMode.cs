namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// The format an ImportExportOptions applies to.
    /// </summary>
    public enum ImportExportMode
    {
        Excel,
        CSV,
        OpenOffice,
        DialogNoEdit,
        NoDialog
    }
}
