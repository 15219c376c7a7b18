/*
 * Administers the MedicalCabinet SQL Server database for the desktop tools: it builds sa
 * connections, runs scripts split on GO lines, and manages logins and roles, doctors, per-doctor
 * views, backups and restores, connection settings in the config file and doctor fee records. The
 * type initializer reads the instance name, the server flag, the config file path and the database
 * directory from the registry. AskServerAdminPassword must succeed before most calls, because it
 * stores the sa password that CreateAdminConnection puts into every non-integrated connection
 * string. It then loads the cached user lists and the shared-table flags, which FixDoctorLogin,
 * ChangeDatabase, AddSecondaryDoctor and UpdateSecurityRoles read later. Most methods open their
 * own connection through CreateAdminConnection and close it when they finish.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Management;
using System.ServiceProcess;
using System.Data;
using Brividor.VelriTra;
using Brividor.VelriTra.Sql;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.CommonElleliaHelpers;

namespace DatabaseManager
{
	/// <summary>
	/// Static state holds what the registry and the server returned. Users, DoctorUsers,
	/// SecretaryUsers and AdminUsers are filled by GetUsers, the shared-table flags by
	/// GetSharedTablesConfiguration, and the sa password by AskServerAdminPassword. Callers read
	/// this cached data instead of querying again.
	/// </summary>
	public static class DatabaseHelper
	{
		// Variabili
		private static bool isServer = false;
		/// <summary>
		/// Read once in the type initializer, with an empty string when the registry value is
		/// missing. RestoreDB places the .mdf and .ldf files of a restored database in this folder.
		/// </summary>
		private static string databaseDirectory = null;
		/// <summary>
		/// Stays null until AskServerAdminPassword has opened a test connection with the typed
		/// password. CreateAdminConnection puts whatever value is here into the pwd= part of its
		/// connection string.
		/// </summary>
		public static string _serverAdminPassword = null;
		private static string tempDirectory = Path.GetTempPath();
		/// <summary>
		/// These four flags say whether doctors share one set of rows (index 0) for bills, queues,
		/// colours and warehouse. GetSharedTablesConfiguration refreshes them from the Doctors
		/// table, and AddSecondaryDoctor reads them to choose between 0 and the new doctor's own
		/// index.
		/// </summary>
		private static bool sharedBilling = false;
		private static bool sharedQueues = false;
		private static bool sharedCustomColours = true;
		private static bool sharedWarehouse = true;
		public static string SqlInstanceName { get; private set; }
		/// <summary>
		/// Points to DoctorsOffice.exe.config in the application folder. The Data Source, port and
		/// encryption methods read this file as text, edit it and write it back.
		/// </summary>
		private static string configFilePath = null;
		/// <summary>
		/// Set to true after a successful RenameUserInDB or ModifyDoctorInDB, and never reset in
		/// this class, so it tells whether anything was renamed since start-up.
		/// </summary>
		public static bool renamedSomething = false;

		// costruttore
		static DatabaseHelper()
		{
			try
			{
				// Registry.GetValue returns the default "SQLEXPRESS" when the value is missing.
				// The catch covers a read that throws, such as a value that is not a string.
				DatabaseHelper.SqlInstanceName = (string)Registry.GetValue(Helpers.baseRegistryKey, "SQLInstanceName", "SQLEXPRESS");
			}
			catch
			{
				DatabaseHelper.SqlInstanceName = "SQLEXPRESS";
			}

			try
			{
				// The (int) cast throws when the key is missing (GetValue then returns null) or
				// the value is not a DWORD. The error message is shown and the exception rethrown,
				// so the type initializer fails and every later use of DatabaseHelper throws
				// TypeInitializationException.
				isServer = ((int)Registry.GetValue(Helpers.baseRegistryKey, "IsServer", 0) == 1);
			}
			catch (Exception ex)
			{
				MessageBox.Show(Properties.Resources.InstallErrorString);
				throw ex;
			}

			string path = Helpers.ApplicationDirectory;
			// Only the folder comes from Helpers.ApplicationDirectory; the file name is fixed.
			configFilePath = path + @"\DoctorsOffice.exe.config";


			// Leggo database directory
			databaseDirectory = (string)Registry.GetValue(Helpers.baseRegistryKey, "DatabaseDirectory", "");

			// The lists are created empty here, so they are never null. GetUsers clears and
			// refills them each time the password is confirmed.
			Users = new List<User>();
			DoctorUsers = new List<User>();
			SecretaryUsers = new List<User>();
			AdminUsers = new List<User>();
		}

		/// <summary>
		/// Rebuilds the login of each doctor returned by GetDoctors. If GetDoctors fails it returns
		/// null, and the foreach then throws.
		/// </summary>
		internal static void FixDoctorLogins(string pw)
		{
			foreach (var doctor in GetDoctors())
			{
				FixDoctorLogin(pw, doctor);
			}
		}

		internal static void FixDoctorLogin(string pw, Doctor doctor)
		{
			// Users must already be filled by GetUsers. If no Doctor-type user has this doctor's
			// index, Find returns null and reading name throws.
			var doctorUser = Users.Find(u => u.doctorIndex == doctor.doctorIndex && u.userType == UserType.Doctor);
			var oldUser = doctorUser.name;

			var newName = doctor.FullName;

			// First renames the old login to the doctor's current full name and moves it into the
			// doctor's role. The script below then makes sure the login exists and carries the new
			// password.
			RenameUserInDB(oldUser, doctor.doctorIndex, newName, pw, UserType.Doctor);

			string cmd = "USE MedicalCabinet\r\n";
			cmd += string.Format("IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'{0}') CREATE LOGIN [{1}] WITH PASSWORD=N'{2}', DEFAULT_DATABASE=[MedicalCabinet], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF\r\n", DatabaseHelper.EscapeSQLString(newName), EscapeSQLIdentifier(newName), DatabaseHelper.EscapeSQLString(pw));
			// Auto_Fix maps the database user to the server login with the same name. It is given
			// the password so it can create the login if it is missing.
			cmd += string.Format("EXEC sp_change_users_login 'Auto_Fix', '{0}', NULL, '{1}'\r\n", DatabaseHelper.EscapeSQLString(newName), DatabaseHelper.EscapeSQLString(pw));
			// Resets the password even when the login already existed, so every doctor ends up
			// with pw.
			cmd += string.Format("EXEC sp_password @new='{0}', @loginame='{1}'\r\n", DatabaseHelper.EscapeSQLString(pw), DatabaseHelper.EscapeSQLString(newName));

			DatabaseHelper.PerformSQLQuery(cmd, false, false, true);
		}

		public static List<User> Users { get; private set; }
		public static List<User> DoctorUsers { get; private set; }
		public static List<User> SecretaryUsers { get; private set; }
		public static List<User> AdminUsers { get; private set; }

		/// <summary>
		/// Cached from the type initializer. Only a server install can count as using the local
		/// server.
		/// </summary>
		public static bool IsServer { get { return isServer; } }

		// controlla se usa il server come stazione singola
		public static bool IsUsingLocalServer
		{
			get
			{
				if (!isServer) return false;
				string strDatabaseComputer = GetDatabaseComputer();
				if (strDatabaseComputer == "127.0.0.1" || strDatabaseComputer == "localhost") return true;
				return false;
			}
		}

		// Proprietà
		public static int DoctorCount { get; private set; }
		/// <summary>
		/// Opens the password dialog when no password is stored yet. If the user cancels, the value
		/// is still null and is returned as null.
		/// </summary>
		public static string ServerAdminPassword
		{
			get
			{
				if (string.IsNullOrEmpty(_serverAdminPassword))
				{
					AskServerAdminPassword();
				}
				return _serverAdminPassword;
			}
		}

		public static bool SharedBilling { get { return sharedBilling; } }
		public static bool SharedCustomColours { get { return sharedCustomColours; } }

		/// <summary>
		/// Per-doctor tables. CreateViewsScript gives each one a view named
		/// &lt;table&gt;_&lt;index&gt; that shows only that doctor's rows, and the drop and delete
		/// scripts below walk the same list.
		/// </summary>
		private static string[] tablesForViews = new string[] { "Bills", "BillItems", "DiscountedPrices", "PrestationQueues", "Prestations", "PrestationsInAppointments",
                                                   "ScheduleCustomColours", "Thumbnails", "Visits", "WarehouseItems", "DigitalSignatures"
                                                 };

		/// <summary>
		/// Tables whose per-doctor views also show rows with DoctorIndex 0, the rows shared by all
		/// doctors.
		/// </summary>
		private static string[] tablesForViewsShared = new string[] { "Appointments", "CustomLists", "TextTemplates" };

		/// <summary>
		/// Tables that also get a &lt;table&gt;_0 view over the shared rows, written by
		/// CreateViewsScriptForZero during database creation.
		/// </summary>
		public static string[] tablesForViewsForZero = new string[] { "Bills", "BillItems" };

		// esegue una query suddivisa in blocchi separati da GO
		private static object ExecuteBatchQuery(string query, SqlConnection connection)
		{
			// Runs a script batch by batch on an open connection, the way a GO separator splits
			// it. For example, "USE master\r\nGO\r\nSELECT 1" runs "USE master\n" and then "SELECT
			// 1\n" and returns 1. Only the scalar of the last batch that ran is returned.
			object returnValue = null;

			string cmdText = string.Empty;

			SqlCommand command = new SqlCommand(string.Empty, connection);
			// ConnectionTimeout is in seconds, so each batch gets the 500 or 800 seconds that
			// CreateAdminConnection set.
			command.CommandTimeout = connection.ConnectionTimeout;

			// Execute
			query += "\nGO"; // make sure last batch is executed.
			// The line breaks \n, \r and \r\n all act as separators, and empty entries are
			// dropped. A Windows line ending therefore never leaves an empty line or a stray \r
			// behind.
			foreach (string line in query.Split(new string[] { "\n", "\r", "\r\n" },
				StringSplitOptions.RemoveEmptyEntries))
			{
				string sLine = line.Trim();
				if (sLine == "")
				{
					continue;
				}

				// A trimmed line that is GO in any letter case ends a batch, so the lower-case
				// "go" in RestoreDB's script also splits it.
				if (sLine.ToUpperInvariant() == "GO")
				{
					// Two GO lines in a row, or a GO at the start, would give an empty batch. Such
					// a batch is skipped instead of being sent to the server.
					if (cmdText.Trim().Length == 0)
					{
						continue;
					}
					command.CommandText = cmdText;
					// ExecuteScalar runs every batch, even one that returns no rows. The result of
					// each batch replaces the one before it.
					returnValue = command.ExecuteScalar();
					cmdText = string.Empty;
				}
				else
				{
					// Lines are kept trimmed and joined with \n, so leading indentation inside a
					// batch is lost.
					cmdText += sLine + "\n";
				}
			}

			command.Dispose();

			return returnValue;
		}

		// Metodo Eseguzione query nel database
		public static object PerformSQLQuery(string query, bool executeScalarAndReturnValue = false, bool useIntegratedSecurity = false, bool notifyError = true)
		{
			// No Initial Catalog is set, so the script must choose its own database with USE.
			// Callers do this with "USE MedicalCabinet" or "USE master".
			SqlConnection adminConnection = CreateAdminConnection(useIntegratedSecurity, false);
			SqlCommand command = null;
			object returnValue = null;
			try
			{
				adminConnection.Open();
				// On the local server the batch helper of the Brividor.VelriTra.Sql library runs
				// the whole script. On a remote server the choice below depends on whether the
				// script contains GO lines.
				if (IsUsingLocalServer)
				{
					returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, executeScalarAndReturnValue, adminConnection, 30);
				}
				else
				{
					// A script with a line that starts with GO goes through the batch runner
					// above, which always uses ExecuteScalar and ignores
					// executeScalarAndReturnValue.
					if (query.Contains("\nGO"))
					{
						returnValue = DatabaseHelper.ExecuteBatchQuery(query, adminConnection);
					}
					else
					{
						command = new SqlCommand(query, adminConnection);
						command.CommandTimeout = adminConnection.ConnectionTimeout;

						// Without a scalar request, the result is the row count from
						// ExecuteNonQuery, boxed as an int.
						if (executeScalarAndReturnValue)
							returnValue = command.ExecuteScalar();
						else
							returnValue = command.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				// The text joins the message of the outer exception and, if there is one, the
				// message of the inner exception, in the form "message: inner message".
				string s = string.Format("{0}: {1}", ex.Message, ex.InnerException == null ? "" : ex.InnerException.Message);
				LogHelper.LogMe("ERROR: " + s);
				if (notifyError) MessageBox.Show(s, "Si è verificato un errore");
				// The exception is logged, and shown when notifyError is true, and is then passed
				// on in every case. Callers decide whether the work goes on.
				throw ex;
			}
			finally
			{
				// The connection is closed and disposed whether the query worked or failed.
				adminConnection.Close();
				adminConnection.Dispose();
				if (command != null) command.Dispose();
			}

			return returnValue;
		}

		/// <summary>
		/// Asks for the sa password and tests it with a real connection, and offers a retry as long
		/// as the user answers Yes. It returns true only when a connection opened; then the
		/// password is stored and the user lists and shared flags are loaded.
		/// </summary>
		public static bool AskServerAdminPassword()
		{
			string pw = null;
			var form = new AdminPasswordDialog();

			if (form.ShowDialog() == DialogResult.Cancel)
			{
				form.Dispose();
				return false;
			}

			pw = form.AdminPassword;
			form.Dispose();

			string sqlComputerAndPort;
			// Chooses the host in the same way as CreateAdminConnection, so the test reaches the
			// same server that later queries use.
			if (IsUsingLocalServer)
				sqlComputerAndPort = "localhost";
			else
				sqlComputerAndPort = string.Format("{0},{1}", GetDatabaseComputer(), GetSqlServerPort());

			// The test string has no Initial Catalog, so a correct password is accepted even
			// before the MedicalCabinet database exists.
			SqlConnection connection = new SqlConnection(string.Format("Data Source={0}\\{1};uid=sa;pwd={2}", sqlComputerAndPort, SqlInstanceName, pw));
			try
			{
				connection.Open();

				// The password is stored before GetUsers and GetSharedTablesConfiguration run,
				// because both build their connections from the stored value.
				_serverAdminPassword = pw;
				GetUsers();
				GetSharedTablesConfiguration(false);
				return true;
			}
			catch
			{
				pw = null;
				// Each retry is a recursive call, so every attempt opens a new dialog and its own
				// test connection.
				if (MessageBox.Show("Password errata, riprovare ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
					return AskServerAdminPassword();
				else
					return false;
			}
			finally
			{
				connection.Close();
				connection.Dispose();
			}
		}

		/// <summary>
		/// Returns a connection that has not been opened; the caller opens it and must dispose it.
		/// On a remote server with port 2301 it yields, for example, "Data
		/// Source=SRV,2301\SQLEXPRESS;uid=sa;pwd=…;Connection Timeout=800;Initial
		/// Catalog=MedicalCabinet".
		/// </summary>
		public static SqlConnection CreateAdminConnection(bool integratedSecurity = false, bool selectInitialCatalog = true)
		{
			string connectionString;
			string sqlComputerAndPort;
			int connectionTimeout;
			if (IsUsingLocalServer)
			{
				sqlComputerAndPort = "localhost";
				connectionTimeout = 500;
			}
			else
			{
				// Windows authentication is turned off for a remote server, so it is used only
				// with the local instance.
				integratedSecurity = false;
				sqlComputerAndPort = string.Format("{0},{1}", GetDatabaseComputer(), GetSqlServerPort());
				connectionTimeout = 800;
			}

			if (integratedSecurity)
			{
				// The integrated-security string always names localhost and never uses the
				// configured port.
				connectionString = string.Format("Data Source=localhost\\{0};Integrated Security=True;Connection Timeout={1}", SqlInstanceName, connectionTimeout);
			}
			else
			{
				connectionString = string.Format("Data Source={0}\\{1};uid=sa;pwd={2};Connection Timeout={3}", sqlComputerAndPort, SqlInstanceName, _serverAdminPassword, connectionTimeout);
			}

			// Callers that create or detach the database pass false here, because MedicalCabinet
			// may not exist or must not be in use.
			if (selectInitialCatalog) connectionString += ";Initial Catalog=MedicalCabinet";

			var connection = new SqlConnection(connectionString);

			return connection;
		}

		internal static void StopServer()
		{
			// Stops the Windows service named MSSQL$<instance> through net.exe and blocks until
			// net.exe has exited.
			var pr = Process.Start("net", string.Format("stop \"MSSQL${0}\"", SqlInstanceName));
			pr.WaitForExit();
		}

		internal static void StartServer()
		{
			var pr = Process.Start("net", string.Format("start \"MSSQL${0}\"", SqlInstanceName));
			pr.WaitForExit();
		}

		//rimpiazza gli apici singoli con due apici singoli
		public static string EscapeSQLString(string originalString)
		{
			// Doubles each single quote so the value can sit inside '…' in a SQL statement; for
			// example, l'altro becomes l''altro. A null or empty string is returned as it was.
			if (!string.IsNullOrEmpty(originalString)) return originalString.Replace("'", "''");
			else return originalString;
		}

		// raddoppia le parentesi quadre chiuse nei nomi racchiusi tra [ ]
		private static string EscapeSQLIdentifier(string identifier)
		{
			// Doubles each closing bracket so the name can sit inside [ … ]; for example, a]b
			// becomes a]]b. A null or empty string is returned as it was.
			if (!string.IsNullOrEmpty(identifier)) return identifier.Replace("]", "]]");
			else return identifier;
		}

		// legge dal database la struttura di chat e contabilità
		internal static void GetSharedTablesConfiguration(bool notifyError)
		{
			// Billing and colours start as shared. If a query below fails, the method returns, and
			// the flags not yet read keep these defaults; queues and warehouse keep their earlier
			// values. A single distinct index means shared: BillsIndex values 0, 0, 0 count 1,
			// while 0, 2, 3 count 3.
			sharedBilling = true;
			sharedCustomColours = true;

			// Each query contains no GO line, so on a remote server it runs as one command. Its
			// COUNT result is cast straight to int.
			try
			{
				// la query darà un risultato diverso da 1 se ci sono più colonne DISTINTE tra i medici, quindi vorrà dire che non sono shared
				sharedBilling = 1 == (int)DatabaseHelper.PerformSQLQuery("USE MedicalCabinet\r\nSELECT COUNT(DISTINCT BillsIndex) FROM Doctors\r\nUSE Master", true, false, notifyError);
			}
			catch
			{
				// Returns at the first failure, so warehouse and queues are not read after billing
				// or colours fail.
				return;
			}
			try
			{
				sharedCustomColours = 1 == (int)DatabaseHelper.PerformSQLQuery("USE MedicalCabinet\r\nSELECT COUNT(DISTINCT ScheduleColoursIndex) FROM Doctors\r\nUSE Master", true, false, notifyError);
			}
			catch
			{
				return;
			}
			try
			{
				sharedWarehouse = 1 == (int)DatabaseHelper.PerformSQLQuery("USE MedicalCabinet\r\nSELECT COUNT(DISTINCT WarehouseItemsIndex) FROM Doctors\r\nUSE Master", true, false, notifyError);
			}
			catch
			{
				return;
			}
			// Queues are read last, and a failure here is ignored because no flag follows.
			try
			{
				sharedQueues = 1 == (int)DatabaseHelper.PerformSQLQuery("USE MedicalCabinet\r\nSELECT COUNT(DISTINCT PrestationQueuesIndex) FROM Doctors\r\nUSE Master", true, false, notifyError);
			}
			catch
			{
			}
		}

		public static bool ChangeDatabase(string newDatabaseDirectory, bool detachOld)
		{
			// Re-attaches MedicalCabinet from the .mdf and _log.ldf files in newDatabaseDirectory.
			// It makes sa the owner, turns trustworthy on, re-maps each cached user, and then
			// stores the folder in the registry.
			Helpers.SetFolderPermissions(newDatabaseDirectory);

			// Prima stacco il database corrente
			if (detachOld)
			{
				// The detach sets the database read-only with ROLLBACK IMMEDIATE, which ends open
				// transactions of other sessions, and then runs sp_detach_db. A failure is only
				// shown, and the attach below still runs.
				try
				{
					string attachCommand = "USE master\r\nGO\r\nALTER DATABASE MedicalCabinet SET READ_ONLY WITH ROLLBACK IMMEDIATE\r\nGO\r\nsp_detach_db 'MedicalCabinet'\r\nGO\r\n";
					DatabaseHelper.PerformSQLQuery(attachCommand, false, false, true);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}

			// Collego il database dalla directory specificata
			string attachCommand2 = string.Format("USE master\r\nGO\r\nsp_attach_db 'MedicalCabinet', '{0}\\MedicalCabinet.mdf', '{0}\\MedicalCabinet_log.ldf'\r\nGO\r\n", newDatabaseDirectory.Replace("'", "''"));
			// Ownership and trustworthy are set on the newly attached database before the user
			// logins are re-mapped.
			attachCommand2 += "use MedicalCabinet\r\nGO\r\nsp_changedbowner 'sa'\r\nGO\r\nALTER DATABASE MedicalCabinet set trustworthy on\r\nGO\r\n";

			// Every user cached by GetUsers gets its own Auto_Fix batch, so a database user whose
			// login link was lost is mapped again to the server login with the same name.
			foreach (var user in DatabaseHelper.Users)
			{
				attachCommand2 += string.Format("sp_change_users_login 'Auto_Fix', '{0}'", DatabaseHelper.EscapeSQLString(user.name));
				attachCommand2 += "\r\nGO\r\n";
			}
			// If the attach script throws, the exception leaves the method before the registry is
			// written, so the stored folder does not change.
			DatabaseHelper.PerformSQLQuery(attachCommand2, false, false, true);

			// Scrivo la nuova directory nel registro
			Registry.SetValue(Helpers.baseRegistryKey, "DatabaseDirectory", newDatabaseDirectory);

			return true;
		}

		// Imposta il nome del computer sul file di configurazione nella directory dell'applicazione
		internal static void SetNewDatabaseComputer(string newDatabaseComputer, DatabaseChooserForm form)
		{
			// imposto nel file di configurazione nella directory corrente
			try
			{
				// Reads the whole config file as text, changes the Data Source host and writes the
				// file back as UTF-8.
				string strConfig = File.ReadAllText(configFilePath);
				// The pattern is greedy, and . does not cross a line break, so the match runs up
				// to the last comma on the same line. "Data Source=OLD,2301\…" becomes "Data
				// Source=NEW,2301\…" when that is the only comma on the line.
				strConfig = Regex.Replace(strConfig, "Data Source=.+,", "Data Source=" + newDatabaseComputer + ",");
				File.WriteAllText(configFilePath, strConfig, Encoding.UTF8);
			}
			catch (Exception ex)
			{
				LogHelper.LogMe("Exception while setting db  computer: " + ex.Message);
				// A read or write failure is logged and shown on the chooser form when one is
				// given. The config file then stays as it was.
				if (form != null) form.SetStatus(string.Format(Properties.Resources.IncorrectConfigurationString));
			}
		}

		// Prende dal file di configurazione il nome del computer del database
		internal static string GetDatabaseComputer()
		{
			// Pulls the host part out of the first Data Source value in the config file.
			string strConfig = File.ReadAllText(configFilePath);
			// 14 is the length of the search text ="Data Source=, so f points at the first
			// character of the host name.
			int f = strConfig.IndexOf("=\"Data Source=") + 14;
			string computerName = strConfig.Substring(f);
			// The host ends at the first comma, backslash, semicolon or quote. For example, ="Data
			// Source=SRV,2301\SQLEXPRESS;… gives SRV.
			int x = computerName.IndexOfAny(new[] { ',', '\\', ';', '"' });
			if (x != -1) computerName = computerName.Remove(x);
			return computerName;
		}

		// Togli la compressione alla directory specificata
		internal static void UncompressDirectory(string databaseDirectory)
		{
			// A WMI object path needs doubled backslashes, so C:\Db becomes
			// Win32_Directory.Name="C:\\Db".
			string databaseDirectoryDuplicateSlashes = databaseDirectory.Replace(@"\", @"\\");
			string pathToConfigFile = "Win32_Directory.Name=\"" + databaseDirectoryDuplicateSlashes + "\"";
			try
			{
				// Calls the Uncompress method of Win32_Directory on the folder. A missing folder
				// or a WMI error is ignored, and the caller goes on.
				using (ManagementObject dir = new ManagementObject(pathToConfigFile))
				{
					//invoke the method
					ManagementBaseObject outParams =
					dir.InvokeMethod("Uncompress", null, null);
				}
			}
			catch
			{
			}
		}

		// controlla se il testo ha custrodini non saniti (ad esempio apici singoli)
		internal static bool IsTextAlphaAndNumbers(string text, bool allowApostrophes = false)
		{
			// Accepts letters, digits, space, underscore, hyphen and dot, and apostrophes only
			// when allowApostrophes is true. For example, "Studio_1" passes and "a;b" fails, and
			// an empty string passes.
			foreach (char c in text.ToCharArray())
			{
				if (c == '\'')
				{
					if (!allowApostrophes) return false;
				}
				else if (!Char.IsLetterOrDigit(c) && c != ' ' && c != '_' && c != '-' && c != '.')
				{
					return false;
				}
			}
			return true;
		}

		// apre il firewall windows per le comunicazioni di chat e del database
		internal static void OpenWindowsFirewallForSQLServerAndChat()
		{
			// The instance's folder name under the SQL Server install comes from the registry,
			// with "MSSQL.1" when the value is missing.
			string version = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", SqlInstanceName, "MSSQL.1");

			string sqlSslPath = string.Format(@"{0}\Microsoft SQL Server", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

			// Path of sqlservr.exe for that instance under Program Files.
			string fullSqlServerPath = sqlSslPath + "\\" + version + @"\MSSQL\Binn\sqlservr.exe";
			try
			{
				string firewallCommandLine = string.Format("firewall set allowedprogram program=\"{0}\" name={1} mode=enable", fullSqlServerPath, "SQLSERVER");
				Process.Start("netsh", firewallCommandLine);
				// Both netsh calls start without waiting for them to end, and their exit codes are
				// not checked. Only a failure to start the process reaches the catch.
				Process.Start("netsh", "firewall add portopening TCP 5488 DoctorsOffice_Chat");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Windows Firewall Error:\r\n" + ex.Message);
			}
		}

		// restituisce la porta per la comunicazione del server
		public static int GetSqlServerPort()
		{
			// The port defaults to 2301 when the value is missing, and also when reading it
			// throws, for example because the value is not a DWORD.
			int port = 2301;
			try
			{
				port = (int)Registry.GetValue(Helpers.baseRegistryKey, "SqlServerPort", 2301);
			}
			catch
			{
				port = 2301;
			}

			return port;
		}

		// imposta la porta di comunicazione per il server e riavvia il servizio
		internal static bool SetSqlServerPort(int port, bool changeServerToo)
		{
			// When changeServerToo is true, the server must take the new port and restart first.
			// If that fails, neither the config file nor the registry is changed.
			if (changeServerToo)
			{
				try
				{
					if (!SetTcpPort(port))
					{
						return false;
					}
				}
				catch
				{
					return false;
				}
			}

			// modifico il file di configurazione
			try
			{
				// The port in the config file sits between the comma after the host and the
				// backslash before the instance name.
				string strConfig = File.ReadAllText(configFilePath, Encoding.UTF8);

				// selezione dell'indirizzo del server e computer per rimpiazzare la porta
				int f = strConfig.IndexOf("Data Source=");
				// x is the first comma after "Data Source=", and f then moves to the first
				// backslash after that comma.
				int x = strConfig.IndexOf(',', f);
				f = strConfig.IndexOf('\\', x);
				// For Data Source=SRV,2301\SQLEXPRESS, strOld is ",2301\". With port 1450, every
				// ",2301\" in the file becomes ",1450\".
				string strOld = strConfig.Substring(x, f - x + 1);

				// string.Replace changes every occurrence of the old text in the file, not only
				// the one that was found.
				strConfig = strConfig.Replace(strOld, string.Format(",{0}\\", port));
				File.WriteAllText(configFilePath, strConfig, Encoding.UTF8);
			}
			catch
			{
				return false;
			}

			// scrivo la porta nel registro
			Registry.SetValue(Helpers.baseRegistryKey, "SqlServerPort", port);
			return true;
		}


		// imposta utilizzo della cifratura per la connessione, per importazione doc
		internal static void SetSSLInConnection(bool useIt)
		{
			// Encryption is turned on by inserting this text right after "Initial
			// Catalog=MedicalCabinet;" in the connection string, and turned off by deleting it,
			// matched without regard to case.
			string useEncryptionConnString = @"Encrypt='true';trustServerCertificate=true;";
			string defaultConnString = @"Initial Catalog=MedicalCabinet;";

			try
			{
				string strConfig = File.ReadAllText(configFilePath);
				if (!useIt)
				{
					// The text contains no regex special characters, so Regex.Replace here removes
					// each literal occurrence.
					strConfig = Regex.Replace(strConfig, useEncryptionConnString, "", RegexOptions.IgnoreCase);
				}
				else
				{
					// imposto crittografia
					if (!strConfig.ToUpper().Contains(useEncryptionConnString.ToUpper()))
						strConfig = Regex.Replace(strConfig, defaultConnString, defaultConnString + useEncryptionConnString);
				}
				// The file is written back even when nothing changed, for example when encryption
				// was already on.
				File.WriteAllText(configFilePath, strConfig, Encoding.UTF8);
			}
			catch (Exception ex)
			{
				LogHelper.LogMe("Exception while setting db  computer: " + ex.Message);
			}
		}

		// Imposta porta TCP
		private static bool SetTcpPort(int port)
		{
			// Makes the SQL Server instance listen on a fixed TCP port and then restarts the
			// service. It returns false if a registry step throws or if the restart fails.
			LogHelper.LogMe("Setting Tcp ports");
			// scrivo nel registro la porta server che non utilizza le porte dinamiche
			try
			{
				// The instance's folder name, for example "MSSQL.1", selects the registry branch
				// that holds its network settings.
				string version = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", SqlInstanceName, "MSSQL.1");

				string keyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\" + version + @"\MSSQLServer";
				string tcpPath = keyPath + @"\SuperSocketNetLib\Tcp";

				// Turns on the TCP protocol for the instance.
				Registry.SetValue(tcpPath, "Enabled", 1);

				// rimuovo dynamicports e inserisco port su tutti gli indirizzi IP
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\" + version + @"\MSSQLServer\SuperSocketNetLib\Tcp");
				// Each subkey under Tcp gets the fixed port, and its dynamic port value is
				// cleared, so no address falls back to a dynamic port. If the key is missing,
				// OpenSubKey returns null, the loop throws and the catch returns false.
				foreach (var subkeyname in key.GetSubKeyNames())
				{
					Registry.SetValue(tcpPath + "\\" + subkeyname, "TcpPort", port.ToString());
					Registry.SetValue(tcpPath + "\\" + subkeyname, "TcpDynamicPorts", "");
				}
				key.Close();

				//imposto la porta per tutti gli IP sopra definiti
				Registry.SetValue(string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\SuperSocketNetLib\Tcp", SqlInstanceName), "TcpPort", port.ToString());

				// Registry changes take effect only after the restart below.
				LogHelper.LogMe("Done setting tcp ports");
			}
			catch (Exception ex)
			{
				LogHelper.LogMe("ERROR: while setting tcp ports: " + ex.Message);
				Application.DoEvents();
				return false;
			}

			// riavvio del servizio per attivare le modifiche
			return DatabaseHelper.RestartSqlService();
		}

		// riavvia servizio SQL
		internal static bool RestartSqlService()
		{
			// Stops the instance's service, waits for it to reach Stopped, and starts it again. It
			// does not wait for the service to report Running.
			ServiceController controller = new ServiceController("MSSQL$" + SqlInstanceName, ".");
			try
			{
				controller.Stop();
			}
			catch (Exception ex)
			{
				LogHelper.LogMe("Can't stop sql service: " + ex.Message);
			}
			int counter = 0;
			// Each pass sleeps one second and creates a new controller so the status is read
			// fresh. The counter ends the wait after at most 62 seconds, and the start is tried
			// even if the service never stopped.
			while (controller.Status != ServiceControllerStatus.Stopped)
			{
				Thread.Sleep(1000);
				controller.Dispose();
				controller = new ServiceController("MSSQL$" + SqlInstanceName, ".");
				if (counter++ > 60) break;
			}
			try
			{
				// A failed start returns false. The method does not check whether the service
				// actually comes up.
				controller.Start();
			}
			catch (Exception ex)
			{
				LogHelper.LogMe("Can't start sql service: " + ex.Message);
				return false;
			}

			controller.Dispose();
			return true;
		}

		// controlla se il database specificato è quello utilizzato dalla connessione 
		public static bool IsCurrentDatabaseFile(string dbFile)
		{
			// Accertarsi che lo stato sia corretto
			try
			{
				// Compares the FileName of MedicalCabinet in sysdatabases with dbFile, ignoring
				// case. A query error is shown by PerformSQLQuery and then counts as false.
				string file = (string)DatabaseHelper.PerformSQLQuery("SELECT FileName FROM sysdatabases WHERE [Name] = 'MedicalCabinet'", true);
				if (String.Compare(file, dbFile, true) == 0)
				{
					LogHelper.LogMe("Current DB File Location Check = true");
					return true;
				}
			}
			catch { }
			return false;
		}

		// restituisce il percorso del database connesso
		public static string CurrentDatabaseFile
		{
			get
			{
				// Accertarsi che lo stato sia corretto
				try
				{
					// Returns the path of the data file on the server, or null when the query
					// fails.
					string file = (string)DatabaseHelper.PerformSQLQuery("SELECT FileName FROM sysdatabases WHERE [Name] = 'MedicalCabinet'", true);
					return file;
				}
				catch { }
				return null;
			}
		}

		// setta i permessi dell'utente nel database
		internal static bool SetPermissions(User user, bool[] permissions)
		{
			// Writes nine permission flags taken from the array. It also writes VisitsPermission,
			// which is derived from the user type. Both the values and the row ID are sent as
			// parameters.
			SqlConnection adminConnection = CreateAdminConnection(false, true);
			if (adminConnection == null) return false;
			SqlCommand command = new SqlCommand("UPDATE Users SET VisitsPermission = @VisitsPermission, ClientProfilePermission = @ClientProfilePermission, ReportsPermission = @ReportsPermission, BillingPermission = @BillingPermission, BillingRecapPermission = @BillingRecapPermission, PrestationsEditPermission = @PrestationsEditPermission, FeesPermission = @FeesPermission, ScheduleEditPermission = @ScheduleEditPermission, GenericExportPermission=@GenericExportPermission, DatabaseLogPermission=@DatabaseLogPermission WHERE ID = @ID", adminConnection);
			// permissions must hold at least nine values, in the order returned by GetPermissions:
			// client profile, reports, billing, billing recap, prestations edit, fees, schedule
			// edit, generic export and database log.
			int i = 0;
			// Visits access is set from the user type: every type except Secretary gets it,
			// whatever the array says.
			command.Parameters.Add("@VisitsPermission", SqlDbType.Bit).Value = (user.userType != UserType.Secretary);
			command.Parameters.Add("@ClientProfilePermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@ReportsPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@BillingPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@BillingRecapPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@PrestationsEditPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@FeesPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@ScheduleEditPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@GenericExportPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@DatabaseLogPermission", SqlDbType.Bit).Value = permissions[i++];
			command.Parameters.Add("@ID", SqlDbType.Int).Value = user.id;

			try
			{
				adminConnection.Open();
				command.ExecuteNonQuery();
				command.Dispose();
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				adminConnection.Close();
				adminConnection.Dispose();
				command.Dispose();
			}
		}


		// rinomina utente a database
		public static bool RenameUserInDB(string oldUserName, int doctorIndex, string newUserName, string newPassword, UserType? userType = null)
		{
			// Replaces the server login and the database user oldUserName with newUserName, which
			// gets newPassword. It renames the Users row for this doctor index and adds the user
			// to the role that matches its type. It returns false after showing any error.
			SqlConnection adminConnection = CreateAdminConnection(false, true);
			SqlCommand command = null;
			// Escaped copies for the N'…' string literals; the names inside […] use
			// EscapeSQLIdentifier instead.
			string newUserName2 = EscapeSQLString(newUserName), oldUserName2 = EscapeSQLString(oldUserName);

			try
			{
				adminConnection.Open();

				// se non specificato recupero il tipo utente
				if (userType == null)
				{
					try
					{
						command = new SqlCommand("SELECT UserType FROM Users WHERE LoginName=@OldLoginName", adminConnection);
						command.Parameters.Add("@OldLoginName", SqlDbType.VarChar).Value = oldUserName;

						// Without a type from the caller, the type is read from the Users row. If
						// the lookup fails, userType stays null, and the switch below throws and
						// ends in the outer catch.
						userType = (UserType)(int)command.ExecuteScalar();
					}
					catch { }
					finally
					{
						command.Dispose();
					}
				}

				//Elimino il login
				string cmd = string.Format("IF EXISTS (SELECT * FROM sys.server_principals WHERE name = N'{0}') DROP LOGIN [{1}] ", oldUserName2, EscapeSQLIdentifier(oldUserName));
				// The old login and database user are dropped before the new ones are created.
				// When old and new names are the same, the login is therefore created again with
				// newPassword.
				command = new SqlCommand(cmd, adminConnection);
				command.ExecuteNonQuery();
				command.Dispose();

				//Elimino utente dal database (sia che fosse o meno nella chiave di registro sopra)
				cmd = string.Format("IF EXISTS (SELECT * FROM sys.database_principals WHERE name = N'{0}') DROP USER [{1}] ", oldUserName2, EscapeSQLIdentifier(oldUserName));
				// The database user is dropped separately, because dropping the login leaves the
				// user in the database.
				command = new SqlCommand(cmd, adminConnection);
				command.ExecuteNonQuery();
				command.Dispose();

				//Sistemo login a seconda dei parametri
				cmd = string.Format("IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'{0}') CREATE LOGIN [{1}] WITH PASSWORD=N'{2}', DEFAULT_DATABASE=[MedicalCabinet], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF", newUserName2, EscapeSQLIdentifier(newUserName), EscapeSQLString(newPassword));
				// The login is created with policy and expiration checks off and MedicalCabinet as
				// its default database.
				command = new SqlCommand(cmd, adminConnection);
				int i = command.ExecuteNonQuery();
				command.Dispose();
				if (i == 0) ChangeUserPassword(newUserName, newPassword);

				//Aggiungo utente al database
				cmd = string.Format("IF NOT EXISTS (SELECT * FROM sys.database_principals WHERE name = N'{0}') CREATE USER [{1}] FOR LOGIN [{1}] WITH DEFAULT_SCHEMA=[dbo]", newUserName2, EscapeSQLIdentifier(newUserName));
				// The database user is created for the login with the same name, with dbo as the
				// default schema.
				command = new SqlCommand(cmd, adminConnection);
				command.ExecuteNonQuery();

				// Auto_Fix links the database user to the server login with the same name.
				command = new SqlCommand(string.Format("sp_change_users_login 'Auto_Fix', '{0}'", newUserName2), adminConnection);
				command.ExecuteNonQuery();
				command.Dispose();

				//Sistemo credenziali in base alle tabelle del database Users
				command = new SqlCommand("UPDATE Users SET LoginName=@NewLoginName WHERE LoginName=@OldLoginName AND DoctorIndex=@DoctorIndex", adminConnection);
				// Only the Users row that has both the old name and this doctor index is renamed.
				command.Parameters.Add("@NewLoginName", SqlDbType.VarChar).Value = newUserName;
				command.Parameters.Add("@OldLoginName", SqlDbType.VarChar).Value = oldUserName;
				command.Parameters.Add("@DoctorIndex", SqlDbType.Int).Value = doctorIndex;
				command.ExecuteNonQuery();
				command.Dispose();

				// aggiungo l'utente al ruolo
				string role;
				// The role name is the type name plus "_" and the doctor index. For example, a
				// Doctor with index 2 joins DoctorRole_2.
				switch (userType.Value)
				{
					case UserType.Secretary:
						role = "SecretaryRole";
						break;
					case UserType.Doctor:
						role = "DoctorRole";
						break;
					case UserType.Admin:
						role = "AdminRole";
						break;
					default:
						MessageBox.Show("errore !");
						role = null;
						break;
				}

				// Index 0 is mapped to 1, so a user with doctor index 0 joins the role of doctor
				// 1; for example, a Secretary with index 0 joins SecretaryRole_1.
				command = new SqlCommand(string.Format("sp_addrolemember N'{0}_{1}', N'{2}'", role, doctorIndex == 0 ? 1 : doctorIndex, EscapeSQLString(newUserName)), adminConnection);
				command.ExecuteNonQuery();
				command.Dispose();
			}
			catch (Exception ex)
			{
				// Any failure in the steps above is shown and returns false. Steps that already
				// ran stay done, for example an old login that was dropped.
				MessageBox.Show("Error ! " + ex.Message);
				return false;
			}
			finally
			{
				adminConnection.Close();
				adminConnection.Dispose();
			}

			// The flag is set only after every step above has succeeded.
			renamedSomething = true;
			return true;
		}


		// ritorna i permessi dell'utente
		internal static bool[] GetPermissions(string userName)
		{
			// Returns the nine flags of the first Users row with this login name, in the order
			// SetPermissions reads them. It returns null when no row matches or the read fails.
			SqlConnection adminConnection = CreateAdminConnection(false, true);
			if (adminConnection == null) return null;
			SqlCommand command = new SqlCommand("SELECT * FROM Users WHERE LoginName=@LoginName", adminConnection);
			command.Parameters.Add("@LoginName", SqlDbType.VarChar).Value = userName;

			try
			{
				adminConnection.Open();

				SqlDataReader rdr = command.ExecuteReader();
				// An unknown login name gives null instead of an array of false values.
				if (!rdr.Read()) return null;

				List<bool> boolList = new List<bool>();

				// The (bool) casts throw on a NULL column, and the catch then shows the error and
				// returns null.
				boolList.Add((bool)rdr["ClientProfilePermission"]);
				boolList.Add((bool)rdr["ReportsPermission"]);
				boolList.Add((bool)rdr["BillingPermission"]);
				boolList.Add((bool)rdr["BillingRecapPermission"]);
				boolList.Add((bool)rdr["PrestationsEditPermission"]);
				boolList.Add((bool)rdr["FeesPermission"]);
				boolList.Add((bool)rdr["ScheduleEditPermission"]);
				boolList.Add((bool)rdr["GenericExportPermission"]);
				boolList.Add((bool)rdr["DatabaseLogPermission"]);

				rdr.Close();
				rdr.Dispose();
				return boolList.ToArray();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return null;
			}
			finally
			{
				adminConnection.Close();
				adminConnection.Dispose();
				command.Dispose();
			}
		}

		// ottieni dati medici
		internal static List<Doctor> GetDoctors()
		{
			// Loads every row of Doctors, ordered by DoctorIndex, into Doctor objects. A failure
			// is shown and returns null instead of a partial list, so callers test for null as
			// well as for an empty list.
			List<Doctor> docList = new List<Doctor>();
			SqlConnection adminConnection = CreateAdminConnection(false, true);
			if (adminConnection == null) return null;
			// Ordered by DoctorIndex, so position i in the list matches the order in which doctors
			// get their indexes during database creation.
			SqlCommand command = new SqlCommand("SELECT * FROM Doctors ORDER BY DoctorIndex", adminConnection);

			try
			{
				adminConnection.Open();
				SqlDataReader rdr = command.ExecuteReader();
				while (rdr.Read())
				{
					Doctor doc = new Doctor();
					doc.doctorIndex = (int)rdr["DoctorIndex"];
					// Title, surname and name are cast directly, so a NULL in any of them fails
					// the whole load. Text fields read with ToString() give an empty string
					// instead.
					doc.title = (string)rdr["Title"];
					doc.surname = (string)rdr["Surname"];
					doc.name = (string)rdr["Name"];
					doc.profession = rdr["Profession"].ToString();
					doc.birthPlace = rdr["BirthPlace"].ToString();
					doc.taxID1 = rdr["TaxIDNumber"].ToString();
					doc.taxID2 = rdr["TaxIDNumber2"].ToString();
					doc.addressStreet = rdr["AddressStreet"].ToString();
					doc.addressPostalCode = rdr["AddressPostalCode"].ToString();
					doc.addressCity = rdr["AddressCity"].ToString();
					doc.addressProvince = rdr["AddressProvince"].ToString();
					doc.phone = rdr["HomePhone"].ToString();
					doc.mobile = rdr["MobilePhone"].ToString();
					doc.email = rdr["Email"].ToString();
					doc.notes = rdr["Notes"].ToString();

					doc.type = (int)rdr["DoctorType"];

					doc.BillsIndex = (int)rdr["BillsIndex"];

					// A NULL Sex counts as not female, and a NULL BirthDate leaves the field at
					// its default.
					object obj = rdr["Sex"];
					if (obj == DBNull.Value)
						doc.sexIsFemale = false;
					else
						doc.sexIsFemale = (bool)obj;

					obj = rdr["BirthDate"];
					if (obj != DBNull.Value)
						doc.birthDate = (DateTime)obj;

					obj = rdr["Colour"];
					if (obj != DBNull.Value)
						doc.colour = Color.FromArgb((int)obj);
					else
						doc.colour = Color.Empty;

					// The stored integer is converted straight to the fee method enum, and the fee
					// columns below must not be NULL.
					doc.FeeMethod = (Doctor.DoctorFeeMethod)(int)rdr["DoctorFeeMethod"];
					doc.HourlyAmount = (int)rdr["HourlyAmount"];
					doc.FestiveSurcharge = (int)rdr["FestiveSurcharge"];
					doc.DoctorFeeUsesVAT = (bool)rdr["DoctorFeeUsesVAT"];
					doc.ExtraDetailsInBilling = (bool)rdr["ExtraDetailsInBilling"];

					obj = rdr["Disabled"];
					if (obj != DBNull.Value)
						doc.disabled = (bool)obj;
					else
						doc.disabled = false;

					docList.Add(doc);
				}

				return docList;
			}
			catch (Exception ex)
			{
				// Any read or cast error is shown and returns null.
				MessageBox.Show(ex.Message);
				return null;
			}
			finally
			{
				adminConnection.Close();
				adminConnection.Dispose();
				command.Dispose();
			}
		}

		// ottieni utenti
		internal static void GetUsers()
		{
			// Clears and refills the four cached user lists from the Users table, then sets
			// DoctorCount. On a read error the lists hold the rows read so far.
			Users.Clear();
			SecretaryUsers.Clear();
			AdminUsers.Clear();
			DoctorUsers.Clear();

			SqlConnection adminConnection = CreateAdminConnection(false, true);
			if (adminConnection == null) return;
			// Ordered by DoctorIndex and then UserType, so users of the same doctor come together.
			SqlCommand command = new SqlCommand("SELECT ID, DoctorIndex, LoginName, UserType FROM Users ORDER BY DoctorIndex, UserType", adminConnection);
			try
			{
				adminConnection.Open();
				SqlDataReader rdr = command.ExecuteReader();
				while (rdr.Read())
				{
					User user = new User();
					user.id = (int)rdr["ID"];
					user.doctorIndex = (int)rdr["DoctorIndex"];
					user.name = (string)rdr["LoginName"];
					user.userType = (UserType)(int)rdr["UserType"];

					Users.Add(user);

					// A user type other than the three listed goes only into Users.
					switch (user.userType)
					{
						case UserType.Secretary:
							SecretaryUsers.Add(user);
							break;
						case UserType.Doctor:
							DoctorUsers.Add(user);
							break;
						case UserType.Admin:
							AdminUsers.Add(user);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				adminConnection.Close();
				adminConnection.Dispose();
				command.Dispose();
			}

			// DoctorCount is the number of Doctor-type users and is set even after a read error.
			// UpdateSecurityRoles loops from 1 up to this count.
			DoctorCount = DoctorUsers.Count;
		}

		// modifica medico nel database
		internal static bool ModifyDoctorInDB(Doctor doctor)
		{
			// Updates every profile and fee field of the Doctors row whose DoctorIndex matches. It
			// shows any error and returns false; on success it returns true and sets
			// renamedSomething.
			SqlConnection adminConnection = CreateAdminConnection(false, true);
			if (adminConnection == null) return false;
			SqlCommand command = new SqlCommand("UPDATE Doctors SET Title=@Title, Surname=@Surname, [Name]=@Name, " +
						   "[Profession]=@Profession, [BirthPlace]=@BirthPlace, " +
						   "[BirthDate]=@BirthDate, [TaxIDNumber]=@TaxIDNumber, [TaxIDNumber2]=@TaxIDNumber2, " +
						   "[AddressStreet]=@AddressStreet, [AddressPostalCode]=@AddressPostalCode, " +
						   "[AddressCity]=@AddressCity, [AddressProvince]=@AddressProvince, " +
						   "[HomePhone]=@HomePhone, [MobilePhone]=@MobilePhone, [Email]=@Email, " +
						   "[Sex]=@Sex, [Notes]=@Notes, [DoctorType]=@DoctorType, " +
						   "[Colour]=@Colour, [Disabled]=@Disabled, [DoctorFeeMethod]=@DoctorFeeMethod, " +
						   "[HourlyAmount]=@HourlyAmount, [FestiveSurcharge]=@FestiveSurcharge, " +
						   "[DoctorFeeUsesVAT]=@DoctorFeeUsesVAT, [ExtraDetailsInBilling]=@ExtraDetailsInBilling " +
					       "WHERE [DoctorIndex]=@DoctorIndex", adminConnection);

			command.Parameters.Add("@Title", SqlDbType.VarChar).Value = doctor.title;
			command.Parameters.Add("@Surname", SqlDbType.VarChar).Value = doctor.surname;
			command.Parameters.Add("@Name", SqlDbType.VarChar).Value = doctor.name;
			command.Parameters.Add("@Profession", SqlDbType.VarChar).Value = doctor.profession;
			command.Parameters.Add("@BirthPlace", SqlDbType.VarChar).Value = doctor.birthPlace;
			command.Parameters.Add("@BirthDate", SqlDbType.DateTime).Value = doctor.birthDate;
			command.Parameters.Add("@TaxIDNumber", SqlDbType.VarChar).Value = doctor.taxID1;
			command.Parameters.Add("@TaxIDNumber2", SqlDbType.VarChar).Value = doctor.taxID2;
			command.Parameters.Add("@AddressStreet", SqlDbType.VarChar).Value = doctor.addressStreet;
			command.Parameters.Add("@AddressPostalCode", SqlDbType.VarChar).Value = doctor.addressPostalCode;
			command.Parameters.Add("@AddressCity", SqlDbType.VarChar).Value = doctor.addressCity;
			command.Parameters.Add("@AddressProvince", SqlDbType.VarChar).Value = doctor.addressProvince;
			command.Parameters.Add("@HomePhone", SqlDbType.VarChar).Value = doctor.phone;
			command.Parameters.Add("@MobilePhone", SqlDbType.VarChar).Value = doctor.mobile;
			command.Parameters.Add("@Email", SqlDbType.VarChar).Value = doctor.email;
			command.Parameters.Add("@Sex", SqlDbType.Bit).Value = doctor.sexIsFemale;
			command.Parameters.Add("@Notes", SqlDbType.VarChar).Value = doctor.notes;
			command.Parameters.Add("@DoctorType", SqlDbType.Int).Value = doctor.type;

			// Color.Empty is stored as NULL, which GetDoctors reads back as Color.Empty. Any other
			// colour is stored as its ARGB integer.
			SqlParameter param = command.Parameters.Add("@Colour", SqlDbType.Int);
			param.IsNullable = true;
			if (doctor.colour != Color.Empty)
				param.Value = doctor.colour.ToArgb();
			else
				param.Value = DBNull.Value;

			command.Parameters.AddWithValue("@DoctorFeeMethod", (int)doctor.FeeMethod);
			command.Parameters.AddWithValue("@HourlyAmount", doctor.HourlyAmount);
			command.Parameters.AddWithValue("@FestiveSurcharge", doctor.FestiveSurcharge);
			command.Parameters.AddWithValue("@DoctorFeeUsesVAT", doctor.DoctorFeeUsesVAT);
			command.Parameters.AddWithValue("@ExtraDetailsInBilling", doctor.ExtraDetailsInBilling);


			command.Parameters.Add("@Disabled", SqlDbType.Bit).Value = doctor.disabled;
			command.Parameters.Add("@DoctorIndex", SqlDbType.Int).Value = doctor.doctorIndex;



			try
			{
				adminConnection.Open();
				command.ExecuteNonQuery();
				// The flag is set even when no row matched the index, because the affected-row
				// count is not checked.
				renamedSomething = true;
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			finally
			{
				adminConnection.Close();
				adminConnection.Dispose();
				command.Dispose();
			}
		}


		// ottiene lista nomi tabelle latabase estensioni
		public static List<string> GetDoctorCustomFormsBaseTableNames(int doctorIndex)
		{
			// Turns view names into base table names by cutting at the last underscore; for
			// example, "Anamnesi_3" becomes "Anamnesi".
			var list = GetDoctorCustomFormsViewNames(doctorIndex);
			List<string> result = new List<string>();
			foreach (string item in list)
			{
				var s = item.Remove(item.LastIndexOf('_'));
				result.Add(s);
			}
			return result;
		}

		// ottiene lista nomi viste database estensioni
		private static List<string> GetDoctorCustomFormsViewNames(int doctorIndex)
		{
			// Reads the TableName values that InstalledCustomForms holds for this doctor. An error
			// is shown and gives the names read so far, possibly none.
			SqlCommand command = new SqlCommand("USE MedicalCabinet\r\nSELECT TableName FROM InstalledCustomForms WHERE DoctorIndex = " + doctorIndex.ToString(), DatabaseHelper.CreateAdminConnection(false, true));
			SqlDataReader rdr = null;
			List<string> list = new List<string>();
			try
			{
				command.Connection.Open();
				rdr = command.ExecuteReader();
				while (rdr.Read())
				{
					list.Add(rdr[0].ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				if (rdr != null)
				{
					rdr.Close();
					rdr.Dispose();
				}
				command.Connection.Close();
				command.Connection.Dispose();
				command.Dispose();
			}
			return list;
		}

		// esegue backup database
		internal static string PerformAutoDatabaseBackup(string backupPath, bool includeMedia, bool encrypt)
		{
			// Backs up the database and, optionally, the media files into a new folder named by
			// date and time under "<backupPath>\DocOffice Backup". It then removes the oldest
			// backups until at most ten are left. It returns null when all steps worked, or else
			// the error text gathered.
			string backupDirectory, backupMainPathName;
			string backupToDelete = null;
			string strPathToMedia;
			DateTime newBackupDate = DateTime.Now;
			DateTime oldestBackupDate = newBackupDate;
			DirectoryInfo backupMainPath;
			string exceptionText = null;


			try
			{
				// se non esiste la cartella la creo
				backupMainPathName = backupPath + @"\DocOffice Backup";
				// Each run gets its own folder named yyyy-MM-dd_HH-mm-ss, while the copy of the
				// media files goes into one shared Media folder.
				backupDirectory = GetBackupPathWithDateTime(backupMainPathName, newBackupDate);
				strPathToMedia = backupMainPathName + @"\Media";

				// rimuovo la cartella dei media dell'ultima volta
				try
				{
					// The Media copy from the last run is deleted first, so the folder ends up
					// holding only the current files.
					System.IO.Directory.Delete(strPathToMedia, true);
				}
				catch { }

				// eseguo il backup
				try
				{
					// Uses Windows authentication, which CreateAdminConnection allows only on the
					// local server. A false result is recorded as text, and pruning still runs.
					if (!DatabaseHelper.BackupDatabaseAndMediaFiles(backupDirectory, strPathToMedia ,includeMedia, encrypt, true))
					exceptionText += "Error while backing up DB and Media\r\n";
				}
				catch (Exception ex)
				{
					SplashScreen.CloseForm(true);
					string s = ExceptionHelper.MakeExceptionTextual(ex);
					LogHelper.LogMe(s);
					exceptionText += s;
					Win32MessageBox.Show("Errore backup\r\n\r\n" + s, "Errore", true);
					// An exception in the backup returns at once, so old backups are not pruned
					// after a failed run.
					return exceptionText;
				}
				finally
				{
					SplashScreen.CloseForm(true);
				}

				// elimino il computer backup vecchio
				try
				{
					SplashScreen.StatusText = "Eliminazione Backup obsoleti";
					SplashScreen.StartSplashScreen(false, false, false);
					int total;
					// Counts folders that have files at their top level, whose names do not start
					// with Media, and whose names start with their own creation time formatted
					// yyyy-MM-dd_HH, which is the folders this routine makes. While more than ten
					// are counted, the oldest is deleted. For example, with 12 such folders, two
					// passes delete two folders and the third pass finds 10 and stops.
					do
					{
						total = 0;
						oldestBackupDate = newBackupDate;
						backupMainPath = new DirectoryInfo(backupMainPathName);
						foreach (var subPath in backupMainPath.GetDirectories("*.*", SearchOption.TopDirectoryOnly))
						{
							// Empty folders and the Media folder are not counted, so they are
							// never pruned.
							if (subPath.GetFiles("*.*", SearchOption.TopDirectoryOnly).Length == 0 || subPath.Name.StartsWith("Media")) continue;
							// A folder whose name does not match its creation hour is left alone,
							// so folders copied in by hand are not pruned.
							if (!subPath.Name.StartsWith(subPath.CreationTime.ToString("yyyy-MM-dd_HH"))) continue;

							total++;
							if (oldestBackupDate > subPath.CreationTime)
							{
								oldestBackupDate = subPath.CreationTime;
								backupToDelete = subPath.FullName;
							}
						}

						// backupToDelete keeps its value from the pass before, but each pass that
						// still counts more than ten finds an older folder and sets it again.
						if (backupToDelete != null && total > 10)
						{
							System.IO.Directory.Delete(backupToDelete, true);
						}
					}
					while (total > 10);
				}
				catch (Exception ex)
				{
					SplashScreen.CloseForm(true);
					Win32MessageBox.Show(Properties.Resources.OldBackupErrorString + "\r\n\r\n" + ex.Message, Properties.Resources.ErrorString, true);
				}
				finally
				{
					SplashScreen.CloseForm(true);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogMe("Error in backup: " + ExceptionHelper.MakeExceptionTextual(ex));
				exceptionText += ExceptionHelper.MakeExceptionTextual(ex);
			}
			// exceptionText starts as null, and += treats null as empty, so the text builds up
			// over the steps.
			return exceptionText;
		}

		// ottieni percorso di backup in percorso data
		private static string GetBackupPathWithDateTime(string backupMainPathName, DateTime newBackupDate)
		{
			// The folder name has the date and time down to the second, so two backups made in the
			// same second would use the same folder.
			string backupPath = string.Format(@"{0}\{1:yyyy-MM-dd_HH-mm-ss}", backupMainPathName, newBackupDate);
			return backupPath;
		}

		// esegue backup database e media files
		internal static bool BackupDatabaseAndMediaFiles(string backupDirectory, string mediaBackupDirectory, bool doMediaBackup, bool encrypt, bool integratedSecurity)
		{
			// Writes a full BACKUP of MedicalCabinet to "<backupDirectory>\DB.Backup" and can
			// encrypt that file. It can also copy the top-level files of the Media folder beside
			// the database files. It returns false only when the database backup itself fails.
			string backupFile;
			SqlConnection sqlConnection = null;
			SqlDataReader rdr = null;

			if (!Directory.Exists(backupDirectory))
				Directory.CreateDirectory(backupDirectory);
			Helpers.SetFolderPermissions(backupDirectory);

			// backup
			backupFile = backupDirectory + @"\DB.Backup";
			SqlCommand cmd = new SqlCommand();
			sqlConnection = CreateAdminConnection(integratedSecurity, true);
			cmd.Connection = sqlConnection;

			if (cmd.Connection == null) return false;

			// A 240-second command timeout applies to the BACKUP statement. The file path is
			// escaped for the quoted literal.
			cmd.CommandTimeout = 240;
			cmd.CommandText = string.Format("BACKUP DATABASE {0} TO DISK = '{1}'", "MedicalCabinet", EscapeSQLString(backupFile));

			string mediaDirectory;
			try
			{
				// eseguo backup database
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Dispose();

				// The media folder is the Media subfolder beside the database file, whose path
				// comes from the helper library on the same connection.
				mediaDirectory = Brividor.VelriTra.Sql.DatabaseHelper.GetDatabaseFile(sqlConnection);
				mediaDirectory = Path.GetDirectoryName(mediaDirectory) + @"\Media";
			}
			catch (Exception ex)
			{
				SplashScreen.CloseForm(true);
				MessageBox.Show("Backup Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				LogHelper.LogMe("error db backup: " + ex.Message);
				// Returns false before the encryption and media steps, so a failed backup copies
				// no media.
				return false;
			}
			finally
			{
				if (rdr != null) rdr.Close();
				cmd.Connection.Close();
				cmd.Connection.Dispose();
				cmd.Dispose();
			}

			// eseguo l'encrypt del file
			if (encrypt)
			{
				// File.Encrypt applies Windows file encryption for the current account. A failure
				// is shown and the method still returns true.
				try
				{
					File.Encrypt(backupFile);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Errore nella crittografia del file");
				}
			}


			// copio storage folder nella cartella del backup

			// vado a cercare il sottopercorso della cartella da copiare
			if (doMediaBackup)
			{
				try
				{
					string[] files = null;
					string destMediaDirectory = mediaBackupDirectory;
					// Only files directly inside Media are copied, not subfolders.
					files = Directory.GetFiles(mediaDirectory);

					if (!Directory.Exists(destMediaDirectory))
						Directory.CreateDirectory(destMediaDirectory);
					Helpers.SetFolderPermissions(destMediaDirectory);

					foreach (var file in files)
					{
						// Each file keeps its name from the last backslash on, and File.Copy
						// overwrites a file of the same name.
						File.Copy(file, destMediaDirectory + file.Substring(file.LastIndexOf('\\')), true);
					}
				}
				catch (Exception ex)
				{
					Win32MessageBox.Show(string.Format("Errore durante la copia dei file multimediali\r\n({0})\r\n\r\nCartella Files: {1}", ex.Message, mediaDirectory), "Errore nella copia dei files multimediali", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Errors in the encryption and media steps above are shown but do not change the
			// result.
			return true;
		}

		// scarica un backup del database dal server e lo salva sul desktop
		internal static bool GetRemoteBackup()
		{
			// Has the server back up the database into a temporary folder beside its media folder,
			// then runs the named server procedures to compress that file and read it back as
			// bytes. The bytes are saved into a folder on the local desktop named by date and
			// time.
			SplashScreen.StatusText = "Attendere prego: la procedura può richiedere diverso tempo";
			SplashScreen.Position = SplashScreen.PositionPresets.CenterScreen;
			SplashScreen.AutoAdvanceProgress = 1;
			SplashScreen.StartSplashScreen(true, true, true);

			byte[]backup = null;
			try
			{
				// The path is built from the server's database location and escaped for use inside
				// N'…'.
				string tempbackuppath = EscapeSQLString(GetMediaDirectoryFromDatabase() + @"\TempBackupDoctorsOffice");
				string cmd = string.Format("Use MedicalCabinet\r\nGO\r\nexec sp_Sab_DeleteDirectory N'{0}'\r\nGO", tempbackuppath);
				// Clears any folder left from an earlier run, with errors ignored and not shown,
				// so a missing folder does not stop the download.
				try
				{
					PerformSQLQuery(cmd, false, false, false);
				}
				catch { }
				// The folder is created and the backup written in one script. From here on, any
				// failure is shown and returns false.
				cmd = string.Format("Use MedicalCabinet\r\nGO\r\nexec sp_Sab_CreateDirectory N'{0}'\r\nGO\r\nBACKUP DATABASE MedicalCabinet TO DISK = N'{0}\\DB.Backup'", tempbackuppath);
				PerformSQLQuery(cmd, false, false, true);
				cmd = string.Format("Use MedicalCabinet\r\nGO\r\nexec sp_Sab_CompressFile N'{0}\\DB.Backup', N'{0}\\DB.Backup.zip'", tempbackuppath);
				PerformSQLQuery(cmd, true, false, true);
				cmd = string.Format("Use MedicalCabinet\r\nGO\r\nexec sp_Sab_ReadFile N'{0}\\DB.Backup.zip'", tempbackuppath);
				// The scalar returned by the read procedure is cast to byte[] as the contents of
				// the zip file.
				backup = (byte[])PerformSQLQuery(cmd, true, false, true);
				cmd = string.Format("Use MedicalCabinet\r\nGO\r\nexec sp_Sab_DeleteDirectory N'{0}'", tempbackuppath);
				PerformSQLQuery(cmd, false, false, true);
			}
			catch (Exception ex)
			{
				SplashScreen.CloseForm();
				MessageBox.Show(ex.Message);
				return false;
			}
			finally
			{ 
				SplashScreen.CloseForm();
			}
			// The bytes are saved as DB.Backup.zip in a new folder named yyyy-MM-dd_HH-mm-ss on
			// the current user's desktop.
			string folderName = GetBackupPathWithDateTime(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), DateTime.Now);
			Directory.CreateDirectory(folderName);
			File.WriteAllBytes(folderName+@"\DB.Backup.zip", backup);
			
			MessageBox.Show(string.Format("Il backup è stato correttamente importato sul desktop, con nome: {0}", folderName));
			return true;
		}

		// ripristina il database dalla cartella indicata
		internal static bool RestoreSettingsFromBackup(string backupFolder)
		{
			// Restores the backup into a temporary database, replaces all Options and
			// VisitDetailSettings rows of MedicalCabinet with its rows, and drops it again. Other
			// data is not touched.
			string tempDBSettingsName = "TempDOSettingsBackup";

			// ripristino il database in una database temporaneo
			if (!DatabaseHelper.RestoreDB(backupFolder, tempDBSettingsName)) return false;

			// copio le settings degli utenti nel database principale
			string query = string.Format(@"DELETE FROM [MedicalCabinet].[dbo].[Options]
INSERT INTO [MedicalCabinet].[dbo].[Options]
           ([DoctorIndex]
           ,[UserType]
           ,[GeneralOptions]
           ,[ScheduleOptions]
           ,[ClientsOptions]
           ,[VisitsOptions]
           ,[BillsOptions]
           ,[DrugsOptions]
           ,[LabOptions]
           ,[UserID])
     (SELECT [DoctorIndex]
      ,[UserType]
      ,[GeneralOptions]
      ,[ScheduleOptions]
      ,[ClientsOptions]
      ,[VisitsOptions]
      ,[BillsOptions]
      ,[DrugsOptions]
      ,[LabOptions]
      ,[UserID]
  FROM [{0}].[dbo].[Options])
", tempDBSettingsName);

			// Each copy deletes every row first and then inserts those of the backup. A failure
			// throws out of the method, before DropDB, and leaves the temporary database in place.
			DatabaseHelper.PerformSQLQuery(query, false, false, true);

			// copio le settings sui dettagli nel database principale
			query = string.Format(@"DELETE FROM [MedicalCabinet].[dbo].[VisitDetailSettings]
INSERT INTO [MedicalCabinet].[dbo].[VisitDetailSettings]
           ([DoctorIndex]
      ,[DetailType]
      ,[PositionIndex]
      ,[Text1]
      ,[Text2]
      ,[Text3]
      ,[ImageIndex]
      ,[Height]
      ,[GeneratesText]
      ,[CustomListID])
     (SELECT [DoctorIndex]
      ,[DetailType]
      ,[PositionIndex]
      ,[Text1]
      ,[Text2]
      ,[Text3]
      ,[ImageIndex]
      ,[Height]
      ,[GeneratesText]
      ,[CustomListID]
  FROM [{0}].[dbo].[VisitDetailSettings])
", tempDBSettingsName);

			DatabaseHelper.PerformSQLQuery(query, false, false, true);

			// elimino il database temporaneo
			DatabaseHelper.DropDB(tempDBSettingsName);
			return true;
		}

		// elimina un database
		private static void DropDB(string dbName)
		{
			// The name is put into the statement as it is, and the only caller passes a fixed
			// name.
			DatabaseHelper.PerformSQLQuery("DROP DATABASE " + dbName);
		}

		// Metodo per il rispristino del database intero
		public static bool RestoreDB(string backupFolder, string targetDBName)
		{
			// Restores "<backupFolder>\DB.Backup" as a new database named targetDBName. Its files
			// go into the database directory read from the registry. The name MedicalCabinet is
			// refused in any letter case, so the live database cannot be overwritten here.
			if (String.Compare(targetDBName, "MedicalCabinet", true) == 0)
			{
				MessageBox.Show("Impossibile ripristinare con questo nome");
				return false;
			}

			string backupFile = backupFolder + @"\DB.Backup";

			if (!File.Exists(backupFile))
			{
				MessageBox.Show(Properties.Resources.String6);
				return false;
			}

			// Spegni e riavvia il server
			DatabaseHelper.StopServer();
			// The service is stopped and started again, and the connection pools are cleared, so
			// no pooled connection still holds the old server session.
			Thread.Sleep(200);
			DatabaseHelper.StartServer();
			Thread.Sleep(200);

			// Attendi che la connessione sia chiusa
			SqlConnection.ClearAllPools();
			// Lets the UI repaint between the blocking steps.
			Application.DoEvents();

			// Controllo i permessi sulla cartella di backup
			Helpers.SetFolderPermissions(backupFolder);
			Application.DoEvents();


			// mostro la schermata di attesa
			SplashScreen.Position = SplashScreen.PositionPresets.CenterScreen;
			SplashScreen.StatusText = Properties.Resources.PleaseWaitString;
			SplashScreen.StartSplashScreen(false, true, true, false);

			// For example, with directory D:\Data and target TempDOSettingsBackup the files become
			// D:\Data\TempDOSettingsBackup.mdf and D:\Data\TempDOSettingsBackup_log.ldf.
			string databaseName = string.Format(@"{0}\{1}.mdf", databaseDirectory, targetDBName);
			string logName = string.Format(@"{0}\{1}_log.ldf", databaseDirectory, targetDBName);

			// MOVE uses the logical file names MedicalCabinet and MedicalCabinet_log, so the
			// backup must come from a database whose files have those names. REPLACE allows an
			// existing database of the same name to be overwritten.
			string query = string.Format(@"USE Master
GO
RESTORE DATABASE {3} FROM DISK = '{0}' WITH MOVE 'MedicalCabinet' TO '{1}', MOVE 'MedicalCabinet_log' TO '{2}', REPLACE
go
use {3}
GO
sp_changedbowner 'sa'
GO
ALTER DATABASE {3} set trustworthy on
GO
", backupFile.Replace("'", "''"), databaseName.Replace("'", "''"), logName.Replace("'", "''"), targetDBName);

			LogHelper.LogMe("Restore script created: " + query);

			FileInfo fi = new FileInfo(backupFile);
			// A file encrypted with Windows file encryption is decrypted before the restore and
			// encrypted again in finally, so it is left as it was found.
			bool wasEncrypted = Convert.ToBoolean(fi.Attributes & FileAttributes.Encrypted);
			if (wasEncrypted)
			{
				try
				{
					File.Decrypt(backupFile);
				}
				catch (Exception ex)
				{
					SplashScreen.CloseForm(true);
					MessageBox.Show(ex.Message);
				}
			}
			try
			{
				// The script contains GO lines, so on a remote server PerformSQLQuery runs it
				// through the batch runner.
				DatabaseHelper.PerformSQLQuery(query);
			}
			catch (Exception ex)
			{
				SplashScreen.CloseForm(true);
				Win32MessageBox.Show(ex.Message, Properties.Resources.String8, true);
				return false;
			}
			finally
			{
				// The file is encrypted again whether the restore worked or not, and errors here
				// are ignored.
				if (wasEncrypted)
				{
					// reencrypt the file again.
					try
					{
						File.Encrypt(backupFile);
					}
					catch { }
				}
			}
			SplashScreen.CloseForm(true);
			Application.DoEvents();

			return true;
		}

		// cancella un medico
		internal static void EraseAllDoctorData(int doctorIndexToErase, bool eraseAppointmentsAndVisits, bool eraseBilling, bool eraseMultimediaFiles, bool eraseSettings, bool eraseTasks)
		{
			// MinValue and MaxValue mean no date limit; the overload below tests fromDate against
			// MinValue to choose the unbounded deletes.
			EraseAllDoctorData(doctorIndexToErase, eraseAppointmentsAndVisits, DateTime.MinValue, DateTime.MaxValue, eraseBilling, eraseMultimediaFiles, eraseSettings, eraseTasks);
		}

		// Erase doctor from database, if 'eraseAppointmentsAndVisits' is false, only the doctor's settings will be erased
		internal static void EraseAllDoctorData(int doctorIndexToErase, bool eraseAppointmentsAndVisits, DateTime fromDate, DateTime toDate, bool eraseBilling, bool eraseMultimediaFiles, bool eraseSettings, bool eraseTasks)
		{
			// delete the multimedia files
			string strCheckAppointments = null;
			// Every delete below is added to one script that runs once at the end, while media
			// files are deleted right away.
			string query = "USE MedicalCabinet\r\n";

			// Media files are deleted at once, file by file, before the script is built.
			if (eraseMultimediaFiles)
			{
				SqlConnection conn = CreateAdminConnection(false, true);
				SqlCommand command = new SqlCommand("SELECT ImageID FROM Thumbnails WHERE DoctorIndex = " + doctorIndexToErase.ToString(), conn);
				conn.Open();
				SqlDataReader rdr = command.ExecuteReader();
				// If the media folder cannot be found, the method returns before any other
				// deletion, including the script built from the other flags.
				string databaseDirectory = DatabaseHelper.GetMediaDirectoryFromDatabase();
				if (string.IsNullOrEmpty(databaseDirectory))
				{
					MessageBox.Show("Errore ! Contattare l'assistenza per rimuovere i files multimediali");
					return;
				}
				while (rdr.Read())
				{
					int imageID = (int)rdr[0];
					// Every file named after the image ID with any extension is deleted; for
					// example, ID 42 matches 42.jpg and 42.png. Errors on single files are
					// skipped.
					string strImageId = string.Format(@"{0}.*", imageID);
					try
					{
						string[] files = Directory.GetFiles(databaseDirectory, strImageId);
						foreach (string fileToDelete in files)
						{
							File.Delete(fileToDelete);
						}
					}
					catch //no big deal
					{
					}
				}

				rdr.Dispose();
				command.Dispose();


				// The Thumbnails rows go only after their files are deleted, on the same
				// connection.
				command = new SqlCommand("DELETE FROM Thumbnails WHERE DoctorIndex = " + doctorIndexToErase.ToString(), conn);
				command.ExecuteNonQuery();
				conn.Dispose();
			}
			if (eraseAppointmentsAndVisits)
			{
				// Without a date range, all of the doctor's appointments and visits are deleted.
				// With a range, the bounds in ISO 's' format are exclusive on both ends.
				if (fromDate == DateTime.MinValue)
				{
					query += string.Format("DELETE FROM Appointments WHERE DoctorIndex = {0}\r\nGO\r\n", doctorIndexToErase);
					query += string.Format("DELETE FROM Visits WHERE DoctorIndex = {0}\r\nGO\r\n", doctorIndexToErase);
				}
				else
				{
					query += string.Format("DELETE FROM Appointments WHERE DoctorIndex = {0} AND DateAndTime > '{1:s}' AND DateAndTime < '{2:s}'\r\nGO\r\n", doctorIndexToErase, fromDate, toDate);
					query += string.Format("DELETE FROM Visits WHERE DoctorIndex = {0} AND HelperD > '{1:s}' AND HelperD < '{2:s}'\r\nGO\r\n", doctorIndexToErase, fromDate, toDate);
				}

				// erase custom forms data
				var viewNames = GetDoctorCustomFormsViewNames(doctorIndexToErase);
				// The doctor's custom form views are emptied as a whole, with no date range, even
				// when a range was given.
				foreach (var view in viewNames)
				{
					query += string.Format("DELETE FROM {0}\r\nGO\r\n", view);
				}
			}
			if (eraseBilling)
			{
				strCheckAppointments = "USE MedicalCabinet\r\nSELECT COUNT(DISTINCT BillsIndex) FROM Doctors";
				// Bills are deleted only when doctors do not share them, meaning more than one
				// distinct BillsIndex.
				bool areBillsShared = (int)DatabaseHelper.PerformSQLQuery(strCheckAppointments, true) == 1;
				if (!areBillsShared)
				{
					query += string.Format("DELETE FROM Bills WHERE DoctorIndex = {0}\r\nGO\r\n", doctorIndexToErase);
				}
			}
			if (eraseTasks)
			{
				query += string.Format("DELETE FROM Prestations WHERE DoctorIndex = {0}\r\nGO\r\n", doctorIndexToErase);
			}
			if (eraseSettings)
			{
				query += string.Format("DELETE FROM Options WHERE DoctorIndex = {0}\r\nGO\r\n", doctorIndexToErase);
				// The doctor's settings are replaced by one default row with UserType 1.
				query += string.Format("INSERT INTO Options (DoctorIndex, UserType) VALUES({0}, 1)\r\nGO\r\n", doctorIndexToErase);
			}
			// All collected deletions run in one call, so the first failing batch stops the rest.
			DatabaseHelper.PerformSQLQuery(query);
		}

		// aggiunge un medico secondario al database
		internal static bool AddSecondaryDoctor(Doctor doctor, string usersPassword, bool createTables = true)
		{
			// Creates the server objects of one more doctor from the SecondDoctor script, together
			// with the doctor's views and its Doctors row. It then writes the doctor's index to
			// the registry as DoctorCount. doctor.doctorIndex must already hold the new index.
			int doctorIndex = doctor.doctorIndex;
			LogHelper.LogMe(string.Format("\r\n===== Secondary Installation - Doc: {0}\r\n", doctor.FullName));
			Application.DoEvents();

			// create db secondary objects
			if (createTables)
			{
				int createSecondaryErrorLevel = 0;
				LogHelper.LogMe("\r\n===== Secondary Database Part");
				Application.DoEvents();

				// The bracketed login token is replaced before the bare one, so the name inside
				// […] is escaped for brackets and not for quotes.
				string createQuery = Properties.Resources.SecondDoctor;
				createQuery = Regex.Replace(createQuery, @"\[°SecondDoctorLogin°\]", "[" + EscapeSQLIdentifier(doctor.FullName) + "]");
				createQuery = Regex.Replace(createQuery, @"°SecondDoctorLogin°", doctor.FullName.Replace("'", "''"));
				createQuery = Regex.Replace(createQuery, @"°D_Password°", EscapeSQLString(usersPassword));
				createQuery = Regex.Replace(createQuery, @"°SecondaryObject°", "_" + doctorIndex.ToString());
				createQuery = Regex.Replace(createQuery, @"°DoctorIndex°", doctorIndex.ToString());

				createQuery += DatabaseHelper.CreateViewsScript(doctorIndex);
				// Each shared flag puts 0 into its index column, and the doctor's own index is
				// used otherwise. For example, for index 3 with shared billing, colours and
				// warehouse but separate queues, the values are 3, 0, 0 and 0.
				createQuery += string.Format("\r\nGO\r\nINSERT INTO Doctors (DoctorIndex, Title, Surname, [Name], PrestationQueuesIndex, BillsIndex, ScheduleColoursIndex, WarehouseItemsIndex) VALUES({0}, '{1}', '{2}', '{3}', {4}, {5}, {6}, {7})",
					doctorIndex, EscapeSQLString(doctor.title), EscapeSQLString(doctor.surname), EscapeSQLString(doctor.name), sharedQueues ? 0 : doctorIndex, sharedBilling ? 0 : doctorIndex, sharedCustomColours ? 0 : doctorIndex, sharedWarehouse ? 0 : doctorIndex);

				// patch for bug extra files being generated on the database folder: give a new timestamp on creation/modification date.
				System.Threading.Thread.Sleep(500);
				// A failure is logged and reported as error code 1, and the method returns false
				// before the registry is changed.
				try
				{
					DatabaseHelper.PerformSQLQuery(createQuery, false, false, true);
				}
				catch (Exception ex)
				{
					LogHelper.LogMe("ERROR *********** while creating secondary db part: " + ex.Message);
					createSecondaryErrorLevel = 1;
				}

				LogHelper.LogMe("Done creating secondary db part ");

				if (createSecondaryErrorLevel != 0)
				{
					MessageBox.Show("Errore durante l'impostazione: codice " + createSecondaryErrorLevel);
					return false;
				}
				Application.DoEvents();
			}

			// The registry count is set to the new doctor's index, even when createTables is
			// false.
			Registry.SetValue(Helpers.baseRegistryKey, "DoctorCount", doctorIndex, RegistryValueKind.DWord);
			Application.DoEvents();
			LogHelper.LogMe("Add Doctor done");

			return true;
		}

		// modifica la password utente nel database principale
		internal static bool ChangeUserPassword(string userName, string newPassword)
		{
			// Resets the login's password with sp_password; both values are escaped for the quoted
			// literals. An error is shown and returns false.
			SqlConnection adminConnection = CreateAdminConnection(false, true);
			string query = "sp_password @new='" + EscapeSQLString(newPassword) + "', @loginame='" + EscapeSQLString(userName) + "'";
			SqlCommand command = new SqlCommand(query, adminConnection);

			try
			{
				adminConnection.Open();
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message);
				return false;
			}
			finally
			{
				adminConnection.Close();
			}

			return true;
		}

		// controlla lo stato del server SQL
		public static int LastServerCheckStatusCode { get; private set; }
		/// <summary>
		/// Tries to log in as sa with a fixed test password and sorts the SqlException number into
		/// a status. The number is also kept in LastServerCheckStatusCode; it is 0 when the login
		/// works.
		/// </summary>
		internal static SqlServerStatus CheckServerStatus()
		{
			SqlConnection connection;
			if (IsUsingLocalServer)
			{
				// Uses the same host choice as the other connections, local or config host plus
				// port.
				connection = new SqlConnection(string.Format(@"Data Source=localhost\{0};uid=sa;pwd={1};Initial Catalog=MedicalCabinet", SqlInstanceName, "passworddiprova"));
			}
			else
			{
				connection = new SqlConnection(string.Format(@"Data Source={2},{3}\{0};uid=sa;pwd={1};Initial Catalog=MedicalCabinet", SqlInstanceName, "passworddiprova", GetDatabaseComputer(), GetSqlServerPort()));
			}

			try
			{
				connection.Open();
			}
			catch (SqlException ex)
			{
				LastServerCheckStatusCode = ex.Number;
				// Number -1 gives NotFound, 18456 gives FoundAndIncorrectPassword, and any other
				// SQL error gives Unknown. Exceptions of other types are not caught.
				if (ex.Number == -1) return SqlServerStatus.NotFound;
				if (ex.Number == 18456) return SqlServerStatus.FoundAndIncorrectPassword;
				return SqlServerStatus.Unknown;
			}
			finally
			{
				connection.Dispose();
			}

			LastServerCheckStatusCode = 0;

			return SqlServerStatus.Ok;
		}

		// codici dei campi text e lo scopo a cui sono associati
		internal static string[] visitColumnNames = new string[]{ "VisitVisualExam", "VisitStrumentalExams", "VisitDrugs", "VisitTherapies", "VisitProposedOperation",
																		"ChartPrecedentDiseases", "ChartPrecedentOperations", "ChartAnamnesis", "ChartAllergies", "ChartVisualExam", 
																		"ChartStrumentalExams", "ChartNotes", 
																		"OperationPathology", "OperationOperation", "OperationDescription",
																		"OperationPathologyCode", "OperationOperationCode", "OperationGeneratedDRG",
																		"DismissionPathology", "DismissionOperation", "DismissionDrugs", "DismissionTherapies", "DismissionNextCheckup", "DismissionSignature"};
		
		// sostituisce i campi text con nvarchar all'interno di uno script di creazione
		internal static string ReplaceTextUnicodeFields(string creationQuery)
		{
			// Only the exact text "[name] [text] NULL," changes; for example, "[VisitDrugs] [text]
			// NULL," becomes "[VisitDrugs] [ntext] NULL,". A column without the trailing comma or
			// with other spacing keeps text.
			for (int i = 0; i < visitColumnNames.Length; i++)
			{
				creationQuery = creationQuery.Replace(string.Format("[{0}] [text] NULL,", visitColumnNames[i]), string.Format("[{0}] [ntext] NULL,", visitColumnNames[i]));
			}
			// Every Description column written in that exact form changes too, whatever table it
			// is in.
			creationQuery = creationQuery.Replace("[Description] [text] NULL,", "[Description] [ntext] NULL,");
			return creationQuery;
		}

		// aggiorna ruoli e permessi database
		internal static void UpdateSecurityRoles()
		{
			LogHelper.LogMe("Security update");
			// Runs one script per doctor index from 1 to DoctorCount, so GetUsers must have set
			// the count first.
			for (int i = 1; i <= DatabaseHelper.DoctorCount; i++)
			{
				string query = "USE MedicalCabinet\r\n";
				string temp = Properties.Resources.SecurityRoleUpdateForTables;
				temp = temp.Replace("_roleIndex", "_" + i.ToString());
				// The table template gets the doctor's role suffix and an empty table suffix, so
				// it names the base tables.
				temp = temp.Replace("_tableIndex", "");
				query += temp;
				// Each role also gets the view template for every other doctor. For example, with
				// three doctors, role _1 gets views _2 and _3.
				for (int y = 1; y <= DatabaseHelper.DoctorCount; y++)
				{
					if (i != y)
					{
						temp = Properties.Resources.SecurityUpdateForViews;
						temp = temp.Replace("_roleIndex", "_" + i.ToString());
						temp = temp.Replace("_tableIndex", "_" + y.ToString());
						query += temp;
					}
				}

				DatabaseHelper.PerformSQLQuery(query, false, false, true);
			}
		}

		// ottieni lista sedi salvate
		internal static string[] GetLocations()
		{
			// Returns the location names ordered by LocationIndex. Errors are not caught, and they
			// leave the connection open.
			string query = "SELECT Name FROM Locations ORDER BY LocationIndex";
			var conn = CreateAdminConnection(false, true);
			var cmd = new SqlCommand(query, conn);
			conn.Open();
			var rdr = cmd.ExecuteReader();
			List<string> list = new List<string>();
			while (rdr.Read())
			{
				list.Add((string)rdr[0]);
			}
			conn.Close();
			conn.Dispose();
			return list.ToArray();
		}

		// ottieni sedi con indice database
		internal static List<AppointmentLocation> GetAppointmentLocations()
		{
			// Same query as GetLocations, but each entry also keeps its LocationIndex.
			string query = "SELECT LocationIndex, Name FROM Locations ORDER BY LocationIndex";
			var conn = CreateAdminConnection(false, true);
			var cmd = new SqlCommand(query, conn);
			conn.Open();
			var rdr = cmd.ExecuteReader();
			List<AppointmentLocation> list = new List<AppointmentLocation>();
			while (rdr.Read())
			{
				list.Add(new AppointmentLocation() { IndexBaseOne = (int)rdr[0], Name = (string)rdr[1] });
			}
			conn.Close();
			conn.Dispose();
			return list;
		}

		// setto la cartella dove andare a salvare i media multimediali
		internal static void SetMediaDatabaseFolder(string mediaPath)
		{
			// The folder is created if needed, and its permissions are set each time.
			if (!Directory.Exists(mediaPath)) Directory.CreateDirectory(mediaPath);
			Helpers.SetFolderPermissions(mediaPath);
		}

		// crea script per la creazioni di viste per tabelle con doctorindex == 0
		internal static string CreateViewsScriptForZero()
		{
			// Begins with GO so it can be added after any script, and makes views Bills_0 and
			// BillItems_0 over the shared rows with index 0.
			string temp = "\r\nGO\r\n";
			foreach (string table in DatabaseHelper.tablesForViewsForZero)
			{
				temp += string.Format("CREATE VIEW {0}_0 AS SELECT * FROM {0} WHERE DoctorIndex = 0\r\nGO\r\n", table);
			}
			return temp;
		}

		// ottiene tutte le viste del medico corrente
		internal static string CreateViewsScript(int doctorIndex)
		{
			// Begins with GO so it can be added after any script. For index 2 it makes, for
			// example, Bills_2 over DoctorIndex = 2 and Appointments_2 over DoctorIndex = 2 or 0.
			string temp = "\r\nGO\r\n";
			foreach (string table in DatabaseHelper.tablesForViews)
			{
				temp += string.Format("CREATE VIEW {0}_{1} AS SELECT * FROM {0} WHERE DoctorIndex = {1}\r\nGO\r\n", table, doctorIndex);
			}

			foreach (string table in DatabaseHelper.tablesForViewsShared)
			{
				temp += string.Format("CREATE VIEW {0}_{1} AS SELECT * FROM {0} WHERE DoctorIndex = {1} OR DoctorIndex = 0\r\nGO\r\n", table, doctorIndex);
			}

			string temp2 = Properties.Resources.AppointmentsComplete_View;
			// Every character 0 in the template becomes the doctor index, so the template may
			// contain 0 only where the index belongs.
			temp += temp2.Replace("0", doctorIndex.ToString());

			return temp;
		}
		
		// elimina le viste del medico corrente
		internal static string CreateViewsDropScript(int doctorIndex)
		{
			// Drops the same views that CreateViewsScript creates, plus
			// AppointmentsComplete_<index>.
			string temp = "\r\nGO\r\n";
			foreach (string table in DatabaseHelper.tablesForViews)
			{
				temp += string.Format("DROP VIEW {0}_{1}\r\nGO\r\n", table, doctorIndex);
			}

			foreach (string table in DatabaseHelper.tablesForViewsShared)
			{
				temp += string.Format("DROP VIEW {0}_{1}\r\nGO\r\n", table, doctorIndex);
			}

			temp += string.Format("DROP VIEW AppointmentsComplete_{0}\r\nGO\r\n", doctorIndex);
			return temp;
		}

		// genera script per l'eliminazione dati del database del medico corrente
		internal static string CreateDataDeleteScript(int doctorIndex)
		{
			// Deletes the doctor's rows from each per-doctor and shared table.
			string temp = "\r\nGO\r\n";
			foreach (string table in DatabaseHelper.tablesForViews)
			{
				temp += string.Format("DELETE FROM {0} WHERE DoctorIndex = {1}\r\nGO\r\n", table, doctorIndex);
			}

			foreach (string table in DatabaseHelper.tablesForViewsShared)
			{
				temp += string.Format("DELETE FROM {0} WHERE DoctorIndex = {1}\r\nGO\r\n", table, doctorIndex);
			}

			// The Doctors, Users and InstalledCustomForms rows are deleted in one final batch,
			// after the table data.
			temp += string.Format("DELETE FROM Doctors WHERE DoctorIndex = {0}\r\n\t\t\t\tDELETE FROM Users WHERE DoctorIndex = {0}\r\n\t\t\t\tDELETE FROM InstalledCustomForms WHERE DoctorIndex = {0}", doctorIndex);
			
			temp += "\r\nGO\r\n";
			return temp;
		}

		// ottiene percorso del database corrente
		internal static string GetMediaDirectoryFromDatabase()
		{
			// connection is always null here, so a new connection is made and disposed each time.
			// The result is the Media subfolder beside the database file.
			SqlConnection connection = null;
			bool disposeConnectionNow = false;
			if (connection == null)
			{
				connection = DatabaseHelper.CreateAdminConnection(false, true);
				disposeConnectionNow = true;
			}
			string fileName = Brividor.VelriTra.Sql.DatabaseHelper.GetDatabaseFile(connection);
			fileName = Path.GetDirectoryName(fileName) + @"\Media";

			if (disposeConnectionNow) connection.Dispose();
			return fileName;
		}

		// rimuove medico da gruppo
		internal static void RemoveFromDoctorGroup(Doctor doctor)
		{
			// Deletes every group membership row of this doctor.
			DatabaseHelper.PerformSQLQuery("Use MedicalCabinet\r\nGO\r\nDELETE FROM DoctorGroupDoctors WHERE DoctorIndex = " + doctor.doctorIndex.ToString(), false, false, true);
		}

		// rimpizza periodo compensi medici
		internal static void ReplaceFeesPeriod(int doctorIndex, DateTime startDate, DateTime endDate, Doctor.DoctorFeeMethod feeMethod, int rate, int festiveSurcharge, bool doctorFeesUseVAT)
		{
			// delete fees
			SqlConnection connection = DatabaseHelper.CreateAdminConnection(false, true);
			// Deletes the doctor's fee rows tied to the period and then creates them again with
			// the chosen fee method. The reader runs on the first connection while the inserts use
			// a second one, because one connection cannot run a command while its reader is open.
			connection.Open();

			// Reference types 1 (prestation in appointment), 0 (bill item), and 2 or 3
			// (appointment) each match their source row. Only rows whose source date falls in the
			// period are deleted.
			SqlCommand cmd = new SqlCommand(@"DELETE DoctorFees WHERE DoctorIndex=@DoctorIndex AND 
(ID IN 
(SELECT DF.ID FROM DoctorFees DF INNER JOIN PrestationsInAppointments PinA ON (PinA.PrestationInAppointmentID = DF.ReferenceID AND ReferenceType = 1) 
INNER JOIN Appointments A ON A.AppointmentID = PinA.AppointmentID WHERE A.DateAndTime BETWEEN @StartDate AND @EndDate)
OR ID IN
(SELECT DF.ID FROM DoctorFees DF INNER JOIN BillItems BI ON (BI.BillItemID = DF.ReferenceID AND ReferenceType = 0) 
INNER JOIN Bills B ON B.BillID = BI.BillID WHERE B.Date BETWEEN @StartDate AND @BillsEndDate)
OR ID IN
(SELECT DF.ID FROM DoctorFees DF INNER JOIN Appointments A ON (A.AppointmentID = DF.ReferenceID AND (ReferenceType = 2 OR ReferenceType = 3))  
 WHERE A.DateAndTime BETWEEN @StartDate AND @EndDate)
)
", connection);
			cmd.Parameters.AddWithValue("@StartDate", startDate.Date);
			// Appointment times get the day after endDate as the upper bound, so the whole last
			// day is included.
			cmd.Parameters.AddWithValue("@EndDate", endDate.Date.AddDays(1));
			// Bills are compared with the end date itself, so a bill dated on the last day is
			// included by BETWEEN.
			cmd.Parameters.AddWithValue("@BillsEndDate", endDate.Date);
			cmd.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
			cmd.ExecuteNonQuery();
			cmd.Dispose();

			// import fees
			SqlConnection connection2 = DatabaseHelper.CreateAdminConnection(false, true);
			// The second connection receives the INSERTs while a reader is open on the first.
			connection2.Open();

			// An unknown fee method only deletes, and creates no new rows.
			switch (feeMethod)
			{
				case Doctor.DoctorFeeMethod.BilledTasks:
					CreateFeesFromBills(connection, connection2, doctorIndex, startDate, endDate, doctorFeesUseVAT);
					break;
				case Doctor.DoctorFeeMethod.ScheduledTasks:
					CreateFeesFromScheduleTasks(connection, connection2, doctorIndex, startDate, endDate, festiveSurcharge, doctorFeesUseVAT);
					break;
				case Doctor.DoctorFeeMethod.ScheduleHourlyRate:
					CreateFeesFromScheduleHourlyRate(connection, connection2, doctorIndex, startDate, endDate, rate, festiveSurcharge, doctorFeesUseVAT);
					break;
				case Doctor.DoctorFeeMethod.ScheduleDailyRate:
					CreateFeesFromScheduleDailyRate(connection, connection2, doctorIndex, startDate, endDate, rate, festiveSurcharge);
					break;
				default:
					break;
			}


			connection.Close();
			connection.Dispose();

			connection2.Close();
			connection2.Dispose();
		}

		// ottieni compensi dalla tariffa oraria
		private static void CreateFeesFromScheduleHourlyRate(SqlConnection connection, SqlConnection secondConnection, int doctorIndex, DateTime startDate, DateTime endDate, int hourlyRate, int festiveSurcharge, bool doctorFeeUsesVAT)
		{
			// The hourly rate is spread per minute. For example, 45 per hour is 0.75 a minute, so
			// 50 minutes give 37.5.
			double minuteRate = hourlyRate / 60.0;

			// Reads the doctor's appointments in the period, skipping ClientID 0. The VAT comes
			// from the first prestation of each appointment, the one with the lowest
			// PrestationInAppointmentID.
			SqlCommand cmd = new SqlCommand(string.Format(@"SELECT A.AppointmentID, A.DateAndTime, A.DurationMinutes, P.VAT AS PVAT FROM Appointments_{0} A "
				+ @"LEFT JOIN PrestationsInAppointments PINA ON PINA.PrestationInAppointmentID = (SELECT MIN(PrestationInAppointmentID) FROM PrestationsInAppointments WHERE AppointmentID = A.AppointmentID) "
				+ @"LEFT JOIN Prestations P ON P.PrestationID = PINA.PrestationID "
				+ @"WHERE A.DateAndTime BETWEEN @StartDate AND @EndDate AND ClientID != 0", doctorIndex), connection);
			cmd.Parameters.AddWithValue("@StartDate", startDate.Date);
			cmd.Parameters.AddWithValue("@EndDate", endDate.Date.AddDays(1));
			SqlDataReader rdr = cmd.ExecuteReader();
			while (rdr.Read())
			{
				// recupero valori dalla query
				DateTime appointmentDate = (DateTime)rdr["DateAndTime"];
				int appointmentId = (int)rdr["AppointmentID"];
				int durationMinutes = (short)rdr["DurationMinutes"];
				// With a surcharge of 20 on a festive day, the 37.5 above becomes 37.5 × 1.2 =
				// 45.0, which is then rounded to one decimal.
				double amount = durationMinutes * minuteRate;

				// calcolo l'amount arrotondato
				if (festiveSurcharge > 0)
				{
					// controllo se festivo o domenica ed applico
					if (Helpers.IsFestive(appointmentDate))
					{
						amount *= 1.0f + (festiveSurcharge / 100.0f);
					}
				}
				amount = Math.Round(amount, 1);

				int vatPercent = 0;
				// VATPercent is 22 only when fees use VAT and the first prestation has VAT above
				// 0; otherwise it is 0.
				if (doctorFeeUsesVAT && rdr["PVAT"] != DBNull.Value && (double)rdr["PVAT"] > 0.0)
				{
					vatPercent = 22;
				}

				// inserisco il dato
				SqlCommand cmd2 = new SqlCommand("INSERT INTO DoctorFees (DoctorIndex, Amount, VATPercent, ReferenceID, ReferenceType) VALUES(@DoctorIndex, @Amount, @VATPercent, @ReferenceID, @ReferenceType)", secondConnection);
				cmd2.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
				cmd2.Parameters.AddWithValue("@Amount", amount);
				cmd2.Parameters.AddWithValue("@VATPercent", vatPercent);
				cmd2.Parameters.AddWithValue("@ReferenceID", appointmentId);
				cmd2.Parameters.AddWithValue("@ReferenceType", 2);
				cmd2.ExecuteNonQuery();
				cmd2.Dispose();
			}
			rdr.Close();
		}

		// ottieni compensi dalla tariffa giornaliera
		private static void CreateFeesFromScheduleDailyRate(SqlConnection connection, SqlConnection secondConnection, int doctorIndex, DateTime startDate, DateTime endDate, int dailyRate, int festiveSurcharge)
		{
			// Reads the same appointment rows as the hourly method and inserts one row with the
			// daily amount for each, as reference type 3 with no VAT column.
			SqlCommand cmd = new SqlCommand(string.Format(@"SELECT A.AppointmentID, A.DateAndTime, A.DurationMinutes FROM Appointments_{0} A "
				+ @"WHERE A.DateAndTime BETWEEN @StartDate AND @EndDate AND ClientID != 0", doctorIndex), connection);
			cmd.Parameters.AddWithValue("@StartDate", startDate.Date);
			cmd.Parameters.AddWithValue("@EndDate", endDate.Date.AddDays(1));
			SqlDataReader rdr = cmd.ExecuteReader();
			while (rdr.Read())
			{
				// recupero valori dalla query
				DateTime appointmentDate = (DateTime)rdr["DateAndTime"];
				int appointmentId = (int)rdr["AppointmentID"];
				int durationMinutes = (short)rdr["DurationMinutes"];
				// The amount starts from the rate alone, and the surcharge and rounding follow as
				// in the hourly method.
				double amount = dailyRate;

				// calcolo l'amount arrotondato
				if (festiveSurcharge > 0)
				{
					// controllo se festivo o domenica ed applico
					if (Helpers.IsFestive(appointmentDate))
					{
						amount *= 1.0f + (festiveSurcharge / 100.0f);
					}
				}
				amount = Math.Round(amount, 1);

				// inserisco il dato
				SqlCommand cmd2 = new SqlCommand("INSERT INTO DoctorFees (DoctorIndex, Amount, ReferenceID, ReferenceType) VALUES(@DoctorIndex, @Amount, @ReferenceID, @ReferenceType)", secondConnection);
				cmd2.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
				cmd2.Parameters.AddWithValue("@Amount", amount);
				cmd2.Parameters.AddWithValue("@ReferenceID", appointmentId);
				cmd2.Parameters.AddWithValue("@ReferenceType", 3);
				cmd2.ExecuteNonQuery();
				cmd2.Dispose();
			}

			rdr.Close();
		}

		// ottieni compensi dallo scadenziario
		private static void CreateFeesFromScheduleTasks(SqlConnection connection, SqlConnection secondConnection, int doctorIndex, DateTime startDate, DateTime endDate, int festiveSurcharge, bool doctorFeeUsesVAT)
		{
			// Creates one fee for each prestation in the doctor's appointments of the period. It
			// uses the discounted price's fee when there is one, and the prestation's own fee
			// otherwise.
			SqlCommand cmd = new SqlCommand(string.Format(@"SELECT PinA.*, A.DateAndTime, DP.DoctorFee AS DPFee, P.DoctorFee AS PFee, P.VAT AS PVAT, P.DoctorFeePercentage AS PDoctorFeePercentage, DP.DoctorFeePercentage AS DDoctorFeePercentage FROM PrestationsInAppointments_{0} PinA INNER JOIN Appointments A ON A.AppointmentID=PinA.AppointmentID LEFT JOIN DiscountedPrices DP ON DP.ID=PinA.DiscountedPriceID INNER JOIN Prestations P ON P.PrestationID=PinA.PrestationID "
				+ @"WHERE A.DateAndTime BETWEEN @StartDate AND @EndDate ", doctorIndex), connection);
			cmd.Parameters.AddWithValue("@StartDate", startDate.Date);
			cmd.Parameters.AddWithValue("@EndDate", endDate.Date.AddDays(1));
			SqlDataReader rdr = cmd.ExecuteReader();
			while (rdr.Read())
			{
				// recupero valori dalla query
				DateTime appointmentDate = (DateTime)rdr["DateAndTime"];
				int prestationInAppointmentId = (int)rdr["PrestationInAppointmentID"];

				double amount;
				bool isPercent;

				object tempo = rdr["DiscountedPriceID"];
				// The prestation's fee is used when there is no discounted price, when the ID is
				// 0, or when the discounted fee is NULL. The percentage flag comes from the same
				// source as the amount.
				if (tempo == DBNull.Value || (int)tempo == 0 || rdr["DPFee"] == DBNull.Value)
				{
					amount = (double)rdr["PFee"];
					isPercent = (int)rdr["PDoctorFeePercentage"] != 0;
				}
				else
				{
					amount = (double)rdr["DPFee"];
					isPercent = (int)rdr["DDoctorFeePercentage"] != 0;
				}
				// calcolo l'amount arrotondato
				if (festiveSurcharge > 0)
				{
					// controllo se festivo o domenica ed applico
					if (Helpers.IsFestive(appointmentDate))
					{
						amount *= 1.0f + (festiveSurcharge / 100.0f);
					}
				}
				amount = Math.Round(amount, 1);

				// VAT 22 is written only when fees use VAT and the prestation's VAT is above 0.
				bool doctorFeeUsesVATNumber = doctorFeeUsesVAT && (double)rdr["PVAT"] > 0.0;

				// inserisco il dato
				SqlCommand cmd2 = new SqlCommand("INSERT INTO DoctorFees (DoctorIndex, Amount, ReferenceID, ReferenceType, DiscountedPriceID, ExtraValue, VATPercent) VALUES(@DoctorIndex, @Amount, @ReferenceID, @ReferenceType, @DiscountedPriceID, @ExtraValue, @VATPercent)", secondConnection);
				cmd2.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
				cmd2.Parameters.AddWithValue("@Amount", amount);
				cmd2.Parameters.AddWithValue("@ReferenceID", prestationInAppointmentId);
				cmd2.Parameters.AddWithValue("@ReferenceType", 1);
				// The discounted price ID is copied as read, DBNull included, and ExtraValue
				// stores 1 when the amount is a percentage.
				cmd2.Parameters.AddWithValue("@DiscountedPriceID", tempo);
				cmd2.Parameters.AddWithValue("@ExtraValue", isPercent ? 1 : 0);
				cmd2.Parameters.AddWithValue("@VATPercent", doctorFeeUsesVATNumber ? 22 : 0);
				cmd2.ExecuteNonQuery();
				cmd2.Dispose();
			}
			rdr.Close();
		}

		// ottieni compensi dalla fatturazione
		private static void CreateFeesFromBills(SqlConnection connection, SqlConnection secondConnection, int doctorIndex, DateTime startDate, DateTime endDate, bool doctorFeesUseVAT)
		{
			// Fees come from bill items whose code is among this doctor's prestations, with a
			// non-empty code, on bills dated in the period. No festive surcharge is applied here.
			SqlCommand cmd = new SqlCommand(string.Format(@"SELECT  B.Date, B.Type, BI.*, DP.DoctorFee AS DPFee, P.DoctorFee AS PFee, P.DoctorFeePercentage AS PDoctorFeePercentage, DP.DoctorFeePercentage AS DDoctorFeePercentage "
				+ @" FROM BillItems BI INNER JOIN Bills B ON B.BillID=BI.BillID LEFT JOIN DiscountedPrices DP ON DP.ID=BI.DiscountedPriceID INNER JOIN Prestations P ON P.Code=BI.Code "
				+ @"WHERE BI.Code IN (SELECT Code FROM Prestations_{0}) AND BI.Code IS NOT NULL AND BI.Code != '' AND B.Date BETWEEN @StartDate AND @EndDate ", doctorIndex), connection);
			cmd.Parameters.AddWithValue("@StartDate", startDate.Date);
			cmd.Parameters.AddWithValue("@EndDate", endDate.Date);
			// A timeout of 0 lets this query run without a time limit.
			cmd.CommandTimeout = 0;
			SqlDataReader rdr = cmd.ExecuteReader();
			while (rdr.Read())
			{
				// recupero valori dalla query
				DateTime date = (DateTime)rdr["Date"];
				int itemId = (int)rdr["BillItemID"];
				double chosenCompensationValue;
				bool isPercent;

				object tempo = rdr["DiscountedPriceID"];
				if (tempo == DBNull.Value || (int)tempo == 0 || rdr["DPFee"] == DBNull.Value)
				{
					chosenCompensationValue = (double)rdr["PFee"];
					isPercent = (int)rdr["PDoctorFeePercentage"] != 0;
				}
				else
				{
					chosenCompensationValue = (double)rdr["DPFee"];
					isPercent = (int)rdr["DDoctorFeePercentage"] != 0;
				}

				bool doctorFeeUsesVATNumber = false;
				// VAT 22 follows the bill item's own VATPercent here, not the prestation's VAT.
				if (doctorFeesUseVAT && (double)rdr["VATPercent"] > 0.0) doctorFeeUsesVATNumber = true;

				// Type 1 bills always flip the sign of the fee. Type 0 flips it only when the item
				// amount is negative, and other types get no fee row.
				int itemtype = (int)rdr["Type"];
				if (itemtype == 1) // prestazione è contro fattura
					chosenCompensationValue *= -1;
				else if (itemtype == 0) // prestazione in fattura
				{
					double chosenAmountActuallyPaid = (double)rdr["Amount"];
					if (chosenAmountActuallyPaid < 0) chosenCompensationValue *= -1;
				}
				else
					continue; // escludo altre prestazioni come bollo

				// inserisco il dato
				SqlCommand cmd2 = new SqlCommand("INSERT INTO DoctorFees (DoctorIndex, Amount, ReferenceID, ReferenceType, DiscountedPriceID, VATPercent, ExtraValue) VALUES(@DoctorIndex, @Amount, @ReferenceID, @ReferenceType, @DiscountedPriceID, @VATPercent, @ExtraValue)", secondConnection);
				cmd2.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
				cmd2.Parameters.AddWithValue("@Amount", chosenCompensationValue);
				cmd2.Parameters.AddWithValue("@VATPercent", doctorFeeUsesVATNumber ? 22 : 0);
				cmd2.Parameters.AddWithValue("@ReferenceID", itemId);
				cmd2.Parameters.AddWithValue("@ReferenceType", 0);
				cmd2.Parameters.AddWithValue("@ExtraValue", isPercent ? 1 : 0);
				cmd2.Parameters.AddWithValue("@DiscountedPriceID", tempo);
				cmd2.ExecuteNonQuery();
				cmd2.Dispose();
			}
			rdr.Close();
		}

		// modifica i prezzi delle prestazioni in base ad una percentuale
		internal static void BulkTaskListPriceAdjustment()
		{
			// Asks for confirmation twice and for a percentage. It can read a text file of codes
			// to leave out, one per line. It then changes every prestation's cost and its
			// percentage-based fee.
			if (MessageBox.Show("Attenzione: l'operazione non è annullabile, si prega di effettuare un backup prima di continuare. Continuare ?", "Variazione prezzi e compensi", MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			// The percentage is entered in a numeric dialog; if the user cancels it, nothing
			// changes.
			var form = new SimpleNumericInputDialog("Variazione in Percentuale per l'intero listino", "Inserire un valore", -50, 50, 2, "Percentuale di variazione");
			if (form.ShowDialog() == DialogResult.Cancel)
			{
				form.Dispose();
				return;
			}

			string[] codesToKeep = null;
			if (MessageBox.Show("Si desidera caricare un file di testo con i codici da NON modificare, uno per riga ?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				OpenFileDialog ofd = new OpenFileDialog();
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					codesToKeep = File.ReadAllLines(ofd.FileName);
				}
				ofd.Dispose();
			}

			decimal percent = form.NumericInput;
			// For example, 10 gives a multiplier of 1.1 and -5 gives 0.95.
			float multiplier = (float)(1M + percent / 100M);
			form.Dispose();

			if (MessageBox.Show(string.Format("Attenzione (x2 !): l'operazione modificherà tutti i prezzi del {0}%. Inoltre ricalcolerà i compensi indicati in %. Si prega di effettuare un backup prima di continuare. Continuare ?", percent), "Variazione prezzi e compensi", MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			// Runs only after the second confirmation.
			BulkTaskListPriceAdjustment(codesToKeep, multiplier);
		}

		// modifica prezzi prestazioni
		private static void BulkTaskListPriceAdjustment(string[] codesToKeep, float multiplier)
		{
			SqlConnection connection = DatabaseHelper.CreateAdminConnection(false, true);
			SqlConnection connection2 = DatabaseHelper.CreateAdminConnection(false, true);

			SqlCommand cmd = new SqlCommand("SELECT PrestationID, Cost, DoctorFee, DoctorFeePercentage, DoctorFeeFixedCost FROM Prestations", connection);
			// Each code is quoted and its quotes doubled, and the list becomes a NOT IN filter on
			// Code.
			if (codesToKeep != null && codesToKeep.Length > 0)
			{
				for (int i = 0; i < codesToKeep.Length; i++)
				{
					codesToKeep[i] = "'" + codesToKeep[i].Replace("'", "''") + "'";
				}
				cmd.CommandText += string.Format(" WHERE Code NOT IN ({0})", string.Join(", ", codesToKeep));
			}

			connection.Open();
			connection2.Open();
			SqlDataReader rdr = cmd.ExecuteReader();
			while (rdr.Read())
			{
				int prestationId = (int)rdr["PrestationID"];
				float oldCost = (float)(double)rdr["Cost"];
				float oldDoctorFee = (float)(double)rdr["DoctorFee"];
				int oldDoctorFeePercentage = (int)rdr["DoctorFeePercentage"];
				float oldDoctorFeeFixedCost = (float)(double)rdr["DoctorFeeFixedCost"];

				// The new cost is rounded up to a whole unit; for example, 47 × 1.1 = 51.7 becomes
				// 52.
				float newCost = (float)Math.Ceiling(oldCost * multiplier);
				float newDoctorFee;
				if (oldDoctorFeePercentage > 0)
				{
					newDoctorFee = (float)Math.Round((newCost - oldDoctorFeeFixedCost) * oldDoctorFeePercentage, 1);
				}
				else
				{
					newDoctorFee = oldDoctorFee;
				}

				// The update runs on the second connection while the reader on the first is still
				// open.
				SqlCommand cmd2 = new SqlCommand("UPDATE Prestations SET Cost=@Cost, DoctorFee=@DoctorFee WHERE PrestationID=@PrestationID", connection2);
				cmd2.Parameters.AddWithValue("@Cost", newCost);
				cmd2.Parameters.AddWithValue("@DoctorFee", newDoctorFee);
				cmd2.Parameters.AddWithValue("@PrestationID", prestationId);
				cmd2.ExecuteNonQuery();
				cmd2.Dispose();
			}
			rdr.Close();
			connection.Close();
			connection.Dispose();
			connection2.Close();
			connection2.Dispose();

			MessageBox.Show("Modifica eseguita");
		}

		// inserisce nel database festivi
		internal static void InsertHolidays()
		{
			// Inserts the dates that DatesHelper.GetHolidays returns for each of the 51 years in
			// the loop, one row per date on one connection. A failed insert throws out of the
			// method, and the rows already inserted stay.
			SqlConnection connection = DatabaseHelper.CreateAdminConnection(false, true);
			connection.Open();
			for (int i = 2000; i <= 2050; i++)
			{
				var holidayList = DatesHelper.GetHolidays(i);
				foreach (var item in holidayList)
				{
					SqlCommand cmd2 = new SqlCommand("INSERT INTO Holidays (Date) VALUES(@Date)", connection);
					cmd2.Parameters.AddWithValue("@Date", item);
					cmd2.ExecuteNonQuery();
					cmd2.Dispose();
				}
			}
			connection.Dispose();
		}
	}
}
