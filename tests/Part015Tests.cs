using System.Collections.Generic;
using System.Runtime.Serialization;
using Brividor.Prestations;
using PrestationsDatabaseLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class Part015Tests
    {
        // The constructor opens the server connection; the string rules below read no database
        // state, so an uninitialized instance is enough.
        private static PrestationsDatabase NewDatabaseWithoutServer()
        {
            return (PrestationsDatabase)FormatterServices.GetUninitializedObject(typeof(PrestationsDatabase));
        }

        private static PrestationInApp NewPrestationInApp(string name, double cost)
        {
            Prestation prestation = new Prestation(1, 1, name, 30, cost, "C", "", "", "", 0, 0, 0, 22, 0, false, 0, false, false);
            return new PrestationInApp(prestation, null);
        }

        [Fact]
        public void AppointmentPrestationsJoinWithCommasAndSumTheirCost()
        {
            List<PrestationInApp> list = new List<PrestationInApp> { NewPrestationInApp("Visit", 30), NewPrestationInApp("X-ray", 45) };
            double cost;
            string text = NewDatabaseWithoutServer().GetPrestationsString(list, out cost, false);
            Assert.Equal("Visit, X-ray", text);
            Assert.Equal(75, cost);
        }

        [Fact]
        public void OnePrestationPerLineWhenAsked()
        {
            List<PrestationInApp> list = new List<PrestationInApp> { NewPrestationInApp("Visit", 30), NewPrestationInApp("X-ray", 45) };
            Assert.Equal("Visit\r\nX-ray", NewDatabaseWithoutServer().GetPrestationsString(list, true));
        }
    }
}
