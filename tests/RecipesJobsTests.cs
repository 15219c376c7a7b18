using System;
using Brividor.MedicalCabinetDatabase;
using OutlookSync;
using Xunit;

namespace Brividor.Tests
{
    [Collection("Forms")]
    public class RecipesJobsTests
    {
        [Fact]
        public void RecipesControlLoadsThePrintersBarcodeFontAndStopsAtItsHiddenFamilyName()
        {
            // The recipes control as MainForm makes it: it finds its folder, asks the recipe printer for a printer, and the
            // printer loads its barcode font (a blank placeholder), then looks its family up under a hidden name: the stop
            // the README lists.
            TypeInitializationException stop = Assert.Throws<TypeInitializationException>(() => new RecipesHostControl());
            ArgumentException notFound = Assert.IsType<ArgumentException>(stop.InnerException);
            Assert.Contains("FontFamily", notFound.StackTrace);
        }

        [Fact]
        public void TheSettingsFormAsksForOtherConnectedOperatorsOfTheSameDoctor()
        {
            // The settings form's two questions over Operators (the recipes' table), joined with the users' assignments:
            // the test's user is the only one of its doctor.
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            Assert.False(mainDB.AreOtherSimilarUsers(false));
            Assert.False(mainDB.AreOtherSimilarUsers(true));
        }
    }
}
