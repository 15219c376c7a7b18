/*
 * Part of the weekly schedule control. It passes the listed appointments to the find-appointments
 * response when the list is clicked. It offers one-item tests that match colours and categories
 * against the current doctor and the category filter. It also rechecks internet bookings when the
 * date changes and sends creation notices for appointments one day ahead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.WeeklyScheduleControl;

namespace Brividor
{
    namespace WeeklyScheduleControl
    {
        public partial class ScheduleControl : UserControl
        {
            public delegate void AppointmentHandler(Appointment app);
            public delegate void AppointmentIDHandler(int id);
            public delegate void DateTimeHandler(DateTime dateTime);
            public delegate void DateChangedHandler();
            public delegate void ClientHandler(Client client);
            public delegate bool AppointmentsHandler(List<Appointment> appointments);

            #region Accessors

            /// <summary>
            /// The explicit cast throws InvalidCastException if the supplier doesn't implement the
            /// prestations interface.
            /// </summary>
            private IPrestationsDatabase GetPrestationsDatabase()
            {
                return (IPrestationsDatabase)prestationsSupplier;
            }
            
            #endregion Accessors

            #region Form Event Handlers...
            private void AppointmentListMouseClick(object sender, MouseEventArgs e)
            {
                // Collects the tag of every item in the list, not only the clicked one; a tag that
                // isn't an Appointment becomes a null entry.
                List<Appointment> apps = new List<Appointment>();
                foreach (ListViewItem i in appointmentListView.Items)
                {
                    apps.Add(i.Tag as Appointment);
                }
                FindAppointmentsResponse(apps);
            }
            #endregion Form Event Handlers
            

            #region Category Filter Functions

            bool IsColourDefaultForDoctor(AppointmentColour c) 
                => c.DefaultForDoctorIndex == DoctorIndex;
            

            private bool IsCategoryMatchingFilter(Category cat)
            {
                // Only the first entry of the filter is compared.
                return cat.ID == options.CategoryFilter[0];
            }

            #endregion Category Filter Functions

            private void OnDateChanged(object sender, EventArgs e)
            {
                CheckInternetBookings(false);
            }

            bool IsColourDefaultForDoctorIndex(AppointmentColour item) 
                => item.DefaultForDoctorIndex == DoctorIndex;

            bool IsColourDefaultForSelectedDoctor(AppointmentColour item) 
                => item.DefaultForDoctorIndex == DoctorIndex;

            private void LoadAppointments()
            {
                DateTime now = DateTime.Now;
                // Covers one calendar day: on a Monday at 15:00 the range runs from Wednesday
                // 00:00 to Thursday 00:00.
                FindAppointmentData data = new FindAppointmentData
                {
                    rangeStart = now.Date.AddDays(2),
                    rangeEnd = now.Date.AddDays(3),
                };

                List<Appointment> colApps;
                // Doctors search with the flag false and every other user type with true.
                if (database.MainDB.CurrentUserDetails.UserType != UserType.Doctor)
                    colApps = database.FindAppointments(data, true);
                else
                    colApps = database.FindAppointments(data, false);

                foreach (Appointment app in colApps)
                {
                    // The returned value is stored in s but not read.
                    var s = TrySendAppointmentNotice(app, GenericDatabaseLibrary.Action.Create);
                }
            }
        }
    }
}
