namespace OutlookSync
{
    /// <summary>
    /// Texts shown by the Outlook sync while it works. They come from ResourceStrings, which
    /// already reads them in the current UI culture, so they are shown as given.
    /// </summary>
    internal static class Localization
    {
        internal const string DOCTORFORM_THERE_ARE_NO_STORED_MOBILEPHONES = "There are no stored mobile phones.";
        internal const string DOCTORS_LIST_CONTAINS_NO_EMAILS = "The doctors list contains no e-mails.";
        internal const string NO_DEFAULT_EMAIL_TOOL = "No default e-mail tool: ";
        internal const string YOU_MUST_SEE_THE_WHOLE_LIST = "You must see the whole list.";
        /// <summary>
        /// {0} is the day of the appointments.
        /// </summary>
        internal const string APPOINTMENT_LIST_FOR_NEXT_DAY = "Appointment list for {0:d}\r\n";
        /// <summary>
        /// The practice's information and link closing the e-mail; its text is not in the code.
        /// </summary>
        internal const string CABINET_INFORMATION_AND_LINK = "";
        internal const string APPOINTMENTS_FOR_THE_DAY = "Appointments for the day {0:d}";
        internal const string SENDING_EMAILS_FAILED = "Sending e-mails failed: ";

        internal static string GetStringLocalized(string text)
        {
            return text;
        }
    }
}
