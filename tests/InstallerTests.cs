/*
 * Drives the installer wizard on screen as a user would, then checks what it leaves behind: Next's
 * validation on the doctors page, one more holiday row in the database, program files copied into
 * the chosen folder, and the registry and configuration values that the main program and the
 * database manager later read. GoTo is the shared walker: it writes registry values describing an
 * installed SQL Server instance, starts a timer that answers or closes every other visible window,
 * and clicks Next until the wanted page is current. Tests that look at the program folder delete
 * it first, so files left by earlier runs cannot satisfy their checks.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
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
            // A Windows Forms timer ticks through the message loop, so it still fires while the
            // modal dialogs raised during a Next click run their own loops; that is how those
            // dialogs get answered without blocking the walk.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += delegate
            {
                // ToList copies the open forms first, because closing one inside the loop would
                // change Application.OpenForms while it is being enumerated.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != setup && f.Visible).ToList())
                {
                    if (open is AdminPasswordDialog)
                    {
                        // The password dialog is expected to hold exactly one text box; Single
                        // throws if it holds none or several.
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
                // The folder is typed just before Next leaves the Components page, so the copy and
                // the later pages use ProgramFolder.
                if (before == TabPages.Components)
                    setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.Components].Controls.OfType<TextBox>().Single().Text = ProgramFolder;
                next.PerformClick();
                // Each click must change the page; otherwise a page rejecting its input would keep
                // the loop spinning forever, and the assertion stops it instead.
                Assert.NotEqual(before, setup.CurrentPage);
            }
            answer.Stop();
        }

        /// <summary>
        /// Reaches the doctor entry controls through the tab control and the page's single
        /// FlowLayoutPanel, in their layout order.
        /// </summary>
        private static DoctorEntryControl[] Doctors(DoctorsOfficeSetup setup)
        {
            return setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.DoctorsConfig]
                .Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<DoctorEntryControl>().ToArray();
        }

        private static void Type(DoctorEntryControl doctor, string surname, string name)
        {
            // Only the editable text boxes of the entry's first child are taken, then picked by
            // name; Single throws if a name is missing or repeated.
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
                // Next follows the surname: enabled with one typed, disabled again as soon as it
                // is cleared while the name stays filled.
                Assert.True(next.Enabled);
                Type(first, "", "Mario");
                Assert.False(next.Enabled);
            }
        }

        [Fact]
        public void MainInstallWithTwoDoctorsWritesTheHolidaysThroughTheStandIn()
        {
            string connectionString = @"Data Source=127.0.0.1,2301\DO_SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID=sa;Password=sa";
            // A separate connection counts the holiday rows for one date, so the check does not go
            // through the wizard's own code.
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
            // Counting before the run lets rows from earlier runs remain: only an increase of
            // exactly one is checked.
            int before = holidays();
            using (DoctorsOfficeSetup setup = new DoctorsOfficeSetup())
            {
                setup.Show();
                GoTo(setup, TabPages.DoctorsConfig);
                // Clicking the page's only button must leave a second doctor entry to fill, since
                // doctors[1] is used next.
                setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.DoctorsConfig].Controls.OfType<Button>().Single().PerformClick();
                DoctorEntryControl[] doctors = Doctors(setup);
                Type(doctors[0], "Rossi", "Mario");
                Type(doctors[1], "Bianchi", "Anna");
                GoTo(setup, TabPages.Misc);
            }

            // The row is counted only after the walk to the Misc page and the wizard's disposal,
            // so either of the two may write it.
            Assert.Equal(before + 1, holidays());
        }

        /// <summary>The visible top-level windows on the display, by xdotool, with the name given.</summary>
        private static string[] Windows(string name)
        {
            // xdotool prints one window id per line and treats the name as a regular expression,
            // so the array length counts matching windows and the callers anchor exact titles.
            using (Process search = Process.Start(new ProcessStartInfo("xdotool", "search --maxdepth 1 --onlyvisible --name \"" + name + "\"") { RedirectStandardOutput = true, UseShellExecute = false }))
                return search.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void WizardWalkedForTheServerLeavesTheProgramsTheirSettings()
        {
            // Deleting the folder first means any program found there later can only come from
            // this run.
            if (Directory.Exists(ProgramFolder))
                Directory.Delete(ProgramFolder, true);
            string program = Path.Combine(ProgramFolder, "DoctorsOffice.exe");
            try
            {
                using (DoctorsOfficeSetup setup = new DoctorsOfficeSetup())
                {
                    setup.Show();
                    GoTo(setup, TabPages.DoctorsConfig);
                    Type(Doctors(setup)[0], "Rossi", "Mario");
                    GoTo(setup, TabPages.End);
                    // The End page's Launch: the main program runs from the program folder, its splash (named) and
                    // its login form (texts hidden, README) shown.
                    string[] before = Windows(".*");
                    setup.Controls.OfType<TabControl>().Single().TabPages[(int)TabPages.End].Controls.OfType<Button>().Single(b => b.Name == "launchButton").PerformClick();
                    // Polls every half second, at most 120 times (about a minute), until the named
                    // window exists and at least two windows have appeared that were not open
                    // before the click.
                    for (int i = 0; i < 120 && (Windows("^Brividor Medical File$").Length == 0 || Windows(".*").Except(before).Count() < 2); i++)
                        System.Threading.Thread.Sleep(500);
                    Assert.Single(Windows("^Brividor Medical File$"));
                    Assert.True(Windows(".*").Except(before).Count() >= 2);
                    // pgrep -f exits with 0 only when some running process has the program path in
                    // its command line.
                    using (Process running = Process.Start("pgrep", "-f " + program))
                    {
                        running.WaitForExit();
                        Assert.Equal(0, running.ExitCode);
                    }
                }
            }
            finally
            {
                // Kills the launched program even when an assertion fails, so it does not outlive
                // the test.
                Process.Start("pkill", "-f " + program).WaitForExit();
            }

            // Registry.GetValue returns the given default, 0 or null, when the key exists but the
            // value does not, so a missing value fails the assertion instead of throwing.
            Assert.Equal(1, Registry.GetValue(DatabaseManagerTests.RegistryKey, "IsServer", 0));
            Assert.Equal(ProgramFolder, Registry.GetValue(DatabaseManagerTests.RegistryKey, "InstallationDirectory", null));
            // The main program's own configuration in the program folder, as the program reads it at its start.
            Assert.Equal("1", ConfigurationManager.OpenExeConfiguration(program).AppSettings.Settings["ThisPCCanSendAutomaticSms"].Value);

            // 035 started in the program folder on a client (its settings file is the one beside it) chooses
            // another database computer: the main program and 036, reading their settings there, follow it.
            Registry.SetValue(DatabaseManagerTests.RegistryKey, "IsServer", 0, RegistryValueKind.DWord);
            // The private static configFilePath is set by reflection so the database manager reads
            // the installed configuration instead of its own.
            typeof(DatabaseManager.DatabaseHelper).GetField("configFilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, ProgramFolder + @"\DoctorsOffice.exe.config");
            using (DatabaseManager.MainForm mainForm = new DatabaseManager.MainForm())
            using (DatabaseManagerTests.DialogScript script = new DatabaseManagerTests.DialogScript(DatabaseChooserTests.CommitComputer("localhost")))
            {
                mainForm.Show();
                DatabaseManagerTests.RunCommand(mainForm, "Scelta database");
            }
            // Only the start of the data source is compared, because more follows the comma.
            Assert.StartsWith("localhost,", new SqlConnectionStringBuilder(ConfigurationManager.OpenExeConfiguration(program).ConnectionStrings.ConnectionStrings["IWSSConn"].ConnectionString).DataSource);
            // The daemon's helper must report the same database computer once the configuration
            // has changed.
            Assert.Equal("localhost", AutomationDaemon.Helpers.DatabaseComputer);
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
            // Each listed file's size in the chosen folder must match the copy shipped in the
            // DoctorsOffice folder beside the tests; contents are not compared.
            foreach (string file in new[] { "DoctorsOffice.exe", "DatabaseManager.exe", "AutomationDaemon.exe", "Brividor.dll", "DoctorsOffice.exe.config" })
                Assert.Equal(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DoctorsOffice", file)).Length, new FileInfo(Path.Combine(ProgramFolder, file)).Length);
        }
    }
}
