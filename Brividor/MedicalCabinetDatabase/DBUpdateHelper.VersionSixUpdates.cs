/*
 * Applies a series of versioned schema and data updates to the cabinet database, with one static
 * method per target version. Each step logs the version it targets and builds a SqlConnection from
 * mainDatabase.BaseConnectionString with adminPassword as the Initial Catalog. It assigns that
 * connection to the shared Helpers.DefaultConnection, opens it and runs one or more SQL batches,
 * in some steps followed by BuildDoctorGrantScript calls or a row-by-row migration. Only after all
 * of that succeeds does it record the new version through SetDatabaseVersion on the same
 * connection. Any failure inside the main try is logged and rethrown as DBUpdateFailedException,
 * and the connection is always closed and disposed in the finally block.
 */
using System.Data.SqlClient;
using Brividor.CommonElleliaHelpers.Sql;

namespace Brividor.MedicalCabinetDatabase
{
	public static partial class DBUpdateHelper
	{
		#region Update v7.40
		/// <summary>
		/// Runs the Update_7040 batch and then stamps the database with Step7040Version; the
		/// remaining single-batch steps follow this same shape.
		/// </summary>
		static void UpdateSchemaTo7040()
		{
			System.Version ForVersion = Step7040Version;
			// Version.ToString(4) throws ArgumentException unless all four components are defined,
			// and this call sits outside the try, so such an error would escape without the
			// DBUpdateFailedException wrapping.
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			// ExecuteBatchQuery is never handed a connection, so the shared DefaultConnection is
			// set to this step's connection before any batch runs.
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r;

				r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_7040, false);


				// The version is written only after the batch returns; if the batch throws,
				// control jumps to the catch and the stored version stays as it was.
				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				// Runs whether the step succeeded or failed, so the connection never outlives the
				// step.
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion


		#region Update v7.00
		/// <summary>
		/// Same shape as UpdateSchemaTo7040, stamping SimpleUpdateVersion, but the batch text is
		/// read from the string table by number instead of from a named resource.
		/// </summary>
		static void RunSimpleBatchUpdate()
		{
			System.Version ForVersion = SimpleUpdateVersion;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r;

				r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.StringTable.ReadString(105781), false);


				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion


		#region Update v6.50
		/// <summary>
		/// Same shape again, reading its batch from the string table and stamping
		/// LegacyUpdateVersion.
		/// </summary>
		static void RunLegacyBatchUpdate()
		{
			System.Version ForVersion = LegacyUpdateVersion;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r;

				r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.StringTable.ReadString(105658), false);


				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion
		#region Update v6.44
		/// <summary>
		/// Runs the Update_6440 batch and then copies one stored picture per configuration into a
		/// new row, letting the user pick when a configuration holds more than one candidate
		/// picture.
		/// </summary>
		static void MigrateImageRowsWithDialog()
		{
			System.Version ForVersion = Step6440Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r;

				r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6440, false);
				// Called with the table name and false after the batch and before any rows are
				// read, in the same way the other steps call it.
				BuildDoctorGrantScript("dbo.Client", false);

