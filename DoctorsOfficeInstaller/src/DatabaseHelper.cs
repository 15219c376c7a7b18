/*
 * Sets up and configures a local named SQL Server instance for the installer, with helpers for the
 * backup task, firewall and view and role SQL scripts. The static constructor resolves
 * SqlInstanceName from the registry, or a default, before any member runs, and every registry
 * path, service name and sqlcmd -S argument is built from it. Setting up login runs in order:
 * check LoginModeIsMixed, get a password, write LoginMode and run a sqlcmd script
 * (SetMixedLoginMode), then RestartSqlService. Scripts are written to temporary files and run
 * through sqlcmd with Windows authentication. Process output goes to the log through two shared
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using System.Management;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Microsoft.Win32;

using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.MedicalCabinetDatabase;

namespace DoctorsOfficeInstaller
{
    /// <summary>
    /// Static helper whose members all share SqlInstanceName and baseRegistryKey, set once by the
    /// static constructor.
    /// </summary>
    static class DatabaseHelper
    {
        // properties
        public static string SqlInstanceName { get; set; }

        /// <summary>
        /// Root registry key for the application's own settings: the instance name, the SQL port
        /// and the scheduled-backup preferences.
        /// </summary>
        internal static string baseRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZalvazoDordalin\DoctorsOffice";

        /// <summary>
        /// Folder that receives the temporary mixed-login script. GetTempPath ends with a
        /// separator, so the file name is appended directly.
        /// </summary>
        public static string temporaryDirectory = System.IO.Path.GetTempPath();

        // static constructor
        static DatabaseHelper()
        {
            // initialize sql instance name property reading registry
            const string defaultSqlInstanceName = "DO_SQLEXPRESS";
            // Registry.GetValue returns null when the key is missing. A stored value that is not a
            // string makes the cast throw, and the empty catch drops that, so both cases fall
            // through to the default below.
            try
            {
                SqlInstanceName = (string)Registry.GetValue(baseRegistryKey, "SQLInstanceName", null);
            }
            catch
            {
            }
            // Both a missing value and an empty value lead to the default instance name.
            if (string.IsNullOrEmpty(SqlInstanceName))
            {
                SqlInstanceName = defaultSqlInstanceName;
            }
            // Writes the resolved name back, creating the key if needed, so later runs read the
            // same value. The directory switch after it makes relative paths resolve against the
            // installer folder.
            Registry.SetValue(baseRegistryKey, "SQLInstanceName", SqlInstanceName, RegistryValueKind.String);
            // set current directory to installer one (in case user clicked from his own dir)
            Directory.SetCurrentDirectory(Helpers.InstallerDirectory);
        }

        /// <summary>
        /// Returns true only if an SQL-authenticated connection as sa to localhost\&lt;instance&gt;
        /// opens. A wrong password, a stopped service or a server not in mixed mode all give false.
        /// </summary>
        public static bool CheckSQLAdminPassword(string password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = string.Format(@"localhost\{0}", SqlInstanceName);
            builder.UserID = "sa";
            // A null password is sent as an empty one rather than leaving the password unset.
            builder.Password = password ?? "";
            string conString = builder.ConnectionString;
            SqlConnection con = new SqlConnection(conString);
            try
            {
                con.Open();
            }
            catch
            {
                // The finally block still runs after this return, so the connection is closed on
                // both paths.
                return false;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                    con.Close();
            }
            return true;
        }

        public static bool IsMDacInstalled
        {
            get
            {
                string mdacVersion = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\DataAccess", "FullInstallVer", "0.0.0.0");
                string[] versions = mdacVersion.Split('.');
                Version ver1 = new Version(mdacVersion);
                Version ver2 = new Version(2, 81, 1117, 6);

                if (ver1 < ver2)
                    return false;
                else
                    return true;
            }
        }



        /// <summary>
        /// Asks WMI to run the Uncompress method of Win32_Directory on the folder. Any WMI failure
        /// is swallowed and the method's return value is not examined.
        /// </summary>
        internal static void UncompressDirectory(string databaseDirectory)
        {
            // WMI object paths need escaped backslashes, so C:\Data becomes
            // Win32_Directory.Name="C:\\Data".
            string folder = databaseDirectory.Replace(@"\", @"\\");
            string path = "Win32_Directory.Name=\"" + folder + "\"";

            try
            {
                using (ManagementObject obj = new ManagementObject(path))
                {
                    // Execute the method and obtain the return values.
                    ManagementBaseObject outParams = obj.InvokeMethod("Uncompress", null, null);
                }
            }
            catch
            {
            }
        }
 

        /// <summary>
        /// Maps the named instance to its internal instance id, with MSSQL.1 when the mapping is
        /// absent. It then allows that instance's sqlservr.exe through the firewall and also opens
        /// the chat port.
        /// </summary>
        internal static void OpenWindowsFirewallForSQLServer()
        {
            string instance = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"
                                                        , DatabaseHelper.SqlInstanceName, "MSSQL.1");

            string sqlInstancePath = string.Format(@"{0}\Microsoft SQL Server", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            // Produces a path such as <Program Files>\Microsoft SQL
            // Server\MSSQL.1\MSSQL\Binn\sqlservr.exe.
            string sqlServerPath = sqlInstancePath + @"\" + instance + @"\MSSQL\Binn\sqlservr.exe";
            try
            {
                String args = String.Format("firewall set allowedprogram program=\"{0}\" name={1} mode=enable",
                       sqlServerPath,
                       "SQLSERVER");
                // The netsh processes are started without waiting, so a netsh failure is not seen
                // here. Only a failure to launch netsh reaches the catch.
                Process.Start("netsh", args);
                // chat
                Process.Start("netsh", "firewall add portopening TCP 5488 DoctorsOffice_Chat");
            }
            catch (Exception e)
            {
                MessageBox.Show("Windows Firewall Error:\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Opens only TCP port 5488 for chat, with the same netsh command used in
        /// OpenWindowsFirewallForSQLServer.
        /// </summary>
        internal static void OpenWindowsFirewallForChat()
        {
            try
            {               
                // chat
                Process.Start("netsh", "firewall add portopening TCP 5488 DoctorsOffice_Chat");
            }
            catch (Exception e)
            {
                MessageBox.Show("Windows Firewall Error:\r\n" + e.Message);
            }
        }

        // ***************** SQL STUFF *******************

        internal static bool LoginModeIsMixed
        {
            // Resolves the instance id from the Instance Names key, then reads LoginMode under
            // that id. A missing instance, a missing value (default 0) or any exception gives
            // false.
            get
            {
                try
                {
                    object instance = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"
                                                        , DatabaseHelper.SqlInstanceName, null);
                    if (instance != null)
                    {
                        string path = string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer", (string)instance);

                        // get login mode, 1 = windows, 2 = mixed
                        int loginMode = (int)Registry.GetValue(path, "LoginMode", 0);
                        return (loginMode == 2);
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Switches the instance to mixed authentication in two steps: LoginMode = 2 in the
        /// registry, which takes effect only after a service restart done by the caller, and a
        /// script that enables sa and sets its password.
        /// </summary>
        internal static bool SetMixedLoginMode(string newAdminPassword)
        {
            // change registry to mixed mode login
            object instance = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"
                                                    , DatabaseHelper.SqlInstanceName, null);

            string path = string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer", (string)instance);
            // Precondition: the instance id must be registered. Otherwise the cast gives null and
            // the path has an empty instance segment.
            Registry.SetValue(path, "LoginMode", 2);

            // create command file for special mixed login mode on access
            string cmd = string.Format("ALTER LOGIN sa ENABLE\r\nGO\r\nALTER LOGIN sa WITH PASSWORD = '{0}'\r\nGO", EscapeSQLString(newAdminPassword));
            // The script embeds the password, so it is deleted on both the success and the failure
            // path below.
            string mixedLoginFilePath = temporaryDirectory + "MixedLogin.sql";
            // Encoding.Default writes the script in the system ANSI code page rather than UTF-8.
            File.WriteAllText(mixedLoginFilePath, cmd, System.Text.Encoding.Default);

            // execute it 
            LogHelper.LogMe("Launching mixed mode script");
            string sqlcmdPath = GetSqlCmd();
            // -E connects with Windows authentication because sa cannot be used before mixed mode
            // is active. -S picks localhost\<instance> and -i names the script file.
            string args = string.Format(@"-E -Slocalhost\{0} -i""{1}""", SqlInstanceName, mixedLoginFilePath);
            try
            {
                DatabaseHelper.ExecuteProcessWithLoggedOutput(sqlcmdPath, args, false);
            }
            catch (Exception e)
            {
                LogHelper.LogException(e, "ERROR ****************** while setting mixed mode");
                // Cleans up the password file before reporting failure; a failed delete is
                // ignored.
                try { File.Delete(mixedLoginFilePath); } catch { }
                return false;
            }
            // delete file
            try
            {
                File.Delete(mixedLoginFilePath);
            }
            catch
            {
            }

            LogHelper.LogMe("mixed mode set");
            return true;
        }

        /// <summary>
        /// Parameterless overload used by the script runners; it returns a fixed path and does not
        /// consult the registry.
        /// </summary>
        internal static string GetSqlCmd()
        {
            return @"C:\Program Files\SqlCmd\sqlcmd.exe";
        }


        /// <summary>
        /// Builds sqlcmd.EXE under the VerSpecificRootDir of the SQL Server 90, 100 or 150 registry
        /// keys. When the key is missing, GetValue returns null and the result is just
        /// \Tools\Binn\sqlcmd.EXE. Other enum values return null.
        /// </summary>
        internal static string GetSqlCmd(SqlVersion sqlVersion)
        {
            string sqlcmdPath = null;
            // try to get from registry
            try
            {
                switch (sqlVersion)
                {
                    // Any tries the 100 tools path and falls back to the 90 one if no file exists
                    // there; the 150 path is not tried.
                    case SqlVersion.Any:
                        // if not 10 try with 09
                        sqlcmdPath = GetSqlCmd(SqlVersion.TenOnly);
                        if (!File.Exists(sqlcmdPath))
                            sqlcmdPath = GetSqlCmd(SqlVersion.NineOnly);
                        break;
                    case SqlVersion.NineOnly:
                        sqlcmdPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\90", "VerSpecificRootDir", "") + @"\Tools\Binn\sqlcmd.EXE";
                        break;
                    case SqlVersion.TenOnly:
                        sqlcmdPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\100", "VerSpecificRootDir", "") + @"\Tools\Binn\sqlcmd.EXE";
                        break;
                    case SqlVersion.FifteenOnly:
                        sqlcmdPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\150", "VerSpecificRootDir", "") + @"\Tools\Binn\sqlcmd.EXE";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return sqlcmdPath;
        }



        /// <summary>
        /// Treats the instance as installed when its Setup key holds an SQLPath value. The key is
        /// built from the instance name itself, not from the instance id.
        /// </summary>
        internal static bool CheckInstallation()
        {
            // is it got setup?
            string instance = (string)Registry.GetValue(string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\{0}\Setup",
                                              SqlInstanceName), "SQLPath", null);
            return (instance != null);
        }


        internal static bool RestartSqlService()
        {
            // SQL 2005
            // For default instance "net stop mssqlserver"
            // For named instance "net stop mssql$instancename"
            LogHelper.LogMe("Restarting SQL Server Service");
            // Named instances run as the service MSSQL$<instance name>. A failed stop is only
            // logged, and the start is still attempted.
            ServiceController sqlService = new ServiceController("MSSQL$" + SqlInstanceName, ".");
            try
            {
                LogHelper.LogMe("Stopping SQL Server Service");
                sqlService.Stop();
            }
            catch (Exception e)
            {
                LogHelper.LogMe("\r\n******** ERROR ****** \r\n******** ERROR ****** \r\nCan't stop sql service: " + e.Message);
                LogHelper.LogException(e);
            }
            // wait for termination 30 seconds 
            int count = 0;
            // ServiceController caches Status, so a new controller is created every 500 ms to read
            // the current state. The count++ > 60 check breaks on the 62nd pass, after about 31
            // seconds of sleeping.
            while (sqlService.Status != ServiceControllerStatus.Stopped)
            {
                System.Threading.Thread.Sleep(500);
                sqlService.Dispose();
                sqlService = new ServiceController("MSSQL$" + SqlInstanceName, ".");
                if (count++ > 60)
                {
                    LogHelper.LogMe("Breaking Wait for Stopping SQL Server Service");
                    break;
                }
            }
            try
            {
                LogHelper.LogMe("Starting SQL Server Service");
                // Start is requested without waiting for Running. true means only that the start
                // request was accepted.
                sqlService.Start();
            }
            catch (Exception e)
            {
                LogHelper.LogMe("\r\n******** ERROR ****** \r\n******** ERROR ****** \r\nCan't start sql service: " + e.Message);
                LogHelper.LogException(e);
                return false;
            }
            sqlService.Dispose();
            return true;
        }

        /// <summary>
        /// Runs a process with both output streams redirected and read asynchronously, so neither
        /// pipe can fill and block the child. It returns only after exit. The exit code is not
        /// examined: errors surface through the stderr handler, and launch failures are thrown to
        /// the caller.
        /// </summary>
        public static void ExecuteProcessWithLoggedOutput(string command, string args, bool waitForInputIdle)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = command;
            proc.StartInfo.Arguments = args;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            // The window is hidden only when not waiting for input idle; WaitForInputIdle needs a
            // process with a message loop.
            if (!waitForInputIdle)
            proc.StartInfo.CreateNoWindow = true;
            proc.OutputDataReceived += new DataReceivedEventHandler(scriptProcess_OutputDataReceived);
            proc.ErrorDataReceived += new DataReceivedEventHandler(scriptProcess_ErrorDataReceived);

            proc.Start();

            // Both asynchronous reads must begin after Start and before WaitForExit, or the
            // handlers never receive lines.
            proc.BeginErrorReadLine();
            proc.BeginOutputReadLine();
            if (waitForInputIdle)
                proc.WaitForInputIdle();
            proc.WaitForExit();
            proc.Dispose();
        }

        /// <summary>
        /// Runs on a thread-pool thread for each non-empty stderr line. Every such line both opens
        /// a message box and is logged.
        /// </summary>
        private static void scriptProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                MessageBox.Show("Si è verificato un errore, seguono i dettagli: " + e.Data, "Errore durante l'esecuzione del comando - contattare l'assistenza se in dubbio sulla causa");
                LogHelper.LogMe("Error during executing process: " + e.Data);
            }
        }

        /// <summary>
        /// Logs each non-empty stdout line; the empty lines that the asynchronous reader reports,
        /// including the final one, are skipped.
        /// </summary>
        private static void scriptProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                LogHelper.LogMe("Process Output: " + e.Data);
            }
        }


        /// <summary>
        /// Returns null when the user cancels either password dialog or mixed mode cannot be set.
        /// Otherwise it returns the sa password to use from now on.
        /// </summary>
        internal static string CheckMixedLoginAndAdminPassword()
        {
            // When the server is not yet mixed, a new sa password is chosen and applied under a
            // splash screen. When it is already mixed, the existing password is only asked for and
            // not checked here.
            string newPassword;
            if (!DatabaseHelper.LoginModeIsMixed)
            {
                // Must ask for password for changing login mode, can't change it otherwise

                // get a password for admin
                newPassword = DatabaseHelper.GetNewSqlAdminPassword();
                if (newPassword == null)
                    return null;
                SplashScreen.StatusText = DoctorsOfficeInstaller.Properties.Resources.PleaseWaitString;
                SplashScreen.StartSplashScreen(false, true, true, false);
                // The splash must be closed on this early exit too, or it stays open after null is
                // returned.
                if (!DatabaseHelper.SetMixedLoginMode(newPassword))
                {
                    SplashScreen.CloseForm(true);
                    return null;
                }
                // restart service
                DatabaseHelper.RestartSqlService();

                // RestartSqlService's result is not checked, so the new password is returned even
                // if the restart failed.
                SplashScreen.CloseForm(true);
            }
            else // already mixed
            {
                newPassword = DatabaseHelper.GetExistingSqlAdminPassword();
                if (newPassword == null)
                    return null;
            }
            return newPassword;
        }

        /// <summary>
        /// A non-empty AutoInstallHelper.SqlAdminPassword skips the dialog, which allows unattended
        /// installs. Otherwise a cancelled dialog gives null, and the form is disposed on both
        /// paths.
        /// </summary>
        internal static string GetNewSqlAdminPassword()
        {
            // show form for requesting password
            // use sa
            if (!string.IsNullOrEmpty(AutoInstallHelper.SqlAdminPassword))
                return AutoInstallHelper.SqlAdminPassword;

            string newPassword;
            AdminPasswordDialog frm = new AdminPasswordDialog();
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                frm.Dispose();
                return null;
            }
            newPassword = frm.AdminPassword;
            frm.Dispose();
            return newPassword;
        }

        /// <summary>
        /// Always shows the dialog, even in auto-install mode; a cancel returns null.
        /// </summary>
        internal static string GetExistingSqlAdminPassword()
        {
            string currentPassword;
            AdminPasswordDialog frm = new AdminPasswordDialog();
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                frm.Dispose();
                return null;
            }
            currentPassword = frm.AdminPassword;
            frm.Dispose();
            return currentPassword;
        }

        /// <summary>
        /// Falls back to 2301 when the value is absent. If the value exists but is not a DWORD, for
        /// example a string, the cast throws and the catch also gives 2301.
        /// </summary>
        internal static int GetSqlServerPortFromRegistry()
        {
            int port = 2301;
            try
            {
                port = (int)Registry.GetValue(baseRegistryKey, "SqlServerPort", 2301);
            }
            catch
            {
                port = 2301;           
            }
            return port;
        }

        // set tcp ports for connection
        internal static void SetTcpPorts(int serverPort)
        {
            LogHelper.LogMe("Setting Tcp ports");
            // check what sql server instance do we have
            string instance = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"
                                                        , DatabaseHelper.SqlInstanceName, "MSSQL.1");

            // get the registry instance entry name for sql server install
            string regInstance = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\" + instance + @"\MSSQLServer";

            // Holds the registry path of the instance's Tcp protocol settings, under the resolved
            // instance id.
            string tcpPath = regInstance + @"\SuperSocketNetLib\Tcp";

            // enable tcp
            Registry.SetValue(tcpPath, "Enabled", 1);

            // enable tcp connections on all ip (those with tcp set to yes by sql install config)
            RegistryKey tcpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\" + instance + @"\MSSQLServer\SuperSocketNetLib\Tcp");
            // Each subkey (IP1, IP2, … and IPAll) gets a fixed TcpPort and an empty
            // TcpDynamicPorts, so the server listens on serverPort instead of a dynamic port. The
            // Tcp key must already exist; OpenSubKey returns null otherwise.
            foreach (string k in tcpKey.GetSubKeyNames())
            {
                // IPxx
                Registry.SetValue(tcpPath + @"\" + k, "TcpPort", serverPort.ToString());
                Registry.SetValue(tcpPath + @"\" + k, "TcpDynamicPorts", "");
            }
            // After closing, one more TcpPort is written at a path built from SqlInstanceName
            // itself rather than the resolved instance id.
            tcpKey.Close();

            // also IPALL
            Registry.SetValue(string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\SuperSocketNetLib\Tcp", SqlInstanceName), "TcpPort", serverPort.ToString());
            LogHelper.LogMe("Done setting tcp ports");
        }


        /// <summary>
        /// Doubles single quotes for use inside an SQL string literal, so O'Hara becomes O''Hara.
        /// null and empty strings are returned unchanged.
        /// </summary>
        public static string EscapeSQLString(string originalString)
        {
            if (!string.IsNullOrEmpty(originalString))
                return originalString.Replace("'", "''");
            else
                return originalString;
        }

        #region Scheduled Backup Stuff

        /// <summary>
        /// Replaces the Backup DoctorsOffice scheduled task. /Delete /F removes any old one without
        /// prompting, and a missing task only makes schtasks fail without throwing. It then stores
        /// default backup preferences and creates the new task. It returns true even if either
        /// schtasks launch fails; those failures only show a message box.
        /// </summary>
        internal static bool ScheduleDefaultBackup(string dbManagementExePath)
        {
            // first delete previously created task if present
            ProcessStartInfo psi;
            psi = new ProcessStartInfo("schtasks.exe");
            // Waiting for the delete to exit in finally ensures it completes before the create
            // below reuses the same task name.
            psi.Arguments = "/Delete /F /tn \"Backup DoctorsOffice\"";
            Process p = null;
            try
            {
                p = Process.Start(psi);
            }
            catch (Exception ex)
            {
                string info = "Eliminazione Operazione Pianificata: " + ex.Message;
                MessageBox.Show(info);
            }
            finally
            {
                if (p != null)
                {
                    p.WaitForExit();
                    p.Dispose();
                }
            }

            // set preferences programmatically for scheduled backup
            Registry.SetValue(baseRegistryKey, "ScheduledBackupPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Backup_DoctorsOffice");
            // Stores the preferences as DWORDs so the backup tool reads integer values.
            Registry.SetValue(baseRegistryKey, "ScheduledBackupEncrypt", 0, RegistryValueKind.DWord);
            Registry.SetValue(baseRegistryKey, "ScheduledBackupMedia", 1, RegistryValueKind.DWord);
            Registry.SetValue(baseRegistryKey, "ScheduledBackupScheduleIndex", 3, RegistryValueKind.DWord);

            // now schedule to win7
            psi = new ProcessStartInfo("schtasks.exe");
            psi.CreateNoWindow = true;

            // The quotes around the path are escaped as \" so schtasks keeps them inside /tr. For
            // example, C:\App\db.exe gives /tr "\"C:\App\db.exe\" -ScheduledBackup", and paths
            // with spaces stay intact.
            string dbManagementExeWithArgs = "\\\"" + dbManagementExePath + "\\\" -ScheduledBackup";
            psi.Arguments = string.Format("/Create /RU SYSTEM /tn \"Backup DoctorsOffice\" /tr \"{0}\"", dbManagementExeWithArgs);
            // Runs every 12 hours under the SYSTEM account.
            psi.Arguments += " /SC Hourly /MO 12";
            // /RL HIGHEST is appended only for major OS version 6 and later.
            if (Environment.OSVersion.Version.Major >= 6)
                psi.Arguments += " /RL HIGHEST";
            p = null;
            try
            {
                p = Process.Start(psi);
            }
            catch (Exception ex)
            {
                string info = "Impostazione Operazione Pianificata: " + ex.Message;
                MessageBox.Show(info);
            }
            finally
            {
                if (p != null)
                {
                    p.WaitForExit();
                    p.Dispose();
                }
            }
            return true;
        }
        #endregion Scheduled Backup Stuff

        /// <summary>
        /// Runs the script through sqlcmd against the local instance with Windows authentication.
        /// </summary>
        internal static void ExecuteSqlScript(string script, string connectionString)
        {
            ExecuteSqlCmd(script);
        }


        /// <summary>
        /// With executeScalar it returns the first column of the first row, or null for an empty
        /// result; otherwise it runs a non-query and returns null. Exceptions are rethrown, and the
        /// finally disposes the connection on every path, including the early return.
        /// </summary>
        internal static object ExecuteSimpleQuery(string query, string connectionString, bool executeScalar)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                conn.Open();
                SqlCommand comm = new SqlCommand(query, conn);

                if (executeScalar)
                    return comm.ExecuteScalar();
                comm.ExecuteNonQuery();
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Dispose();
            }
        }

        /// <summary>
        /// Changes the listed columns and Description from text to ntext in a table-creation
        /// script. Only the exact form "[Name] [text] NULL," is matched, so "[VisitDrugs] [text]
        /// NULL," becomes "[VisitDrugs] [ntext] NULL,".
        /// </summary>
        internal static string ReplaceTextUnicodeFields(string creationQuery)
        {
            for (int i = 0; i < visitColumnNames.Length; i++)
            {
                creationQuery = creationQuery.Replace(string.Format("[{0}] [text] NULL,", visitColumnNames[i]),
                                                      string.Format("[{0}] [ntext] NULL,", visitColumnNames[i]));
            }
            creationQuery = creationQuery.Replace("[Description] [text] NULL,", "[Description] [ntext] NULL,");
            return creationQuery;
        }

        /// <summary>
        /// Builds one view per table in tablesForViewsForZero holding only the DoctorIndex = 0
        /// rows, such as Bills_0. Each CREATE VIEW is followed by GO because it must be the only
        /// statement in its batch. The leading GO ends whatever batch the text is appended to.
        /// </summary>
        internal static string CreateViewsScriptForZero()
        {
            string s = "\r\nGO\r\n";
            // user views
            foreach (string view in DatabaseHelper.tablesForViewsForZero)
            {
                s += string.Format("CREATE VIEW {0}_0 AS SELECT * FROM {0} WHERE DoctorIndex = 0\r\nGO\r\n",view);
            }
            return s;
        }

        /// <summary>
        /// For doctorIndex 2, this builds Visits_2 as SELECT * FROM Visits WHERE DoctorIndex = 2.
        /// The shared tables also include the DoctorIndex = 0 rows.
        /// </summary>
        internal static string CreateViewsScript(int doctorIndex)
        {
            string s = "\r\nGO\r\n";
            // user views
            foreach (string view in DatabaseHelper.tablesForViews)
            {
                s += string.Format("CREATE VIEW {0}_{1} AS SELECT * FROM {0} WHERE DoctorIndex = {1}\r\nGO\r\n", view, doctorIndex);
            }
            // shared
            foreach (string view in DatabaseHelper.tablesForViewsShared)
            {
                s += string.Format("CREATE VIEW {0}_{1} AS SELECT * FROM {0} WHERE DoctorIndex = {1} OR DoctorIndex = 0\r\nGO\r\n", view, doctorIndex);
            }
            string temp;

            // appointments global view
            temp = DoctorsOfficeInstaller.Properties.Resources.AppointmentsComplete_View;
            // Every "0" character in the appointments view resource is replaced with the doctor
            // index.
            s += temp.Replace("0", doctorIndex.ToString());

            return s;
        }

        /// <summary>
        /// Runs sp_grantlogin so the Windows group BUILTIN\Administrators can log in; the C# "\\"
        /// yields a single backslash.
        /// </summary>
        internal static void GrantAdministratorLogin()
        {
            ExecuteSqlCmd("sp_grantlogin 'BUILTIN\\Administrators'");
        }



        /// <summary>
        /// Runs a query by writing it to a temporary file and running sqlcmd -E against
        /// localhost\&lt;instance&gt;. It returns true once sqlcmd has exited, and false if
        /// launching or waiting threw. The temporary file is deleted on both paths.
        /// </summary>
        private static bool ExecuteSqlCmd(string query)
        {
            // write the query to a temporary file to be executed
            string tmp = Path.GetTempFileName();
            // GetTempFileName has already created the empty file with a unique name, and
            // WriteAllText overwrites it.
            File.WriteAllText(tmp, query);

            string sqlCmdExecPath = DatabaseHelper.GetSqlCmd();
            string args = string.Format(@"-E -Slocalhost\{0} -i""{1}""", SqlInstanceName, tmp);
            try
            {
                DatabaseHelper.ExecuteProcessWithLoggedOutput(sqlCmdExecPath, args, false);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.LogException(e, "ERROR ****************** while executing sql cmd");
                return false;
            }
            finally
            {
                // delete file
                try
                {
                    File.Delete(tmp);
                }
                catch
                {
                }
            }
        }

        // properties
        public static bool IsServer
        {
            get;
            set;
        }


        // security role partecipations update
        internal static string SecurityRolesUpdate(int doctorCount)
        {
            string s = "";
            string temp;
            // For each role 1..doctorCount, this appends the table block with _roleIndex replaced
            // by _<role> and _tableIndex removed, plus one view block for every other doctor. For
            // doctorCount 2 that gives role 1 tables, role 1 on view 2, role 2 tables and role 2
            // on view 1: n² blocks in all.
            for (int roleIndex = 1; roleIndex <= doctorCount; roleIndex++)
            {
                // self table
                temp = DoctorsOfficeInstaller.Properties.Resources.SecurityRoleUpdateForTables;
                temp = temp.Replace("_roleIndex", "_" + roleIndex.ToString());
                temp = temp.Replace("_tableIndex", "");
                s += temp;

                // the same view
                for (int tableIndex = 1; tableIndex <= doctorCount; tableIndex++)
                {
                    if (roleIndex == tableIndex)
                        continue;

                    // normal views for roles
                    temp = DoctorsOfficeInstaller.Properties.Resources.SecurityRoleUpdateForViews;
                    temp = temp.Replace("_roleIndex", "_" + roleIndex.ToString());
                    temp = temp.Replace("_tableIndex", "_" + tableIndex.ToString());
                    s += temp;
                }


            }
            return s;
        }


        internal static void InsertHolidays(string connectionString)
        {
            // create connection
            SqlConnection conn = new SqlConnection(connectionString);
            // A single open connection is reused for all inserts and disposed at the end.
            conn.Open();

            // Covers the years 2000 to 2050 inclusive, 51 years, inserting every date DatesHelper
            // returns.
            for (int i = 2000; i <= 2050; i++)
            {
                List<DateTime> holidays = DatesHelper.GetHolidays(i);
                foreach (DateTime d in holidays)
                {
                    // Create a new SQL insert statement
                    SqlCommand comm = new SqlCommand("INSERT INTO Holidays (Date) VALUES(@Date)", conn);
                    comm.Parameters.AddWithValue("@Date", d);
                    // The date is passed as a parameter rather than formatted into the SQL, so its
                    // format does not depend on culture.
                    comm.ExecuteNonQuery();
                    comm.Dispose();
                }
            }
            conn.Dispose();
        }

        // this is not shared with dbmanagement one
        public static string[] tablesForViews = { "Bills", "BillItems", "DiscountedPrices", 
                                                      "PrestationQueues", "Prestations", "PrestationsInAppointments",
                                                      "ScheduleCustomColours", "Thumbnails", "Visits", "WarehouseItems", "DigitalSignatures"
                                                  };

        /// <summary>
        /// Tables whose per-doctor views also include the DoctorIndex = 0 rows; see
        /// CreateViewsScript.
        /// </summary>
        public static string[] tablesForViewsShared = { "Appointments", "CustomLists", "TextTemplates" };

        /// <summary>
        /// Tables that also get a _0 view from CreateViewsScriptForZero.
        /// </summary>
        public static string[] tablesForViewsForZero = { "Bills", "BillItems"};

        /// <summary>
        /// Column names that ReplaceTextUnicodeFields converts from text to ntext.
        /// </summary>
        internal static string[] visitColumnNames = { "VisitVisualExam", "VisitStrumentalExams", "VisitDrugs", "VisitTherapies", "VisitProposedOperation",
                                                      "ChartPrecedentDiseases", "ChartPrecedentOperations", "ChartAnamnesis", "ChartAllergies", "ChartVisualExam",
                                                      "ChartStrumentalExams", "ChartNotes",
                                                      "OperationPathology", "OperationOperation", "OperationDescription",
                                                      "OperationPathologyCode", "OperationOperationCode", "OperationGeneratedDRG"
                                                    , "DismissionPathology", "DismissionOperation", "DismissionDrugs", "DismissionTherapies",
                                                      "DismissionNextCheckup", "DismissionSignature"
            };
    }
}
