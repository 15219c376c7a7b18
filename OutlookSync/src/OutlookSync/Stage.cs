namespace OutlookSync
{
    /// <summary>
    /// The panel whose help tips the main window shows: Stage1 schedule, Stage2 patient list,
    /// Stage3 visits, Stage4 billing, Stage5 prestations, Stage6 warehouse, Stage7 sticky notes,
    /// Stage8 recipes; Stage0 when none of them is visible.
    /// </summary>
    public enum Stage
    {
        Stage0,
        Stage1,
        Stage2,
        Stage3,
        Stage4,
        Stage5,
        Stage6,
        Stage7,
        Stage8
    }
}
