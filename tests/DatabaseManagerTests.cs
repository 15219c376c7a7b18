/*
 * UI-level tests for the database manager. Each test builds the main window, runs a menu command
 * by its text, and lets a DialogScript answer the modal dialogs that the command opens; it then
 * checks SQL Server directly over an sa connection. DialogScript polls the open forms on a timer:
 * it hands each new modal form to the next queued step when that step's predicate matches, and
 * otherwise answers the password dialog and message boxes itself. A Pending count of zero shows
 * that every step ran, and Captions lists the message boxes seen. Helpers seed the first doctor
 * and users, build unique names from the clock, and point the backup options at empty temp
 * folders.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatabaseManager;
using Microsoft.Win32;
using Xunit;

namespace Brividor.Tests
{
    // 035's jobs as its main window runs them, against the SQL Server stand-in on 2301. The main
    // window reads the database computer from DoctorsOffice.exe.config beside the library (a path
    // with a backslash: the tests run with MONO_IOMAP=all, as the program does).
    public class DatabaseManagerTests
    {
        internal const string SaConnectionString = @"Data Source=127.0.0.1,2301\SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID=sa;Password=sa";
        internal const string RegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZalvazoDordalin\DoctorsOffice";

        /// <summary>
        /// Runs once, before the first test of this class. Classes run in their own host do not
        /// rely on it; the chooser test sets the value again itself.
        /// </summary>
        static DatabaseManagerTests()
        {
            // What the installer writes: this computer is a client of the database computer.
            Registry.SetValue(RegistryKey, "IsServer", 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Answers the modal dialogs that a command opens: each step, in turn, acts on the first
        /// form it takes, from the form's message loop (so that the dialogs it opens in turn are
        /// answered too). The administrator password dialog gets the suite's sa password; any
        /// other message box is closed with its first button, and its caption kept.
        /// </summary>
        internal sealed class DialogScript : IDisposable
        {
            /// <summary>
            /// Steps run strictly in queue order. Each step pairs a predicate that picks a form
            /// with the action run on it, and only the head of the queue is ever tried.
            /// </summary>
            private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            /// <summary>
            /// Forms already given to a step or answered, so that a dialog still open on a later
            /// tick is not acted on twice.
            /// </summary>
            private readonly HashSet<Form> handled = new HashSet<Form>();
            /// <summary>
            /// A Windows Forms timer raises Tick on the UI thread from whatever message loop is
            /// pumping, including a modal dialog's own loop. That is how it reaches dialogs opened
            /// while a command's click is blocked.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 100 };
            /// <summary>
            /// The caption of each message box closed by the fallback. Tests assert that the list
            /// is empty to show that no box appeared.
            /// </summary>
            public readonly List<string> Captions = new List<string>();

            public DialogScript(params KeyValuePair<Func<Form, bool>, Action<Form>>[] steps)
            {
                foreach (var step in steps) this.steps.Enqueue(step);
                timer.Tick += (s, e) => Tick();
                timer.Start();
            }

            public int Pending { get { return steps.Count; } }

            /// <summary>
            /// Acts on at most one form per tick and then returns, so the next dialog is picked up
            /// about 100 ms later. A form that does not match the head step falls to the password
            /// and message box fallbacks; any other form is left open.
            /// </summary>
            private void Tick()
            {
                // The snapshot matters because pressing a button can close a form and change
                // OpenForms while it is being walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Non-modal forms, such as the main window, are never touched.
                    if (!form.Visible || !form.Modal || handled.Contains(form)) continue;
                    if (steps.Count > 0 && steps.Peek().Key(form))
                    {
                        handled.Add(form);
                        Action<Form> act = steps.Dequeue().Value;
                        // The action is posted rather than called, so this tick finishes first. An
                        // action that opens a modal dialog then blocks inside that dialog's loop,
                        // where later ticks still arrive to answer it.
                        form.BeginInvoke((Action)(() => act(form)));
                        return;
                    }
                    if (form is Brividor.MedicalCabinetDatabase.AdminPasswordDialog)
                    {
                        handled.Add(form);
                        // The first TextBox among the dialog's direct controls gets the password,
                        // and Click then finds OK at any depth.
                        form.Controls.OfType<TextBox>().First().Text = "sa";
                        Click(form, "OK");
                        return;
                    }
                    // Message boxes are recognised by the type's name alone.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        handled.Add(form);
                        Captions.Add(form.Text);
                        // The first button in Controls order is pressed, so which answer that
                        // gives depends on the box's buttons.
                        form.Controls.OfType<Button>().First().PerformClick();
                        return;
                    }
                }
            }

            public void Dispose()
            {
                // Disposing the timer ends the polling; steps still queued stay counted in
                // Pending.
                timer.Dispose();
            }
        }

        /// <summary>
        /// Takes the first button at any depth whose text equals the given text once the mnemonic
        /// '&amp;' is removed, so "&amp;OK" matches "OK". First throws when nothing matches, which
        /// fails the action.
        /// </summary>
        internal static void Click(Control form, string text)
        {
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Depth-first, each parent before its children, over every nested control. It is lazy, so
        /// a caller's First stops walking at the match.
        /// </summary>
        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        // A step that takes the first dialog of type T.
        internal static KeyValuePair<Func<Form, bool>, Action<Form>> Dialog<T>(Action<T> act) where T : Form
        {
            // The predicate is a type test, so the cast in the action always succeeds; subclasses
            // of T match as well.
            return new KeyValuePair<Func<Form, bool>, Action<Form>>(form => form is T, form => act((T)form));
        }

        /// <summary>
        /// Like Click, this searches at any depth and throws when no control of type T has that
        /// Name.
        /// </summary>
        internal static T Named<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        internal static object Scalar(string query, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(SaConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(query, connection);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Whether Open succeeds is the whole test. A SqlException, such as a refused login, gives
        /// false; any other exception propagates.
        /// </summary>
        private static bool CanLogIn(string login, string password)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(string.Format(@"Data Source=127.0.0.1,2301\SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID={0};Password={1}", login, password)))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        // The first doctor and its login, as the database creation makes them (the stand-in's fresh
        // database holds its views), so that the doctors the tests add are the second and on.
        internal static void MakeFirstDoctor()
        {
            // The row is inserted only when doctor 1 is absent, so every test can call this
            // without duplicating it.
            Scalar("IF NOT EXISTS (SELECT * FROM Doctors WHERE DoctorIndex = 1) INSERT INTO Doctors (DoctorIndex, Title, Surname, [Name], PrestationQueuesIndex, BillsIndex, ScheduleColoursIndex, WarehouseItemsIndex) VALUES (1, @p0, @p1, @p2, 1, 0, 0, 0)", "Dott.", "Rossi", "Anna");
            // The Users row and the server login are made separately; the login gets a known
            // password.
            MakeUser("Dott. Rossi Anna", UserType.Doctor);
            StartPathTests.MakeLogin("Dott. Rossi Anna", "Rossi000");
        }

        private static void MakeUser(string login, UserType type)
        {
            // All permission columns are 1 and the doctor index is 1. A login that already exists
            // is left as it is, including its type.
            Scalar("IF NOT EXISTS (SELECT * FROM Users WHERE LoginName = @p0) INSERT INTO Users (DoctorIndex, LoginName, UserType, VisitsPermission, ClientProfilePermission, ReportsPermission, BillingPermission, "
                + "BillingRecapPermission, PrestationsEditPermission, FeesPermission, ScheduleEditPermission, DatabaseLogPermission, GenericExportPermission) VALUES (1, @p0, @p1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)", login, (int)type);
        }

        internal static string Unique(string name)
        {
            // Ticks count 100 ns, so dividing by 10000 gives milliseconds, and the remainder keeps
            // the last six digits, 0 to 999999. For example, ticks of 637134336001234567 give
            // 600123, and Verdi becomes Verdi600123.
            return name + (DateTime.Now.Ticks / 10000 % 1000000);
        }

        // An empty folder, saved as the backup options' folder for the database only (the media
        // folder's copy names its files with backslashes).
        internal static string EmptyBackupFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "DatabaseManagerTests", name);
            // A leftover folder from an earlier run is removed, so the checks see only this run's
            // files.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            new BackupOptions { scheduleBackupDir = folder, scheduleMedia = false }.Save();
            return folder;
        }

        // A step that takes the folder dialog and accepts the folder it opens on. (Mono's folder
        // tree fills itself again for each dialog; walking it is unreliable after the first.)
        internal static KeyValuePair<Func<Form, bool>, Action<Form>> AcceptFolder()
        {
            // The folder dialog is recognised as any modal form holding a TreeView.
            return new KeyValuePair<Func<Form, bool>, Action<Form>>(form => All(form).OfType<TreeView>().Any(), form => Click(form, "OK"));
        }

        internal static void RunCommand(MainForm mainForm, string text)
        {
            // Only the second level is searched, meaning the drop-down items of each top-level
            // menu, and the first exact text match is taken.
            ToolStripMenuItem item = mainForm.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text);
            // PerformClick runs the handler synchronously, so any modal dialog it opens blocks
            // here until the script answers it.
            item.PerformClick();
        }

        [Fact]
        public void BackupOptionsAreSavedForTheScheduledBackup()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DatabaseManagerTests", "ScheduledBackups");
            Directory.CreateDirectory(folder);
            // The options are saved beforehand with media on, so the command starts from known
            // values.
            new BackupOptions { scheduleBackupDir = folder, scheduleMedia = true }.Save();
            bool media;
            using (MainForm mainForm = new MainForm())
            using (DialogScript script = new DialogScript(AcceptFolder()))
            {
                mainForm.Show();
                RunCommand(mainForm, "Backup programmato...");
                // The folder dialog was accepted as it opened, and the assertions below expect the
                // saved folder to be kept.
                Assert.Equal(0, script.Pending);
                // The value is read before clicking "Backup media", which is expected to flip it.
                media = !BackupOptions.Load().scheduleMedia;
                RunCommand(mainForm, "Backup media");
            }
            // The options are read after the window is disposed, so they reflect everything the
            // commands saved.
            BackupOptions options = BackupOptions.Load();
            Assert.Equal(folder, options.scheduleBackupDir);
            Assert.Equal(media, options.scheduleMedia);
        }

        [Fact]
        public void ADoctorAddedFromTheMainWindowLogsInFromTheLoginForm()
        {
            MakeFirstDoctor();
            string surname = Unique("Verdi");
            using (MainForm mainForm = new MainForm())
            using (DialogScript script = new DialogScript(
                Dialog<DoctorDetailsDialog>(dialog =>
                {
                    // The boxes in All order are taken as title, surname and name.
                    TextBox[] boxes = All(dialog).OfType<TextBox>().ToArray();
                    // No surname: the dialog stays open.
                    Click(dialog, "OK");
                    // An OK with no surname leaves the dialog visible.
                    Assert.True(dialog.Visible);
                    boxes[0].Text = "Dott.";
                    boxes[1].Text = surname;
                    boxes[2].Text = "Luca";
                    Click(dialog, "OK");
                }),
                Dialog<ChangePasswordDialog>(dialog =>
                {
                    // The password contains a single quote, and the login below must succeed with
                    // exactly that text.
                    dialog.Controls.OfType<TextBox>().First().Text = "Verdi'123";
                    Click(dialog, "OK");
                })))
            {
                mainForm.Show();
                RunCommand(mainForm, "Aggiungi medico");
                Assert.Equal(0, script.Pending);
                // No message box appeared during the whole command.
                Assert.Empty(script.Captions);
            }
            // The login name is the title, surname and name joined by single spaces.
            string login = "Dott. " + surname + " Luca";
            Assert.Equal(1, Scalar("SELECT UserType FROM Users WHERE LoginName = @p0", login));

            using (OutlookSync.LoginForm loginForm = new OutlookSync.LoginForm())
            {
                // A wrong password is refused before the right one is tried.
                Assert.False(loginForm.TryConnect(new SqlConnection(string.Format(@"Data Source=127.0.0.1,2301\SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID={0};Password=x", login)), login));
                Assert.True(loginForm.TryConnect(new SqlConnection(string.Format(@"Data Source=127.0.0.1,2301\SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID={0};Password=Verdi'123", login)), login));
                // After login, the options carry the index of the doctor just added.
                Assert.Equal(Scalar("SELECT DoctorIndex FROM Doctors WHERE Surname = @p0", surname), loginForm.LoginOptions.DoctorIndex);
            }
        }

        [Fact]
        public void ErasingADoctorThatBillsOnItsOwnDeletesItsBills()
        {
            MakeFirstDoctor();
            // A doctor whose bills are its own (BillsIndex is its index), with a bill.
            Scalar("DELETE FROM Doctors WHERE DoctorIndex = 99");
            Scalar("INSERT INTO Doctors (DoctorIndex, Title, Surname, [Name], PrestationQueuesIndex, BillsIndex, ScheduleColoursIndex, WarehouseItemsIndex) VALUES (99, 'Dott.', @p0, 'Ugo', 99, 99, 0, 0)", Unique("Bruni"));
            // The bill belongs to doctor 99 through its DoctorIndex.
            Scalar("INSERT INTO Bills (idCliente, dottore, numero, data, DoctorIndex) VALUES (0, 99, 1, GETDATE(), 99)");
            try
            {
                using (MainForm mainForm = new MainForm())
                using (DialogScript script = new DialogScript(Dialog<ChangePasswordDialog>(dialog => dialog.Close()),
                    new KeyValuePair<Func<Form, bool>, Action<Form>>(form => form.GetType().Name == "MessageBoxForm", form => Click(form, "Yes"))))
                {
                    mainForm.Show();
                    // A first command fills the doctors' list, where the doctor is chosen.
                    RunCommand(mainForm, "Login medici");
                    // The doctors' list is a combo box at the top level of the menu strip; the
                    // doctor is picked there by doctorIndex before the delete command runs.
                    ToolStripComboBox doctors = mainForm.MainMenuStrip.Items.OfType<ToolStripComboBox>().First();
                    doctors.SelectedItem = doctors.Items.Cast<Doctor>().First(d => d.doctorIndex == 99);
                    RunCommand(mainForm, "Cancella medico");
                    Assert.Equal(0, script.Pending);
                }
                // No bill with the erased doctor's index remains.
                Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Bills WHERE DoctorIndex = 99"));
            }
            finally
            {
                // The doctor row is removed whether the command succeeded or not.
                Scalar("DELETE FROM Doctors WHERE DoctorIndex = 99");
            }
        }

        // The users manager, opened from the main window, does one change on its users tab.
        private static List<string> InUsersManager(Action<UsersManagerForm> change)
        {
            using (MainForm mainForm = new MainForm())
            using (DialogScript script = new DialogScript(Dialog<UsersManagerForm>(form =>
            {
                // The users tab is chosen first; the change then sets the mode and the fields,
                // doItButton applies them, and button1 is pressed afterwards.
                Named<RadioButton>(form, "usersRadioButton").Checked = true;
                change(form);
                Named<Button>(form, "doItButton").PerformClick();
                Named<Button>(form, "button1").PerformClick();
            })))
            {
                mainForm.Show();
                RunCommand(mainForm, "Gestione utenze client");
                Assert.Equal(0, script.Pending);
                // The captions are read before the using blocks dispose the script.
                return script.Captions;
            }
        }

        private static void SelectUser(Form form, string login)
        {
            ComboBox users = Named<ComboBox>(form, "userComboBox");
            // Users are matched by the text of their list items.
            users.SelectedItem = users.Items.Cast<object>().First(u => u.ToString() == login);
        }

        [Fact]
        public void TheUsersManagerChangesAPassword()
        {
            MakeFirstDoctor();
            InUsersManager(form =>
            {
                Named<RadioButton>(form, "changePwRadioButton").Checked = true;
                SelectUser(form, "Dott. Rossi Anna");
                // The chained assignment puts the same text in both password boxes.
                Named<TextBox>(form, "pwTextBox").Text = Named<TextBox>(form, "pwTextBox2").Text = "Rossi123";
            });
            // The new password is checked against the server itself, and a different password must
            // fail.
            Assert.True(CanLogIn("Dott. Rossi Anna", "Rossi123"));
            Assert.False(CanLogIn("Dott. Rossi Anna", "Rossi124"));
        }

        [Fact]
        public void TheUsersManagerRenamesASecretaryWithANewPassword()
        {
            MakeFirstDoctor();
            string oldName = Unique("Segretaria"), newName = Unique("Bianchi");
            MakeUser(oldName, UserType.Secretary);
            InUsersManager(form =>
            {
                SelectUser(form, oldName);
                Named<TextBox>(form, "nameTextBox").Text = newName;
                Named<TextBox>(form, "pwTextBox").Text = Named<TextBox>(form, "pwTextBox2").Text = "Bianchi1";
            });
            // The renamed login's old row is gone, the new row holds type 0, and the new password
            // logs in.
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Users WHERE LoginName = @p0", oldName));
            Assert.Equal(0, Scalar("SELECT UserType FROM Users WHERE LoginName = @p0", newName));
            Assert.True(CanLogIn(newName, "Bianchi1"));
        }

        [Fact]
        public void TheUsersManagerWritesPermissionsToTheUsersRow()
        {
            MakeFirstDoctor();
            string login = Unique("Segretaria");
            MakeUser(login, UserType.Secretary);
            InUsersManager(form =>
            {
                Named<RadioButton>(form, "permissionsRadioButton").Checked = true;
                SelectUser(form, login);
                CheckedListBox permissions = Named<CheckedListBox>(form, "permissionsCheckedListBox");
                // The user's permissions (all on) are loaded; every other one off.
                Assert.True(permissions.GetItemChecked(1));
                // Items at even indexes (0, 2, 4, 6, 8) are checked and the rest are cleared.
                for (int i = 0; i < permissions.Items.Count; i++) permissions.SetItemChecked(i, i % 2 == 0);
            });
            // The list is in the order of the check box items: position 0 is ClientProfile, on,
            // and position 8 is DatabaseLog, also on. The bit columns come back as bool.
            Assert.Equal(new object[] { true, false, true, false, true, false, true, false, true }, new[] { "ClientProfile", "Reports", "Billing", "BillingRecap",
                "PrestationsEdit", "Fees", "ScheduleEdit", "GenericExport", "DatabaseLog" }.Select(p => Scalar("SELECT " + p + "Permission FROM Users WHERE LoginName = @p0", login)));
        }

        [Fact]
        public void ABackupIsWrittenToTheChosenFolder()
        {
            MakeFirstDoctor();
            string folder = EmptyBackupFolder("Backup");
            using (MainForm mainForm = new MainForm())
            using (DialogScript script = new DialogScript(AcceptFolder()))
            {
                mainForm.Show();
                RunCommand(mainForm, "Backup...");
                Assert.Equal(0, script.Pending);
                Assert.Empty(script.Captions);
            }
            // The backup file must exist in the chosen folder and be non-empty.
            Assert.True(new FileInfo(Path.Combine(folder, "DB.Backup")).Length > 0);
        }
    }

    // The database chooser, in a class of its own (it hung after other 035 tests in one test host).
    public class DatabaseChooserTests
    {
        /// <summary>The chooser's step: the computer typed as the remote one, committed, the chooser closed.</summary>
        internal static KeyValuePair<Func<Form, bool>, Action<Form>> CommitComputer(string computer)
        {
            // Types the computer, commits it, and then closes the chooser with button4.
            return DatabaseManagerTests.Dialog<DatabaseChooserForm>(form =>
            {
                DatabaseManagerTests.Named<ComboBox>(form, "remoteDatabaseComputerComboBox").Text = computer;
                DatabaseManagerTests.Named<Button>(form, "commitButton").PerformClick();
                DatabaseManagerTests.Named<Button>(form, "button4").PerformClick();
            });
        }

        [Fact]
        public void AComputerCommittedInTheChooserIsReadBackWhenItOpensAgain()
        {
            // Set again here because this class may run in a host where DatabaseManagerTests'
            // static constructor never ran.
            Registry.SetValue(DatabaseManagerTests.RegistryKey, "IsServer", 0, RegistryValueKind.DWord);
            // The folder of the chooser's recent lists, that the installer makes, with no list saved yet.
            string lists = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zalvazo Dordalin", "DoctorsOffice");
            Directory.CreateDirectory(lists);
            // The saved list is removed, so the recent entries hold only what this test commits.
            // File.Delete does not throw when the file is missing.
            File.Delete(Path.Combine(lists, "DBChooser.cfg"));
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DoctorsOffice.exe.config");
            // The configuration text is kept so that the finally block can write it back, since
            // committing a computer rewrites it.
            string text = File.ReadAllText(settings);
            string shown = null;
            object[] recent = null;
            try
            {
                using (MainForm mainForm = new MainForm())
                using (DatabaseManagerTests.DialogScript script = new DatabaseManagerTests.DialogScript(
                    CommitComputer("localhost"),
                    DatabaseManagerTests.Dialog<DatabaseChooserForm>(form =>
                    {
                        shown = DatabaseManagerTests.Named<ComboBox>(form, "remoteDatabaseComputerComboBox").Text;
                        recent = DatabaseManagerTests.Named<ComboBox>(form, "remoteDatabaseComputerComboBox").Items.Cast<object>().ToArray();
                        DatabaseManagerTests.Named<Button>(form, "button4").PerformClick();
                    })))
                {
                    mainForm.Show();
                    DatabaseManagerTests.RunCommand(mainForm, "Scelta database");
                    // The same command runs twice: the first run commits the computer, and the
                    // second reads it back.
                    DatabaseManagerTests.RunCommand(mainForm, "Scelta database");
                    Assert.Equal(0, script.Pending);
                }
                // The connection string now names localhost and keeps the port and instance.
                Assert.Contains(@"Data Source=localhost,2301\SQLEXPRESS", File.ReadAllText(settings));
                Assert.Equal("localhost", shown);
                Assert.Contains("localhost", recent);
            }
            finally
            {
                // The configuration is put back even if an assertion failed.
                File.WriteAllText(settings, text);
            }
        }
    }

    // 035's restore, in a test host of its own: its splash (hidden image) dies on its own thread.
    public class DatabaseRestoreTests
    {
        [Fact]
        public void SettingsChangedAfterABackupAreRestoredFromIt()
        {
            // The restore stops and starts the server with Windows' net program: stubs/net, first on PATH as the README's start puts it.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/net")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            DatabaseManagerTests.EmptyBackupFolder("Restore");
            string saved = DatabaseManagerTests.Unique("Saved");
            // Both rows are tagged with a unique value so that they can be counted after the
            // restore.
            DatabaseManagerTests.Scalar("INSERT INTO Options (DoctorIndex, UserType, GeneralOptions) VALUES (1, 1, @p0)", saved);
            DatabaseManagerTests.Scalar("INSERT INTO VisitDetailSettings (DoctorIndex, DetailType, Text1) VALUES (1, 1, @p0)", saved);
            using (MainForm mainForm = new MainForm())
            using (DatabaseManagerTests.DialogScript script = new DatabaseManagerTests.DialogScript(DatabaseManagerTests.AcceptFolder(), DatabaseManagerTests.AcceptFolder()))
            {
                mainForm.Show();
                DatabaseManagerTests.RunCommand(mainForm, "Backup...");
                // These changes come after the backup, so only the restore can bring the tagged
                // rows back.
                DatabaseManagerTests.Scalar("UPDATE Options SET GeneralOptions = 'changed' WHERE GeneralOptions = @p0", saved);
                DatabaseManagerTests.Scalar("DELETE FROM VisitDetailSettings WHERE Text1 = @p0", saved);
                DatabaseManagerTests.RunCommand(mainForm, "Restore...");
                Assert.Equal(0, script.Pending);
                Assert.Empty(script.Captions);
            }
            // Each tagged row must exist exactly once: the change is undone and the deleted row is
            // back.
            Assert.Equal(1, DatabaseManagerTests.Scalar("SELECT COUNT(*) FROM Options WHERE GeneralOptions = @p0", saved));
            Assert.Equal(1, DatabaseManagerTests.Scalar("SELECT COUNT(*) FROM VisitDetailSettings WHERE Text1 = @p0", saved));
        }
    }

    // 035's duplicate patients fix, in a test host of its own: its splashes (hidden image) die on their own thread.
    public class DuplicatePatientsTests
    {
        [Fact]
        public void TheFixMovesTheDuplicatesBillAndVisitToTheKeptPatient()
        {
            DatabaseManagerTests.MakeFirstDoctor();
            string surname = DatabaseManagerTests.Unique("Doppio");
            // Two identical patients; the second one inserted gets the higher ClientID.
            for (int i = 0; i < 2; i++)
                DatabaseManagerTests.Scalar("INSERT INTO Clients (Surname, [Name], BirthDate, CreationDate) VALUES (@p0, 'Mario', '1970-05-04', GETDATE())", surname);
            object second = DatabaseManagerTests.Scalar("SELECT MAX(ClientID) FROM Clients WHERE Surname = @p0", surname);
            // The duplicate's bill, which should end up on the kept patient.
            DatabaseManagerTests.Scalar("INSERT INTO Bills (idCliente, dottore, numero, data, DoctorIndex) VALUES (@p0, 1, 1, GETDATE(), 0)", second);
            // An appointment of the duplicate, and with it its visit (the schema makes it).
            DatabaseManagerTests.Scalar("INSERT INTO Appointments (ClientID, DoctorIndex, DateAndTime, DurationMinutes, Description) VALUES (@p0, 1, '2020-01-02 10:00', 30, 'Visita')", second);
            using (MainForm mainForm = new MainForm())
            using (DatabaseManagerTests.DialogScript script = new DatabaseManagerTests.DialogScript(DatabaseManagerTests.Dialog<DuplicatePatientsFinderDialog>(form =>
            {
                ToolStripItemCollection buttons = DatabaseManagerTests.All(form).OfType<ToolStrip>().First().Items;
                // The first toolbar button is pressed before the list is read, and the second
                // after the duplicate's entry is checked.
                buttons["toolStripButton1"].PerformClick();
                // The entry is the first whose text starts with the unique surname.
                DatabaseManagerTests.Named<ListView>(form, "listView1").Items.Cast<ListViewItem>().First(item => item.Text.StartsWith(surname)).Checked = true;
                buttons["toolStripButton2"].PerformClick();
                form.Close();
            })))
            {
                mainForm.Show();
                DatabaseManagerTests.RunCommand(mainForm, "Fix Duplicate Patients");
                Assert.Equal(0, script.Pending);
            }
            // One patient remains and it is not the higher-ID duplicate, so the one inserted first
            // is kept and now holds the bill and the visit.
            object kept = DatabaseManagerTests.Scalar("SELECT MAX(ClientID) FROM Clients WHERE Surname = @p0", surname);
            Assert.NotEqual(second, kept);
            Assert.Equal(1, DatabaseManagerTests.Scalar("SELECT COUNT(*) FROM Clients WHERE Surname = @p0", surname));
            Assert.Equal(1, DatabaseManagerTests.Scalar("SELECT COUNT(*) FROM Bills WHERE idCliente = @p0", kept));
            Assert.Equal(1, DatabaseManagerTests.Scalar("SELECT COUNT(*) FROM Visits WHERE ClientID = @p0", kept));
        }
    }

    // The database creation replaces the stand-in's MedicalCabinet by a new one: in a class of its own,
    // which puts the database that the other tests use back afterwards (attached again, its backup restored).
    public class DatabaseCreationTests
    {
        [Fact]
        public void ANewDatabaseHoldsTheDoctorsAndItsFirstDoctorLogsIn()
        {
            string original;
            using (SqlConnection connection = new SqlConnection(DatabaseManagerTests.SaConnectionString))
            {
                connection.Open();
                // sp_helpfile lists the current database's files; the first file's path is kept to
                // attach it again in the finally block.
                SqlDataReader files = new SqlCommand("sp_helpfile", connection).ExecuteReader();
                files.Read();
                original = (string)files["filename"];
            }
            string backup = Path.Combine(Path.GetTempPath(), "DatabaseManagerTests", "BeforeCreation.bak");
            Directory.CreateDirectory(Path.GetDirectoryName(backup));
            // A full backup is taken before any change and restored over the reattached files
            // afterwards.
            DatabaseManagerTests.Scalar("BACKUP DATABASE MedicalCabinet TO DISK = @p0", backup);
            // The doctors that the new database is made for, and their users, read from the one it replaces.
            string first = DatabaseManagerTests.Unique("Neri"), second = DatabaseManagerTests.Unique("Gialli");
            DatabaseManagerTests.Scalar("DELETE FROM Doctors");
            DatabaseManagerTests.Scalar("DELETE FROM Users");
            foreach (object[] doctor in new[] { new object[] { 1, first, "Anna" }, new object[] { 2, second, "Luca" } })
            {
                // The row array is passed as the whole parameter list: @p0 is the index (used
                // twice), @p1 the surname and @p2 the name.
                DatabaseManagerTests.Scalar("INSERT INTO Doctors (DoctorIndex, Title, Surname, [Name], PrestationQueuesIndex, BillsIndex, ScheduleColoursIndex, WarehouseItemsIndex) VALUES (@p0, 'Dott.', @p1, @p2, @p0, 0, 0, 0)", doctor);
                DatabaseManagerTests.Scalar("INSERT INTO Users (DoctorIndex, LoginName, UserType) VALUES (@p0, 'Dott. ' + @p1 + ' ' + @p2, 1)", doctor);
            }
            // A uniquely named folder in the user's own folder, so the tree step can find it by
            // name.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DatabaseManagerTests" + first);
            Directory.CreateDirectory(folder);
            // Kept so that the creation's change to this registry value can be undone.
            object databaseDirectory = Registry.GetValue(DatabaseManagerTests.RegistryKey, "DatabaseDirectory", null);
            try
            {
                using (MainForm mainForm = new MainForm())
                using (DatabaseManagerTests.DialogScript script = new DatabaseManagerTests.DialogScript(
                    DatabaseManagerTests.Dialog<DatabaseCreationForm>(form =>
                    {
                        DatabaseManagerTests.Named<Button>(form, "button1").PerformClick();
                        form.Close();
                    }),
                    new KeyValuePair<Func<Form, bool>, Action<Form>>(form => DatabaseManagerTests.All(form).OfType<TreeView>().Any(), form =>
                    {
                        // The folder, in the user's own folder (the tree's "Personal").
                        TreeNode personal = DatabaseManagerTests.All(form).OfType<TreeView>().First().Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
                        personal.Expand();
                        personal.TreeView.SelectedNode = personal.Nodes.Cast<TreeNode>().First(n => n.Text == Path.GetFileName(folder));
                        DatabaseManagerTests.Click(form, "OK");
                    })))
                {
                    mainForm.Show();
                    DatabaseManagerTests.RunCommand(mainForm, "Creazione database");
                    Assert.Equal(0, script.Pending);
                    // Exactly one message box appeared, and its caption was empty.
                    Assert.Equal(new[] { "" }, script.Captions);
                }
                // The new data file is written into the chosen folder.
                Assert.True(File.Exists(Path.Combine(folder, "MedicalCabinet.mdf")));
                // The doctors of the replaced database are carried over.
                Assert.Equal(second, DatabaseManagerTests.Scalar("SELECT Surname FROM Doctors WHERE DoctorIndex = 2"));
                string login = "Dott. " + first + " Anna";
                Assert.Equal(1, DatabaseManagerTests.Scalar("SELECT UserType FROM Users WHERE LoginName = @p0", login));
                using (OutlookSync.LoginForm loginForm = new OutlookSync.LoginForm())
                {
                    // The first doctor logs in with the password "default" and gets doctor index
                    // 1.
                    Assert.True(loginForm.TryConnect(new SqlConnection(string.Format(@"Data Source=127.0.0.1,2301\SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID={0};Password=default", login)), login));
                    Assert.Equal(1, loginForm.LoginOptions.DoctorIndex);
                }
            }
            finally
            {
                // Detaching fails when nothing is attached, and that failure is ignored.
                try { DatabaseManagerTests.Scalar("sp_detach_db 'MedicalCabinet'"); } catch (SqlException) { }
                // The catalog is removed from the connection string, so the connection does not
                // depend on MedicalCabinet existing.
                using (SqlConnection connection = new SqlConnection(DatabaseManagerTests.SaConnectionString.Replace("Initial Catalog=MedicalCabinet;", "")))
                {
                    connection.Open();
                    // The original data file is attached again, and the earlier backup is then
                    // restored over it.
                    SqlCommand attach = new SqlCommand("sp_attach_db 'MedicalCabinet', @p0", connection);
                    attach.Parameters.AddWithValue("@p0", original);
                    attach.ExecuteNonQuery();
                    SqlCommand restore = new SqlCommand("RESTORE DATABASE MedicalCabinet FROM DISK = @p0", connection);
                    restore.Parameters.AddWithValue("@p0", backup);
                    restore.ExecuteNonQuery();
                }
                Directory.Delete(folder, true);
                // The registry value is written back only when it had one before the test.
                if (databaseDirectory != null) Registry.SetValue(DatabaseManagerTests.RegistryKey, "DatabaseDirectory", databaseDirectory);
            }
        }
    }
}
