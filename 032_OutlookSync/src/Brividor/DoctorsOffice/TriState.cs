namespace Brividor.DoctorsOffice
{
    /// <summary>
    /// A sync choice: all, none, or some (the ones picked or asked about).
    /// </summary>
    public enum TriState
    {
        Yes,
        No,
        Some
    }
}
