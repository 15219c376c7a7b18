/*
 * Reads and writes the automation tables of the clinic database and queues email and SMS messages
 * for clients. Most methods run on one shared static connection, which Connect or the Connection
 * setter must open first. GetAutomationSchedules, GetAlreadyScheduledClients and CheckLogin each
 * open and dispose a connection of their own. Rules loaded by GetAutomationRules feed
 * GetTriggeredPatientIDs, GetBirthdayToday and CheckMemoTrigger, which yield client IDs or
 * appointment memos. FilterByCategories and GetAlreadyScheduledClients can narrow those results.
 * The ScheduleSend overloads and ScheduleSendMemo then insert AutomationSchedule rows, and
 * UpdateSchedule later records how each send went.
 */
using Brividor.Prestations;
using Brividor.SmsProviderGateway;
using Brividor.ClientClassLibrary;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AutomationDaemon
{
	/// <summary>
	/// All members are static and share the one connection field, so calls on it must not overlap:
	/// a reader left open blocks any other command on that connection.
	/// </summary>
	class DatabaseHelpers
	{
		/// <summary>
		/// Set only by the static constructor, from the registry value or the built-in default.
		/// </summary>
		public static string SqlInstanceName { get; private set; }

		/// <summary>
		/// Goes into the pwd part of every connection string that GetConnection builds, so it must
		/// be assigned before Connect, CheckLogin or any method that opens its own connection.
		/// </summary>
		public static string AdminPassword { get; set; }


		/// <summary>
		/// Stays null until Connect or the Connection setter assigns it, and Disconnect sets it
		/// back to null. Every method that builds its command on this field needs it assigned and
		/// open.
		/// </summary>
		static SqlConnection connection;

		/// <summary>
		/// Hands the shared connection an open one that the caller owns, as the rules dialog does.
		/// </summary>
		internal static SqlConnection Connection { set { connection = value; } }

		/// <summary>
		/// Runs once, before the first use of any member, so SqlInstanceName is ready before
		/// GetConnection first reads it.
		/// </summary>
		static DatabaseHelpers()
		{
			try
			{
				// Registry.GetValue returns the third argument when the named value is absent. Any
				// exception, including a failed cast of a value that is not a string, falls
				// through to the same default below.
				SqlInstanceName = (String)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "SQLInstanceName", "DO_SQLEXPRESS");
			}
			catch
			{
				SqlInstanceName = "DO_SQLEXPRESS";
			}
		}

		/// <summary>
		/// Replaces the shared connection with a freshly opened one. If Open throws, the field
		/// keeps the new connection in its unopened state.
		/// </summary>
		internal static void Connect()
		{
			if (connection != null)
			{
				// Closes and disposes the previous connection first, so calling Connect twice does
				// not leave two open.
				Disconnect();
			}
			connection = GetConnection();
			connection.Open();
		}

		/// <summary>
		/// Needs a non-null shared connection, because Close is called on the field without a
		/// check.
		/// </summary>
		internal static void Disconnect()
		{
			connection.Close();
			connection.Dispose();
			connection = null;
		}

		/// <summary>
		/// Returns a new connection that has not been opened yet. The caller owns it and must open
		/// and dispose it.
		/// </summary>
		internal static SqlConnection GetConnection()
		{

			string connectionString;
			// The timeout is in seconds: Open waits up to two minutes for the server before it
			// throws.
			int connectionTimeoutInSeconds = 120;
			// NOTE: Password must be unencrypted for making a working connection
			connectionString = String.Format(@"Data Source={0},2301\{1};uid=sa;pwd={2};Connection Timeout={3}", Helpers.DatabaseComputer, SqlInstanceName, AdminPassword, connectionTimeoutInSeconds);

			// The catalog is appended after the formatted part, so every connection opens on the
			// MedicalCabinet database.
			connectionString += ";Initial Catalog=MedicalCabinet";

			SqlConnection c = new SqlConnection(connectionString);
			
			return c;
		}

		/// <summary>
		/// Finds appointments that have a client and are not yet flagged SmsScheduled, from one
		/// hour ahead up to TriggerPrestationInterval1 hours ahead. It maps each row to a memo
		/// carrying client, location and doctor details.
		/// </summary>
		internal static List<AppointmentMemo> CheckMemoTrigger(AutomationRule automationRule)
		{
			SqlCommand cmd = new SqlCommand(
			"SELECT D.Title AS DoctorTitle, D.Surname AS DoctorSurname, D.Name AS DoctorName, " +
			"A.AppointmentID, A.DateAndTime, A.Description, A.DurationMinutes, " +
			"L.Name AS LName, " +
			"LG.Name AS LGName, " +
			"C.ClientID, C.Surname, C.Name, C.MobileNumber, C.Email " +
			"FROM Appointments A " +
			"INNER JOIN Clients C ON C.ClientID = A.ClientID " +
			"LEFT JOIN Locations L ON L.LocationIndex - 1 = A.LocationID " +
			"LEFT JOIN LocationGroups LG ON LG.LocationGroupID = L.LocationGroupID " +
			"LEFT JOIN Doctors D ON D.DoctorIndex = A.DoctorIndex " +
			"WHERE A.ClientID != 0 AND (A.SmsScheduled = 0 OR A.SmsScheduled IS NULL) AND DateAndTime BETWEEN @MinDateAndTime AND @MaxDateAndTime", connection);
			// Example: with an interval of 48 at 10:00, the window runs from 11:00 today to 10:00
			// two days later. With an interval of 1 or less the lower bound is not below the upper
			// one, so BETWEEN matches nothing or only the exact instant.
			cmd.Parameters.AddWithValue("@MinDateAndTime", DateTime.Now.AddHours(1));
			cmd.Parameters.AddWithValue("@MaxDateAndTime", DateTime.Now.AddHours(automationRule.TriggerPrestationInterval1));

			// The left joins keep appointments that have no location, group or doctor. Those
			// columns then arrive as DBNull, which is why they are checked before each cast.
			SqlDataReader r = cmd.ExecuteReader();
			List<AppointmentMemo> memos = new List<AppointmentMemo>();
			while (r.Read())
			{
				AppointmentMemo m = new AppointmentMemo();
				m.AppointmentID = (int)r["AppointmentID"];
				m.ClientID = (int)r["ClientID"];
				m.DateAndTime = (DateTime)r["DateAndTime"];
				m.Description = r["Description"] == DBNull.Value ? null : (string)r["Description"];
				// The cast unboxes straight to short, so the column must come back as smallint.
				// Any other type throws InvalidCastException.
				m.DurationMinutes = (short)r["DurationMinutes"];
				m.Surname = (string)r["Surname"];
				m.Name = (string)r["Name"];
				m.Location = r["LName"] == DBNull.Value ? null : (string)r["LName"];
				m.LocationGroup = r["LGName"] == DBNull.Value ? null : (string)r["LGName"];
				m.Surname = (string)r["Surname"];
				m.Email = r["Email"] == DBNull.Value ? null : (string)r["Email"];
				m.Mobile = r["MobileNumber"] == DBNull.Value ? null : (string)r["MobileNumber"];
				m.DoctorTitle = r["DoctorTitle"] == DBNull.Value ? null : (string)r["DoctorTitle"];
				m.DoctorSurname= r["DoctorSurname"] == DBNull.Value ? null : (string)r["DoctorSurname"];
				m.DoctorName = r["DoctorName"] == DBNull.Value ? null : (string)r["DoctorName"];
				memos.Add(m);
			}
			// The reader is closed before returning because the shared connection can serve only
			// one open reader, and the next command on it would fail otherwise.
			r.Close();
			cmd.Dispose();

			return memos;

		}

		/// <summary>
		/// Returns Helpers.AnyTask at index 0, followed by one Prestation per row that has a
		/// matching doctor. The inner join drops prestations whose DoctorIndex has no Doctors row.
		/// </summary>
		internal static List<Prestation> GetPrestations()
		{
			// Under SQL Server's default null handling, the concatenated DoctorName is NULL when
			// either the surname or the name is NULL. GetNullableTypeFromDB then turns it into
			// null.
			SqlCommand cmd = new SqlCommand("SELECT D.Surname + ' ' + D.Name AS DoctorName, P.* FROM Prestations P INNER JOIN Doctors D ON D.DoctorIndex=P.DoctorIndex", connection);
			SqlDataReader r = cmd.ExecuteReader();
			List<Prestation> prestation = new List<Prestation>();
			prestation.Add(Helpers.AnyTask);
			while (r.Read())
			{
				// Non-nullable columns are unboxed directly, so a NULL in any of them throws. Only
				// Code, Callback, Description and LongDescription go through
				// GetNullableTypeFromDB.
				Prestation p = new Prestation(
					(int)r["PrestationID"],
					(int)r["DoctorIndex"],
					(String)r["Name"],
					(int)r["Time"],
					(double)r["Cost"],
					(String)GetNullableTypeFromDB(r["Code"]),
					(String)GetNullableTypeFromDB(r["Callback"]),
					(String)GetNullableTypeFromDB(r["Description"]),
					(String)GetNullableTypeFromDB(r["LongDescription"]),
					(double)r["DoctorFee"],
					(int)r["DoctorFeePercentage"],
					(double)r["DoctorFeeFixedCost"],
					(double)r["Vat"],
					(int)r["CustomIconID"],
					(bool)r["Disabled"],
					(int)r["Category"],
					(bool)r["SkipBilling"],
					(bool)r["SkipNotice"]);

				p.DoctorIndex = (int)r["DoctorIndex"];
				p.DoctorName = (string)GetNullableTypeFromDB(r["DoctorName"]);

				prestation.Add(p);
			}
			r.Close();
			cmd.Dispose();

			return prestation;
		}


		/// <summary>
		/// Sets SmsScheduled to 1 on the given appointments, so CheckMemoTrigger no longer returns
		/// them. An empty list returns at once, before any trigger is touched, because IN () would
		/// not be valid SQL.
		/// </summary>
		internal static void UpdateScheduledAppointmentMemos(List<int> appointmentIDs)
		{
			if (appointmentIDs.Count == 0) return;

			// disabilitiamo le trigger in modo da non modificare il campo ModifiedOn https://stackoverflow.com/a/9890014
			SqlCommand cmd = new SqlCommand("ALTER TABLE Appointments DISABLE TRIGGER CreateDoctorFeeFromAppointment", connection);
			// The first disable runs outside the try: if it fails there is nothing to re-enable,
			// and the exception propagates.
			cmd.ExecuteNonQuery();
			cmd.Dispose();

			try
			{
				// The second disable sits inside the try, so the finally block still re-enables
				// both triggers if it throws.
				cmd = new SqlCommand("ALTER TABLE Appointments DISABLE TRIGGER CreateDoctorFeeFromDay", connection);
				cmd.ExecuteNonQuery();
				cmd.Dispose();

				// Example: IDs 3, 7 and 12 become "3, 7, 12", giving IN (3, 7, 12). The values are
				// ints, so the text holds only digits, minus signs and separators.
				string idSList = string.Join(", ", appointmentIDs.ToArray());
				cmd = new SqlCommand(String.Format(@"UPDATE Appointments SET SmsScheduled = 1 WHERE AppointmentID IN ({0})", idSList), connection);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
			finally
			{
				// The two re-enables run in sequence. An exception from the first one leaves the
				// second statement unexecuted.
				cmd = new SqlCommand("ALTER TABLE Appointments ENABLE TRIGGER CreateDoctorFeeFromAppointment", connection);
				cmd.ExecuteNonQuery();
				cmd.Dispose();

				cmd = new SqlCommand("ALTER TABLE Appointments ENABLE TRIGGER CreateDoctorFeeFromDay", connection);
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}

		}

		/// <summary>
		/// Checks the current instance name and password by opening a throwaway connection. Any
		/// failure shows the exception message in a message box and returns false. The connection
		/// is disposed in every case, after the return value is chosen.
		/// </summary>
		internal static bool CheckLogin()
		{
			SqlConnection c = GetConnection();
			try
			{
				c.Open();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			finally
			{
				c.Dispose();
			}
		}

		/// <summary>
		/// Uses the email and mobile already held in the memo instead of querying the client. For
		/// each enabled channel with a non-empty address, it writes one schedule row per content
		/// entry. The entry's index sets that row's delay in the private ScheduleSend.
		/// </summary>
		internal static void ScheduleSendMemo(AutomationRule automationRule, AppointmentMemo memo)
		{
			if (automationRule.ActionSendEmail && !String.IsNullOrEmpty(memo.Email))
			{
				string[] subjects = automationRule.GetEmailSubjects();
				string[] contents = automationRule.GetEmailContents();
				// subjects must have at least as many entries as contents, or subjects[i] throws
				// IndexOutOfRangeException.
				for (int i = 0; i < contents.Length; i++)
				{
					string mailBody = AutomationHelpers.ProcessPlaceholders(contents[i], memo);

					ScheduleSend(automationRule, mailBody, subjects[i], memo.ClientID, memo.Email, true, i);
				}
			}

			if (automationRule.ActionSendSms && !String.IsNullOrEmpty(memo.Mobile))
			{
				string[] contents = automationRule.GetSmsContents();
				for (int i = 0; i < contents.Length; i++)
				{
					string smsBody = AutomationHelpers.ProcessPlaceholders(contents[i], memo);

					ScheduleSend(automationRule, smsBody, null, memo.ClientID, memo.Mobile, false, i);
				}
			}
		}


		/// <summary>
		/// Overwrites every column of the AutomationRules row whose ID matches. If no row matches,
		/// the statement changes nothing and raises no error.
		/// </summary>
		internal static void ModifyAutomationRule(AutomationRule automation)
		{
			SqlCommand cmd = new SqlCommand(
				"UPDATE AutomationRules SET" +
				"\r\nName  = @Name" +
				"\r\n,Enabled  = @Enabled" +
				"\r\n,TriggerPrestationID1 = @TriggerPrestationID1" +
				"\r\n,TriggerPrestationInterval1 = @TriggerPrestationInterval1" +
				"\r\n,TriggerPrestationPresent1 = @TriggerPrestationPresent1" +
				"\r\n,TriggerPrestationID2 = @TriggerPrestationID2" +
				"\r\n,TriggerPrestationInterval2 = @TriggerPrestationInterval2" +
				"\r\n,TriggerPrestationPresent2 = @TriggerPrestationPresent2" +
				"\r\n,TriggerPrestationID3 = @TriggerPrestationID3" +
				"\r\n,TriggerPrestationInterval3 = @TriggerPrestationInterval3" +
				"\r\n,TriggerPrestationPresent3 = @TriggerPrestationPresent3" +
				"\r\n,TriggerBirthdayToday = @TriggerBirthdayToday" +
				"\r\n,FilterPatientCategoryID1 = @FilterPatientCategoryID1" +
				"\r\n,FilterPatientCategoryInclude1 = @FilterPatientCategoryInclude1" +
				"\r\n,FilterPatientCategoryID2 = @FilterPatientCategoryID2" +
				"\r\n,FilterPatientCategoryInclude2 = @FilterPatientCategoryInclude2" +
				"\r\n,FilterPatientCategoryID3 = @FilterPatientCategoryID3" +
				"\r\n,FilterPatientCategoryInclude3 = @FilterPatientCategoryInclude3" +
				"\r\n,ActionSendSms = @ActionSendSms" +
				"\r\n,ActionSendEmail = @ActionSendEmail" +
				"\r\n,FixedSendTime = @FixedSendTime" +
				"\r\n,ActionEmailContent = @ActionEmailContent" +
				"\r\n,ActionEmailSubject = @ActionEmailSubject" +
				"\r\n,ActionEmailMessageInterval = @ActionEmailMessageInterval" +
				"\r\n,ActionSmsContent = @ActionSmsContent" +
				"\r\n,ActionSmsMessageInterval = @ActionSmsMessageInterval" +
				"\r\n,LastChecked = @LastChecked" +
				"\r\n,CooldownInterval = @CooldownInterval" +
				"\r\n,MemoStyleTrigger = @MemoStyleTrigger" +
				"\r\n,Notes = @Notes" +
				"\r\nWHERE ID=@ID", connection);
			cmd.Parameters.AddWithValue("@Name", automation.Name);
			cmd.Parameters.AddWithValue("@Enabled", automation.Enabled);
			// For a memo-style rule, the stored TriggerPrestationID1 is forced to 0 whatever the
			// object holds. The in-memory value is left unchanged.
			if (automation.MemoStyleTrigger)
				cmd.Parameters.AddWithValue("@TriggerPrestationID1", 0);
			else
				cmd.Parameters.AddWithValue("@TriggerPrestationID1", automation.TriggerPrestationID1);
			cmd.Parameters.AddWithValue("@TriggerPrestationInterval1", automation.TriggerPrestationInterval1);
			cmd.Parameters.AddWithValue("@TriggerPrestationPresent1", automation.TriggerPrestationPresent1);
			cmd.Parameters.AddWithValue("@TriggerPrestationID2", automation.TriggerPrestationID2);
			cmd.Parameters.AddWithValue("@TriggerPrestationInterval2", automation.TriggerPrestationInterval2);
			cmd.Parameters.AddWithValue("@TriggerPrestationPresent2", automation.TriggerPrestationPresent2);
			cmd.Parameters.AddWithValue("@TriggerPrestationID3", automation.TriggerPrestationID3);
			cmd.Parameters.AddWithValue("@TriggerPrestationInterval3", automation.TriggerPrestationInterval3);
			cmd.Parameters.AddWithValue("@TriggerPrestationPresent3", automation.TriggerPrestationPresent3);
			cmd.Parameters.AddWithValue("@TriggerBirthdayToday", automation.TriggerBirthdayToday);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryID1", automation.FilterPatientCategoryID1); 
			cmd.Parameters.AddWithValue("@FilterPatientCategoryInclude1", automation.FilterPatientCategoryInclude1); 
			cmd.Parameters.AddWithValue("@FilterPatientCategoryID2", automation.FilterPatientCategoryID2); 
			cmd.Parameters.AddWithValue("@FilterPatientCategoryInclude2", automation.FilterPatientCategoryInclude2); 
			cmd.Parameters.AddWithValue("@FilterPatientCategoryID3", automation.FilterPatientCategoryID3); 
			cmd.Parameters.AddWithValue("@FilterPatientCategoryInclude3", automation.FilterPatientCategoryInclude3); 
			cmd.Parameters.AddWithValue("@ActionSendSms", automation.ActionSendSms);
			cmd.Parameters.AddWithValue("@ActionSendEmail", automation.ActionSendEmail);
			// The nullable is boxed as its TimeSpan when it has a value. Otherwise DBNull is sent
			// so the column becomes NULL.
			cmd.Parameters.AddWithValue("@FixedSendTime", automation.FixedSendTime.HasValue? automation.FixedSendTime : (object)DBNull.Value);
			// A parameter whose value is a plain null counts as not supplied, and the command
			// fails. Nullable strings are therefore sent as DBNull.Value.
			if (automation.ActionEmailContent == null)
				cmd.Parameters.AddWithValue("@ActionEmailContent", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@ActionEmailContent", automation.ActionEmailContent);
			if (automation.ActionEmailSubject == null)
				cmd.Parameters.AddWithValue("@ActionEmailSubject", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@ActionEmailSubject", automation.ActionEmailSubject);
			cmd.Parameters.AddWithValue("@ActionEmailMessageInterval", automation.ActionEmailMessageInterval);
			if (automation.ActionSmsContent == null)
				cmd.Parameters.AddWithValue("@ActionSmsContent", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@ActionSmsContent", automation.ActionSmsContent);
			cmd.Parameters.AddWithValue("@ActionSmsMessageInterval", automation.ActionSmsMessageInterval);
			// GetAutomationRules replaces a NULL LastChecked with a fixed early placeholder.
			// Saving a rule loaded that way writes the placeholder back as a real value.
			cmd.Parameters.AddWithValue("@LastChecked", automation.LastChecked);
			cmd.Parameters.AddWithValue("@CooldownInterval", automation.CooldownInterval);
			cmd.Parameters.AddWithValue("@MemoStyleTrigger", automation.MemoStyleTrigger);
			cmd.Parameters.AddWithValue("@Notes", (automation.Notes != null) ? automation.Notes : (Object)DBNull.Value);
			cmd.Parameters.AddWithValue("@ID", automation.ID);

			cmd.ExecuteNonQuery();
			cmd.Dispose();
		}

		/// <summary>
		/// Each call runs its own single-column query. A field not listed returns an empty string,
		/// while a missing client or a NULL column returns null.
		/// </summary>
		internal static string GetField(AppointmentMemo.MemoField field, int clientID)
		{
			switch (field)
			{
				case AppointmentMemo.MemoField.Name:
					return GetClientName(clientID);
				case AppointmentMemo.MemoField.Surname:
					return GetClientSurname(clientID);
				case AppointmentMemo.MemoField.Email:
					return GetClientEmail(clientID);
				case AppointmentMemo.MemoField.Mobile:
					return GetClientMobile(clientID);
			}
			return "";
		}

		internal static void DeleteAutomationRule(AutomationRule automation)
		{
			// The sign is dropped before the delete, so an ID of -5 removes the row with ID 5.
			int abs_ID = Math.Abs(automation.ID);
			SqlCommand cmd = new SqlCommand("DELETE AutomationRules WHERE ID=@ID", connection);
			cmd.Parameters.AddWithValue("@ID", abs_ID);
			cmd.ExecuteNonQuery();
			cmd.Dispose();
		}

		/// <summary>
		/// Inserts the rule and writes the new identity back into automation.ID. The other
		/// parameters are bound the same way as in ModifyAutomationRule.
		/// </summary>
		internal static void CreateNewAutomationRule(AutomationRule automation)
		{
			SqlCommand cmd = new SqlCommand(
				"INSERT INTO AutomationRules " +
				"\r\n(Name " +
				"\r\n,Enabled " +
				"\r\n,TriggerPrestationID1" +
				"\r\n,TriggerPrestationInterval1" +
				"\r\n,TriggerPrestationPresent1" +
				"\r\n,TriggerPrestationID2" +
				"\r\n,TriggerPrestationInterval2" +
				"\r\n,TriggerPrestationPresent2" +
				"\r\n,TriggerPrestationID3" +
				"\r\n,TriggerPrestationInterval3" +
				"\r\n,TriggerPrestationPresent3" +
				"\r\n,TriggerBirthdayToday" +
				"\r\n,FilterPatientCategoryID1" +
				"\r\n,FilterPatientCategoryInclude1" +
				"\r\n,FilterPatientCategoryID2" +
				"\r\n,FilterPatientCategoryInclude2" +
				"\r\n,FilterPatientCategoryID3" +
				"\r\n,FilterPatientCategoryInclude3" +
				"\r\n,ActionSendSms" +
				"\r\n,ActionSendEmail" +
				"\r\n,FixedSendTime" +
				"\r\n,ActionEmailContent" +
				"\r\n,ActionEmailSubject" +
				"\r\n,ActionEmailMessageInterval" +
				"\r\n,ActionSmsContent" +
				"\r\n,ActionSmsMessageInterval" +
				"\r\n,LastChecked" +
				"\r\n,CooldownInterval" +
				"\r\n,MemoStyleTrigger" +
				"\r\n,Notes)\r\n" +

				"\r\nVALUES" +
				"\r\n(@Name" +
				"\r\n,@Enabled" +
				"\r\n,@TriggerPrestationID1" +
				"\r\n,@TriggerPrestationInterval1" +
				"\r\n,@TriggerPrestationPresent1" +
				"\r\n,@TriggerPrestationID2" +
				"\r\n,@TriggerPrestationInterval2" +
				"\r\n,@TriggerPrestationPresent2" +
				"\r\n,@TriggerPrestationID3" +
				"\r\n,@TriggerPrestationInterval3" +
				"\r\n,@TriggerPrestationPresent3" +
				"\r\n,@TriggerBirthdayToday" +
				"\r\n,@FilterPatientCategoryID1" +
				"\r\n,@FilterPatientCategoryInclude1" +
				"\r\n,@FilterPatientCategoryID2" +
				"\r\n,@FilterPatientCategoryInclude2" +
				"\r\n,@FilterPatientCategoryID3" +
				"\r\n,@FilterPatientCategoryInclude3" +
				"\r\n,@ActionSendSms" +
				"\r\n,@ActionSendEmail" +
				"\r\n,@FixedSendTime" +
				"\r\n,@ActionEmailContent" +
				"\r\n,@ActionEmailSubject" +
				"\r\n,@ActionEmailMessageInterval" +
				"\r\n,@ActionSmsContent" +
				"\r\n,@ActionSmsMessageInterval" +
				"\r\n,@LastChecked" +
				"\r\n,@CooldownInterval" +
				"\r\n,@MemoStyleTrigger" +
				"\r\n,@Notes) " +
				"\r\nSELECT SCOPE_IDENTITY()", connection);
			cmd.Parameters.AddWithValue("@Name", automation.Name);
			cmd.Parameters.AddWithValue("@Enabled", automation.Enabled);
			// As in ModifyAutomationRule, a memo-style rule always stores 0 as its first trigger
			// prestation.
			if (automation.MemoStyleTrigger)
				cmd.Parameters.AddWithValue("@TriggerPrestationID1", 0);
			else
				cmd.Parameters.AddWithValue("@TriggerPrestationID1", automation.TriggerPrestationID1);
			cmd.Parameters.AddWithValue("@TriggerPrestationInterval1", automation.TriggerPrestationInterval1);
			cmd.Parameters.AddWithValue("@TriggerPrestationPresent1", automation.TriggerPrestationPresent1);
			cmd.Parameters.AddWithValue("@TriggerPrestationID2", automation.TriggerPrestationID2);
			cmd.Parameters.AddWithValue("@TriggerPrestationInterval2", automation.TriggerPrestationInterval2);
			cmd.Parameters.AddWithValue("@TriggerPrestationPresent2", automation.TriggerPrestationPresent2);
			cmd.Parameters.AddWithValue("@TriggerPrestationID3", automation.TriggerPrestationID3);
			cmd.Parameters.AddWithValue("@TriggerPrestationInterval3", automation.TriggerPrestationInterval3);
			cmd.Parameters.AddWithValue("@TriggerPrestationPresent3", automation.TriggerPrestationPresent3);
			cmd.Parameters.AddWithValue("@TriggerBirthdayToday", automation.TriggerBirthdayToday);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryID1", automation.FilterPatientCategoryID1);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryInclude1", automation.FilterPatientCategoryInclude1);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryID2", automation.FilterPatientCategoryID2);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryInclude2", automation.FilterPatientCategoryInclude2);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryID3", automation.FilterPatientCategoryID3);
			cmd.Parameters.AddWithValue("@FilterPatientCategoryInclude3", automation.FilterPatientCategoryInclude3);
			cmd.Parameters.AddWithValue("@ActionSendSms", automation.ActionSendSms);
			cmd.Parameters.AddWithValue("@ActionSendEmail", automation.ActionSendEmail);
			if (!automation.FixedSendTime.HasValue)
				cmd.Parameters.AddWithValue("@FixedSendTime", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@FixedSendTime", automation.FixedSendTime);
			if (automation.ActionEmailContent == null)
				cmd.Parameters.AddWithValue("@ActionEmailContent", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@ActionEmailContent", automation.ActionEmailContent);
			if (automation.ActionEmailSubject == null)
				cmd.Parameters.AddWithValue("@ActionEmailSubject", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@ActionEmailSubject", automation.ActionEmailSubject);
			cmd.Parameters.AddWithValue("@ActionEmailMessageInterval", automation.ActionEmailMessageInterval);
			if (automation.ActionSmsContent == null)
				cmd.Parameters.AddWithValue("@ActionSmsContent", DBNull.Value);
			else
				cmd.Parameters.AddWithValue("@ActionSmsContent", automation.ActionSmsContent);
			cmd.Parameters.AddWithValue("@ActionSmsMessageInterval", automation.ActionSmsMessageInterval);
			cmd.Parameters.AddWithValue("@LastChecked", automation.LastChecked);
			cmd.Parameters.AddWithValue("@CooldownInterval", automation.CooldownInterval);
			cmd.Parameters.AddWithValue("@MemoStyleTrigger", automation.MemoStyleTrigger);
			cmd.Parameters.AddWithValue("@Notes", (automation.Notes!=null)? automation.Notes : (Object)DBNull.Value);

			// The SELECT after the INSERT in the same batch makes ExecuteScalar return the
			// identity created by this insert.
			object insertedID = cmd.ExecuteScalar();
			// SCOPE_IDENTITY returns a numeric value that arrives as a boxed decimal. It has to be
			// unboxed as decimal before converting to int, since unboxing straight to int throws.
			automation.ID = (int)(decimal)insertedID;
			cmd.Dispose();
		}

		/// <summary>
		/// Returns every category with its ID and name. The query has no ORDER BY, so the order is
		/// whatever the server returns.
		/// </summary>
		internal static List<PatientCategory> GetPatientCategories()
		{
			List<PatientCategory> patientCategories = new List<PatientCategory>();
			SqlCommand cmd = new SqlCommand("SELECT * FROM PatientCategories", connection);
			SqlDataReader patientCategoriesReader = cmd.ExecuteReader();
			while (patientCategoriesReader.Read())
			{
				PatientCategory p = new PatientCategory();
				p.ID = (int)patientCategoriesReader["CategoryID"];
				p.Name = (string)patientCategoriesReader["Name"];
				patientCategories.Add(p);
			}
			patientCategoriesReader.Close();
			cmd.Dispose();

			return patientCategories;
		}

		/// <summary>
		/// Lists schedule rows whose send time is later than daysBefore days ago, including all
		/// future ones. Example: daysBefore 7 at noon keeps everything after noon seven days back.
		/// </summary>
		internal static List<AutomationSchedule> GetAutomationSchedules(int daysBefore)
		{
			List<AutomationSchedule> automationSchedules = new List<AutomationSchedule>();
			// Uses its own connection, so it works whether or not the shared one is open, and it
			// leaves the shared one untouched.
			SqlConnection cnn = GetConnection();
			string sql = "SELECT " +
				"Sc.*, " +
				"AR.Name, " +
				"C.Surname + ' ' + C.Name AS RecipientName " +
				"FROM AutomationSchedule AS Sc " +
				"INNER JOIN AutomationRules AS AR ON AR.ID = Sc.AutomationRuleID " +
				"INNER JOIN Clients C ON Sc.ClientID=C.ClientID " +
				"WHERE ScheduledDateTime > @MinScheduledDateTime";
			SqlCommand cmd = new SqlCommand(sql, cnn);
			cmd.Parameters.AddWithValue("@MinScheduledDateTime", DateTime.Now.AddDays(-daysBefore));

			cnn.Open();
			SqlDataReader cmdReader = cmd.ExecuteReader();
			while (cmdReader.Read())
			{
				AutomationSchedule aS = new AutomationSchedule();
				aS.ID = (int)cmdReader["ID"];
				aS.AutomationName = (string)cmdReader["Name"];
				aS.IsEmail = (bool)cmdReader["IsEmail"];
				aS.Recipient = (string)cmdReader["Recipient"];
				aS.RecipientName = (string)cmdReader["RecipientName"];
				aS.ScheduleSendDateTime = (DateTime)cmdReader["ScheduledDateTime"];
				aS.AutomationRuleDate = (DateTime)cmdReader["AutomationRuleDate"];
				aS.ClientID = (int)cmdReader["ClientID"];
				aS.TextToSend = (string)cmdReader["TextToSend"];
				// Nullable columns are assigned only when present. Otherwise the properties keep
				// the defaults of a new AutomationSchedule.
				if ((cmdReader["Subject"] != DBNull.Value))
					aS.Subject = (string)cmdReader["Subject"];
				if ((cmdReader["SentOn"] != DBNull.Value))
					aS.SentOn = (DateTime?)cmdReader["SentOn"];
				if ((cmdReader["SentOK"] != DBNull.Value))
					aS.SentOK = (bool)cmdReader["SentOK"];
				if ((cmdReader["Result"] != DBNull.Value))
					aS.Result = (string)cmdReader["Result"];
				automationSchedules.Add(aS);
			}
			cmdReader.Close();
			cmd.Dispose();
			cnn.Close();
			cnn.Dispose();

			return automationSchedules;
		}

		/// <summary>
		/// Clears the rule's LastChecked and deletes all its schedule rows. The NULL makes the rule
		/// pass GetAutomationRules' "not checked recently" filter. With no rows left,
		/// GetAlreadyScheduledClients no longer reports any client for it.
		/// </summary>
		internal static void ResetRuleAndDeleteSchedules(int id)
		{
			// Connect replaces any shared connection already open, and Disconnect at the end
			// leaves the field null. Code that ran on the shared connection before this call must
			// connect again afterwards.
			Connect();

			string sql = "UPDATE AutomationRules SET LastChecked = NULL WHERE ID=@ID";
			SqlCommand cmd = new SqlCommand(sql, connection);
			cmd.Parameters.AddWithValue("@ID", id);
			cmd.ExecuteNonQuery();
			cmd.Dispose();

			// The two statements are not in a transaction. If the delete throws, LastChecked has
			// already been cleared and Disconnect is skipped.
			sql = "DELETE AutomationSchedule WHERE AutomationRuleID=@AutomationRuleID";
			cmd = new SqlCommand(sql, connection);
			cmd.Parameters.AddWithValue("@AutomationRuleID", id);
			cmd.ExecuteNonQuery();
			cmd.Dispose();

			Disconnect();
		}

		/// <summary>
		/// Returns "Surname Name" for the client. It returns null when there is no such client, or
		/// when either part is NULL and makes the concatenation NULL.
		/// </summary>
		internal static string GetPatientFullName(int clientID)
		{
			string sql = "SELECT Surname + ' ' + Name FROM Clients WHERE ClientID = @ClientID";
			SqlCommand cmd = new SqlCommand(sql, connection);
			cmd.Parameters.AddWithValue("@ClientID", clientID);
			object result = cmd.ExecuteScalar();
			if (result == null || result == DBNull.Value)
			{
				return null;
			}
			else
			{
				string returnString = (string)result;
				cmd.Dispose();
				return returnString;
			}
		}

		/// <summary>
		/// Turns DBNull into null and passes every other value through unchanged, so the result can
		/// be cast to a reference type.
		/// </summary>
		public static object GetNullableTypeFromDB(object dbObject)
		{
			if (dbObject == DBNull.Value)
				return null;
			else
				return dbObject;
		}

		public static List<AutomationRule> GetAutomationRules(bool enabledOnly = false, int notCheckedInTheLastXMinutes = -1)
		{
			List<AutomationRule> allAutomationRules = new List<AutomationRule>();

			var cmd = new SqlCommand("SELECT * FROM AutomationRules", connection);
			List<string> whereParameters = new List<string>();
			if (enabledOnly)
				whereParameters.Add("Enabled = 1");
			if (notCheckedInTheLastXMinutes != -1)
			{
				// Rules never checked have a NULL LastChecked, and the IS NULL branch keeps them
				// in the result.
				whereParameters.Add("(LastChecked <= @LastCheckedMin OR LastChecked IS NULL)");
				cmd.Parameters.AddWithValue("@LastCheckedMin", DateTime.Now.AddMinutes(-notCheckedInTheLastXMinutes));
			}
			if (whereParameters.Count > 0)
			{
				string parameterString = String.Join(" AND ", whereParameters.ToArray());
				// Joining with AND lets either clause stand alone or both combine. With neither,
				// no WHERE is added.
				cmd.CommandText += " WHERE " + parameterString;
			}
			var r = cmd.ExecuteReader();
			while (r.Read())
			{
				AutomationRule automationRule = new AutomationRule();
				automationRule.ID = (int)r["ID"];
				automationRule.Name = (string)r["Name"];
				automationRule.Enabled = (bool)r["Enabled"];
				automationRule.TriggerPrestationID1 = (int)r["TriggerPrestationID1"];
				automationRule.TriggerPrestationInterval1 = (int)r["TriggerPrestationInterval1"];
				automationRule.TriggerPrestationPresent1 = (bool)r["TriggerPrestationPresent1"];
				automationRule.TriggerPrestationID2 = (int)r["TriggerPrestationID2"];
				automationRule.TriggerPrestationInterval2 = (int)r["TriggerPrestationInterval2"];
				automationRule.TriggerPrestationPresent2 = (bool)r["TriggerPrestationPresent2"];
				automationRule.TriggerPrestationID3 = (int)r["TriggerPrestationID3"];
				automationRule.TriggerPrestationInterval3 = (int)r["TriggerPrestationInterval3"];
				automationRule.TriggerPrestationPresent3 = (bool)r["TriggerPrestationPresent3"];
				automationRule.TriggerBirthdayToday = (bool)r["TriggerBirthdayToday"];
				automationRule.FilterPatientCategoryID1 = (int)r["FilterPatientCategoryID1"];
				automationRule.FilterPatientCategoryInclude1 = (bool)r["FilterPatientCategoryInclude1"];
				automationRule.FilterPatientCategoryID2 = (int)r["FilterPatientCategoryID2"];
				automationRule.FilterPatientCategoryInclude2 = (bool)r["FilterPatientCategoryInclude2"];
				automationRule.FilterPatientCategoryID3 = (int)r["FilterPatientCategoryID3"];
				automationRule.FilterPatientCategoryInclude3 = (bool)r["FilterPatientCategoryInclude3"];
				var fixedSendTime = r["FixedSendTime"];
				if (fixedSendTime == DBNull.Value)
					automationRule.FixedSendTime = null;
				else
					automationRule.FixedSendTime = (TimeSpan?)r["FixedSendTime"];
				automationRule.ActionSendSms = (bool)r["ActionSendSms"];
				automationRule.ActionSendEmail = (bool)r["ActionSendEmail"];
				automationRule.ActionEmailContent = r["ActionEmailContent"] != DBNull.Value ? (string)r["ActionEmailContent"] : null;
				automationRule.ActionEmailSubject = r["ActionEmailSubject"] != DBNull.Value ? (string)r["ActionEmailSubject"] : null;
				automationRule.ActionEmailMessageInterval = (int)r["ActionEmailMessageInterval"];
				automationRule.ActionSmsContent = r["ActionSmsContent"] != DBNull.Value ? (string)r["ActionSmsContent"] : null;
				automationRule.ActionSmsMessageInterval = (int)r["ActionSmsMessageInterval"];
				// A NULL LastChecked becomes a fixed early DateTime, so the property always holds
				// a value.
				automationRule.LastChecked = r["LastChecked"] != DBNull.Value ? (DateTime)r["LastChecked"] : new DateTime(1900, 1, 1);
				automationRule.CooldownInterval = (int)r["CooldownInterval"];
				automationRule.MemoStyleTrigger = (bool)r["MemoStyleTrigger"];
				automationRule.Notes = r["Notes"] != DBNull.Value ? (string)r["Notes"] : null;
				allAutomationRules.Add(automationRule);
			}
			r.Close();
			cmd.Dispose();

			return allAutomationRules;
		}

		/// <summary>
		/// Finds clients whose birth month and day match today's local date, ignoring the year.
		/// Both sides are encoded as month times 100 plus day: 7 March becomes 307.
		/// </summary>
		internal static List<int> GetBirthdayToday()
		{
			// The number is built from DateTime.Now ints, so only digits enter the SQL text. A
			// NULL BirthDate gives NULL on the left and never matches.
			SqlCommand cmd = new SqlCommand("SELECT ClientID FROM Clients WHERE DAY(BirthDate) + MONTH(BirthDate) * 100 = "
				+ ((DateTime.Now.Month * 100) + DateTime.Now.Day).ToString(), connection);
			SqlDataReader r = cmd.ExecuteReader();
			List<int> retList = new List<int>();
			while (r.Read())
			{
				retList.Add((int)r["ClientID"]);
			}
			r.Close();
			cmd.Dispose();

			return retList;
		}

		/// <summary>
		/// Stamps the rule with the current time. Together with GetAutomationRules' minutes filter,
		/// this keeps a rule from being picked again too soon.
		/// </summary>
		internal static void UpdateLastChecked(AutomationRule automationRule)
		{
			SqlCommand cmd = new SqlCommand(
				"UPDATE AutomationRules SET" +
				" LastChecked=@LastChecked" +
				" WHERE ID=@ID", connection);
			cmd.Parameters.AddWithValue("@ID", automationRule.ID);
			cmd.Parameters.AddWithValue("@LastChecked", DateTime.Now);

			cmd.ExecuteNonQuery();
			cmd.Dispose();

		}

		/// <summary>
		/// Returns the client IDs picked by one of the rule's three trigger slots, chosen by
		/// triggerIndex 0, 1 or 2. Any other index returns null rather than an empty list. No
		/// DISTINCT is used, so a client with several matching appointments or prestations appears
		/// once per match.
		/// </summary>
		public static List<int> GetTriggeredPatientIDs(AutomationRule automationRule, int triggerIndex)
		{
			int prestationID, intervalHours, existing;

			switch (triggerIndex)
			{
				case 0:
					prestationID = automationRule.TriggerPrestationID1;
					intervalHours = automationRule.TriggerPrestationInterval1;
					existing = automationRule.TriggerPrestationPresent1 ? 1 : 0;
					break;
				case 1:
					prestationID = automationRule.TriggerPrestationID2;
					intervalHours = automationRule.TriggerPrestationInterval2;
					existing = automationRule.TriggerPrestationPresent2 ? 1 : 0;
					break;
				case 2:
					prestationID = automationRule.TriggerPrestationID3;
					intervalHours = automationRule.TriggerPrestationInterval3;
					existing = automationRule.TriggerPrestationPresent3 ? 1 : 0;
					break;
				default:
					return null;
			}

			SqlCommand cmd;


			// A prestation ID of -1 means any appointment with a client. Otherwise only
			// appointments linked to that prestation count, and that query has no ClientID filter.
			if (prestationID != -1)
			{
				cmd = new SqlCommand("SELECT A.ClientID FROM Appointments A "
				+ "INNER JOIN PrestationsInAppointments PinA ON PinA.AppointmentID = A.AppointmentID "
				+ "WHERE PinA.PrestationID = @PrestationID AND A.DateAndTime BETWEEN @DateAndTimeStart AND @DateAndTimeEnd", connection);
				cmd.Parameters.AddWithValue("@PrestationID", prestationID);
			}
			else
			{
				cmd = new SqlCommand("SELECT A.ClientID FROM Appointments A "
				+ "WHERE ClientID != 0 AND A.DateAndTime BETWEEN @DateAndTimeStart AND @DateAndTimeEnd", connection);
			}

			// A positive interval looks ahead and a negative one looks back. Example: 24 covers
			// now to 24 hours ahead, and -24 covers the last 24 hours up to now. Zero gives a
			// window of one instant.
			if (intervalHours >= 0)
			{
				DateTime dateStart = DateTime.Now;
				DateTime dateEnd = DateTime.Now.AddHours(intervalHours);
				cmd.Parameters.AddWithValue("@DateAndTimeStart", dateStart);
				cmd.Parameters.AddWithValue("@DateAndTimeEnd", dateEnd);
			}
			else if (intervalHours < 0)
			{
				cmd.Parameters.AddWithValue("@DateAndTimeStart", DateTime.Now.AddHours(intervalHours));
				cmd.Parameters.AddWithValue("@DateAndTimeEnd", DateTime.Now);
			}

			SqlDataReader r = cmd.ExecuteReader();
			List<int> retList = new List<int>();
			while (r.Read())
			{
				retList.Add((int)r["ClientID"]);
			}
			r.Close();
			cmd.Dispose();

			return retList;
		}

		/// <summary>
		/// Callers must pass a non-empty list, because an empty one yields IN (), which is not
		/// valid SQL.
		/// </summary>
		internal static List<int> FilterByCategories(List<int> totalPatientIDs, int filterPatientCategoryID, bool filterPatientCategoryInclude)
		{
			SqlCommand cmd;

			string patiendIDList = String.Join(",", totalPatientIDs.ToArray());

			if (filterPatientCategoryInclude)
				cmd = new SqlCommand($"SELECT C.ClientID FROM Clients C LEFT JOIN PatientCategoryLinks PCL ON PCL.ClientID = C.ClientID WHERE C.ClientID IN ({patiendIDList}) AND PatientCategoryID = @CategoryID", connection);
			else
				cmd = new SqlCommand($"SELECT C.ClientID FROM Clients C WHERE C.ClientID IN ({patiendIDList}) AND NOT EXISTS (SELECT 1 FROM PatientCategoryLinks PCL WHERE PCL.ClientID = C.ClientID AND PCL.PatientCategoryID = @CategoryID)", connection);
			
			cmd.Parameters.AddWithValue("@CategoryID", filterPatientCategoryID);

			
			SqlDataReader r = cmd.ExecuteReader();
			List<int> retList = new List<int>();
			while (r.Read())
			{
				retList.Add((int)r["ClientID"]);
			}
			r.Close();
			cmd.Dispose();

			return retList;
		}

		/// <summary>
		/// Looks up the client's email and mobile in the database and fills placeholders from the
		/// client ID. A channel is skipped when its address is null or empty. As in
		/// ScheduleSendMemo, each content entry becomes one row whose index sets its delay.
		/// </summary>
		internal static void ScheduleSend(AutomationRule automationRule, int clientID)
		{

			if (automationRule.ActionSendEmail)
			{
				string mailRecipient = GetClientEmail(clientID);
				if (!String.IsNullOrEmpty(mailRecipient))
				{
					string[] subjects = automationRule.GetEmailSubjects();
					string[] contents = automationRule.GetEmailContents();
					for (int i = 0; i < contents.Length; i++)
					{
						string mailBody = AutomationHelpers.ProcessPlaceholders(contents[i], clientID);

						ScheduleSend(automationRule, mailBody, subjects[i], clientID, mailRecipient, true, i);
					}
				}
			}

			if (automationRule.ActionSendSms)
			{
				string smsRecipient = GetClientMobile(clientID);
				if (!String.IsNullOrEmpty(smsRecipient))
				{
					string[] contents = automationRule.GetSmsContents();
					for (int i = 0; i < contents.Length; i++)
					{
						string smsBody = AutomationHelpers.ProcessPlaceholders(contents[i], clientID);

						ScheduleSend(automationRule, smsBody, null, clientID, smsRecipient, false, i);
					}
				}
			}
		}

		/// <summary>
		/// This getter and the three after it each read one Clients column and return null when the
		/// client does not exist or the column is NULL.
		/// </summary>
		private static string GetClientSurname(int clientID)
		{

			SqlCommand cmd = new SqlCommand("SELECT Surname FROM Clients WHERE ClientID = @ClientID", connection);
			cmd.Parameters.AddWithValue("@ClientID", clientID);
			var clientSurname = cmd.ExecuteScalar();
			cmd.Dispose();

			if (clientSurname != null && clientSurname != DBNull.Value)
			{
				return (string)clientSurname;
			}

			return null;
		}

		private static string GetClientName(int clientID)
		{

			SqlCommand cmd = new SqlCommand("SELECT Name FROM Clients WHERE ClientID = @ClientID", connection);
			cmd.Parameters.AddWithValue("@ClientID", clientID);
			var clientName = cmd.ExecuteScalar();
			cmd.Dispose();

			if (clientName != null && clientName != DBNull.Value)
			{
				return (string)clientName;
			}

			return null;
		}


		private static string GetClientEmail(int clientID)
		{

			SqlCommand cmd = new SqlCommand("SELECT Email FROM Clients WHERE ClientID = @ClientID", connection);
			cmd.Parameters.AddWithValue("@ClientID", clientID);
			var clientEmail = cmd.ExecuteScalar();
			cmd.Dispose();

			if (clientEmail != null && clientEmail != DBNull.Value)
			{
				return (string)clientEmail;
			}

			return null;
		}

		private static string GetClientMobile(int clientID)
		{
			SqlCommand cmd = new SqlCommand("SELECT MobileNumber FROM Clients WHERE ClientID = @ClientID", connection);
			cmd.Parameters.AddWithValue("@ClientID", clientID);
			var clientMobile = cmd.ExecuteScalar();
			cmd.Dispose();

			if (clientMobile != null && clientMobile != DBNull.Value)
			{
				return (string)clientMobile;
			}

			return null;
		}

		/// <summary>
		/// Records the outcome of a send on its schedule row: time sent, result text and success
		/// flag. The row is matched by the schedule's ID.
		/// </summary>
		internal static void UpdateSchedule(AutomationSchedule schedule)
		{
			SqlCommand cmd = new SqlCommand("UPDATE [AutomationSchedule] SET SentOn=@SentOn, Result=@Result, SentOk=@SentOK WHERE ID = @ID", connection);
			cmd.Parameters.AddWithValue("@ID", schedule.ID);
			cmd.Parameters.AddWithValue("@SentOK", schedule.SentOK);
			cmd.Parameters.AddWithValue("@SentOn", schedule.SentOn);
			cmd.Parameters.AddWithValue("@Result", schedule.Result);

			cmd.ExecuteNonQuery();
			cmd.Dispose();
		}

		/// <summary>
		/// Inserts one AutomationSchedule row. The email form also stores Subject, while the SMS
		/// form leaves that column out, so it takes the table default. The delay is the message
		/// index times the channel's interval in hours.
		/// </summary>
		private static void ScheduleSend(AutomationRule automationRule, string content, string subject, int clientID, string recipient, bool isEmail, int messageIndex)
		{
			SqlCommand cmd;
			DateTime scheduleSendDateTime;
			int intervalHours;
			

			if (isEmail)
			{
				cmd = new SqlCommand(
				@"INSERT INTO [AutomationSchedule]
               ([AutomationRuleID]
               ,[ClientID]
               ,[AutomationRuleDate]
               ,[ScheduledDateTime]
               ,[TextToSend]
               ,[Subject]
               ,[Recipient]
               ,[IsEmail])
            VALUES
               (@AutomationRuleID,
               @ClientID,
               @AutomationRuleDate, 
               @ScheduledDateTime, 
               @TextToSend, 
               @Subject, 
               @Recipient, 
               @IsEmail)", connection);
				cmd.Parameters.AddWithValue("@TextToSend", content);
				cmd.Parameters.AddWithValue("@Subject", subject);
				// Example: an email interval of 24 gives offsets of 0, 24 and 48 hours for
				// messages 0, 1 and 2.
				intervalHours = messageIndex * automationRule.ActionEmailMessageInterval;
			}
			else
			{
				cmd = new SqlCommand(
				@"INSERT INTO [AutomationSchedule]
               ([AutomationRuleID]
               ,[ClientID]
               ,[AutomationRuleDate]
               ,[ScheduledDateTime]
               ,[TextToSend]
               ,[Recipient]
               ,[IsEmail])
            VALUES
               (@AutomationRuleID,
               @ClientID,
               @AutomationRuleDate,
               @ScheduledDateTime, 
               @TextToSend, 
               @Recipient, 
               @IsEmail)", connection);
				cmd.Parameters.AddWithValue("@TextToSend", content);
				intervalHours = messageIndex * automationRule.ActionSmsMessageInterval;
			}

			if (automationRule.FixedSendTime.HasValue)
			{
				// With a fixed time of 09:00 and step 0, a run at 08:00 schedules for 09:00 today,
				// while a run at 10:00 schedules for 09:00 tomorrow. The roll-over to the next day
				// happens only once, and it checks the base time before the step offset is added.
				scheduleSendDateTime = DateTime.Now.Date.Add(automationRule.FixedSendTime.Value);
				if (scheduleSendDateTime < DateTime.Now) // programmare invio a domani se l'ora odierna è passata
					scheduleSendDateTime = scheduleSendDateTime.AddDays(1);
				scheduleSendDateTime = scheduleSendDateTime.AddHours(intervalHours);
			}
			else
			{
				// Without a fixed time, the send time is now plus the offset, so message 0 is due
				// at once.
				scheduleSendDateTime = DateTime.Now.AddHours(intervalHours);
			}

			cmd.Parameters.AddWithValue("@AutomationRuleID", automationRule.ID);
			cmd.Parameters.AddWithValue("@ClientID", clientID);
			// AutomationRuleDate records when the row was created, separately from when it is due
			// to send.
			cmd.Parameters.AddWithValue("@AutomationRuleDate", System.DateTime.Now);
			cmd.Parameters.AddWithValue("@ScheduledDateTime", scheduleSendDateTime);
			cmd.Parameters.AddWithValue("@IsEmail", isEmail);
			cmd.Parameters.AddWithValue("@Recipient", recipient);

			cmd.ExecuteNonQuery();
			cmd.Dispose();
			// The log entry is written only after the insert succeeds, so a failed insert leaves
			// no log line.
			Helpers.LogMe(String.Format("Programmato invio: {0} {1}", scheduleSendDateTime, recipient));
		}

		/// <summary>
		/// Returns the clients that have a schedule row for this rule due later than
		/// CooldownInterval days ago, so it includes future rows too. Example: a cooldown of 30
		/// catches anything from the last 30 days onward. A client appears once per row, and the
		/// method uses its own connection like GetAutomationSchedules.
		/// </summary>
		internal static List<int> GetAlreadyScheduledClients(AutomationRule automationRule)
		{
			List<int> returnList = new List<int>();
			SqlConnection cnn = GetConnection();
			string sql = "SELECT ClientID FROM AutomationSchedule WHERE AutomationRuleID = @AutomationRuleID AND ScheduledDateTime > @MinScheduleDateTime";
			SqlCommand cmd = new SqlCommand(sql, cnn);
			cmd.Parameters.AddWithValue("@AutomationRuleID", automationRule.ID);
			cmd.Parameters.AddWithValue("@MinScheduleDateTime", DateTime.Now.AddDays(- automationRule.CooldownInterval));

			cnn.Open();
			SqlDataReader cmdReader = cmd.ExecuteReader();
			while (cmdReader.Read())
			{
				returnList.Add((int)cmdReader["ClientID"]);
			}
			cmdReader.Close();
			cmd.Dispose();
			cnn.Close();
			cnn.Dispose();

			return returnList;
		}

	}
}
