namespace OutlookSync
{
    /// <summary>
    /// State of the main window's view: IsUpdating is set while a status message is shown and
    /// cleared when it ends; a reload waits while the view is busy.
    /// </summary>
    struct ViewMode
    {
        public bool IsUpdating { get; set; }

        public bool IsBusy
        {
            get { return IsUpdating; }
        }
    }
}
