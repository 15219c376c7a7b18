using System;
using System.Collections.Generic;
using System.Linq;
using Brividor.ClientClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.LabInterfaceLibrary.Reports;
using Brividor.MedicalCabinetDatabase;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Brividor.Tests
{
    // The laboratory's database as the lab window makes it (new LabDatabase(database)), against the SQL stand-in on 2301;
    // the window itself stops at its hidden icon, its reports are reached without it.
    [Collection("Forms")]
    public class LabJobsTests
    {
        private static LabTest NewLabTest(LabDatabase labDB, string code, float price)
        {
            LabTest labTest = new LabTest { NumericCode = labDB.GetNextLabTestNumericCode(), Code = code, Description = "Esame " + code,
                DefaultPrivatePrice = price, DefaultPrivateVAT = 22, DaysRequired = 2, Notes = "Nota " + code };
            Assert.True(labDB.InsertLabTest(labTest));
            return labTest;
        }

        [Fact]
        public void LabTestsWithCompanyPricesAndALabFileWithItsTestsAreReadBackAndReported()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            LabDatabase labDB = new LabDatabase(mainDB);
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            Client company = new Client(ScheduleDatabaseTests.MakePatient("Assicura" + suffix), "Assicura" + suffix, "Paolo",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Black);
            LabTest glucose = NewLabTest(labDB, "GLU" + suffix, 10f);
            LabTest ferritin = NewLabTest(labDB, "FER" + suffix, 25.5f);
            Assert.True(labDB.CodeExists("GLU" + suffix));

            // The company's price list, as the company price dialog saves it (in another order than the tests, so
            // that a price's key is not its test's).
            labDB.SaveCompanyPrices(company, new List<LabTestCompanyPrice> {
                new LabTestCompanyPrice { LabTest = ferritin, Company = company, Price = 20f, VAT = 22 },
                new LabTestCompanyPrice { LabTest = glucose, Company = company, Price = 8f, VAT = 22 } });
            List<LabTestCompanyPrice> prices = labDB.LoadLabTestCompanyPrices(company);
            Assert.Equal(new[] { 8f, 20f }, prices.OrderBy(p => p.Price).Select(p => p.Price));
            Assert.Equal(new[] { glucose.ID, ferritin.ID }, prices.OrderBy(p => p.Price).Select(p => p.LabTest.ID));
            Assert.Equal(8f, labDB.GetCompanyPriceForLabTest(glucose, company).Price);

            // A lab file of a patient with its two tests.
            int patientID = ScheduleDatabaseTests.MakePatient("Bianchi" + suffix);
            DateTime date = new DateTime(2026, 7, 1);
            int number = labDB.GetNextAvailableLabFileNumberForDate(date, 0);
            LabFile labFile = new LabFile(number, date, LabFile.LocationError, new Patient(patientID)) { Company = company, Notes = "A digiuno" };
            Assert.True(labDB.InsertLabFile(labFile));
            Assert.True(labDB.InsertLabFileTest(new LabFileTest(labFile, glucose, 8f, 22)));
            Assert.True(labDB.InsertLabFileTest(new LabFileTest(labFile, ferritin, 20f, 22) { Quantity = 2 }));
            Assert.False(labDB.IsNumberAvailable(number, date, LabFile.LocationError));

            LabFile found = labDB.LoadLabFile(labFile.ID);
            Assert.Equal(number, found.Number);
            Assert.Equal(patientID, ((Client)found.Patient).ID);
            Assert.Equal(company.ID, found.CompanyID);
            Assert.Equal("A digiuno", found.Notes);
            Assert.Equal(new[] { "FER" + suffix, "GLU" + suffix }, found.LabFileTests.Select(t => t.LabTest.Code).OrderBy(c => c));
            Assert.Equal(48f, found.TotalPrice, 2);
            // The file's tests as the lab's searches find them, each with its own file and its own lab test.
            List<LabFileTest> fileTests = labDB.LoadLabFileTests(new FindLabFileTestData { LabFileID = labFile.ID });
            Assert.Equal(new[] { glucose.ID, ferritin.ID }.OrderBy(id => id), fileTests.Select(t => t.LabTest.ID).OrderBy(id => id));
            Assert.All(fileTests, t => Assert.Equal("Nota " + t.LabTest.Code, t.LabTest.Notes));
            Assert.All(fileTests, t => Assert.Equal(labFile.ID, t.LabFile.ID));
            Assert.All(fileTests, t => Assert.Equal("A digiuno", t.LabFile.Notes));

            // The reports of the files and of the company's prices.
            using (LabFileListReportDialog report = new LabFileListReportDialog(new List<LabFile> { found }))
            {
                report.Show();
                ReportViewer viewer = report.Controls.OfType<ReportViewer>().Single();
                Assert.Same(found, ((List<LabFile>)viewer.LocalReport.DataSources.Single().Value).Single());
            }
            using (LabTestListReportDialog report = new LabTestListReportDialog(prices, company.Surname))
            {
                report.Show();
                ReportViewer viewer = report.Controls.OfType<ReportViewer>().Single();
                Assert.Equal(company.Surname, viewer.LocalReport.Parameters.Single().Values.Single());
            }
        }

        [Fact]
        public void LabOptionsAreSavedAndLoadedBack()
        {
            // As the lab window saves them when its options dialog closes, and loads them when it opens.
            LabDatabase labDB = new LabDatabase(MainDatabaseTests.OpenMainDatabase());
            string subject = "Referto " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.True(labDB.SaveOptions(new LabOptions { EmailSubject = subject, PresetLabLocationID = 3 }));

            LabOptions loaded = labDB.LoadOptions();
            Assert.Equal(subject, loaded.EmailSubject);
            Assert.Equal(3, loaded.PresetLabLocationID);
        }
    }
}
