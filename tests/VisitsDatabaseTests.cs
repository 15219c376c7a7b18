using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.MedicalVisitControl;
using Microsoft.Reporting.WinForms;
using VisitsDatabaseLibrary;
using Xunit;

namespace Brividor.Tests
{
    // The visits database as MainDatabase joins it, against the SQL Server stand-in that .ci/run starts on 2301.
    [Collection("Forms")]
    public class VisitsDatabaseTests
    {
        /// <summary>The patient and the visit of an appointment of doctor 1, as the patient listing and the
        /// schedule would have made them (the test makes the patient's row itself, with parameters, and the
        /// appointment, and with it its visit, through the schedule database).</summary>
        internal static int MakePatientAndVisit(MainDatabase mainDB, out int clientID)
        {
            clientID = ScheduleDatabaseTests.MakePatient("Verdi");
            return MakeVisit(mainDB, clientID, new DateTime(2026, 5, 6, 10, 30, 0));
        }

        /// <summary>The visit of the patient's appointment at that time, made as the schedule makes it.</summary>
        internal static int MakeVisit(MainDatabase mainDB, int clientID, DateTime dateTime)
        {
            Appointment appointment = new Appointment(0, dateTime, TimeSpan.FromMinutes(30), clientID, "Verdi", "Paolo",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Visita", 1);
            mainDB.ScheduleDB.CreateAppointmentSynchronous(appointment, false);
            return appointment.ID;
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

        [Fact]
        public void OversizedMemoAndLetterAreReadBackAsTheirTexts()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            int clientID;
            int visitID = MakePatientAndVisit(mainDB, out clientID);
            IMedicalVisitDatabase visitsDB = mainDB.VisitsDB;
            // Longer than a visit row keeps (100000 characters): stored apart, in the media store.
            string memo = @"{\rtf1 " + new string('m', 100000) + "}";
            string letter = @"{\rtf1 " + new string('l', 100000) + "}";

            MedicalVisit visit = visitsDB.GetVisit(visitID);
            visit.Memo = memo;
            visit.Letter = letter;
            Assert.True(visitsDB.ModifyVisit(visit));

            MedicalVisit found = visitsDB.GetClientMedicalVisits(clientID, true).Find(v => v.ID == visitID);
            Assert.Equal(memo, found.Memo);
            Assert.Equal(letter, found.Letter);
        }

        [Fact]
        public void TwoVisitsWithTextsAreFoundByDateAndByDrugAndReported()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            int clientID;
            int firstID = MakePatientAndVisit(mainDB, out clientID);
            int secondID = MakeVisit(mainDB, clientID, new DateTime(2026, 6, 9, 9, 0, 0));
            IMedicalVisitDatabase visitsDB = mainDB.VisitsDB;
            string drug = "Tachipirina" + Guid.NewGuid().ToString("N").Substring(0, 6);

            MedicalVisit first = visitsDB.GetVisit(firstID);
            first.Values[0] = 73m;
            first.VisitDrugs = drug + " 500 mg";
            first.ChartAllergies = "Penicillina";
            first.ChartAnamnesis = "Ipertensione";
            first.Memo = "Controllo tra un mese";
            Assert.True(visitsDB.ModifyVisit(first));
            MedicalVisit second = visitsDB.GetVisit(secondID);
            second.Values[1] = 120m;
            second.VisitDrugs = "Aspirina";
            second.VisitType = VisitType.Exam;
            second.SavedDoctorName = "Dott. Rossi";
            Assert.True(visitsDB.ModifyVisit(second));
            // The first visit edited again.
            first = visitsDB.GetVisit(firstID);
            first.ChartAllergies = "Penicillina, lattosio";
            Assert.True(visitsDB.ModifyVisit(first));

            MedicalVisit found = visitsDB.GetClientMedicalVisits(clientID, true).Find(v => v.ID == firstID);
            Assert.Equal(73m, found.Values[0]);
            Assert.Equal(drug + " 500 mg", found.VisitDrugs);
            Assert.Equal("Penicillina, lattosio", found.ChartAllergies);
            Assert.Equal("Ipertensione", found.ChartAnamnesis);
            Assert.Equal("Controllo tra un mese", found.Memo);

            // Found as the find dialog's search finds them: by drug, and by date.
            List<MedicalVisit> byDrug = ((VisitsDatabase)visitsDB).FindVisitsHelper(new FindVisitData { visitDrugs = drug });
            Assert.Equal(new[] { firstID }, byDrug.ConvertAll(v => v.ID));
            List<MedicalVisit> byDate = ((VisitsDatabase)visitsDB).FindVisitsHelper(new FindVisitData {
                rangeStart = new DateTime(2026, 6, 9), rangeEnd = new DateTime(2026, 6, 10) });
            Assert.Contains(secondID, byDate.ConvertAll(v => v.ID));
            MedicalVisit secondFound = visitsDB.GetVisit(secondID);
            Assert.Equal(VisitType.Exam, secondFound.VisitType);
            Assert.Equal("Dott. Rossi", secondFound.SavedDoctorName);
            Assert.DoesNotContain(firstID, byDate.ConvertAll(v => v.ID));

            // The visit report: its values with their history over both visits go to the report viewer.
            List<MedicalVisit> visits = visitsDB.GetClientMedicalVisits(clientID, false);
            Assert.Equal(new[] { firstID, secondID }, visits.ConvertAll(v => v.ID).OrderBy(id => id));
            using (VisitReportDialog report = new VisitReportDialog(found, new VisitControlOptions(), visits))
            {
                report.Show();
                ReportViewer viewer = report.Controls.OfType<ReportViewer>().Single();
                Assert.Equal(5, viewer.LocalReport.Parameters.Count);
                BindingSource visitSource = (BindingSource)viewer.LocalReport.DataSources.First(d => d.Name == "dsMedicalVisitValues").Value;
                PrintableMedicalVisit printable = (PrintableMedicalVisit)visitSource.DataSource;
                Assert.Equal(visits.Count, printable.PrintableValues[0].History.Length);
                Assert.Equal(73m, printable.PrintableValues[0].Value);
                report.Close();
            }
        }
    }
}
