using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using Brividor.ClientClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.DoctorsOffice.Configuration;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using PatientDatabaseLibrary;
using Xunit;

namespace Brividor.Tests
{
    // MainDatabase as the program joins it, against the SQL Server stand-in that .ci/run starts on 2301.
    public class MainDatabaseTests
    {
        // The first doctor's own login, as the database manager names it: 035 counts the doctors by their doctor users.
        private const string UserName = "Dott. Rossi Anna";
        // The test's own rows go in through this; MainDatabase.GetDoctorBaseConnectionString reads the same
        // ("CustomerSpecialised") from tests/App.config, as 032's app.config gives it.
        private const string BaseConnectionString = @"Data Source=127.0.0.1,2301\DO_SQLEXPRESS;Initial Catalog=MedicalCabinet";
        internal const string ConnectionString = BaseConnectionString + ";User ID=sa;Password=sa";

        /// <summary>The doctor and the login the database manager would have made (035 is a program, so
        /// the test makes the rows itself, with parameters, and the login with 035's statements).</summary>
        private static void MakeDoctorAndUser()
        {
            StartPathTests.MakeLogin(UserName, "x");
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlCommand doctor = new SqlCommand("IF NOT EXISTS (SELECT * FROM Doctor WHERE DoctorIndex = 1) "
                    + "INSERT INTO Doctor (DoctorIndex, Surname, Name, Title, Disabled, ExtraDetailsInBilling, Type, ColoursTable, BillsTable, "
                    + "PrestationQueuesTable, WarehouseItemsTable, FeeMethod, FeeMethodAmount, FestiveSurcharge, FeeMethodUsesVAT) "
                    + "VALUES (1, @Surname, @Name, @Title, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0)", connection);
                doctor.Parameters.AddWithValue("@Surname", "Rossi");
                doctor.Parameters.AddWithValue("@Name", "Anna");
                doctor.Parameters.AddWithValue("@Title", "Dott.");
                doctor.ExecuteNonQuery();
                SqlCommand user = new SqlCommand("IF NOT EXISTS (SELECT * FROM Users WHERE LoginName = @LoginName) "
                    + "INSERT INTO Users (DoctorIndex, LoginName, UserType, VisitsPermission, ClientProfilePermission, ReportsPermission, BillingPermission, "
                    + "BillingRecapPermission, PrestationsEditPermission, FeesPermission, ScheduleEditPermission, DatabaseLogPermission, GenericExportPermission) "
                    + "VALUES (1, @LoginName, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)", connection);
                user.Parameters.AddWithValue("@LoginName", UserName);
                user.ExecuteNonQuery();
            }
        }

