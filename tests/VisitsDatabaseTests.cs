using System;
using System.Data.SqlClient;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.MedicalVisitControl;
using Xunit;

namespace Brividor.Tests
{
    // The visits database as MainDatabase joins it, against the SQL Server stand-in that .ci/run starts on 2301.
    public class VisitsDatabaseTests
    {
        /// <summary>The patient and the visit row of an appointment of doctor 1, as the patient listing and the
        /// schedule would have made them: the visit takes its appointment's ID (the test makes the rows itself,
        /// with parameters, and the appointment through the schedule database).</summary>
        internal static int MakePatientAndVisit(MainDatabase mainDB, out int clientID)
        {
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                clientID = ScheduleDatabaseTests.MakePatient("Verdi");
                Appointment appointment = new Appointment(0, new DateTime(2026, 5, 6, 10, 30, 0), TimeSpan.FromMinutes(30), clientID, "Verdi", "Paolo",
                    new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Visita", 1);
                mainDB.ScheduleDB.CreateAppointmentSynchronous(appointment, false);
                SqlCommand visit = new SqlCommand("INSERT INTO Visits (VisitID, appointmentID, DoctorIndex, ClientID, DateTime) VALUES (@ID, @ID, 1, @ClientID, @DateTime)", connection);
                visit.Parameters.AddWithValue("@ID", appointment.ID);
                visit.Parameters.AddWithValue("@ClientID", clientID);
                visit.Parameters.AddWithValue("@DateTime", appointment.DateTime);
                visit.ExecuteNonQuery();
                return appointment.ID;
            }
        }

        [Fact]
        public void ModifiedVisitIsReadBackWithItsValues()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            // As MainForm joins them.
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            int clientID;
            int visitID = MakePatientAndVisit(mainDB, out clientID);
            IMedicalVisitDatabase visitsDB = mainDB.VisitsDB;

            MedicalVisit visit = visitsDB.GetVisit(visitID);
            visit.Values[0] = 1.25m;
            visit.Values[19] = -3.5m;
            Assert.True(visitsDB.ModifyVisit(visit));

            MedicalVisit found = visitsDB.GetVisit(visitID);
            Assert.Equal(clientID, found.Client.ID);
            Assert.Equal(new DateTime(2026, 5, 6, 10, 30, 0), found.DateTime);
            Assert.Equal(1.25m, found.Values[0]);
            Assert.Equal(-3.5m, found.Values[19]);
            // The patient's visits, as the visits control loads them.
            MedicalVisit listed = visitsDB.GetClientMedicalVisits(clientID, true).Find(v => v.ID == visitID);
            Assert.Equal(-3.5m, listed.Values[19]);
            // A visit missing from the table gives none.
            Assert.Null(visitsDB.GetVisit(int.MaxValue));
        }
    }
}
