namespace Brividor.IconsProvider
{
    /// <summary>
    /// Standard icons; the value is the index in ScheduleIconsProvider's arrays: forbidden at 0,
    /// the ten office (cabinet) icons 1 to 10, then the two "all" icons.
    /// </summary>
    public enum StandardIcon
    {
        Forbidden = 0,
        Office1Gray,
        Office2Gray,
        Office3Gray,
        Office4Gray,
        Office5Gray,
        Office6Gray,
        Office7Gray,
        Office8Gray,
        Office9Gray,
        Office10Gray,
        All,
        AllSelected
    }
}
