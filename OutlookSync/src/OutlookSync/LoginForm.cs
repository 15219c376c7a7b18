/*
 * A login dialog that loads saved login options, fills the user list once a background database
 * initialisation finishes, then checks the typed credentials against the doctors table on a
 * thread-pool thread before closing with OK. Work started with BeginInvoke, and the async
 * callbacks, run off the UI thread and reach controls through Invoke. Two flags, m_userLoading and
 * m_connectionTesting, keep background loops animating the progress bar until the matching task
 * ends. m_nowClosing cancels close requests while a connection attempt is pending, and the options
 * are saved again whenever the form closes.
 */
using System;
using System.Data;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;
using Brividor.VelriTra;
using Brividor.DoctorsOffice;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;
namespace OutlookSync
{
	/// <summary>
	/// Summary description for LoginForm.
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Signature of the progress loops ShowUsersLoadingProgress and ShowConnectionProgress,
        /// started with BeginInvoke so they run on thread-pool threads.
        /// </summary>
        private delegate void BackgroundTaskDelegate();
        /// <summary>
        /// Set by SetUserLevel before the connection attempt and cleared in
        /// AttemptConnectionCompleted; ShowConnectionProgress keeps animating while it is true.
        /// </summary>
        private bool m_connectionTesting = false;
        /// <summary>
        /// True from the constructor until SetUserComboBoxText runs after database initialisation;
        /// ShowUsersLoadingProgress spins while it is set.
        /// </summary>
        private bool m_userLoading = false;
        private int m_formHeight;
        /// <summary>
        /// Amount added to the progress bar per animation step; with Maximum 10000, a delta of 16
        /// takes 625 steps of about 50 ms each, roughly 31 seconds per sweep.
        /// </summary>
        private int m_progressDelta = 100;
        /// <summary>
        /// Matches TryConnect so it can be run with BeginInvoke and its bool result read back with
        /// EndInvoke.
        /// </summary>
        private delegate bool TryConnectDelegate(SqlConnection connection, string userID);
        /// <summary>
        /// Written by TryConnect on the worker thread and shown by AttemptConnectionCompleted once
        /// the attempt ends.
        /// </summary>
        private string m_statusLabelText = "";
        /// <summary>
        /// Text handed from UpdateLoginResultLabel to UpdateLoginLabelFromEvent, which copies it
        /// into tbLoginResult on the UI thread.
        /// </summary>
        private string m_statusLabelTextNew = "";
        /// <summary>
        /// Built in SetUserLevel from the configured connection string plus the typed credentials;
        /// CheckForUpdates reuses it for a second connection.
        /// </summary>
        private SqlConnectionStringBuilder m_sqlStringBuilder;
        private SqlConnection m_connectionObject;
        /// <summary>
        /// Once set by a host-name mismatch in TryConnect it stays true for the life of the form,
        /// so later attempts skip that check.
        /// </summary>
        private bool m_autoRegisterDoctor = false;
        /// <summary>
        /// Passed as the async state of the connection attempt; AttemptConnectionCompleted invokes
        /// it on the UI thread after a successful attempt.
        /// </summary>
        private delegate void OnSuccessDelegate();
        private SharedLoginOptions m_loginOptions;
        /// <summary>
        /// While true, the closing handler cancels one close request; set when a login attempt
        /// starts.
        /// </summary>
        private bool m_nowClosing = false;
        /// <summary>
        /// Value last requested through UpdateProgressBar, applied to the bar on the UI thread.
        /// </summary>
        private int m_progressValue = 0;
        private System.Windows.Forms.ToolTip _loginNameToolTip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbLoginResult;
		private System.Windows.Forms.CheckBox cbShowPassword;
		private System.Windows.Forms.CheckBox cbRememberPassword;
		private System.Windows.Forms.GroupBox cbAccessDatabaseBox;
		private System.Windows.Forms.ComboBox cbUserName;
		private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.TextBox tbUserPassword;
		private System.Windows.Forms.Label cbPasswordLabel;
		private System.Windows.Forms.PictureBox doctorDB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Label labelLanguage;
        private ComboBoxWithImageList comboBoxLanguage;
        private System.Windows.Forms.ImageList imageListLanguage;
        private System.Windows.Forms.Button closeButton;
        private PictureBox pictureBoxClinicLogo;
        private Label labelVersion;
        private System.Windows.Forms.ImageList imageListButtons;
        private System.Windows.Forms.Panel panelMain;
        #region Constructors
		/// <summary>
		/// Prepares the form in a loading state: controls stay disabled and the logo hidden until
		/// SetUserComboBoxText runs after the database initialisation that OnShown starts.
		/// </summary>
		public LoginForm()
		{
            // pull in any data which was stored between runs
            m_loginOptions = SharedLoginOptions.Load();
            // No stored options: start from defaults, taking the language from the registry or
            // falling back to en.
            if (m_loginOptions == null)
            {
                m_loginOptions = new SharedLoginOptions();
                m_loginOptions.Language = GetSavedLanguageSetting();
            }
                       
            try
            {
                AppEnvironment.SetCulture(m_loginOptions.Language);
            }
            catch (Exception)
            {
                // If the culture cannot be set the application exits, and the constructor returns
                // before InitializeComponent, so no controls are built.
                DialogResult mbResult = MessageBox.Show(ResourceStrings2.GetString(39269));
                Application.Exit();
                return;
            }
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
            m_formHeight = this.Height;
			
            this.AcceptButton = testButton;
            this.CancelButton = closeButton;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
			labelVersion.Text += AppEnvironment.AssemblyVersion?.ToString();

            // do some other loading
            ValidateFormParameters();
            // Focus the first empty field: user name, then password, otherwise the login button.
            if (cbUserName.Text.Length == 0)
                cbUserName.Focus();
            else if (tbUserPassword.Text.Length == 0)
                tbUserPassword.Focus();
            else
                testButton.Focus();

            tbLoginResult.Text = ResourceStrings.InsertLoginString;
            tbLoginResult.PerformLayout();
           
            // Options are saved on every close, alongside the closing handler wired in
            // InitializeComponent that may cancel it.
            this.FormClosing += new FormClosingEventHandler(ClosingTasks);
            // Starts in the loading state: panel disabled, logo and version hidden, and
            // m_userLoading set so the progress loop started in OnShown keeps running.
            PanelEnabled = false;
            UpdateLoginResultLabel(ResourceStrings.UsersLoadingString);
            m_userLoading = true;
            LoadingMode = true;
            
        }
        /// <summary>
        /// Runs on a thread-pool thread started from OnShown; initialises the database helper with
        /// the IWSSConn connection string from the config file.
        /// </summary>
        private void InitialiseDatabaseDLL()
        {
            DatabaseHelper.Init(ConfigurationManager.ConnectionStrings["IWSSConn"].ConnectionString);
        }
        /// <summary>
        /// Async callback for that initialisation, also on a pool thread; it marshals to the UI
        /// thread because SetUserComboBoxText touches controls.
        /// </summary>
        private void DatabaseInitialised(IAsyncResult res)
        {
            this.Invoke(new ThreadStart(SetUserComboBoxText));
        }
		#endregion

