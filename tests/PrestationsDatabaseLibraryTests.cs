/*
 * Checks the prestations database on a live main database. It covers how a list of prestations
 * becomes display text and a total cost, how a discounted price with a doctor's fee is stored and
 * then edited, and how fixing or merging discount lists removes the points and calculated prices
 * of the lists given second. NewPrestationInApp wraps a Prestation with a chosen name and cost for
 * the text tests. The database tests save lists and prestations first and then read them back by
 * their unique names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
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
            // Only the name and cost vary between calls; every other constructor value is the
            // same.
            Prestation prestation = new Prestation(1, 1, name, 30, cost, "C", "", "", "", 0, 0, 0, 22, 0, false, 0, false, false);
            return new PrestationInApp(prestation, null);
        }

        [Fact]
        public void AppointmentPrestationsJoinWithCommasAndSumTheirCost()
        {
            List<PrestationInApp> list = new List<PrestationInApp> { NewPrestationInApp("Visit", 30), NewPrestationInApp("X-ray", 45) };
            double cost;
            // The two costs add up, 30 + 45 = 75, and the names are joined with a comma and a
            // space in list order.
            string text = OpenDatabase().GetPrestationsString(list, out cost, false);
            Assert.Equal("Visit, X-ray", text);
            Assert.Equal(75, cost);
        }

        [Fact]
        public void OnePrestationPerLineWhenAsked()
        {
            List<PrestationInApp> list = new List<PrestationInApp> { NewPrestationInApp("Visit", 30), NewPrestationInApp("X-ray", 45) };
            // With true, each name goes on its own line, joined by CR LF.
            Assert.Equal("Visit\r\nX-ray", OpenDatabase().GetPrestationsString(list, true));
        }

        [Fact]
        public void DiscountedPriceSavedWithANewPrestationIsReadBackWithItsDoctorFeeThenEdited()
        {
            IPrestationsDatabase prestationsDB = MainDatabaseTests.OpenMainDatabase().PrestationsDB;
            string name = "Convenzione" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The list is saved with ID 0 and then read back by its unique name to get the ID the
            // database gave it.
            prestationsDB.SaveDiscountedPriceLists(new List<DiscountedPriceList> { new DiscountedPriceList(0, name) { DefaultDiscountPercent = 10 } }, null, null, null);
            DiscountedPriceList list = prestationsDB.LoadDiscountedPriceListsOnly().Single(l => l.Name == name);
            Prestation prestation = new Prestation(0, 1, "Visita" + name, 30, 45.5, "V1", "", "", "", 10, 20, 0, 22, 0, false, 0, false, false);
            // The doctor's fee of the price is a percentage and a fixed cost.
            DiscountedPrice price = new DiscountedPrice(prestation, list) { DoctorFeePercentage = 30, DoctorFeeFixedCost = 5 };

            prestationsDB.GetPrestationList(false);
            // CreatePrestation stores the discounted price as well and gives price its ID, which
            // the read-back compares against.
            prestationsDB.CreatePrestation(prestation, new List<DiscountedPrice> { price }, true);

            DiscountedPrice saved = prestationsDB.LoadDiscountedPricesFromTask(prestation).Single();
            Assert.Equal(price.ID, saved.ID);
            Assert.Equal(30, saved.DoctorFeePercentage);
            Assert.Equal(5, saved.DoctorFeeFixedCost);

            // As the discounted price lists dialog saves an edited price.
            price.DoctorFeePercentage = 40;
            // Only the price argument holds anything, so the 40 read back shows the edit was
            // stored through that argument alone.
            prestationsDB.SaveDiscountedPriceLists(new List<DiscountedPriceList>(), new List<DiscountedPrice> { price }, null, null);
            Assert.Equal(40, prestationsDB.LoadDiscountedPricesFromTask(prestation).Single().DoctorFeePercentage);
        }

        [Fact]
        public void ListFixedOrMergedIntoAnotherLosesThePointsAndCalculatedPricesOfTheirSharedPrestation()
        {
            IPrestationsDatabase prestationsDB = MainDatabaseTests.OpenMainDatabase().PrestationsDB;
            string name = "Convenzione" + Guid.NewGuid().ToString("N").Substring(0, 6);
            prestationsDB.SaveDiscountedPriceLists(new List<DiscountedPriceList> { new DiscountedPriceList(0, name + "A"), new DiscountedPriceList(0, name + "B"), new DiscountedPriceList(0, name + "C") }, null, null, null);
            List<DiscountedPriceList> lists = prestationsDB.LoadDiscountedPriceListsOnly().Where(l => l.Name.StartsWith(name)).OrderBy(l => l.Name).ToList();
            Prestation prestation = new Prestation(0, 1, "Visita" + name, 30, 50, "V1", "", "", "", 10, 20, 0, 22, 0, false, 0, false, false);
            prestationsDB.GetPrestationList(false);
            // The prices are made in the lists' reverse order, so that no price shares its number with its list.
            prestationsDB.CreatePrestation(prestation, lists.Select(l => new DiscountedPrice(prestation, l)).Reverse().ToList(), true);
            // Each list's points and calculated price for the prestation, as an older database holds them.
            foreach (DiscountedPrice price in prestationsDB.LoadDiscountedPricesFromTask(prestation))
                foreach (string table in new[] { "SetOfPricesPoints", "CalculatedPrices" })
                    DatabaseManagerTests.Scalar("INSERT INTO " + table + " (PrestationPriceId, DiscountedPriceListId, DiscountedPriceId) VALUES (@p0, @p1, @p2)", prestation.ID, price.DiscountedPriceList.ID, price.ID);

            // Reloaded with their prices and sorted by name, so the lists are A, B and C in that
            // order.
            lists = prestationsDB.LoadDiscountedPricesAndLists().Where(l => l.Name.StartsWith(name)).OrderBy(l => l.Name).ToList();
            // A is the list given first both times: B is fixed against A, then C is merged into A.
            prestationsDB.FixDuplicateDiscountedPriceList(lists[0], lists[1]);
            prestationsDB.MergeDiscountedPriceLists(lists[0], lists[2]);

            // Expected counts {1, 0, 0}: A keeps its single row, and B's and C's rows are deleted
            // rather than moved into A, which would have left A with three.
            foreach (string table in new[] { "SetOfPricesPoints", "CalculatedPrices" })
                Assert.Equal(new[] { 1, 0, 0 }, lists.Select(l => (int)DatabaseManagerTests.Scalar("SELECT COUNT(*) FROM " + table + " WHERE DiscountedPriceListId = @p0", l.ID)));
        }
    }
}
