using System.Collections.Generic;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Xunit;

namespace Brividor.Tests
{
    public class PrestationsDatabaseLibraryTests
    {
        // The prestations database as MainDatabase joins it, against the SQL Server stand-in on 2301.
        private static IPrestationsSupplier OpenDatabase()
        {
            return MainDatabaseTests.OpenMainDatabase().PrestationsSupplier;
        }

        private static PrestationInApp NewPrestationInApp(string name, double cost)
        {
            // Only the name and the cost matter to these tests; the other arguments just fill the
            // constructor.
            Prestation prestation = new Prestation(1, 1, name, 30, cost, "C", "", "", "", 0, 0, 0, 22, 0, false, 0, false, false);
            return new PrestationInApp(prestation, null);
        }

        [Fact]
        public void AppointmentPrestationsJoinWithCommasAndSumTheirCost()
        {
            List<PrestationInApp> list = new List<PrestationInApp> { NewPrestationInApp("Visit", 30), NewPrestationInApp("X-ray", 45) };
            double cost;
            // With false the names are joined by a comma and a space, and the cost sums 30 + 45 =
            // 75.
            string text = OpenDatabase().GetPrestationsString(list, out cost, false);
            Assert.Equal("Visit, X-ray", text);
            Assert.Equal(75, cost);
        }

        [Fact]
        public void OnePrestationPerLineWhenAsked()
        {
            List<PrestationInApp> list = new List<PrestationInApp> { NewPrestationInApp("Visit", 30), NewPrestationInApp("X-ray", 45) };
            // With true each name is on its own line, joined by CRLF.
            Assert.Equal("Visit\r\nX-ray", OpenDatabase().GetPrestationsString(list, true));
        }
    }
}
