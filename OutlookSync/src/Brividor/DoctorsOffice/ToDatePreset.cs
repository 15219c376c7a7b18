namespace Brividor.DoctorsOffice
{
    /// <summary>
    /// End of the sync period, in the order of the sync forms' "to" combo items (the combo's
    /// SelectedIndex is cast to this).
    /// </summary>
    public enum ToDatePreset
    {
        Tomorrow,
        OneWeekFromNow,
        TwoWeeksFromNow,
        OneMonthFromNow,
        TwoMonthsFromNow,
        SixMonthsFromNow,
        OneYearFromNow,
        CustomDate
    }
}
