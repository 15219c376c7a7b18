using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.WeeklyScheduleControl;
using Xunit;

namespace Brividor.Tests
{
    // The weekly schedule's database as MainDatabase joins it, against the SQL Server stand-in on 2301.
    public class ScheduleDatabaseTests
    {
        /// <summary>A patient as the patient database would have saved it (the test's own row, with parameters).</summary>
        internal static int MakePatient(string surname)
        {
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                SqlCommand patient = new SqlCommand("INSERT INTO Clients (Surname, Name, BirthDate, CreationDate, PaintColour, referralID) "
                    + "VALUES (@Surname, @Name, @BirthDate, @CreationDate, 0, 0); SELECT SCOPE_IDENTITY()", connection);
                patient.Parameters.AddWithValue("@Surname", surname);
                patient.Parameters.AddWithValue("@Name", "Paolo");
                patient.Parameters.AddWithValue("@BirthDate", new DateTime(1970, 1, 2));
                patient.Parameters.AddWithValue("@CreationDate", new DateTime(2020, 5, 6));
                return Convert.ToInt32(patient.ExecuteScalar());
            }
        }

        [Fact]
        public void SavedAppointmentIsReadBackForItsDay()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            IScheduleDatabase scheduleDB = mainDB.ScheduleDB;
            // As the main form links them.
            scheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            string surname = "Verdi" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int clientID = MakePatient(surname);
            DateTime start = new DateTime(2031, 3, 12, 10, 30, 0);
            Appointment appointment = new Appointment(0, start, TimeSpan.FromMinutes(45), clientID, surname, "Paolo",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Controllo", 1);

            scheduleDB.CreateAppointmentSynchronous(appointment, false);

            Assert.NotEqual(0, appointment.ID);
            // The day's appointments, as the reminders read the next day's.
            List<Appointment> day = scheduleDB.GetAppointmentsInInterval(start.Date, start.Date.AddDays(1), true);
            Appointment found = day.Find(a => a.ID == appointment.ID);
            Assert.Equal(start, found.DateTime);
            Assert.Equal(TimeSpan.FromMinutes(45), found.Duration);
            Assert.Equal(clientID, found.ClientID);
            Assert.Equal(surname + ", Paolo", found.ClientFullName);
            Assert.Equal("Controllo", found.Description);
            // An appointment the database does not hold is not found.
            Assert.Null(scheduleDB.GetAppointmentByID(int.MaxValue, true));
        }
    }
}
