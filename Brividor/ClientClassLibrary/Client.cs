/*
 * Base client record holding id, surname, name, birth date, creation date and a display colour.
 * Its constructors can read these from a Patient, a DataRow or a SqlDataReader, using column names
 * from Lang1ItalianClrStrings. Birth dates entering through the full constructor or the BirthDate
 * setter are clamped to the range 1900-01-01 through 2078-01-01. Ordering is defined once in
 * CompareClients and reused by CompareTo, and static helpers convert between client types with
 * as-casts.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using Brividor.ClientClassLibrary.Properties;
using Brividor.VelriTra;
using Brividor.VelriTra.People;
using DA = Brividor.VelriTra.People.AddressHelper;

namespace Brividor.ClientClassLibrary
{
	[Serializable]
	public class Client : IComparable
	{
		protected int id;
		protected string surname = "";
		protected string name = "";
		protected DateTime birthDate;
		protected DateTime creationDate = DateTime.Now;

		/// <summary>
		/// Birth date starts at 1950-01-01 and creation date at the current local time.
		/// </summary>
		public Client()
		{
			this.birthDate = DefaultBirthDate;
			this.creationDate = DateTime.Now;
		}
		public Client(int id)
			: this()
		{
			this.id = id;
		}

		/// <summary>
		/// With a null client nothing is copied: names stay empty, creationDate is the current
		/// time, and birthDate remains default(DateTime) because this() is not chained; Colour is
		/// never copied.
		/// </summary>
		public Client(Client client)
		{
			if (client != null)
			{
				this.id = client.ID;
				this.surname = client.Surname;
				this.name = client.Name;
				this.birthDate = client.BirthDate;
				this.creationDate = client.CreationDate;
			}
		}

		public Client(int id, string surname, string name, DateTime birthDate, DateTime creationDate, Color colour)
		{
			this.id = id;
			this.surname = surname;
			this.name = name;
			// Clamp example: 1850-05-01 becomes 1900-01-01, 2090-03-01 becomes 2078-01-01, and
			// 1975-06-15 is kept.
			if (birthDate > MaxBirthDate)
				this.birthDate = MaxBirthDate;
			else if (birthDate < MinBirthDate)
				this.birthDate = MinBirthDate;
			else
				this.birthDate = birthDate;
			this.creationDate = creationDate;
			Colour = colour;
		}

		/// <summary>
		/// A null patient throws NullReferenceException before any field is set.
		/// </summary>
		public Client(Patient patient)
			: this(patient.ID, patient.Surname, patient.Name, patient.BirthDate, patient.creationDate, patient.Colour)
		{ }

		/// <summary>
		/// Each column is unboxed directly, so a DBNull value throws InvalidCastException; the
		/// colour column holds an ARGB int passed to Color.FromArgb.
		/// </summary>
		public Client(DataRow dataRow)
			: this((int)dataRow[Lang1ItalianClrStrings.DbID()],
			(String)dataRow[Lang1ItalianClrStrings.DbSurname()], (String)dataRow[Lang1ItalianClrStrings.DbName()],
			(DateTime)dataRow[Lang1ItalianClrStrings.DbBirthDate()], (DateTime)dataRow[Lang1ItalianClrStrings.DbRecordDate()],
			Color.FromArgb((int)dataRow[Lang1ItalianClrStrings.DbColour()]))
		{ }

		/// <summary>
		/// Uses the same mapping as the DataRow constructor; the reader must already be positioned
		/// on a row.
		/// </summary>
		public Client(SqlDataReader reader)
			: this((int)reader[Lang1ItalianClrStrings.DbID()],
			(String)reader[Lang1ItalianClrStrings.DbSurname()], (String)reader[Lang1ItalianClrStrings.DbName()],
			(DateTime)reader[Lang1ItalianClrStrings.DbBirthDate()], (DateTime)reader[Lang1ItalianClrStrings.DbRecordDate()],
			Color.FromArgb((int)reader[Lang1ItalianClrStrings.DbColour()]))
		{ }

		public Color Colour { get; set; }
		private static DateTime MinBirthDate = new DateTime(1900, 1, 1);
		private static DateTime MaxBirthDate = new DateTime(2078, 1, 1);
		private static DateTime DefaultBirthDateField = new DateTime(1950, 1, 1, 0, 0, 0);

		#region Properties
		public int ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public DateTime BirthDate
		{
			get
			{
				return this.birthDate;
			}
			set
			{
				if (value > MaxBirthDate)
					this.birthDate = MaxBirthDate;
				else if (value < MinBirthDate)
					this.birthDate = MinBirthDate;
				else
					this.birthDate = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				this.name = value;
			}
		}
		public string Surname
		{
			get
			{
				return surname;
			}
			set
			{
				this.surname = value;
			}
		}
		public string FullName
		{
			get
			{
				return this.Surname + " " + this.Name;
			}
		}

		public DateTime CreationDate
		{
			get
			{
				return this.creationDate;
			}
			set
			{
				creationDate = value;
			}
		}

		#endregion

		#region Statics

		/// <summary>
		/// Sorts by sorname -> name -> birthdate
		/// </summary>
		public static int CompareClients(Client c1, Client c2)
		{
			if ((c1 == null) && (c2 == null)) return 0;
			if (c1 == null) return -1;
			if (c2 == null) return 1;

			// Compares surname, then name, both case-insensitively, then birth date: "smith"
			// equals "Smith", so the names decide; null clients sort first.
			int result = string.Compare(c1.surname, c2.surname, true);
			if (result == 0)
			{
				result = string.Compare(c1.name, c2.name, true);
				if (result == 0)
				{
					result = DateTime.Compare(c1.birthDate, c2.birthDate);
				}
			}
			return result;
		}
		#endregion

		#region Methods
		public override string ToString()
		{
			return this.FullName;
		}

		public int CompareTo(object obj)
		{
			// A non-Client argument becomes null here, so this instance compares greater and 1 is
			// returned.
			Client c = obj as Client;
			return CompareClients(this, c);
		}

		/// <summary>
		/// Each converter returns the same object typed as the target, or null when it is not one.
		/// </summary>
		public static Client ClientPatientConverter(Patient patient)
		{
			return patient as Client;
		}

		public static GenericClient GenericClientPatientConverter(Patient patient)
		{
			return patient as GenericClient;
		}

		public static Client GenericClientClientConverter(GenericClient genericClient)
		{
			return genericClient as Client;
		}

		/// <summary>
		/// Determina se il campo <paramref name="name"/> è compilato correttamente
		/// </summary>
		public static bool IsNameValid(string name)
		{
			// Whitespace-only names are invalid; a null name throws NullReferenceException.
			return (name.Trim().Length > 0);
		}

		public static DateTime DefaultBirthDate
		{
			get
			{
				return DefaultBirthDateField;
			}
		}

		public virtual bool IsSociety
		{
			get
			{
				// Types implementing IHasGender keep their own flag; otherwise a record is a
				// society when it has a surname and no name, so surname "Acme" with an empty name
				// gives true.
				if (this is IHasGender)
				{
					return ((IHasGender)this).IsSociety;
				}
				else
				{
					if (string.IsNullOrEmpty(this.Surname)) return false;
					return (!string.IsNullOrEmpty(this.Surname) && string.IsNullOrEmpty(this.Name));
				}
			}
		}

		public string Initials
		{
			get
			{
				// Surname "Smith" and name "John" give "S.J."; a missing part is skipped, and both
				// missing give "".
				string initials = "";
				if (!string.IsNullOrEmpty(this.surname))
					initials += this.surname[0].ToString() + ".";
				if (!string.IsNullOrEmpty(this.name))
					initials += this.name[0].ToString() + ".";
				return initials;
			}
		}

		public static DA.Address ShowAddressConversionDialog(string fullAddress)
		{
			// The dialog is modal; its Address is read after it closes, whatever the result, and
			// then the form is disposed.
			ConvertAddressFormatDialog dialog = new ConvertAddressFormatDialog(fullAddress);
			DA.Address address;
			dialog.ShowDialog();
			address = dialog.Address;
			dialog.Dispose();
			return address;
		}
		#endregion

		/// <summary>
		/// Name of the data set relation from the clients table to the appointments table (set up by MainDatabase).
		/// </summary>
		public const string parentRelationName = "ClientAppointments";
	}
}