        #region Login related methods.
        /// <summary>
        /// Runs on the UI thread after initialisation, whether it succeeded or not, and clearing
        /// m_userLoading ends the loading animation. On failure the error is shown and LoadingMode
        /// stays on; on success the login help, the welcome form or an automatic login is chosen,
        /// in that order.
        /// </summary>
        private void SetUserComboBoxText()
        {
            m_userLoading = false;
            cbUserName.Items.AddRange(DatabaseHelper.Users);
            PanelEnabled = true;
            if (!DatabaseHelper.InitSuccess)
            {
                UpdateLoginResultLabel(ResourceStrings.ErrorConnectionString);
            }
            else
            {
                LoadingMode = false;
                if (m_loginOptions.HideLoginHelp == false)
                {
                    DisplayLoginHelp();
                }
                else if (m_loginOptions.HideWebDOHelp == false)
                {
                    DisplayWebDOHelp();
                }
                else if (string.Compare(ConfigurationManager.AppSettings["StartAppWithUser"], "yes", true) == 0)
                {
                    if (KeyboardHelper.IsControlKeyPressed == false)
                        this.testButton.PerformClick();
                }
            }
            // A non-local server is marked by a different image on the login button, whatever the
            // initialisation outcome.
            if (DatabaseHelper.IsConnectedToLocalServer == false)
                this.testButton.Image = ResourceStrings.server_client;
        }

        /// <summary>
        /// Shows WelcomeForm; cancelling it sets HideWebDOHelp so it is not offered at later
        /// startups, and the options are saved either way.
        /// </summary>
        private void DisplayWebDOHelp()
        {
            WelcomeForm webDOHelpForm = new WelcomeForm();
            if (webDOHelpForm.ShowDialog() == DialogResult.Cancel)
            {
                m_loginOptions.HideWebDOHelp = true;
            }
            bool tempBool = m_loginOptions.Save();
            webDOHelpForm.Dispose();
        }

        /// <summary>
        /// With more than one doctor an AgreementDialog is shown, otherwise a ConsentDialog; either
        /// way its Agreed box starts from HideLoginHelp and is copied back, so ticking it hides the
        /// help at later startups. Also reached through F1.
        /// </summary>
        private void DisplayLoginHelp()
        {
            if (DatabaseHelper.DoctorCount > 1)
            {
                AgreementDialog loginHelpForm = new AgreementDialog();
                loginHelpForm.Agreed = m_loginOptions.HideLoginHelp;
                DialogResult loginHelpResult = loginHelpForm.ShowDialog();
                m_loginOptions.HideLoginHelp = loginHelpForm.Agreed;
                bool tempBool = m_loginOptions.Save();
                loginHelpForm.Dispose();
            }
            else
            {
                ConsentDialog nuHelpForm = new ConsentDialog();
                nuHelpForm.Agreed = m_loginOptions.HideLoginHelp;
                nuHelpForm.ShowDialog();
                m_loginOptions.HideLoginHelp = nuHelpForm.Agreed;
                bool tempBool = m_loginOptions.Save();
                nuHelpForm.Dispose();
            }
        }

