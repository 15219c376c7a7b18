/*
 * Loads the doctors from the Doctor table into four static lists on Doctor, and gives those lists
 * sorting, cloning and lookup by DoctorIndex. LoadDoctorList clears and refills all four lists on
 * every call. The allDoctors entry goes first in the two lists that carry it, and the enabled
 * lists get only doctors whose Disabled flag is false. The connection is closed afterwards only if
 * it was closed when the call began.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

namespace Brividor.GenericDatabaseLibrary
{
	[Serializable]
	public class DoctorList : List<Doctor>, ICloneable
	{
		public DoctorList()
		{
			// A new list built with this constructor already holds one entry, Doctor.allDoctors,
			// so it is never empty.
			Add(Doctor.allDoctors);
		}

		public DoctorList(IEnumerable<Doctor> collection)
			: base(collection)
		{
		}

		/// <summary>
		/// Le combo e i grid mostrano i dottori in ordine di Surname, ma l'ordinamento "nativo" è quello di DoctorIndex
		/// </summary>
		public void SortByDoctorSurname()
		{
			// allDoctors always sorts first. Other doctors are compared by FullNameNoTitle,
			// ignoring case. For example, "rossi" and "Bianchi" order as Bianchi, Rossi.
			this.Sort(delegate(Doctor g1, Doctor g2)
			{
				if (g1 == g2)
					return 0;
				if (g1 == Doctor.allDoctors)
					return -1;
				if (g2 == Doctor.allDoctors)
					return 1;
				return String.Compare(g1.FullNameNoTitle, g2.FullNameNoTitle, /*ignoreCase:*/true);
			});
		}

		/// <summary>
		/// Le combo e i grid mostrano i dottori in ordine di Surname, ma l'ordinamento "nativo" è quello di DoctorIndex
		/// </summary>
		public void SortByDoctorIndex()
		{
			this.Sort(delegate(Doctor g1, Doctor g2)
			{
				// The sign of the difference gives the order. For indexes 3 and 7 the result is
				// -4, so index 3 comes first.
				return (g1.DoctorIndex - g2.DoctorIndex);
			});
		}

		public object Clone()
		{
			// Copies the current items through the collection constructor, so allDoctors is not
			// added a second time.
			return new DoctorList(this);
		}

		internal Doctor getDoctorByIndex(int doctorIndex)
		{
			// Returns the first doctor whose DoctorIndex matches, or the default value for Doctor
			// when none matches.
			return this.Find(delegate(Doctor findDoctor)
			{
				return findDoctor.DoctorIndex == doctorIndex;
			});
		}

		public static void LoadDoctorList(SqlConnection connection)
		{
			// Clearing first lets a repeated load replace the lists instead of adding duplicates.
			Doctor.List_Complete.Clear();
			Doctor.List_Complete_NoAllDoctors.Clear();
			Doctor.List_Enabled_AndAllDoctors.Clear();
			Doctor.List_Enabled_NoAllDoctors.Clear();

			// allDoctors is added before any row, so it sits at the head of both lists that
			// include it.
			Doctor.List_Complete.Add(Doctor.allDoctors);
			Doctor.List_Enabled_AndAllDoctors.Add(Doctor.allDoctors);

			string qryString =
@"SELECT " +
@"Doctor.DoctorIndex, " +
@"Doctor.Surname, " +
@"Doctor.Name, " +
@"Doctor.Title, " +
@"Doctor.Profession, " +
@"Doctor.BirthPlace, " +
@"Doctor.TaxID1, " +
@"Doctor.TaxID2, " +
@"Doctor.AddressStreet, " +
@"Doctor.AddressPostalCode, " +
@"Doctor.AddressCity, " +
@"Doctor.AddressProvince, " +
@"Doctor.Phone, " +
@"Doctor.Mobile, " +
@"Doctor.Email, " +
@"Doctor.Notes, " +
@"Doctor.Disabled, " +
@"Doctor.ExtraDetailsInBilling, " +
@"Doctor.Type, " +
@"Doctor.IsFemale, " +
@"Doctor.BirthDate," +
@"Doctor.Colour," +
@"Doctor.ColoursTable, " +
@"Doctor.BillsTable, " +
@"Doctor.PrestationQueuesTable, " +
@"Doctor.WarehouseItemsTable, " +
@"Doctor.FeeMethod, " +
@"Doctor.FeeMethodAmount, " +
@"Doctor.FestiveSurcharge, " +
@"Doctor.FeeMethodUsesVAT " +
@"FROM Doctor ORDER BY Doctor.Surname";

			SqlCommand command = new SqlCommand(qryString, connection);
			// The caller's connection state is recorded so the finally block closes only a
			// connection opened here.
			bool initiallyOpen = connection.State == System.Data.ConnectionState.Open;

			try
			{
                // The media folder is the DoctorMedia subfolder next to the database file.
                Doctor.MediaPath = System.IO.Path.GetDirectoryName(Brividor.VelriTra.Sql.DatabaseHelper.GetDatabaseFile(connection)) + @"\DoctorMedia\";

				if (!initiallyOpen)
					connection.Open();

				SqlDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{
					Doctor doctor = new Doctor((int) reader["DoctorIndex"]);
					doctor.Surname = (string) reader["Surname"];
					doctor.Name = (string) reader["Name"];
					doctor.Title = (string) reader["Title"];
					// ToString turns a DBNull column into an empty string, while the direct casts
					// of Surname, Name and Title above throw on NULL.
					doctor.Profession = reader["Profession"].ToString();
					doctor.BirthPlace = reader["BirthPlace"].ToString();
					doctor.TaxID1 = reader["TaxID1"].ToString();
					doctor.TaxID2 = reader["TaxID2"].ToString();
					doctor.AddressStreet = reader["AddressStreet"].ToString();
					doctor.AddressPostalCode = reader["AddressPostalCode"].ToString();
					doctor.AddressCity = reader["AddressCity"].ToString();
					doctor.AddressProvince = reader["AddressProvince"].ToString();
					doctor.Phone = reader["Phone"].ToString();
					doctor.Mobile = reader["Mobile"].ToString();
					doctor.Email = reader["Email"].ToString();
					doctor.Notes = reader["Notes"].ToString();

					// A NULL in Disabled or IsFemale counts as false. A NULL in BirthDate or
					// Colour leaves the doctor's existing value unchanged.
					object val = reader["Disabled"];
					if (val == System.DBNull.Value)
						doctor.Disabled = false;
					else
						doctor.Disabled = (bool) val;

					doctor.ExtraDetailsInBilling = (bool) reader["ExtraDetailsInBilling"];
					doctor.Type = (int) reader["Type"];
					val = reader["IsFemale"];
					if (val == System.DBNull.Value)
						doctor.SexIsFemale = false;
					else
						doctor.SexIsFemale = (bool) val;

					val = reader["BirthDate"];
					if (val != System.DBNull.Value)
						doctor.BirthDate = (DateTime) val;

					val = reader["Colour"];
					if (val != System.DBNull.Value)
						doctor.Colour = Color.FromArgb((int) val);

					doctor.objectIndexes[DoctorTables.ColoursTable] = (int) reader["ColoursTable"];
					doctor.objectIndexes[DoctorTables.BillsTable] = (int) reader["BillsTable"];
					doctor.objectIndexes[DoctorTables.PrestationQueuesTable] = (int) reader["PrestationQueuesTable"];
					doctor.objectIndexes[DoctorTables.WarehouseItemsTable] = (int) reader["WarehouseItemsTable"];

					doctor.FeeMethod = (Doctor.DoctorFeeMethod) reader["FeeMethod"];
					doctor.FeeAmount = (int) reader["FeeMethodAmount"];
					doctor.FestiveSurcharge = (int)reader["FestiveSurcharge"];
					doctor.DoctorFeeUsesVAT = (bool) reader["FeeMethodUsesVAT"];

					// Rows arrive ordered by Surname, so each list keeps that order after
					// allDoctors.
					Doctor.List_Complete.Add(doctor);
					Doctor.List_Complete_NoAllDoctors.Add(doctor);
					if (!doctor.Disabled)
					{
						Doctor.List_Enabled_AndAllDoctors.Add(doctor);
						Doctor.List_Enabled_NoAllDoctors.Add(doctor);
					}
				}

				reader.Close();
				reader.Dispose();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The command is disposed whether the load succeeds or throws.
				if (!initiallyOpen)
					connection.Close();

				command.Dispose();
			}
		}
	}
}