        /// <summary>Under Mono a SOAP proxy (the licence test) swaps System.Web's configuration in for the test's
        /// own (tests/App.config), whose connection strings the program reads: the test's is put back.</summary>
        internal static void RestoreTestConfiguration()
        {
            if (ConfigurationManager.ConnectionStrings["CustomerSpecialised"] == null)
            {
                object clientConfiguration = Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true);
                typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { clientConfiguration });
            }
        }

        /// <summary>MainDatabase as the program makes it after the login, with its patient database.</summary>
        internal static MainDatabase OpenMainDatabase()
        {
            OutlookSync.MainForm mainForm;
            return OpenMainDatabase(out mainForm);
        }

        internal static MainDatabase OpenMainDatabase(out OutlookSync.MainForm mainForm)
        {
            MakeDoctorAndUser();
            RestoreTestConfiguration();
            MainDatabase mainDB = new MainDatabase(UserName, "x");
            // MainForm's start step after its database (the constructor stops before it at the logger, whose
            // database name is hidden, 009 SqlDatabaseLogger.cs:41): its configuration, by reflection. With no
            // options saved it stops at the first start's options dialog (hidden icons, see the README).
            mainForm = (OutlookSync.MainForm)FormatterServices.GetUninitializedObject(typeof(OutlookSync.MainForm));
            typeof(OutlookSync.MainForm).GetField("database", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mainForm, mainDB);
            try
            {
                LoadConfiguration.Invoke(mainForm, null);
            }
            catch (TargetInvocationException stop) when (stop.InnerException is ArgumentNullException && stop.InnerException.StackTrace.Contains("OptionsForm..ctor"))
            {
            }
            return mainDB;
        }

        private static readonly MethodInfo LoadConfiguration = typeof(OutlookSync.MainForm).GetMethod("LoadConfiguration", BindingFlags.Instance | BindingFlags.NonPublic);

        private static PatientDatabase OpenPatientDatabase()
        {
            PatientDatabase clientDB = (PatientDatabase)OpenMainDatabase().ClientDB;
            // The listing control with its options, joined as MainForm joins them.
            ClientListingControl listing = new ClientListingControl();
            listing.Options = new ClientControlOptions();
            clientDB.ClientsControl = listing;
            return clientDB;
        }

        [Fact]
        public void TwoSavedPatientsAreFoundAgain()
        {
            PatientDatabase clientDB = OpenPatientDatabase();
            string surname = "Bianchi" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Patient first = new Patient { Surname = surname, Name = "Luca", BirthDate = new DateTime(1980, 3, 4) };
            Patient second = new Patient { Surname = surname, Name = "Marta", BirthDate = new DateTime(1985, 6, 7) };
            Assert.True(clientDB.CreateNewClientSynchronous(first, false, true));
            Assert.True(clientDB.CreateNewClientSynchronous(second, false, true));

            List<Client> found = clientDB.FindBaseClients(new FindClientData { surname = surname });

            Assert.Equal(2, found.Count);
            Assert.Contains(found, c => c.ID == first.ID && c.Name == "Luca" && c.BirthDate == first.BirthDate);
            Assert.Contains(found, c => c.ID == second.ID && c.Name == "Marta");
        }

        [Fact]
        public void OptionsSavedAtTheFirstStartAreLoadedAtTheNext()
        {
            // As Program.Main starts: the save logs what it can't store.
            Brividor.DoctorsOffice.LogHelper.Initialize();
            OutlookSync.MainForm mainForm;
            MainDatabase mainDB = OpenMainDatabase(out mainForm);
            Options options = (Options)typeof(OutlookSync.MainForm).GetField("options", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mainForm);
            try
            {
                options.LoaderAnimationIndex = 2;
                options.ScheduleOptions.AutoSmsOptions.presetTextToSend = "Promemoria {COGNOME}";
                options.ClientOptions.OnlyLastReferralLevel = true;
                options.NonSharedOptions.SetLastLocation(1, 3);
                // As MainForm.SaveOptions saves them; Mono's page settings keep the visits options out (README), and
                // the save's question whether to go on is answered Yes.
                JobDialogs.AnswerMessageBox(System.Windows.Forms.DialogResult.Yes);
                options.Save(mainDB, true);

                Options loaded = Options.Load(mainDB);
                Assert.Equal(2, loaded.LoaderAnimationIndex);
                Assert.Equal("Promemoria {COGNOME}", loaded.ScheduleOptions.AutoSmsOptions.presetTextToSend);
                Assert.True(loaded.ClientOptions.OnlyLastReferralLevel);
                Assert.NotNull(loaded.RecipeControlOptions);
                Assert.Equal(3, loaded.NonSharedOptions.GetLastLocation(1));
                // The next start goes past the first start's options dialog, to the visits' detail settings, whose SQL is
                // hidden (README).
                TargetInvocationException stop = Assert.Throws<TargetInvocationException>(() => LoadConfiguration.Invoke(mainForm, null));
                Assert.Contains("VisitsDatabase.LoadDetailAndValuesSettings", stop.InnerException.StackTrace);
            }
            finally
            {
                // The other tests start as the first start.
                DatabaseManagerTests.Scalar("DELETE FROM Options WHERE DoctorIndex = 1 AND UserType = 1");
            }
        }

        [Fact]
        public void SavedPrestationIsReadBack()
        {
            IPrestationsDatabase prestationsDB = OpenMainDatabase().PrestationsDB;
            string name = "Visita" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Prestation prestation = new Prestation(0, 1, name, 30, 45.5, "V1", "", "Prima visita", "", 10, 20, 0, 22, 0, false, 0, false, true);

            // The panel shows the list before a prestation is added to it.
            prestationsDB.GetPrestationList(false);
            int id = prestationsDB.CreatePrestation(prestation, new List<DiscountedPrice>(), true);

            Assert.NotEqual(0, id);
            Prestation found = prestationsDB.GetPrestationList(false).Find(p => p.ID == id);
            Assert.Equal(name, found.Name);
            Assert.Equal(45.5, found.Cost);
            Assert.Equal(30, found.TimeMinutes);
            Assert.Equal("Prima visita", found.Description);
            Assert.True(found.SkipNotice);
        }

        [Fact]
        public void MissingPatientIsNotFoundNorModified()
        {
            PatientDatabase clientDB = OpenPatientDatabase();

            Assert.Null(clientDB.GetBaseClient(int.MaxValue, true));
            Assert.False(clientDB.ModifyPatient(new Patient(int.MaxValue) { Surname = "Nessuno", Name = "Mario" }, false));
        }
    }
}
