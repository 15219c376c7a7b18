namespace Brividor.DoctorsOffice
{
    /// <summary>
    /// Start of the sync period, in the order of the sync forms' "from" combo items (the combo's
    /// SelectedIndex is cast to this).
    /// </summary>
    public enum FromDatePreset
    {
        Today,
        Yesterday,
        FourDaysAgo,
        AWeekAgo,
        TwoWeeksAgo,
        AMonthAgo,
        TwoMonthsAgo,
        SixMonthsAgo,
        OneYearAgo,
        CustomDate,
        DontSynchronize
    }
}
