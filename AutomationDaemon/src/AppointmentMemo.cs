/*
 * Holds one appointment's client, time, place and doctor details and turns each of them into text
 * for a named placeholder token. The static PlaceHolders array lists the tokens in the same order
 * as the MemoField members, so the token at index i belongs to the field (MemoField)i. GetField
 * produces the text for a field: most values come straight from properties, while date, time,
 * duration and end are formatted from DateAndTime and DurationMinutes.
 */
using System;

namespace AutomationDaemon
{
    public class AppointmentMemo
    {
        /// <summary>
        /// The member order must stay aligned with PlaceHolders, e.g. index 4 is both Date and
        /// "[date]"; adding or moving a member needs the matching token at the same position.
        /// </summary>
        public enum MemoField
        {
            Name,
            Surname,
            Email,
            Mobile,
            Date,
            Time,
            Duration,
            End,
            Description,
            Location,
            LocationGroup,
            DoctorTitle,
            DoctorSurname,
            DoctorName
        }

        public static string[] PlaceHolders { get; private set; }
        public int AppointmentID { get; set; }
        public int ClientID { get; set; }
        public string Surname { get; set; }
        public string Name { get; set; }
        public DateTime DateAndTime { get; set; }
        public int DurationMinutes { get; set; }
        public string Description { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Location { get; set; }
        public string LocationGroup { get; set; }
        public string DoctorSurname { get; set; }
        public string DoctorName { get; set; }
        public string DoctorTitle { get; set; }

        /// <summary>
        /// Runs once before first use of the type, so PlaceHolders is filled before any instance or
        /// GetField call can read it.
        /// </summary>
        static AppointmentMemo()
        {
            AppointmentMemo.PlaceHolders = new string[] {
                "[name]",
                "[surname]",
                "[email]",
                "[mobile]",
                "[date]",
                "[time]",
                "[duration]",
                "[end]",
                "[description]",
                "[location]",
                "[locationGroup]",
                "[doctorTitle]",
                "[doctorSurname]",
                "[doctorName]"
            };
        }

        internal string GetField(MemoField field)
        {
            switch (field)
            {
                case MemoField.Name: return this.Name;
                case MemoField.Surname: return this.Surname;
                case MemoField.Email: return this.Email;
                case MemoField.Mobile: return this.Mobile;
                // ToShortDateString and ToShortTimeString use the current thread culture, so the
                // same appointment can render differently on machines with other regional
                // settings.
                case MemoField.Date: return this.DateAndTime.ToShortDateString();
                case MemoField.Time: return this.DateAndTime.ToShortTimeString();
                case MemoField.Duration: return this.DurationMinutes.ToString();
                // End is start plus duration, e.g. 09:30 with 45 minutes gives 10:15; only the
                // clock time is shown, so 23:30 plus 60 minutes prints 00:30 with no date change.
                case MemoField.End: return this.DateAndTime.AddMinutes(this.DurationMinutes).ToShortTimeString();
                case MemoField.Description: return this.Description;
                case MemoField.Location: return this.Location;
                case MemoField.LocationGroup: return this.LocationGroup;
                case MemoField.DoctorTitle: return this.DoctorTitle;
                case MemoField.DoctorSurname: return this.DoctorSurname;
                case MemoField.DoctorName: return this.DoctorName;
                // Reached only for an integer cast to MemoField that matches no member; callers
                // get null rather than an exception.
                default: return null;
            }
        }
    }
}
