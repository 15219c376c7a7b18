/*
 * A Windows Forms setup wizard that installs the program and prepares its local SQL Server
 * database. The constructor reads hardware and latest-version details, fills the EULA and a
 * default install folder, and adds one doctor row. Tabs change only through Back and Next; Next
 * runs RunStep for the page being left and advances only if that step returns true. The Server
 * step stores adminPassword, which ConnectionString later uses for the MainInstall SQL work, so
 * these steps only work in page order. Most network, copy and settings calls go through Try, which
 * logs a failure and lets the wizard continue.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Odbc;
using System.ServiceProcess;
using System.Management;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using DoctorsOfficeInstaller.Properties;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using DoctorsOfficeInstaller.it.doctorsoffice.www;

namespace DoctorsOfficeInstaller
{
    /// <summary>
    /// Members number 0 to 3 in declaration order: Any 0, NineOnly 1, TenOnly 2, FifteenOnly 3.
    /// </summary>
    enum SqlVersion
    {
        /// <summary>
        /// As the first member, Any is 0 and the default value.
        /// </summary>
        Any,
        NineOnly,
        TenOnly,
        FifteenOnly
    }

    public enum TabPages
    {
        /// <summary>
        /// Values run 0 to 7 in declaration order, so reordering or inserting renumbers every later
        /// page.
        /// </summary>
        Intro, License, Server, Components, DoctorsConfig, MainInstall, Misc, End
    }

    /// <summary>
    /// The setup wizard: one tab a TabPages step, walked with Back and Next. Leaving a page runs
    /// the installer's helpers for that step; a step that fails stays on its page.
    /// </summary>
    public partial class DoctorsOfficeSetup : Form
    {
        /// <summary>
        /// Gathered once in the constructor; it is shown on the intro page, logged, and sent with
        /// both the survey and the installation log.
        /// </summary>
        string hardwareInfo;
        Version lastVersion;
        /// <summary>
        /// Null until the Server step gets a password that CheckSQLAdminPassword accepts;
        /// ConnectionString turns null into an empty password.
        /// </summary>
        string adminPassword;

        public DoctorsOfficeSetup()
        {
            InitializeComponent();
            // Each tab is titled by its index cast to TabPages, so the designer's tab order must
            // match the enum; tab 3, for example, is titled "Components".
            for (int i = 0; i < tabControl.TabPages.Count; i++)
                tabControl.TabPages[i].Text = ((TabPages)i).ToString();
            Helpers.LanguageTwoLetters = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            eulaTextBox.Text = Properties.Resources.EULA;
            webServicesCheckBox.Text = Properties.Resources.WebServiceString;
            // With a typical Program Files folder this gives C:\Program Files\DoctorsOffice; the
            // user can edit it before the Components step reads it.
            programDirectoryTextBox.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "DoctorsOffice");
            // The doctor list starts with one row, so the DoctorsConfig page is never empty, and
            // UpdateButtons hides that row's delete button.
            AddDoctorEntry();
            // intro: what this computer is and which version is out
            hardwareInfo = Helpers.GetHardwareInfo();
            lastVersion = Helpers.GetLastVersion();
            introLabel.Text = hardwareInfo + "\r\n" + lastVersion;
            LogHelper.LogMe(hardwareInfo);
            LogHelper.LogMe("Last version: " + lastVersion);
            UpdateButtons();
        }

        public TabPages CurrentPage
        {
            // This cast relies on the same match between tab order and the TabPages enum.
            get { return (TabPages)tabControl.SelectedIndex; }
        }

        string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // Targets a named instance on this machine; an instance named SQLEXPRESS, for
                // example, gives localhost\SQLEXPRESS, with SQL login sa.
                builder.DataSource = string.Format(@"localhost\{0}", DatabaseHelper.SqlInstanceName);
                builder.InitialCatalog = "MedicalCabinet";
                builder.UserID = "sa";
                builder.Password = adminPassword ?? "";
                return builder.ConnectionString;
            }
        }

        List<DoctorEntryControl> DoctorControls
        {
            get
            {
                List<DoctorEntryControl> list = new List<DoctorEntryControl>();
                // The cast needs every child of doctorsPanel to be a DoctorEntryControl; the list
                // keeps the panel's order.
                foreach (Control c in doctorsPanel.Controls)
                    list.Add((DoctorEntryControl)c);
                return list;
            }
        }

        void AddDoctorEntry()
        {
            DoctorEntryControl entry = new DoctorEntryControl();
            // Indexes are 1-based: a row added while two rows exist gets index 3.
            entry.DoctorIndex = doctorsPanel.Controls.Count + 1;
            entry.SurnameModified += delegate { UpdateButtons(); };
            entry.DeleteMe += delegate
            {
                doctorsPanel.Controls.Remove(entry);
                // the doctors that follow move up one index
                int index = 1;
                // Renumbers from 1 in panel order: removing doctor 2 of 3 turns the old doctor 3
                // into doctor 2, so indexes stay gapless for the views script.
                foreach (DoctorEntryControl other in DoctorControls)
                    other.DoctorIndex = index++;
                UpdateButtons();
            };
            doctorsPanel.Controls.Add(entry);
            UpdateButtons();
        }

        void UpdateButtons()
        {
            // Back is off only on the first page; Next is off on the last page, End.
            backButton.Enabled = tabControl.SelectedIndex > 0;
            bool canGoOn = tabControl.SelectedIndex < tabControl.TabPages.Count - 1;
            if (CurrentPage == TabPages.DoctorsConfig)
            {
                List<DoctorEntryControl> doctors = DoctorControls;
                canGoOn &= doctors.Count > 0;
                foreach (DoctorEntryControl doctor in doctors)
                {
                    // The delete button shows only while there are at least two rows, so the last
                    // doctor can't be removed.
                    doctor.DeleteVisible = doctors.Count > 1;
                    // Next stays off until every row has a surname that also passes ValidateName.
                    canGoOn &= !doctor.IsSurnameEmpty && doctor.ValidateName();
                }
            }
            nextButton.Enabled = canGoOn;
        }

        // Pages are changed by Back and Next only, so no step is skipped.
        bool turningPage;

        void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancels any tab change that TurnPage did not start, such as a click on a tab header.
            e.Cancel = !turningPage;
        }

        void TurnPage(int step)
        {
            // Setting SelectedIndex raises Selecting while the assignment runs, so the flag must
            // be set before it and cleared after it.
            turningPage = true;
            tabControl.SelectedIndex += step;
            turningPage = false;
        }

        void backButton_Click(object sender, EventArgs e)
        {
            TurnPage(-1);
            UpdateButtons();
        }

        void nextButton_Click(object sender, EventArgs e)
        {
            // The step runs on the UI thread, so the window does not respond until it returns; the
            // wait cursor shows this.
            Cursor = Cursors.WaitCursor;
            bool done = RunStep(CurrentPage);
            Cursor = Cursors.Default;
            if (!done)
                return;
            TurnPage(1);
            UpdateButtons();
        }

        void addDoctorButton_Click(object sender, EventArgs e)
        {
            AddDoctorEntry();
        }

        /// <summary>
        /// Runs what the page asks for. Returns false to stay on the page.
        /// </summary>
        bool RunStep(TabPages page)
        {
            // License, DoctorsConfig and End do no work here and fall to default; UpdateButtons
            // checks DoctorsConfig instead.
            switch (page)
            {
                case TabPages.Intro:
                    // The survey result is ignored, so a failed web call is only logged and the
                    // wizard still advances.
                    Try("Survey", delegate
                    {
                        new SurveyService().HowWeFoundYouSurvey(howTextBox.Text, commentTextBox.Text, Environment.UserName,
                            DateTime.Now.ToString(), hardwareInfo, 0, serverCheckBox.Checked, lastVersion.ToString());
                    });
                    return true;
                case TabPages.Server:
                    DatabaseHelper.IsServer = serverCheckBox.Checked;
                    // the database manager reads it (035 DatabaseHelper)
                    Registry.SetValue(DatabaseHelper.baseRegistryKey, "IsServer", DatabaseHelper.IsServer ? 1 : 0);
                    LogHelper.LogMe("SQL Server installed: " + DatabaseHelper.CheckInstallation());
                    // A null password means the check failed, and the user stays on the Server
                    // page.
                    adminPassword = DatabaseHelper.CheckMixedLoginAndAdminPassword();
                    if (adminPassword == null)
                        return false;
                    if (!DatabaseHelper.CheckSQLAdminPassword(adminPassword))
                    {
                        MessageBox.Show(Properties.Resources.InvalidPasswordString);
                        return false;
                    }
                    // A failure to set the TCP ports is only logged; the firewall rule is added in
                    // either case.
                    Try("Tcp ports", delegate { DatabaseHelper.SetTcpPorts(DatabaseHelper.GetSqlServerPortFromRegistry()); });
                    DatabaseHelper.OpenWindowsFirewallForSQLServer();
                    return true;
                case TabPages.Components:
                    Helpers.ProgramDirectory = programDirectoryTextBox.Text;
                    // the automation daemon reads the main program's settings there (036 Helpers)
                    Registry.SetValue(DatabaseHelper.baseRegistryKey, "InstallationDirectory", Helpers.ProgramDirectory);
                    // a component that can't be copied is in the log; the installation goes on
                    Try("Components", delegate
                    {
                        Directory.CreateDirectory(Helpers.ProgramDirectory);
                        DatabaseHelper.UncompressDirectory(Helpers.ProgramDirectory);
                        Helpers.CopyDirectoryRecursively(Path.Combine(Helpers.InstallerDirectory, "DoctorsOffice"), Helpers.ProgramDirectory, false);
                        if (webServicesCheckBox.Checked)
                            Helpers.InstallWebServices();
                    });
                    return true;
                case TabPages.MainInstall:
                    List<DoctorEntryControl> doctors = DoctorControls;
                    // Builds one script: the base part first, then one part per doctor in panel
                    // order; two doctors give the base part, then the part for 1, then the part
                    // for 2.
                    string viewsScript = DatabaseHelper.CreateViewsScriptForZero();
                    foreach (DoctorEntryControl doctor in doctors)
                    {
                        DoctorEntry entry = doctor.DoctorEntry;
                        LogHelper.LogMe(string.Format("Doctor {0}: {1}", entry.doctorIndex, entry.doctorUser));
                        viewsScript += DatabaseHelper.CreateViewsScript(entry.doctorIndex);
                    }
                    // Needs adminPassword from the Server step, because ConnectionString logs in
                    // as sa.
                    DatabaseHelper.ExecuteSqlScript(DatabaseHelper.ReplaceTextUnicodeFields(viewsScript), ConnectionString);
                    DatabaseHelper.GrantAdministratorLogin();
                    Try("Security roles", delegate { DatabaseHelper.ExecuteSimpleQuery(DatabaseHelper.SecurityRolesUpdate(doctors.Count), ConnectionString, false); });
                    // Only the holiday insert decides whether the page advances; if it fails, the
                    // user stays here and Next runs the whole step again, views script included.
                    return Try("Holidays", delegate { DatabaseHelper.InsertHolidays(ConnectionString); });
                case TabPages.Misc:
                    // Schedules the default backup with DatabaseManager.exe in the chosen program
                    // directory.
                    DatabaseHelper.ScheduleDefaultBackup(Path.Combine(Helpers.ProgramDirectory, "DatabaseManager.exe"));
                    // Only a machine marked as server gets the setting that lets this PC send
                    // automatic SMS.
                    if (DatabaseHelper.IsServer)
                        Try("Settings", delegate { Helpers.AddAppSettingToAppConfig(Path.Combine(Helpers.ProgramDirectory, "DoctorsOffice.exe.config"), "ThisPCCanSendAutomaticSms", "1"); });
                    DatabaseHelper.OpenWindowsFirewallForChat();
                    Try("Installation log", delegate
                    {
                        // The log file is read inside the Try, so a read failure is logged as
                        // well, like a failed send.
                        new SurveyService().SendInstallationLog(commentTextBox.Text, Environment.UserName, DateTime.Now.ToString(), hardwareInfo,
                            DoctorControls.Count, DatabaseHelper.IsServer, lastVersion.ToString(), File.ReadAllText(LogHelper.LogFile));
                    });
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Runs a step whose failure is logged, as the installer's helpers log theirs.
        /// </summary>
        static bool Try(string step, MethodInvoker action)
        {
            // Catches every exception; the result is false on failure, and most callers here
            // ignore it.
            try
            {
                action();
                LogHelper.LogMe(step + ": done");
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex, step + ": failed");
                return false;
            }
        }

        void launchButton_Click(object sender, EventArgs e)
        {
            // Buttons on the End page; a failed launch or check is only logged, and the wizard
            // stays open.
            Try("Launch", Helpers.LaunchDO);
        }

        void manualButton_Click(object sender, EventArgs e)
        {
            // Unlike the other End-page buttons, opening the manual is not wrapped in Try.
            Helpers.OpenManual();
        }

        void appButton_Click(object sender, EventArgs e)
        {
            Try("App", Helpers.CheckApp);
        }

        void blogButton_Click(object sender, EventArgs e)
        {
            Try("Blog", Helpers.CheckBlog);
        }

        void customFormsButton_Click(object sender, EventArgs e)
        {
            Try("Custom forms", Helpers.CheckCustomForms);
        }
    }
}
