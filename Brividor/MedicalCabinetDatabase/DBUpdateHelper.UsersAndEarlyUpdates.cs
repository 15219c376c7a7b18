/*
 * Migrates the medical cabinet database through a chain of version steps, taking per-doctor data
 * from the legacy registry layout and turning it into SQL roles, grants and logins. Each
 * ApplyUpdate method first makes sure the static adminPassword is known, prompting through
 * PromptForAdminPassword and aborting with DBUpdateFailedException on cancel. It then runs SQL in
 * one of three ways: through the external executable at databasePath with a temp script file,
 * through SqlCommand on mainConnection or adminConnection, or through
 * Sql.Helpers.ExecuteBatchQuery on a connection it assigns to Sql.Helpers.DefaultConnection. After
 * the SQL work the step records its version through PropertiesHelper.SetDatabaseVersion. The steps
 * share the static adminPassword, adminConnection, mainConnection and mainDatabase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

using Microsoft.Win32;
using Strings;

using Brividor.VelriTra;
using Sql = Brividor.VelriTra.Sql;
using Brividor.CommonElleliaHelpers.Sql;
using Brividor.CommonElleliaHelpers;

namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
		#region Retrösativ für die Umstellung auf sqlbased roles
		/// <summary>
		/// Reads a doctor count from the base key, falling back to 1 when that value is absent,
		/// then reads two string values from each doctor's subkey, whose name is a fixed prefix
		/// plus the 1-based doctor number. Returns them as one flat array of pairs in doctor order,
		/// e.g. a count of 3 gives six entries with doctor 2's values at indexes 2 and 3. A missing
		/// value becomes a null entry.
		/// </summary>
		public static string[] GetConfiguredUsersOldFromRegistry()
		{
            int doctorCount = (Int32)Registry.GetValue(Helpers.baseRegistryKey, StringTable.ReadString(15056), 1);
			string[] retVal = new string[doctorCount * 2];
			
			for (int i = 0; i < doctorCount; i++)
			{
				string doctorBase = Helpers.baseRegistryKey + StringTable.ReadString(36490) + (i + 1).ToString();
                retVal[i * 2] = (string)Registry.GetValue(doctorBase, StringTable.ReadString(36493), null);
                retVal[i * 2 + 1] = (string)Registry.GetValue(doctorBase, StringTable.ReadString(36516), null);
			}
			return retVal;
		}
		
		/// <summary>
		/// Appends the caller's text verbatim to a fixed query prefix, so the argument must carry
		/// its own WHERE clause or be empty. Collects one string column from each row. On any error
		/// it shows the message and rethrows, and the finally block closes and disposes the
		/// connection in every case.
		/// </summary>
		public static string[] GetUsersTableUsers(string filterExpressionWithWhere)
		{
			List<string> retVal = new List<string>();
			SqlConnection con = mainDatabase.CreateNewConnection();
			SqlCommand com = new SqlCommand(StringTable.ReadString(36545) + filterExpressionWithWhere, con);
			try
			{
				con.Open();
				SqlDataReader akruleOne = com.ExecuteReader();
				while (akruleOne.Read())
				{
					retVal.Add((string)akruleOne[StringTable.ReadString(2229)]);
				}
				akruleOne.Close();
			}
			catch (Exception e)
			{
				DialogResult res = MessageBox.Show(e.Message);
				throw;
			}
			finally
			{
				con.Close();
				con.Dispose();
			}
			return retVal.ToArray();
		}
		#endregion
		
		#region Admin-Verbindungs-Hilfsmittel
		/// <summary>
		/// Shows the dialog again and again until a login as the fixed admin user with the entered
		/// password opens, or the user cancels. On success adminPassword holds the password and
		/// adminConnection holds a closed connection built from connectionString with those
		/// credentials. A cancel before any attempt leaves adminPassword unchanged, and callers
		/// test it afterwards to decide whether to abort.
		/// </summary>
		internal static void PromptForAdminPassword()
		{
            AdminPasswordDialog dlg = new AdminPasswordDialog();
            dlg.TopMost = true;
            while (dlg.ShowDialog() == DialogResult.OK)
            {
                adminPassword = dlg.AdminPassword;
                adminConnection = new SqlConnection(new SqlConnectionStringBuilder(connectionString)
                {
                    UserID = StringTable.ReadString(1),
                    Password = adminPassword
                }.ConnectionString);
                // Opening the connection is the only check of the password. The finally block
                // closes it both after success and after failure, so later code such as
                // DropOldUsers can call Open on it again.
                try
                {
                    adminConnection.Open();
                    break;					
                }
                catch
                {
                    // Cleared so that a cancel after a failed attempt leaves no password behind,
                    // which makes the calling update abort.
                    adminPassword = null; 
                    DialogResult result = Win32MessageBox.Show(StringTable.ReadString(6), "", true);
                    continue;
                }
                finally
                {
                    adminConnection.Close();
                }
            }
			dlg.Dispose();
		}
		#endregion
		
		#region Registry (numberOfUsers) zu sqlbased roles und logins
		/// <summary>
		/// Uses the same registry value and the same default of 1 as
		/// GetConfiguredUsersOldFromRegistry.
		/// </summary>
		public static int GetDoctorCountFromRegistry()
		{
			return (Int32)Registry.GetValue(Helpers.baseRegistryKey, StringTable.ReadString(15056), 1);
		}
		
		/// <summary>
		/// Reads the same value that fills the even indexes of GetConfiguredUsersOldFromRegistry.
		/// Any error is shown and turned into null, which ApplyUpdate2230 handles as a doctor with
		/// no name.
		/// </summary>
		private static string GetDoctorNameFromRegistry(int doctorNumber)
		{
			try
			{
				return (string)Registry.GetValue(Helpers.baseRegistryKey + StringTable.ReadString(36490) + doctorNumber.ToString(), StringTable.ReadString(36493), null);
			}
			catch (Exception e)
			{
                DialogResult res = MessageBox.Show(e.Message, StringTable.ReadString(36602));
				return null;
			}
		}
		#endregion
		
		#region Update-Funktionen
        /// <summary>
        /// Builds one batch with one formatted statement per doctor number plus a closing
        /// statement, and runs it on the current Sql.Helpers default connection. With
        /// withSendSelect the loop starts at 0, so a DoctorCount of 3 yields numbers 0 to 3 instead
        /// of 1 to 3. The batch result is discarded.
        /// </summary>
        private static void BuildDoctorGrantScript(string roleBaseName, bool withSendSelect = false)
        {
            string batch = "";
            for (int i = (withSendSelect ? 0 : 1); i <= Helpers.DoctorCount; i++)
            {
                batch += string.Format(string.Format(StringTable.ReadString(36663), roleBaseName, i));
            }
            batch += StringTable.ReadString(36740);

            object res = Sql.Helpers.ExecuteBatchQuery(batch, false, null, 30);
        }

        /// <summary>
        /// The first pass adds a statement for each doctor from 1 to DoctorCount. When
        /// withSendSelect is set, each of those statements is followed by
        /// BuildExclusiveDoctorScript output for a role name built from roleBaseName and i, with
        /// that doctor excluded. A second pass adds another per-doctor statement, and two closing
        /// statements end the batch.
        /// </summary>
        private static void BuildUserAccessScript(string roleBaseName, bool withSendSelect = false)
        {
            string batch = "";
            for (int i = 1; i <= Helpers.DoctorCount; i++)
            {
                batch += string.Format(StringTable.ReadString(36827), roleBaseName, i);
                if (withSendSelect)
                {
                    string exclusiveScript = BuildExclusiveDoctorScript(string.Format(StringTable.ReadString(36969), roleBaseName, i), i, true);
                    batch += exclusiveScript;
                }
            }
            for (int j = 1; j <= Helpers.DoctorCount; j++)
            {
                batch += string.Format(StringTable.ReadString(36984), roleBaseName, j);
            }
            batch += string.Format(StringTable.ReadString(37118), roleBaseName);
            batch += string.Format(StringTable.ReadString(37245), roleBaseName);

            object res = Sql.Helpers.ExecuteBatchQuery(batch, false, null, 30);
        }
		
		/// <summary>
		/// Starts with a statement for the excluded number, adds the per-doctor statement used by
		/// BuildUserAccessScript for every other doctor, then appends the same two closing
		/// statements. For example, a count of 3 with except 2 gives entries for doctors 1 and 3.
		/// The count is read from the registry, not from Helpers.DoctorCount.
		/// </summary>
		private static string BuildExclusiveDoctorScript(string roleBaseName, int except, bool memberCheck)
		{
			string retVal = string.Format(StringTable.ReadString(37381), roleBaseName, except);
            
			// i holds the registry count, read once. j walks through the doctor numbers from 1 up
			// to that count.
			for (int i = GetDoctorCountFromRegistry(), j = 1; j <= i; j++)
			{
				if (j != except) 
				{
                    retVal += string.Format(StringTable.ReadString(36984), roleBaseName, j);
                }
			}
			retVal += string.Format(StringTable.ReadString(37118), roleBaseName);
			retVal += string.Format(StringTable.ReadString(37245), roleBaseName);
			return retVal;
		}

        /// <summary>
        /// Runs one formatted batch that names both the role base and the user.
        /// </summary>
        private static void ExecuteUserScript(string roleBaseName, string userName)
        {
            object res = Sql.Helpers.ExecuteBatchQuery(string.Format(StringTable.ReadString(37517), roleBaseName, userName), false, null, 30);
        }
		#endregion

        #region Actual Update Functions

        /// <summary>
        /// The order matters: DropOldUsers opens adminConnection, which PromptForAdminPassword
        /// assigns, and CreateRoles runs after the 1.6 script. The version is recorded on
        /// mainConnection, and its result is not checked.
        /// </summary>
        private static void ApplyUpdate1_6()
        {
		    if (string.IsNullOrEmpty(adminPassword))
		    {
		        PromptForAdminPassword();
		        if (string.IsNullOrEmpty(adminPassword))
		        {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
		        }
		    }

            DropOldUsers();
            DropCustomFormsTable();
            RunUpdates1_6Script();
            CreateRoles();
            bool assignVersionRes = PropertiesHelper.SetDatabaseVersion(new Version(1, 6, 0, 0), mainConnection);
        }

		/// <summary>
		/// Writes the 1.6 script to a temp file, adds one block for each doctor after the first,
		/// then runs the executable at databasePath with arguments that carry the admin password
		/// and the script path. A failure is shown, logged and rethrown as DBUpdateFailedException
		/// before the delete is reached. A failed delete is ignored.
		/// </summary>
		private static void RunUpdates1_6Script()
		{
			string cmdPath = Path.GetTempPath() + StringTable.ReadString(37628);
			
			string cmdFileContent = LocalizedResources.DatabaseUpdates1_6;
			string[] usersData = GetConfiguredUsersOldFromRegistry();
			// The count comes from the length of the pair array, so it matches the registry count.
			int doctorsCount = usersData.Length/2;
			// Starts at 1 and writes i+1, so 3 doctors add blocks for doctors 2 and 3 only.
			for (int i = 1; i < doctorsCount; i++)
			{
                cmdFileContent += StringTable.ReadString(37667) + (i+1).ToString() + StringTable.ReadString(37718);
			}
			
			// Encoding.Default writes the file in the system's ANSI code page.
			File.WriteAllText(cmdPath, cmdFileContent, System.Text.Encoding.Default);
            LogHelper.LogMe(StringTable.ReadString(37821));
			
			string arguments = StringTable.ReadString(37916) + adminPassword + StringTable.ReadString(37931) + cmdPath + StringTable.ReadString(237);
			
			try
			{
				Helpers.ExecuteProcessWithLoggedOutput(databasePath, arguments, false);
			}
			catch(Exception e)
			{
                string res = StringTable.ReadString(37986) + e.Message;
                MessageBox.Show(res);
                LogHelper.LogMe(res);
                throw new DBUpdateFailedException(res, e);
			}
			try
			{
				File.Delete(cmdPath);
			}
			catch
			{
				;
			}
		}

        /// <summary>
        /// Runs one statement on the admin connection for each registry entry, both values of every
        /// pair, with the entry spliced between fixed text. A null entry is concatenated as empty
        /// text. The first error ends the loop and is shown and logged but not rethrown, so
        /// ApplyUpdate1_6 continues.
        /// </summary>
        private static void DropOldUsers()
        {
            try
            {
                adminConnection.Open();
                foreach (string user in GetConfiguredUsersOldFromRegistry())
                {
                    new SqlCommand(StringTable.ReadString(38134) + user + StringTable.ReadString(38167)) { Connection = adminConnection }.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                string message = StringTable.ReadString(38170) + e.Message;
                DialogResult res = MessageBox.Show(message);
                LogHelper.LogMe(message);
            }
            finally
            {
                adminConnection.Close();
            }
        }

        /// <summary>
        /// Builds one script from the first-role template plus two statements carrying doctor 1's
        /// pair. For each later pair it adds the other-roles template, with a pattern replaced by a
        /// suffix plus the doctor number, and two statements carrying that number and the pair. It
        /// reads indexes 0 and 1 unconditionally, so it needs at least one pair.
        /// </summary>
        private static void CreateRoles()
        {
            string[] usersData = GetConfiguredUsersOldFromRegistry();
            string cmdPath = Path.GetTempPath() + StringTable.ReadString(38271);
            string cmdFileContent = "";

            string firstForeachcmdFileContent = LocalizedResources.FirstRoleCreation;
            cmdFileContent += firstForeachcmdFileContent;
            cmdFileContent += StringTable.ReadString(38314) + usersData[0] + StringTable.ReadString(38387);
            cmdFileContent += StringTable.ReadString(38402) + usersData[1] + StringTable.ReadString(38387);

            for (int i = 2; i < usersData.Length; i += 2)
            {
                // For 6 entries i takes the values 2 and 4, which gives doctor numbers 2 and 3.
                int docSplitIndex = (i / 2) + 1;
                string otherForeachCmdFileContent = LocalizedResources.OtherRolesCreation;
                // Regex.Replace treats the search string as a regular expression pattern, not as
                // literal text.
                otherForeachCmdFileContent = Regex.Replace(otherForeachCmdFileContent, StringTable.ReadString(38481), StringTable.ReadString(22609) + docSplitIndex.ToString());

                cmdFileContent += otherForeachCmdFileContent;
                cmdFileContent += StringTable.ReadString(38516) + docSplitIndex.ToString() + StringTable.ReadString(38577) + usersData[i] + StringTable.ReadString(38387);
                cmdFileContent += StringTable.ReadString(38588) + docSplitIndex.ToString() + StringTable.ReadString(38577) + usersData[i+1] + StringTable.ReadString(38387);
            }
            
            File.WriteAllText(cmdPath, cmdFileContent, System.Text.Encoding.Default);
            LogHelper.LogMe(StringTable.ReadString(38655));
			
			string arguments = StringTable.ReadString(37916) + adminPassword + StringTable.ReadString(37931) + cmdPath + StringTable.ReadString(237);
			
			try
			{
				Helpers.ExecuteProcessWithLoggedOutput(databasePath, arguments, false);
            }
			catch(Exception e)
			{
                LogHelper.LogMe(StringTable.ReadString(38726) + e.Message);
                throw new DBUpdateFailedException(StringTable.ReadString(38726) + e.Message, e);
			}
			try
			{
				File.Delete(cmdPath);
			}
			catch
			{
				;
			}
        }

        /// <summary>
        /// Runs the InstalledCustomFormsTable resource on mainConnection. Any error is ignored and
        /// the update goes on; the connection is closed in every case.
        /// </summary>
        private static void DropCustomFormsTable()
        {
            SqlCommand createInstalledTableCmd = new SqlCommand(LocalizedResources.InstalledCustomFormsTable, mainConnection);
            try
            {
                mainConnection.Open();
                int transactAffected = createInstalledTableCmd.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                mainConnection.Close();
            }
        }

        private static void ApplyUpdate1_6_1_5()
        {
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            RenumberDoctorUsers();
            RemoveLegacyObjects();

            bool vAssignRes = PropertiesHelper.SetDatabaseVersion(new Version(1, 6, 1, 5), mainConnection);
        }

        /// <summary>
        /// Closes mainConnection before calling DropCustomFormsTable, which opens the same
        /// connection itself. Opening a SqlConnection that is already open throws
        /// InvalidOperationException.
        /// </summary>
        private static void RemoveLegacyObjects()
        {
            try
            {
                SqlCommand initCmd = new SqlCommand(StringTable.ReadString(38821), mainConnection);
                mainConnection.Open();
                initCmd.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                mainConnection.Close();
            }
            DropCustomFormsTable();
        }

        /// <summary>
        /// Runs a first statement, reads one column from a query into a list, and then runs one
        /// update per value with a counter that advances after every second row. Rows 1 and 2 get
        /// 1, rows 3 and 4 get 2, and row 5 gets 3.
        /// </summary>
        private static void RenumberDoctorUsers()
        {
            SqlCommand countCmd = new SqlCommand(StringTable.ReadString(38900), mainConnection);
            mainConnection.Open();

            int transactAffected = countCmd.ExecuteNonQuery();

            SqlCommand usersInitCmd = new SqlCommand(StringTable.ReadString(38999), mainConnection);
            SqlDataReader reader = usersInitCmd.ExecuteReader();
            List<string> selectedLecNumStrs = new List<string>();
            while (reader.Read())
            {
                selectedLecNumStrs.Add((string)reader[StringTable.ReadString(2229)]);
            }
            // The reader must be closed before the updates, because a connection allows only one
            // active reader unless multiple active result sets are enabled.
            reader.Close();
            int repGewCounter = 1;
            // Trace: the flag starts false, so row 1 keeps the counter and sets the flag; row 2
            // increments the counter and clears the flag.
            bool repGewCounterFlag = false;
            foreach (string s in selectedLecNumStrs)
            {
                SqlCommand initLecNumCmd = new SqlCommand(string.Format(StringTable.ReadString(39054), repGewCounter, s), mainConnection);
                int transactAffected2 = initLecNumCmd.ExecuteNonQuery();
                if (repGewCounterFlag)
                {
                    repGewCounter++;
                }
                repGewCounterFlag = !repGewCounterFlag;
            }
            mainConnection.Close();
        }
		
		private static void ApplyUpdate2100()
		{
			if (string.IsNullOrEmpty(adminPassword))
			{
			    PromptForAdminPassword();
			    if (string.IsNullOrEmpty(adminPassword))
			    {
			        throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
			    }
			}
			
			// The admin password is appended to the base connection string after a fixed suffix.
			// Making this connection the Sql.Helpers default routes every ExecuteBatchQuery call
			// below through it.
			SqlConnection conn = new SqlConnection(mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + adminPassword);
			Sql.Helpers.DefaultConnection = conn;
		     try
		     {
		     	conn.Open();
				
				Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_2100, false, null, 30);
				
				int doctorCount =  GetDoctorCountFromRegistry();
				// Doctors 1 to n each get the grant template, with a placeholder replaced by a
				// prefix plus the doctor number.
				for(int i = 0; i < doctorCount; i++)
				{
					int role = i + 1;
                    object res = Sql.Helpers.ExecuteBatchQuery(LocalizedResources.grantProfileAndAssembly.Replace(StringTable.ReadString(39163), StringTable.ReadString(39176) + role.ToString()), false, null, 30);
				}
				
				// Starts at 1 and uses i+1, so only doctors 2 to n get the OtherDoctors template.
				for(int i = 1; i < doctorCount; i++)
				{
                    object dbUpdateRes = Sql.Helpers.ExecuteBatchQuery(LocalizedResources.OtherDoctors.Replace(StringTable.ReadString(39187), StringTable.ReadString(22609) + (i + 1).ToString()), false, null, 30);
				}
				
				// GetUsersTableUsers opens its own connection through mainDatabase, not conn. With
				// no users the batch below is empty text.
				string[] tableUsers = GetUsersTableUsers(StringTable.ReadString(39192));
				string usersBatch = "";
				foreach (string user in tableUsers)
				{
					usersBatch += string.Format(StringTable.ReadString(39255), user);
				}
				object usersRes = Sql.Helpers.ExecuteBatchQuery(usersBatch, false, null, 30);
				
				// The version is recorded on the same admin connection. Any error in this block is
				// wrapped in DBUpdateFailedException, and the finally block closes and disposes
				// conn while Sql.Helpers.DefaultConnection still refers to it.
				bool assignRes = PropertiesHelper.SetDatabaseVersion(updated2100Version, conn);
		     }
			 catch (Exception e)
			 {
                 throw new DBUpdateFailedException(StringTable.ReadString(39372), e);
			 }
			 finally
              {
                 conn.Close();
                  conn.Dispose();
              }
		}
		
		private static void ApplyUpdate2210()
		{
			if (string.IsNullOrEmpty(adminPassword))
			{
			    PromptForAdminPassword();
			    if (string.IsNullOrEmpty(adminPassword))
			    {
			        throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
			    }
			}
			
			// Same connection setup as ApplyUpdate2100: admin credentials, set as the Sql.Helpers
			// default, then disposed in finally.
			SqlConnection conn = new SqlConnection(mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + adminPassword);
			Sql.Helpers.DefaultConnection = conn;

			try
			{
				conn.Open();
				object newViewScriptResult = Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_2210, false, null, 30);
				
				bool assignRes2210 = PropertiesHelper.SetDatabaseVersion(updated2210Version, conn);
			}
			catch (Exception e)
			{
                throw new DBUpdateFailedException(StringTable.ReadString(39372), e);
			}
			finally
			{
				conn.Close();
				conn.Dispose();
			}
		}
        
		private static void ApplyUpdate2220()
		{
			if (string.IsNullOrEmpty(adminPassword))
			{
			    PromptForAdminPassword();
			    if (string.IsNullOrEmpty(adminPassword))
			    {
			        throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
			    }
			}
			
			SqlConnection conn = new SqlConnection(mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + adminPassword);
			Sql.Helpers.DefaultConnection = conn;

			try
			{
				conn.Open();
				string splitTableSharesNotZeroIfNotFirstSqlCommandString = "";
				// The doctor count is read from the registry again on every loop test.
				for(int i = 0; i < GetDoctorCountFromRegistry(); i++)
				{
					// One copy of the template per doctor, with the placeholder removed for doctor
					// 1 and replaced by a suffix plus the number for the others. For 3 doctors
					// that gives an empty suffix, then the suffix with 2, then the suffix with 3.
					if (i == 0) splitTableSharesNotZeroIfNotFirstSqlCommandString += LocalizedResources.Update_2220.Replace(StringTable.ReadString(39407), "");
					else splitTableSharesNotZeroIfNotFirstSqlCommandString += LocalizedResources.Update_2220.Replace(StringTable.ReadString(39407), StringTable.ReadString(22609) + (i + 1).ToString());
				}
			
		        Sql.Helpers.ExecuteBatchQuery(splitTableSharesNotZeroIfNotFirstSqlCommandString, false, null, 30);
				
				bool assignRes = PropertiesHelper.SetDatabaseVersion(updated2220Version, conn);
			}
			catch (Exception e)
			{
                throw new DBUpdateFailedException(StringTable.ReadString(39372), e);
			}
			finally
			{
				conn.Close();
				conn.Dispose();
			}
		}

        private static void ApplyUpdate2230()
        {
			if (string.IsNullOrEmpty(adminPassword))
			{
			    PromptForAdminPassword();
			    if (string.IsNullOrEmpty(adminPassword))
			    {
			        throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
			    }
			}
			
			SqlConnection conn = new SqlConnection(mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + adminPassword);
			Sql.Helpers.DefaultConnection = conn;

			try
			{
				conn.Open();
				string guidesClinicInfoUpdateBatch = LocalizedResources.Update_2230 + StringTable.ReadString(39412);
                for (int i = 0; i < GetDoctorCountFromRegistry(); i++)
				{
                    int number = (i + 1);
                    string doctorName = GetDoctorNameFromRegistry(number);
                    string idName = null;
                    string name = null;
                    string title = null;
                    // Splits on single spaces. An empty name gives one empty element, so it takes
                    // case 1 with an empty idName. Only null gives case 0.
                    string[] data = doctorName == null ? new string[0] : doctorName.Split(' ');
                    switch (data.Length)
                    {
                        case 0:
                            idName = StringTable.ReadString(39425) + number.ToString();
                            break;
                        case 1:
                            idName = data[0];
                            break;
                        case 2:
                            title = data[0];
                            idName = data[1];
                            break;
                        // Three or more words set title, idName and name, and any further words
                        // are dropped. For example, "A B C D" gives title A, idName B and name C.
                        default:
                            title = data[0];
                            idName = data[1];
                            name = data[2];
                            break;
                    }
                    // string.Format writes each null argument as empty text.
                    guidesClinicInfoUpdateBatch += string.Format(StringTable.ReadString(39440), number, EscapeSqlText(title), EscapeSqlText(idName), EscapeSqlText(name));
                    // Doctor 1 gets no suffix and the others get a suffix plus the number, the
                    // same pattern as ApplyUpdate2220.
                    guidesClinicInfoUpdateBatch += string.Format(StringTable.ReadString(39634), (number == 1 ? "" : StringTable.ReadString(22609) + number.ToString()));
				}

                object batchRes = Sql.Helpers.ExecuteBatchQuery(guidesClinicInfoUpdateBatch, false, null, 30);

				bool assignRes = PropertiesHelper.SetDatabaseVersion(updated2230Version, conn);
			}
			catch (Exception e)
			{
                throw new DBUpdateFailedException(StringTable.ReadString(39372), e);
			}
			finally
			{
				conn.Close();
				conn.Dispose();
			}
		}

        /// <summary>
        /// Doubles each single quote, which is how a quote is written inside a SQL string literal;
        /// for example, O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
	}
}