        /// <summary>
        /// Persists the login options on every close request, including ones the other FormClosing
        /// handler cancels, since both handlers run.
        /// </summary>
        private void ClosingTasks(object sender, FormClosingEventArgs e)
        {
            bool tempBool = m_loginOptions.Save();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // show the user a nice message about the connection, covering the gap
            // between the figure loading up and it finishing (both threads report back
            // through Invoke, which needs the form's window: started once it is shown)
            BackgroundTaskDelegate del = new BackgroundTaskDelegate(ShowUsersLoadingProgress);
            m_progressDelta = 16;
            IAsyncResult res = del.BeginInvoke(null, null);
            // initialise the dll on another thread
            new ThreadStart(InitialiseDatabaseDLL).BeginInvoke(new AsyncCallback(this.DatabaseInitialised), null);

            // Same focus choice as the constructor, now that the form is visible; an empty user
            // name also gets the balloon tip.
            if (cbUserName.Text.Length == 0)
            {
                bool tb = cbUserName.Focus();
                ShowLoginToolTip();
            }
            else if (tbUserPassword.Text.Length == 0)
            {
                bool result = tbUserPassword.Focus();
            }
            else
                testButton.Focus();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Enables or disables everything inside panelMain; testButton and closeButton sit outside
        /// it. Once a handle exists the change goes through Invoke so worker threads such as
        /// AttemptConnectionCompleted can set it; before that it is set directly.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool PanelEnabled
        {
            get
            {
                return panelMain.Enabled;
            }
            set 
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        panelMain.Enabled = value;
                    }));
                    return;
                }
                panelMain.Enabled = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SharedLoginOptions LoginOptions
        {
            get
            {
                return m_loginOptions;
            }
        }
        /// <summary>
        /// True while the logo and version label are hidden; the getter reads the logo's
        /// visibility. Invoke is used once the logo has a handle so background threads can change
        /// it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool LoadingMode
        {
            get
            {
                return !pictureBoxClinicLogo.Visible;
            }
            set
            {
                if (!pictureBoxClinicLogo.IsHandleCreated)
                {
                    pictureBoxClinicLogo.Visible = labelVersion.Visible = !value;
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pictureBoxClinicLogo.Visible = labelVersion.Visible = !value;
                    }));
                }
            }
        }
        #endregion

        #region Private / Protected Methods.

        /// <summary>
        /// F1 opens the login help; returning false leaves the key unhandled, so normal processing
        /// continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.F1)
            {
                DisplayLoginHelp();
                return false;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Called on the worker thread after a successful login. With a local server it only resets
        /// the appInit counter and returns. Otherwise it reads appVersion from counters and, if
        /// that is newer than the running assembly and the user answers Yes, runs the backup
        /// command, writes the scalar result to a temp file, starts it and exits. updateState
        /// counts the steps passed so the error message shows where it stopped.
        /// </summary>
        private void CheckForUpdates()
        {
            if (DatabaseHelper.IsConnectedToLocalServer)
            {
                SqlCommand selectSqlCommand = null;
                try
                {
                    m_connectionObject.Open();
                    selectSqlCommand = new SqlCommand("update counters set value = 0 where name like 'appInit'", m_connectionObject);
                    SqlParameter parameter = selectSqlCommand.Parameters.AddWithValue("@currentVersion", AppEnvironment.AssemblyVersion.ToString(4));
                    int result = selectSqlCommand.ExecuteNonQuery();
                    selectSqlCommand.Dispose();
                    m_connectionObject.Close();
                }
                catch (Exception)
                {
                    DialogResult mbResult = Win32MessageBox.Show("Error occurred whilst checking updates.", "", true);
                }
                return;
            }
            // For example, a state of 1 in the error message means the query returned but its
            // value did not parse as a Version, which needs two to four numeric parts.
            string updateFilename = null;
            Version serverVersion = new Version(0, 0, 0, 0);
            int updateState = 0;
            try
            {
                SqlCommand selectSqlCommand = new SqlCommand("select value from counters where name like 'appVersion'", m_connectionObject);
                m_connectionObject.Open();
                updateFilename = (string)selectSqlCommand.ExecuteScalar();
                m_connectionObject.Close();
                selectSqlCommand.Dispose();
                updateState++;
                serverVersion = new Version(updateFilename);
                updateState++;
                // Only an older running assembly triggers the offer; equal or newer versions fall
                // through and return.
                if (AppEnvironment.AssemblyVersion < serverVersion)
                {
                    updateState++;
                    // automatic update, offer it
                    DialogResult mbResult = Win32MessageBox.Show(string.Format(ResourceStrings.UpdateAvailableString, serverVersion.ToString(4)), ResourceStrings.UpdateAvailableTitleString, true, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    updateState++;
                    if (mbResult == DialogResult.No) return;
                    updateState++;
                    // This connection uses the builder's current string, which by now carries the
                    // 600-second connect timeout set in SetUserLevel.
                    SqlConnection localConnection = new SqlConnection(m_sqlStringBuilder.ConnectionString);
                    updateState++;
                    // The file name sits beside the database file reported by the server, with the
                    // server version in its name.
                    string bakPath = Path.Combine(Path.GetDirectoryName(Brividor.VelriTra.Sql.DatabaseHelper.GetDatabaseFile(localConnection)), string.Format("DoctorsOfficeBak{0}.exe", serverVersion));
                    updateState++;
                    DialogResult mbResult2 = Win32MessageBox.Show("Saving backup to " + bakPath);
                    selectSqlCommand = new SqlCommand("backup database DoctorsOffice to disk = @backupPath", localConnection);
                    selectSqlCommand.Parameters.AddWithValue("@backupPath", bakPath);
                    // Ten minutes for the command; the panel is disabled only around the
                    // ExecuteScalar call.
                    selectSqlCommand.CommandTimeout = 600;
                    SplashScreen.Position = SplashScreen.PositionPresets.LEFT;
                    SplashScreen.AutoAdvanceProgress = 1;
                    SplashScreen.StartSplashScreen(true, true, true);
                    updateState++;
                    localConnection.Open();
                    updateState++;
                    PanelEnabled = false;
                    byte[] exeBytes = (byte[])selectSqlCommand.ExecuteScalar();
                    PanelEnabled = true;
                    updateState++;
                    localConnection.Close();
                    localConnection.Dispose();
                    SplashScreen.CloseForm();
                    string tempPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(bakPath));
                    File.WriteAllBytes(tempPath, exeBytes);
                    updateState++;
                    selectSqlCommand.Dispose();
                    Process updateProcess = Process.Start(tempPath);
                    updateState++;
                    Application.Exit();
                }
                return;
            }
            catch (Exception ex)
            {
                SplashScreen.CloseForm();
                DialogResult mbResult = Win32MessageBox.Show(string.Format("Error occurred whilst checking updates.\nException: {0}\nServer: {1}\nState: {2}", ex.Message, updateFilename, updateState));
                return;
            }
            finally
            {
                // Runs on every exit from the try, including the No answer and the error path, so
                // the panel is enabled again afterwards.
                PanelEnabled = true;
            }
        }
        /// <summary>
        /// Creates the balloon tip once and reuses it; shown while the user name is empty, hidden
        /// otherwise.
        /// </summary>
        private void ShowLoginToolTip()
        {
            if (_loginNameToolTip == null)
            {
                _loginNameToolTip = new System.Windows.Forms.ToolTip();
                _loginNameToolTip.ToolTipTitle = "Login Name";
                _loginNameToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                _loginNameToolTip.IsBalloon = true;
            }
            if (string.IsNullOrEmpty(cbUserName.Text))
            {
                _loginNameToolTip.Show(ResourceStrings.LoginTipString, cbUserName);
                _loginNameToolTip.Show(ResourceStrings.LoginTipString, cbUserName);
            }
            else
                _loginNameToolTip.Hide(cbUserName);
        }
        #endregion

        #region Testing connection
        /// <summary>
        /// Tests connection with provided parameters. Executes long operation, waiting connection.implementing delegace
        /// </summary>
        /// <param name="myConnection">Connection object</param>
        /// <param name="userID">User ID to test</param>
        public bool TryConnect(SqlConnection myConnection, string userID)
        {
            // Culture is per thread and this runs on a thread-pool thread, so it is set again for
            // the resource strings used below.
            AppEnvironment.SetCulture(m_loginOptions.Language);
            SqlCommand mySqlCommand =
                new SqlCommand("select type,MyIndex,autoRegister,hostname from doctors where username like @user", myConnection);
            // Looked up with the trimmed user name passed in by SetUserLevel.
            mySqlCommand.Parameters.Add(new SqlParameter("@user", SqlDbType.VarChar)).Value = userID;
            mySqlCommand.CommandTimeout = 120;
            SqlDataReader myRecordSet = null;
            try
            {
                myConnection.Open();
                myRecordSet = mySqlCommand.ExecuteReader();
                // With no matching row Read returns false and the column reads below throw, so the
                // catch reports it as a failed attempt.
                bool result = myRecordSet.Read();
                int userType = (int)myRecordSet["type"];
                int doctorIndex = (int)myRecordSet["MyIndex"];
                // Doctor index and user type are stored before the host check, so they stay in the
                // options even if that check fails the attempt.
                m_loginOptions.DoctorIndex = doctorIndex;
                m_loginOptions.UserType = (UserType)userType;
                
                bool autoRegister = (bool)myRecordSet["autoRegister"];
                string myHostName = (string)myRecordSet["hostname"];
                // A non-doctor user flagged autoRegister may only log in from the host name stored
                // for them, compared case-sensitively. The first mismatch fails the attempt with a
                // message naming that host; since m_autoRegisterDoctor then stays true, a repeated
                // attempt skips the check.
                if (
                    m_autoRegisterDoctor == false
                    &&
                    m_loginOptions.UserType != UserType.Doctor
                    &&
                    autoRegister == true
                    )
                {
                    if (string.Compare(System.Net.Dns.GetHostName(), myHostName) != 0)
                    {
                        m_autoRegisterDoctor = true;
                        throw new Exception(string.Format("Error. These DoctorsOffice settings are not applicable for this computer.\nInstruct the computer named {0} how to get connected to this DoctorsOffice.", myHostName));
                    }
                }

                m_statusLabelText = ResourceStrings.ConnectionEstablishedString + "\n" + ResourceStrings.WelcomeString;

                return true;
            }
            catch (Exception err)
            {
                // The status is chosen by searching the exception text for SqlClient and socket
                // messages, so a message worded differently falls through to the generic
                // connection error.
                string err_message = err.Message;
                string status;

                if (err_message.Contains("A network-related or instance-specific error occurred while establishing a connection to SQL Server") || err_message.Contains("server was not found or was not accessible"))
                    status = ResourceStrings.ConnectionErrorUnknownString;
                else if (err_message.Contains("No connection could be made because the target machine actively refused it") || err_message.Contains("A connection attempt failed because the connected party did not properly respond"))
                {
                    if (AppEnvironment.IsEnabled)
                        status = ResourceStrings.ConnectionErrorRefusedServerString;
                    else
                        status = ResourceStrings.ConnectionErrorRefusedString;
                }
                else if (err_message.Contains("Access is denied"))
                    status = ResourceStrings.ConnectionErrorAccessString;
                else
                    status = ResourceStrings.ConnectionErrorString;

                // Combines the chosen status and the raw exception message through a resource
                // format string.
                m_statusLabelText = string.Format(ResourceStrings2.GetString(36998), status, err_message);

                return false;
            }
            finally
            {
                // Runs on both paths, so the connection is closed after every attempt, including
                // the successful one.
                if (myConnection.State == ConnectionState.Open)
                    myConnection.Close();
                if (myRecordSet != null)
                {
                    myRecordSet.Close();
                    myRecordSet.Dispose();
                }
            }
        }

        /// <summary>
        /// Gets called when an attempt to test the connection with the data source is made.
        /// </summary>
        /// <param name="result"></param>
        private void AttemptConnectionCompleted(IAsyncResult result)
        {
            // Clearing m_nowClosing lets the dialog close normally again.
            m_nowClosing = false;
            UpdateLoginResultLabel(m_statusLabelText);
            m_connectionTesting = false;

            // Short pause so the progress loop, just told to stop, can finish its last step before
            // the bar is set to full.
            System.Threading.Thread.Sleep(200);

            //Check the result of attempt connection
            bool successfulConnectAttempt = ((TryConnectDelegate)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
            if (successfulConnectAttempt == true)
            {
                // 10000 is the bar's Maximum, so the bar shows full.
                UpdateProgressBar(10000);
                //Check if connection_command was send from another from
                if (result.AsyncState != null)
                {
                    this.CheckForUpdates();

                    OnSuccessDelegate callingMethod = (OnSuccessDelegate)result.AsyncState;
                    this.Invoke((callingMethod));
                    return;
                }
            }
            PanelEnabled = true;
        }
        /// <summary>
        /// Sets the progress bar for testing connection
        /// </summary>
        /// <param name="sender">Sender form</param>
        /// <param name="e">Event arguments</param>
        private void IncrementProgressBarPositionFromEvent(object sender, System.EventArgs e)
        {
            if (!toolStripProgressBar1.IsDisposed)
                toolStripProgressBar1.Value = m_progressValue;
        }

        /// <summary>
        /// Usable from any thread: stores the value and marshals the update through Invoke,
        /// ignoring any exception the Invoke raises.
        /// </summary>
        private void UpdateProgressBar(int value)
        {
            m_progressValue = value;
            if (!this.IsDisposed)
            {
                try
                {
                    this.Invoke(new EventHandler(this.IncrementProgressBarPositionFromEvent));
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// Starts an asynchronous login attempt and returns at once. The SQL login uses the raw
        /// text of both fields, while the doctors lookup uses the trimmed user name.
        /// attemptConnection decides whether OnExit runs after a successful attempt.
        /// </summary>
        private void SetUserLevel(bool attemptConnection)
        {
            LogHelper.LogApplicationStarting(ResourceStrings2.GetString(37019));
            PanelEnabled = false;
            UpdateLoginResultLabel(ResourceStrings.ConnectionTestingString);
            m_sqlStringBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["IWSSConn"].ConnectionString);
            m_sqlStringBuilder.UserID = cbUserName.Text;
            m_sqlStringBuilder.Password = tbUserPassword.Text;
            m_connectionObject = new SqlConnection(m_sqlStringBuilder.ConnectionString);

            // Set after the connection object was created, so it does not affect
            // m_connectionObject; it applies only to connections later built from this builder,
            // such as the one in CheckForUpdates.
            m_sqlStringBuilder.ConnectTimeout = 600;

            TryConnectDelegate callConnectionDelegate = new TryConnectDelegate(TryConnect);

            OnSuccessDelegate testConnectionCalled = null;
            if (attemptConnection)
            {
                testConnectionCalled = new OnSuccessDelegate(OnExit);
            }

            m_connectionTesting = true;
            IAsyncResult result = 
                callConnectionDelegate.BeginInvoke(
                    m_connectionObject, 
                    GetUsernameFromComboBox(),
                    new AsyncCallback(AttemptConnectionCompleted),
                    testConnectionCalled
                    );

            //Animate the progress bar
            BackgroundTaskDelegate del = new BackgroundTaskDelegate(ShowConnectionProgress);
            // Sizes each step so one sweep lasts about as long as the connect timeout: with 15
            // seconds, 50000 / 1500 = 33 by integer division, about 303 steps of 50 ms, roughly 15
            // seconds.
            m_progressDelta = (50000 / (m_connectionObject.ConnectionTimeout*100));
            IAsyncResult del_result = del.BeginInvoke(null, null);
            
            LogHelper.LogApplicationStarting(ResourceStrings2.GetString(37058));
            testButton.Enabled = true;
        }

        /// <summary>
        /// Can be called from any thread: the text goes through a field and is applied by
        /// UpdateLoginLabelFromEvent via Invoke, which waits until it is done.
        /// </summary>
        private void UpdateLoginResultLabel(string barText)
        {
            m_statusLabelTextNew = barText;
            object result =  tbLoginResult.Invoke(new EventHandler(this.UpdateLoginLabelFromEvent));
        }
        private void UpdateLoginLabelFromEvent(object sender, System.EventArgs e)
        {
            tbLoginResult.Text = m_statusLabelTextNew;
            tbLoginResult.PerformLayout();
        }
        /// <summary>
        /// Runs on the UI thread through Invoke, and its 50 ms sleep paces the background loop that
        /// calls it. Increment stops at Maximum, and reaching it restarts the bar from 0, so the
        /// bar sweeps repeatedly.
        /// </summary>
        private void IncreaseBarAsync(object sender, System.EventArgs e)
        {
            toolStripProgressBar1.Increment(m_progressDelta);
            Thread.Sleep(50);

            if (toolStripProgressBar1.Value == toolStripProgressBar1.Maximum)
                toolStripProgressBar1.Value = 0;
        }
        /// <summary>
        /// Spins on its pool thread until AttemptConnectionCompleted clears m_connectionTesting,
        /// each pass blocking on Invoke until one step is drawn.
        /// </summary>
        private void ShowConnectionProgress()
        {
            UpdateProgressBar(0);
            while (m_connectionTesting)
            {
                object result = this.Invoke(new EventHandler(this.IncreaseBarAsync));
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Same loop for user loading; exceptions from Invoke are swallowed so a failed step does
        /// not end the loop before m_userLoading is cleared.
        /// </summary>
        private void ShowUsersLoadingProgress()
        {
            UpdateProgressBar(0);
            while (m_userLoading)
            {
                try
                {
                    object result = this.Invoke(new EventHandler(this.IncreaseBarAsync));
                }
                catch { }
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Handler of testButton, also reached by Enter and by the automatic login. testButton
        /// lives outside panelMain, so the PanelEnabled check is what ignores clicks while users
        /// load or an attempt runs.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            if (!PanelEnabled)
                return;
            SaveLoginSettings();
            LoadingMode = true;
            PanelEnabled = false;
            // Makes the closing handler cancel the next close request until the attempt finishes.
            m_nowClosing = true;
            this.Cursor = Cursors.AppStarting;
            SetUserLevel(true);
            // SetUserLevel returns immediately, so the wait cursor is restored right away.
            this.Cursor = Cursors.Default;
            // Keeps the dialog open; OnExit sets OK after a successful attempt.
            this.DialogResult = DialogResult.None;
        }
        #endregion
        /// <summary>
        /// Cancels at most one close request while m_nowClosing is set, then clears the flag. For
        /// example, pressing Close during an attempt is ignored once, and a second press closes the
        /// form.
        /// </summary>
        private void closing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = m_nowClosing;
            m_nowClosing = false;
        }
        private void cbUserName_TextChanged(object sender, System.EventArgs e)
        {
            UsernameChanged();
            ShowLoginToolTip();
        }
        /// <summary>
        /// Runs on the UI thread after a successful attempt; m_nowClosing is cleared first so
        /// setting DialogResult, which closes a form shown as a dialog, is not cancelled.
        /// </summary>
        private void OnExit()
        {
            //Remember Password Method
            SaveLoginSettings();
            m_nowClosing = false;
            LogHelper.LogApplicationStarting(ResourceStrings2.GetString(35889));
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Guard that stops the resize handler from re-entering itself while it runs.
        /// </summary>
        private bool TextBoxAdjusting = true;
        /// <summary>
        /// Fits the result box height to its wrapped text: a measured height of 30 gives 30 * 1.1 =
        /// 33, plus 8, so 41 pixels.
        /// </summary>
        private void tbLoginResult_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.TextBoxAdjusting) return;
            this.TextBoxAdjusting = false;
            System.Drawing.Graphics g = tbLoginResult.CreateGraphics();
            System.Drawing.SizeF size = g.MeasureString(tbLoginResult.Text, tbLoginResult.Font, tbLoginResult.ClientSize.Width);
            tbLoginResult.Height = (int)(size.Height*1.1) + 8;
            g.Dispose();
            this.TextBoxAdjusting = true;
        }
        private void tbUserPassword_TextChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Unmasks the password while the box is checked.
        /// </summary>
        private void cbShowPassword_CheckedChanged(object sender, System.EventArgs e)
        {
            tbUserPassword.UseSystemPasswordChar = !cbShowPassword.Checked;
        }
        #region Windows Form Helpers
        /// <summary>
        /// Reads the language value from the registry and maps it with MapCodeToLabel; a missing
        /// value, a failed read or a null mapping all give en.
        /// </summary>
        private string GetSavedLanguageSetting()
        {
            string returnLanguageCode = null;
            try
            {
                returnLanguageCode = AppEnvironment.MapCodeToLabel((string)Registry.GetValue(AppEnvironment.RegistryPath, "language", null));
            }
            catch
            {
            }
            if (returnLanguageCode == null)
                returnLanguageCode = "en";
            return returnLanguageCode;
        }
        private string GetUsernameFromComboBox()
        {
            return cbUserName.Text.Trim();
        }
        /// <summary>
        /// Restores the last user and, through UsernameChanged, that user's saved password.
        /// Language codes map to comboBoxLanguage indexes gr 0, en 1, es 2, ar 3, anything else 0;
        /// this must stay in step with SaveLoginSettings and the item order in InitializeComponent.
        /// </summary>
        private void ValidateFormParameters()
        {
            if (!string.IsNullOrEmpty(m_loginOptions.CurrentUserID))
            {
                cbUserName.Text = m_loginOptions.CurrentUserID;
            }
            
            UsernameChanged();


            string language = m_loginOptions.Language;
            if (language == "en")
            {
                comboBoxLanguage.SelectedIndex = 1;
            }
            else if (language == "es")
            {
                comboBoxLanguage.SelectedIndex = 2;
            }
            else if (language == "ar")
            {
                comboBoxLanguage.SelectedIndex = 3;
            }
            else if (language == "gr")
            {
                comboBoxLanguage.SelectedIndex = 0;
            }
            else
            {
                comboBoxLanguage.SelectedIndex = 0;
            }
            this.ActiveControl = tbUserPassword;
        }

        /// <summary>
        /// Called on every change of the user name: a stored password for that name ticks Remember
        /// and fills the box; otherwise both are cleared, so typing a different name empties the
        /// password.
        /// </summary>
        private void UsernameChanged()
        {
            string userPassword = m_loginOptions.GetSavedPassword(cbUserName.Text);
            if (userPassword != null)
            {
                cbRememberPassword.Checked = true;
                tbUserPassword.Text = userPassword;
                return;
            }
            cbRememberPassword.Checked = false;
            tbUserPassword.Text = "";
        }
        #endregion
        #region Event handlers and helpers

        /// <summary>
        /// Called before each attempt and again in OnExit. Stores the trimmed user name, keeps or
        /// drops that user's saved password according to Remember, and always stores the current
        /// password in the options.
        /// </summary>
        public void SaveLoginSettings()
        {
            LogHelper.LogApplicationStarting("SaveUserSettings");

            m_loginOptions.CurrentUserID = GetUsernameFromComboBox();
            if (cbRememberPassword.Checked)
            {
                m_loginOptions.SetSavedPassword(m_loginOptions.CurrentUserID, tbUserPassword.Text);
            }
            else
            {
                m_loginOptions.RemoveSavedPassword(m_loginOptions.CurrentUserID);
            }
            m_loginOptions.CurrentUserPassword = tbUserPassword.Text;
            

            
            string regSetTo = "en";
            // Reverse of the mapping in ValidateFormParameters; no selection (-1) falls to the
            // default and gives gr.
            switch (comboBoxLanguage.SelectedIndex)
            {
                case 0:
                    m_loginOptions.Language = "gr";
                    regSetTo = "gr";
                    break;
                case 1:
                    m_loginOptions.Language = "en";
                    regSetTo = "en";
                    break;
                case 2:
                    m_loginOptions.Language = "es";
                    regSetTo = "es";
                    break;
                case 3:
                    m_loginOptions.Language = "ar";
                    regSetTo = "ar";
                    break;
                default:
                    m_loginOptions.Language = "gr";
                    regSetTo = "gr";
                    break;

            }

            // Registry.SetValue creates the key if needed; GetSavedLanguageSetting reads this
            // value when no stored options exist.
            Registry.SetValue(AppEnvironment.RegistryPath, "language", regSetTo);

            
            // Switches the calling thread's culture to the chosen language.
            AppEnvironment.SetCulture(m_loginOptions.Language);
        }
        #endregion

        /// <summary>
        /// Re-evaluates the user name tip whenever the combo box becomes visible.
        /// </summary>
        private void cbUserName_VisibleChanged(object sender, EventArgs e)
        {
            if (cbUserName.Visible == false)
                return;
            ShowLoginToolTip();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the component container, which owns the two image lists, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; names and resource keys come from numbered ResourceStrings2
        /// entries. testButton and closeButton are added to the form rather than panelMain, the
        /// progress bar Maximum is 10000, closeButton returns Cancel, and the closing handler above
        /// is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.tbLoginResult = new System.Windows.Forms.TextBox();
            this.imageListButtons = new System.Windows.Forms.ImageList(this.components);
            this.labelVersion = new System.Windows.Forms.Label();
            this.pictureBoxClinicLogo = new System.Windows.Forms.PictureBox();
            this.cbAccessDatabaseBox = new System.Windows.Forms.GroupBox();
            this.cbUserName = new System.Windows.Forms.ComboBox();
            this.tbUserPassword = new System.Windows.Forms.TextBox();
            this.comboBoxLanguage = new ComboBoxWithImageList();
            this.imageListLanguage = new System.Windows.Forms.ImageList(this.components);
            this.cbShowPassword = new System.Windows.Forms.CheckBox();
            this.cbPasswordLabel = new System.Windows.Forms.Label();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.doctorDB = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRememberPassword = new System.Windows.Forms.CheckBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.testButton = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClinicLogo)).BeginInit();
            this.cbAccessDatabaseBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doctorDB)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbLoginResult
            // 
            this.tbLoginResult.BackColor = System.Drawing.Color.Aquamarine;
            resources.ApplyResources(this.tbLoginResult, ResourceStrings2.GetString(38466));
            this.tbLoginResult.ForeColor = System.Drawing.Color.DarkGreen;
            this.tbLoginResult.Name = ResourceStrings2.GetString(38466);
            this.tbLoginResult.ReadOnly = true;
            this.tbLoginResult.TextChanged += new System.EventHandler(this.tbLoginResult_TextChanged);
            // 
            // imageListButtons
            // 
            this.imageListButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings2.GetString(38493))));
            this.imageListButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButtons.Images.SetKeyName(0, ResourceStrings2.GetString(38538));
            this.imageListButtons.Images.SetKeyName(1, ResourceStrings2.GetString(38559));
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, ResourceStrings2.GetString(38584));
            this.labelVersion.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.labelVersion.Name = ResourceStrings2.GetString(38584);
            // 
            // pictureBoxClinicLogo
            // 
            resources.ApplyResources(this.pictureBoxClinicLogo, ResourceStrings2.GetString(1149));
            this.pictureBoxClinicLogo.Image = ImageResources.doctorsoffice2014_new_300x59;
            this.pictureBoxClinicLogo.Name = ResourceStrings2.GetString(1149);
            this.pictureBoxClinicLogo.TabStop = false;
            // 
            // cbAccessDatabaseBox
            // 
            this.cbAccessDatabaseBox.Controls.Add(this.cbUserName);
            this.cbAccessDatabaseBox.Controls.Add(this.tbUserPassword);
            this.cbAccessDatabaseBox.Controls.Add(this.comboBoxLanguage);
            this.cbAccessDatabaseBox.Controls.Add(this.cbShowPassword);
            this.cbAccessDatabaseBox.Controls.Add(this.cbPasswordLabel);
            this.cbAccessDatabaseBox.Controls.Add(this.labelLanguage);
            this.cbAccessDatabaseBox.Controls.Add(this.doctorDB);
            this.cbAccessDatabaseBox.Controls.Add(this.label4);
            this.cbAccessDatabaseBox.Controls.Add(this.cbRememberPassword);
            resources.ApplyResources(this.cbAccessDatabaseBox, ResourceStrings2.GetString(1269));
            this.cbAccessDatabaseBox.Name = ResourceStrings2.GetString(1269);
            this.cbAccessDatabaseBox.TabStop = false;
            // 
            // cbUserName
            // 
            resources.ApplyResources(this.cbUserName, ResourceStrings2.GetString(38609));
            this.cbUserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUserName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUserName.FormattingEnabled = true;
            this.cbUserName.Name = ResourceStrings2.GetString(38609);
            this.cbUserName.Sorted = true;
            this.cbUserName.TextChanged += new System.EventHandler(this.cbUserName_TextChanged);
            this.cbUserName.VisibleChanged += new System.EventHandler(this.cbUserName_VisibleChanged);
            // 
            // tbUserPassword
            // 
            resources.ApplyResources(this.tbUserPassword, ResourceStrings2.GetString(38638));
            this.tbUserPassword.Name = ResourceStrings2.GetString(38638);
            this.tbUserPassword.UseSystemPasswordChar = true;
            this.tbUserPassword.TextChanged += new System.EventHandler(this.tbUserPassword_TextChanged);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.ImageList = this.imageListLanguage;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            ResourceStrings2.GetString(38669),
            ResourceStrings2.GetString(38714),
            ResourceStrings2.GetString(38761),
            ResourceStrings2.GetString(38808)});
            resources.ApplyResources(this.comboBoxLanguage, ResourceStrings2.GetString(38855));
            this.comboBoxLanguage.Name = ResourceStrings2.GetString(38855);
            // 
            // imageListLanguage
            // 
            this.imageListLanguage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings2.GetString(38888))));
            this.imageListLanguage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLanguage.Images.SetKeyName(0, ResourceStrings2.GetString(38947));
            this.imageListLanguage.Images.SetKeyName(1, ResourceStrings2.GetString(38980));
            this.imageListLanguage.Images.SetKeyName(2, ResourceStrings2.GetString(39009));
            this.imageListLanguage.Images.SetKeyName(3, ResourceStrings2.GetString(39042));
            // 
            // cbShowPassword
            // 
            resources.ApplyResources(this.cbShowPassword, ResourceStrings2.GetString(39073));
            this.cbShowPassword.Name = ResourceStrings2.GetString(39073);
            this.cbShowPassword.UseVisualStyleBackColor = true;
            this.cbShowPassword.CheckedChanged += new System.EventHandler(this.cbShowPassword_CheckedChanged);
            // 
            // cbPasswordLabel
            // 
            resources.ApplyResources(this.cbPasswordLabel, ResourceStrings2.GetString(665));
            this.cbPasswordLabel.Name = ResourceStrings2.GetString(665);
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, ResourceStrings2.GetString(1341));
            this.labelLanguage.Name = ResourceStrings2.GetString(1341);
            // 
            // doctorDB
            // 
            resources.ApplyResources(this.doctorDB, ResourceStrings2.GetString(904));
            this.doctorDB.BackColor = System.Drawing.Color.Transparent;
            this.doctorDB.Image = ImageResources.doctor2;
            this.doctorDB.Name = ResourceStrings2.GetString(904);
            this.doctorDB.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, ResourceStrings2.GetString(695));
            this.label4.Name = ResourceStrings2.GetString(695);
            // 
            // cbRememberPassword
            // 
            resources.ApplyResources(this.cbRememberPassword, ResourceStrings2.GetString(39114));
            this.cbRememberPassword.Name = ResourceStrings2.GetString(39114);
            this.cbRememberPassword.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, ResourceStrings2.GetString(22429));
            this.statusStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip.Name = ResourceStrings2.GetString(22429);
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.SizingGrip = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.toolStripProgressBar1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.toolStripProgressBar1.Maximum = 10000;
            this.toolStripProgressBar1.Name = ResourceStrings2.GetString(39155);
            resources.ApplyResources(this.toolStripProgressBar1, ResourceStrings2.GetString(39155));
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, ResourceStrings2.GetString(39198));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = ResourceStrings2.GetString(39198);
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // testButton
            // 
            resources.ApplyResources(this.testButton, ResourceStrings2.GetString(39219));
            this.testButton.BackColor = System.Drawing.Color.AliceBlue;
            this.testButton.Image = ImageResources.server_local;
            this.testButton.Name = ResourceStrings2.GetString(39219);
            this.testButton.UseVisualStyleBackColor = false;
            this.testButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.labelVersion);
            this.panelMain.Controls.Add(this.pictureBoxClinicLogo);
            this.panelMain.Controls.Add(this.tbLoginResult);
            this.panelMain.Controls.Add(this.statusStrip);
            this.panelMain.Controls.Add(this.cbAccessDatabaseBox);
            resources.ApplyResources(this.panelMain, ResourceStrings2.GetString(864));
            this.panelMain.Name = ResourceStrings2.GetString(864);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.testButton;
            resources.ApplyResources(this, ResourceStrings2.GetString(727));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.testButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings2.GetString(39246);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.closing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClinicLogo)).EndInit();
            this.cbAccessDatabaseBox.ResumeLayout(false);
            this.cbAccessDatabaseBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doctorDB)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
