namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// Progress of a long job: the row reached, the row count, and an error message or null.
    /// </summary>
    public delegate void TrackerHandler(int current, int total, string message);
}
