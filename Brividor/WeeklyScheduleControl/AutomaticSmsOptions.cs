/*
 * Holds the settings for automatically scheduled SMS messages: the reminder and birthday texts
 * with their ${...} placeholders, daily limits, and the date window in which appointments qualify.
 * The two internal checks use that window together with the appointment's creation time. An
 * appointment gets a reminder only when it passes both checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    using Brividor.AppointmentClassLibrary;

    [Serializable]
    public class AutomaticSmsOptions
    {
        public bool automaticPerformScheduling = false;
        public bool sendBirthdayAtProgramStart = false;
        public int SmsScheduledToday = 0;
        public int MaxSmsScheduledPerDay { get; internal set; }
        public int SmsCreditLimit { get; internal set; }
        public int daysBeforeAppointment = 1;
        public string presetTextToSend = "Ricordiamo il Suo appuntamento di domani in ${location}\nAlle ${start_time} presso ${ap_type}\nConfermare inviando: ABC#${booker_name}#${start_time}#${location}#";
        public string birthdayPresetTextToSend = "Buon Compleanno ${SEX_TERM} ${NAME}!";
        int daysScheduleAhead = 4;
        public int DaysScheduleAhead
        {
            get
            {
                return daysScheduleAhead;
            }
            set { daysScheduleAhead = value; }
        }

        public int DaysMinimumBookedBefore { get; set; }


        public System.DateTime EarliestDateAvailableForScheduling
        {
            get { return System.DateTime.Now.AddDays(daysBeforeAppointment).AddHours(1); }
        }
        public System.DateTime LatestDateAvailableForScheduling
        {
            get
            {
                var t = System.DateTime.Now;
                t = t.Date;
                return t.AddDays((DaysScheduleAhead + 1));
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so before any value is stored it compares earlier than
        /// every real date.
        /// </summary>
        public DateTime LastSmsScheduledDateTime = DateTime.MinValue;
        public List<ScheduledSmsAppointment> processedAppointments = new List<ScheduledSmsAppointment> ();

        /// <summary>
        /// The constructor sets the daily cap to 50 and the credit limit to 0. These properties
        /// have internal setters, so only this assembly can change them later.
        /// </summary>
        public AutomaticSmsOptions()
        {
            MaxSmsScheduledPerDay = 50;
            SmsCreditLimit = 0;
        }

        internal bool IsWithinSchedulingWindow(Appointment a)
        {
            // Both bounds are exclusive. Example: called Monday 10:00 with daysBeforeAppointment 1
            // and DaysScheduleAhead 4, an appointment qualifies only if it is after Tuesday 11:00
            // and before Saturday 00:00.
            return EarliestDateAvailableForScheduling < a.DateTime && a.DateTime < LatestDateAvailableForScheduling;
        }

        internal bool IsBookedMinimumDaysBefore(Appointment a)
        {
            // The gap is measured from the reminder day back to when the booking was made.
            // TimeSpan.Days truncates toward zero. Example: an appointment on Friday 09:00 with
            // daysBeforeAppointment 1 gives Thursday 09:00. If it was created Monday 08:00, the
            // gap is 3 days 1 hour, so Days is 3, which passes when DaysMinimumBookedBefore is 0.
            // If it was created Thursday 10:00, the gap is negative and the check fails.
            var diff = a.DateTime.Subtract(TimeSpan.FromDays(daysBeforeAppointment)) - a.CreationDateTime;
            return diff.Days > DaysMinimumBookedBefore;
        }
    }
}
