using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// The loaded appointments of one day of the shown week. With allEntries false only the
        /// appointments of a patient are returned (entries without a patient are left out);
        /// onlyWithoutSms keeps those whose SMS is not yet scheduled.
        /// </summary>
        private List<Appointment> GetDayAppointments(byte dayIndex, bool allEntries, bool onlyWithoutSms)
        {
            List<Appointment> list = new List<Appointment>();
            if (appointments == null)
                return list;

            DateTime day = weekStart.AddDays(dayIndex).Date;
            foreach (Appointment appointment in appointments)
            {
                if (appointment.DateTime.Date != day)
                    continue;
                if (!allEntries && appointment.ClientID == 0)
                    continue;
                if (onlyWithoutSms && appointment.SmsScheduled)
                    continue;
                list.Add(appointment);
            }
            list.Sort(delegate (Appointment a, Appointment b) { return a.DateTime.CompareTo(b.DateTime); });
            return list;
        }

        /// <summary>
        /// Shows the current appointment colours in the colour key window.
        /// </summary>
        private void UpdateAppointmentColours()
        {
            if (colourKeyWindow != null)
                colourKeyWindow.SetColours(database.GetAppointmentColours(false));
        }

        /// <summary>
        /// Tells the database which colour IDs used by appointments no longer exist.
        /// </summary>
        private void OnAppointmentColoursDeleted(List<int> colourIDs)
        {
            database.AppointmentColourDeleted(colourIDs);
        }
    }
}
