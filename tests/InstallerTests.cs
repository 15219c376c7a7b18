using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brividor.MedicalCabinetDatabase;
using DoctorsOfficeInstaller;
using Microsoft.Win32;
using Xunit;

namespace Brividor.Tests
{
    public class InstallerTests
    {
        /// <summary>The program folder typed on the Components page: under Mono the default one, in the
        /// program files folder, which the host lacks, is the installer's own DoctorsOffice folder.</summary>
        private static readonly string ProgramFolder = Path.Combine(Path.GetTempPath(), "InstallerTests", "DoctorsOffice");

        /// <summary>
        /// Goes through the wizard's pages with Next up to the given page, as a user does: the
        /// server page's administrator password (sa, as the SQL stand-in's setting says) typed into
        /// its dialog, and the messages of the steps that need a Windows tool closed.
        /// </summary>
        private static void GoTo(DoctorsOfficeSetup setup, TabPages page)
        {
            // What a SQL Server install with mixed logins leaves in the registry (the README's setup).
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", "DO_SQLEXPRESS", "MSSQL.1");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\MSSQLServer", "LoginMode", 2);
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != setup && f.Visible).ToList())
                {
                    if (open is AdminPasswordDialog)
                    {
                        open.Controls.OfType<TextBox>().Single().Text = "sa";
                        open.AcceptButton.PerformClick();
                    }
                    else
                        open.Close();
                }
            };
            answer.Start();
            Button next = setup.Controls.OfType<Button>().Single(b => b.Text == "Next >");
            while (setup.CurrentPage != page)
            {
                TabPages before = setup.CurrentPage;
                if (before == TabPages.Components)
                    setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.Components].Controls.OfType<TextBox>().Single().Text = ProgramFolder;
                next.PerformClick();
                Assert.NotEqual(before, setup.CurrentPage);
            }
            answer.Stop();
        }

        private static DoctorEntryControl[] Doctors(DoctorsOfficeSetup setup)
        {
            return setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.DoctorsConfig]
                .Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<DoctorEntryControl>().ToArray();
        }

        private static void Type(DoctorEntryControl doctor, string surname, string name)
        {
            TextBox[] boxes = doctor.Controls[0].Controls.OfType<TextBox>().Where(b => !b.ReadOnly).ToArray();
            boxes.Single(b => b.Name == "surnameTextBox").Text = surname;
            boxes.Single(b => b.Name == "nameTextBox").Text = name;
        }

        [Fact]
        public void DoctorsPageRefusesAnEmptySurname()
        {
            using (DoctorsOfficeSetup setup = new DoctorsOfficeSetup())
            {
                setup.Show();
                GoTo(setup, TabPages.DoctorsConfig);
                Button next = setup.Controls.OfType<Button>().Single(b => b.Text == "Next >");
                DoctorEntryControl first = Doctors(setup)[0];

                Type(first, "Rossi", "Mario");
                Assert.True(next.Enabled);
                Type(first, "", "Mario");
                Assert.False(next.Enabled);
            }
        }

        [Fact]
        public void MainInstallWithTwoDoctorsWritesTheHolidaysThroughTheStandIn()
        {
            string connectionString = @"Data Source=127.0.0.1,2301\DO_SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID=sa;Password=sa";
            Func<int> holidays = delegate
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand count = new SqlCommand("SELECT COUNT(*) FROM Holidays WHERE Date = @Date", connection);
                    count.Parameters.AddWithValue("@Date", new DateTime(2030, 12, 25));
                    return Convert.ToInt32(count.ExecuteScalar());
                }
            };
            int before = holidays();
            using (DoctorsOfficeSetup setup = new DoctorsOfficeSetup())
            {
                setup.Show();
                GoTo(setup, TabPages.DoctorsConfig);
                setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.DoctorsConfig].Controls.OfType<Button>().Single().PerformClick();
                DoctorEntryControl[] doctors = Doctors(setup);
                Type(doctors[0], "Rossi", "Mario");
                Type(doctors[1], "Bianchi", "Anna");
                GoTo(setup, TabPages.Misc);
            }

            Assert.Equal(before + 1, holidays());
        }

        [Fact]
        public void WizardWalkedForTheServerLeavesTheProgramsTheirSettings()
        {
            if (Directory.Exists(ProgramFolder))
                Directory.Delete(ProgramFolder, true);
            using (DoctorsOfficeSetup setup = new DoctorsOfficeSetup())
            {
                setup.Show();
                GoTo(setup, TabPages.DoctorsConfig);
                Type(Doctors(setup)[0], "Rossi", "Mario");
                GoTo(setup, TabPages.End);
            }

            Assert.Equal(1, Registry.GetValue(DatabaseManagerTests.RegistryKey, "IsServer", 0));
            Assert.Equal(ProgramFolder, Registry.GetValue(DatabaseManagerTests.RegistryKey, "InstallationDirectory", null));
            // The main program's configuration in the program folder, as the program reads it at its start.
            Assert.Equal("1", System.Configuration.ConfigurationManager.OpenExeConfiguration(Path.Combine(ProgramFolder, "OutlookSync.exe"))
                .AppSettings.Settings["ThisPCCanSendAutomaticSms"].Value);
        }

        [Fact]
        public void ComponentsPageCopiesTheProgramsIntoTheChosenFolder()
        {
            if (Directory.Exists(ProgramFolder))
                Directory.Delete(ProgramFolder, true);
            using (DoctorsOfficeSetup setup = new DoctorsOfficeSetup())
            {
                setup.Show();
                GoTo(setup, TabPages.DoctorsConfig);
            }
            foreach (string file in new[] { "OutlookSync.exe", "DatabaseManager.exe", "AutomationDaemon.exe", "Brividor.dll", "DoctorsOffice.exe.config" })
                Assert.Equal(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DoctorsOffice", file)).Length, new FileInfo(Path.Combine(ProgramFolder, file)).Length);
        }
    }
}
