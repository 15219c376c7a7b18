/*
 * Holds the user's settings for syncing office records with Outlook as public fields of a
 * serializable class, so defaults come only from the field initializers. The doOu and ouDo groups
 * mirror each other: each has a date range preset, patient selection and create, modify and delete
 * modes. The subfolder fields are null or empty when no subfolder is chosen.
 */
using System;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using System.Xml.Serialization;
using Brividor.WeeklyScheduleControl;

namespace Brividor.DoctorsOffice
{
    [Serializable]
    public class OutlookSyncOptions
    {
        public bool addPatientInSubject = true;
        public bool removeBirthdays = true;
        public bool useOutlookHomeAddress;
        // that contains appointments/contacts
        public string calendarSubFolder;
        /// <summary>
        /// The options form stores null here when its checkbox is cleared and ticks the box on load
        /// only for a non-empty value.
        /// </summary>
        public string contactsSubFolder;
        public FromDatePreset doOuFromDatePreset = FromDatePreset.AWeekAgo;
        public ToDatePreset doOuToDatePreset = ToDatePreset.OneMonthFromNow;
        public TriState doOuPatientsToSync = TriState.Some;
        /// <summary>
        /// With no initializer, this and the other How fields start at the enum's default value.
        /// </summary>
        public TriState doOuHowCreate;
        public TriState doOuHowModify;
        public TriState doOuHowDelete = TriState.Some;
        public FromDatePreset ouDoFromDatePreset = FromDatePreset.AWeekAgo;
        public ToDatePreset ouDoToDatePreset = ToDatePreset.OneMonthFromNow;
        public TriState ouDoPatientsToSync = TriState.Some;
        public TriState ouDoHowCreate;
        public TriState ouDoHowModify;
        public TriState ouDoHowDelete = TriState.Some;
        /// <summary>
        /// Names of the Outlook user properties copied to and from the database records' custom
        /// properties.
        /// </summary>
        public System.Collections.Generic.List<string> appointmentCustomProperties = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Both lists start empty, not null, for a newly constructed instance.
        /// </summary>
        public System.Collections.Generic.List<string> contactCustomProperties = new System.Collections.Generic.List<string>();
    }
}