				System.Collections.Generic.List<int> configurationIds = new System.Collections.Generic.List<int>();
				// Grouping by ConfigurationId yields each id once; descending order means higher
				// ids are handled before lower ones, and id 0 comes last.
				SqlCommand getIdsCommand = new SqlCommand("select [ConfigurationId] from [dbo].[Configuration] group by [ConfigurationId] order by [ConfigurationId] desc;", cn);
				SqlDataReader idsReader = getIdsCommand.ExecuteReader();
				while (idsReader.Read())
				{
					configurationIds.Add((int)idsReader["ConfigurationId"]);
				}
				// The reader is closed before the loop issues further commands on the same
				// connection, because without multiple active result sets a SqlConnection allows
				// only one open reader at a time.
				idsReader.Close();
				getIdsCommand.Dispose();
				foreach (var configId in configurationIds)
				{
					// The three arrays and the choices list are rebuilt for every configuration,
					// so values from one id never carry over to the next.
					byte[] bytesImage = null;
					byte[] bytesSignature1 = null;
					byte[] bytesSignature2 = null;
					System.Collections.Generic.List<string> choices = new System.Collections.Generic.List<string>();

					// The same string-table query is formatted with the id and a slot index: 0
					// fills bytesImage, 2 fills bytesSignature1 and 1 fills bytesSignature2, so
					// choices always lists them in the order Image, Signature1, Signature2.
					SqlCommand getField = new SqlCommand(string.Format(Strings.StringTable.ReadString(104885), configId, 0), cn);
					object field = getField.ExecuteScalar();
					// ExecuteScalar returns null when there is no row and DBNull.Value when the
					// column is NULL; both cases leave that candidate out.
					if (field != null && field != System.DBNull.Value)
					{
						bytesImage = (byte[])field;
						choices.Add("Image");
					}
					getField.Dispose();

					getField = new SqlCommand(string.Format(Strings.StringTable.ReadString(104885), configId, 2), cn);
					field = getField.ExecuteScalar();
					if (field != null && field != System.DBNull.Value)
					{
						bytesSignature1 = (byte[])field;
						choices.Add("Signature1");
					}
					getField.Dispose();

					getField = new SqlCommand(string.Format(Strings.StringTable.ReadString(104885), configId, 1), cn);
					field = getField.ExecuteScalar();
					if (field != null && field != System.DBNull.Value)
					{
						bytesSignature2 = (byte[])field;
						choices.Add("Signature2");
					}
					getField.Dispose();

					string name;

					// Id 0 is named "[InitialConfiguration]"; any other id, e.g. 5, gives
					// "[FormerConfiguration-5]".
					if (configId == 0)
						name = "[InitialConfiguration]";
					else
						name = "[FormerConfiguration-" + configId.ToString() + "]";

					try
					{
						// The dialog appears only with two or three candidates. With a single
						// candidate nothing is shifted, so only a value from slot 0 gets written.
						if (choices.Count > 1)
						{
							string DialogTitle = "";
							string DialogLabel = string.Format("Please choose which image is attached to seetings named '{0}'?", name);
							object[] RadioList = choices.ToArray();

							Brividor.VelriTra.SimpleListInputDialog dlg = new Brividor.VelriTra.SimpleListInputDialog(DialogTitle, DialogLabel, RadioList, "Import");
							string retValue = null;
							if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							{
								// retValue stays null when the dialog is closed without OK, which
								// routes to the default branch below.
								retValue = (string)dlg.SelectedObject;
							}
							dlg.Dispose();

							// Only bytesImage is written afterwards, so each case just decides
							// which candidate ends up in it; the shifts of the other two arrays do
							// not reach the database.
							switch (retValue)
							{
								case "Image":
									break;
								case "Signature1":
									bytesImage = bytesSignature1;
									bytesSignature1 = bytesSignature2;
									bytesSignature2 = null;
									break;
								case "Signature2":
									bytesImage = bytesSignature2;
									bytesSignature1 = null;
									bytesSignature2 = null;
									break;
								// Cancel keeps an existing image; otherwise it promotes the first
								// signature present. E.g. image null with both signatures found
								// gives bytesImage = bytesSignature1.
								default:
									if (bytesImage == null)
									{
										if (bytesSignature1 != null)
										{
											bytesImage = bytesSignature1;
											bytesSignature1 = bytesSignature2;
											bytesSignature2 = null;
										}
										else if (bytesSignature2 != null)
										{
											bytesImage = bytesSignature2;
											bytesSignature1 = null;
											bytesSignature2 = null;
										}
									}
									break;
							}
						}
					}
					catch (System.Exception)
					{
						// treat both images as images in system...
						// fetch first then second

						if (bytesImage == null)
						{
							// Any exception from building, showing or reading the dialog falls
							// back to the same rule as a cancelled dialog, so the migration
							// continues without a choice.
							if (bytesSignature1 != null)
							{
								bytesImage = bytesSignature1;
								bytesSignature1 = bytesSignature2;
								bytesSignature2 = null;
							}
							else if (bytesSignature2 != null)
							{
								bytesImage = bytesSignature2;
								bytesSignature1 = null;
								bytesSignature2 = null;
							}
						}
					}

					// write back changes
					if (bytesImage != null)
					{
						// Inserts or updates using the named parameters ConfigurationId, ImageName
						// and Image; configurations with no picture at all are skipped.
						SqlCommand commitChange = new SqlCommand(Strings.StringTable.ReadString(105430), cn);
						commitChange.Parameters.AddWithValue("ConfigurationId", configId);
						SqlParameter nameParameter = commitChange.Parameters.AddWithValue("ImageName", name);
						SqlParameter imageParameter = commitChange.Parameters.AddWithValue("Image", bytesImage);
						int result = commitChange.ExecuteNonQuery();
						commitChange.Dispose();
					}
				}

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion
		#region Update v6.43
		static void UpdateSchemaTo6437()
		{
			System.Version ForVersion = Step6437Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r;

				r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6437, false);
				// Called with dbo.Configuration after the Update_6437 batch, before the version is
				// stamped.
				BuildDoctorGrantScript("dbo.Configuration", false);

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion


		#region Update v6.42
		/// <summary>
		/// Runs the Update_6420 batch, reads ProblemArea text and id pairs, then issues one
		/// parameterized command per pair.
		/// </summary>
		static void MigrateStringIntPairs()
		{
			System.Version ForVersion = Step6420Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r;

				r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6420, false);

				// Keys are the ProblemArea strings, so two rows with the same text make Add throw
				// ArgumentException; the step then fails as a whole and the version is not
				// written.
				var set2 = new System.Collections.Generic.Dictionary<string, int>();

				SqlCommand lookup;

				// treat the table as a set
				lookup = new SqlCommand(Strings.StringTable.ReadString(104569), cn);
				// The reader is closed before the loop below reuses the connection for its
				// per-pair commands.
				SqlDataReader getSet = lookup.ExecuteReader();
				while(getSet.Read())
				{
					set2.Add((string)getSet["ProblemArea"], (int)getSet["ProblemAreaId"]);
				}
				getSet.Close();
				lookup.Dispose();


				foreach(System.Collections.Generic.KeyValuePair<string, int> item in set2)
				{
					// Each pair gets a new command built from the same string-table text, bound to
					// UniqueProblemAreaId and ProblemArea; the affected-row count is not checked.
					lookup = new SqlCommand(Strings.StringTable.ReadString(104630), cn);
					lookup.Parameters.AddWithValue("UniqueProblemAreaId", item.Value);
					SqlParameter name = lookup.Parameters.AddWithValue("ProblemArea", item.Key);
					int result = lookup.ExecuteNonQuery();
					lookup.Dispose();
				}

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion
		#region Update v6.38.1
		static void UpdateSchemaTo6381()
		{
			System.Version ForVersion = Step6381Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				// Unlike the other steps, this batch call passes two extra arguments, null and 30.
				object r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6381, false, null, 30);

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion

		#region Update v6.3.0.5
		static void UpdateSchemaTo6305()
		{
			System.Version ForVersion = Step6305Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.StringTable.ReadString(104195), false);
				// Runs second, and only when the first batch did not throw; both must succeed
				// before the version is written.
				Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.StringTable.ReadString(104335), false);
				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion
		#region Update v6.38
		/// <summary>
		/// The first batch runs in a separate try whose empty catch discards any error from opening
		/// the connection or from that batch, so the step always goes on to the main batch.
		/// </summary>
		static void UpdateSchemaTo6380()
		{
			System.Version ForVersion = Step6380Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();
				object r0 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.StringTable.ReadString(104444), false);
			}
			catch { }

			try
			{
				// This batch and the version stamp are the part of the step whose failure is
				// reported as DBUpdateFailedException.
				object r = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6380, false);

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion

		#region Update v6.3
		static void UpdateSchemaTo6300()
		{
			System.Version ForVersion = Step6300Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r0 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6300, false);


				// Called for dbo.ClientMedication and then dbo.Client, both after the Update_6300
				// batch and before the version is stamped.
				BuildDoctorGrantScript("dbo.ClientMedication", false);
				BuildDoctorGrantScript("dbo.Client", false);

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion

		#region Update v6.2
		/// <summary>
		/// Single-batch step using Update_6200 and Step6200Version, with the same logging, wrapping
		/// and cleanup as the others.
		/// </summary>
		static void UpdateSchemaTo6200()
		{
			System.Version ForVersion = Step6200Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r0 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6200, false);


				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion
		#region Update v6.1
		static void UpdateSchemaTo6100()
		{
			System.Version ForVersion = Step6100Version;
			LogHelper.LogMe("Updating DB to v" + ForVersion.ToString(4));
			SqlConnection cn = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
			Brividor.VelriTra.Sql.Helpers.DefaultConnection = cn;

			try
			{
				cn.Open();

				object r0 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_6100, false);
				// Called for dbo.ClientProblem after the Update_6100 batch; a failure here also
				// prevents the version from being stamped.
				BuildDoctorGrantScript("dbo.ClientProblem", false);

				Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(ForVersion, cn);
			}
			catch (System.Exception ex)
			{
				string LogTrace = LogHelper.FormatTextualException(ex);
				LogHelper.LogMe(LogTrace);

				throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + ForVersion.ToString(4) + ": " + LogTrace, ex);
			}
			finally
			{
				cn.Close();
				cn.Dispose();
			}
		}
		#endregion
	}
}
