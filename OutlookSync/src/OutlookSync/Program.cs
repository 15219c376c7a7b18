using System;
using System.Windows.Forms;

namespace OutlookSync
{
    /// <summary>
    /// The program's start: the loading splash, behind it the login against the database, the
    /// licence check, then the main window. It sits in MainForm because the login options it
    /// hands on are MainForm's own static field.
    /// </summary>
    public partial class MainForm
    {
        public MainForm()
        {
            InitializeDatabase();
            currentReportKind = new ErrorReporter(this);
            Brividor.MedicalCabinetDatabase.MainDatabase.ErrorHelper = currentReportKind;
            LoadConfiguration();
            InitializeComponents();
            InitializeApplication();
            InitializeCommunications();
            InitializeSmsGateway();
            Shown += OnFirstShown;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Brividor.DoctorsOffice.LogHelper.Initialize();

            SplashForm.IsLoading = true;
            SplashForm.ShowSplash(true, false, false);
            LoginForm loginForm = new LoginForm();
            if (loginForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            sharedLoginOptions = loginForm.LoginOptions;
            loginForm.Dispose();

            if (!RegistrationForm.IsLicenseValid())
            {
                RegistrationForm registrationForm = new RegistrationForm();
                registrationForm.ShowDialog();
                registrationForm.Dispose();
                return;
            }

            MainForm mainForm = new MainForm();
            SplashForm.CloseSplash();
            Application.Run(mainForm);
        }
    }
}
