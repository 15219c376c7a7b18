/*
 * GenericClient extends Client with address, birth, contact, gender, e-mail, profession and
 * referral data, each kept in a protected field behind a plain get/set property. The constructors
 * pass identity, names, dates and colour to the base class. Only the longest constructor also
 * fills the extra fields. Read-only properties build display text from the stored values: they
 * format the address, split off its house number, map the gender to labels and join e-mail with
 * PEC. Referral lookups search the static Referrals tree, which is shared by every instance, so it
 * has to be assigned before ReferralLevel, Referral or ReferralFullPath can resolve an id.
 */
using System;
using System.Drawing;

using Brividor;

namespace Brividor.ClientClassLibrary
{
	/// <summary>
	/// Instance fields are serialized; the static referrals tree is not, so it has to be set again
	/// separately in any process that deserializes clients.
	/// </summary>
	[Serializable()]
	public class GenericClient : Client, IHasAddress, IHasBirthPlace, IHasPhoneNumber, IHasGender, IHasEmail, IHasProfession, IHasReferral
	{
		public GenericClient() : base()
		{

		}

		public GenericClient(int id) : base(id)
		{

		}

		public GenericClient(int id, string surname, string name, DateTime birthDate, DateTime creationDate, Color colour) : base(id, surname, name, birthDate, creationDate, colour)
		{
		
		}

		/// <summary>
		/// The other constructors leave these strings null, the gender Unspecified and referralID
		/// at 0, which the referral properties read as "no referral".
		/// </summary>
		public GenericClient(int id, string surname, string name, DateTime birthDate, Color colour, Gender gender, string address, string postalCode, string city, string province, string birthPlace, string phoneNumber, string mobileNumber, string officeNumber, string email, string pec, string profession, int referralID, DateTime creationDate, string nationality, bool isSociety) : 
			base(id, surname, name, birthDate, creationDate, colour)
        {
			this.gender = gender;
			this.birthPlace = birthPlace;
			this.phoneNumber = phoneNumber;
			this.address = address;
			this.postalCode = postalCode;
			this.city = city;
			this.province = province;
			this.mobileNumber = mobileNumber;
			this.officeNumber = officeNumber;
			this.email = email;
			this.pec = pec;
			this.profession = profession;
			this.referralID = referralID;
			this.nationality = nationality;
			this.isSociety = isSociety;
        }

		protected bool isSociety;
		public bool IsSociety
		{
			get { return isSociety; }
			set { isSociety = value; }
		}

		protected string address;
		public string Address
		{
			get { return address; }
			set { address = value; }
		}

		protected string postalCode;
		public string PostalCode
		{
			get { return postalCode; }
			set { postalCode = value; }
		}

		protected string city;
		public string City
		{
			get { return city; }
			set { city = value; }
		}

		protected string province;
		public string Province
		{
			get { return province; }
			set { province = value; }
		}

		public string FullAddress
		{
			get { return GetFullAddress(this.address, this.postalCode, this.city, this.province); }
		}
		/// <summary>
		/// Postal code, city and province are each added only when non-empty, and the street always
		/// comes first, even when null. For example, ("Via Roma 1", "00100", "", "RM") takes the
		/// postal-code-and-province branch and gives "Via Roma 1 - 00100 (RM)".
		/// </summary>
		public static string GetFullAddress(string street, string postalCode, string city, string province)
		{
			bool ok1 = !string.IsNullOrEmpty(postalCode);
			bool ok2 = !string.IsNullOrEmpty(city);
			bool ok3 = !string.IsNullOrEmpty(province);

			if (ok1 && ok2 && ok3)
			{
				return string.Format("{0} - {1} {2} ({3})", street, postalCode, city, province);
			}
			else if (!ok1 && !ok2 && !ok3)
			{
				// With none of the three parts present, only the street is returned, and null
				// becomes "", so the method never returns null.
				return street ?? "";
			}
			else if (ok1 && ok2)
			{
				return string.Format("{0} - {1} {2}", street, postalCode, city);
			}
			else if (ok1 && ok3)
			{
				return string.Format("{0} - {1} ({2})", street, postalCode, province);
			}
			else if (ok2 && ok3)
			{
				return string.Format("{0} - {1} ({2})", street, city, province);
			}
			else if (ok1)
			{
				return string.Format("{0} - {1}", street, postalCode);
			}
			else if (ok2)
			{
				return string.Format("{0} - {1}", street, city);
			}
			else if (ok3)
			{
				return string.Format("{0} ({1})", street, province);
			}

			return street ?? "";
		}

		public string OneLineAddress
		{
			get
			{
				// Only '\n' is replaced, so a "\r\n" break leaves a '\r' behind; a null address
				// stays null.
				return this.address == null ? null : this.address.Replace('\n', ' ');
			}
		}

		public string OneLineFullAddress
		{
			get
			{
				string fa = FullAddress;

				// GetFullAddress never returns null, but it can return "" when every part is
				// missing; that case is turned into null here.
				return string.IsNullOrEmpty(fa) ? null : fa.Replace('\n', ' ');
			}
		}

		public string AddressNoNumber
		{
			get { return GetAddressNoNumber(this.address); }
		}
		public string AddressNumber
		{
			get { return GetAddressNumber(this.address); }
		}

		/// <summary>
		/// The text before the last comma is taken as the street, so "Via Roma, 12" gives "Via
		/// Roma". Without a comma, the whole address comes back unless moreAggressive is set.
		/// </summary>
		public static string GetAddressNoNumber(string address, bool moreAggressive = false)
		{
			if (string.IsNullOrEmpty(address))
				return null;

			if (address.IndexOf(',') != -1)
				return address.Substring(0, address.LastIndexOf(','));

			if (!moreAggressive)
				return address;

			string s;
			try
			{
				// With no space, LastIndexOf gives -1 and Substring throws; the catch then returns
				// the address unchanged.
				s = address.Substring(0, address.LastIndexOf(' '));
			}
			catch
			{
				s = address;
			}

			return s;
		}
		public static string GetAddressNumber(string address, bool moreAggressive = false)
		{
			if (string.IsNullOrEmpty(address))
				return null;

			if (address.IndexOf(',') != -1)
			{
				string s;
				try
				{

					// The trimmed text after the last comma is the number: "Via Roma, 12" gives
					// "12", and a trailing comma gives "".
					s = address.Substring(address.LastIndexOf(',') + 1).Trim();
				}
				catch
				{
					s = "";
				}

				return s;
			}

			if (!moreAggressive)
				return null;

			string s2;
			try
			{
				// With no space, LastIndexOf gives -1, so the start index is 0 and the whole
				// trimmed address is returned as the number.
				s2 = address.Substring(address.LastIndexOf(' ') + 1).Trim();
			}
			catch
			{
				s2 = null;
			}

			return s2;
		}
		/// <summary>
		/// This calls GetAddressNumber in its non-aggressive form, so any address without a comma
		/// has no number and needs fixing. For example, "Via Roma 12" returns true, "Via Roma,
		/// 12/A" returns false, and "Via Roma, snc" returns true.
		/// </summary>
		public static bool ClientAddressNumberNeedsFixing(string clientAddress)
		{
			string number = GetAddressNumber(clientAddress);
			string address = GetAddressNoNumber(clientAddress);

			//if no number, need fixing
			if (string.IsNullOrEmpty(number))
				return true;

			//if number is empty
			if (number.Trim().Length == 0)
				return true;

			//if the number can be parsed as an integer
			int n = 0;
			// A number that does not parse as an integer still passes if it holds at least one
			// digit, which accepts forms like "12/A" or "3bis".
			if (!int.TryParse(number, out n))
			{
				//no -- so let's see if it has any actual digits in it
				for (int i = 0; i < number.Length; i++)
				{
					if (char.IsDigit(number[i]))
						return false;
				}

				//has no digits
				return true;
			}
			else
				return false;
		}

		protected string birthPlace;
		public string BirthPlace
		{
			get { return birthPlace; }
			set { birthPlace = value; }
		}

		protected string nationality;
		public string Nationality
		{
			get { return nationality; }
			set { nationality = value; }
		}

		protected string phoneNumber;
		public string PhoneNumber
		{
			get { return phoneNumber; }
			set { phoneNumber = value; }
		}

		protected string mobileNumber;
		public string MobileNumber
		{
			get { return mobileNumber; }
			set { mobileNumber = value; }
		}

		protected string officeNumber;
		public string OfficeNumber
		{
			get { return officeNumber; }
			set { officeNumber = value; }
		}

		protected Gender gender = Gender.Unspecified;
		public Gender Gender
		{
			get { return this.gender; }
			set { gender = value; }
		}
		public string GenderString
		{
			get
			{
				// Labels come from the resource strings; a Gender value outside the three handled
				// cases yields null.
				switch (this.Gender)
				{
					case Gender.Male:
						return Properties.Resources.MaleString;
					case Gender.Female:
						return Properties.Resources.FemaleString;
					case Gender.Unspecified:
						return Properties.Resources.UndefinedString;
				}

				return null;
			}
		}
		/// <summary>
		/// Unlike GenderString, these are fixed single letters, not resource strings.
		/// </summary>
		public string GenderLetter
		{
			get
			{
				switch (this.Gender)
				{
					case Gender.Male:
						return "M";
					case Gender.Female:
						return "F";
					case Gender.Unspecified:
						return "U";
				}

				return null;
			}
		}

		protected string email;
		public string Email
		{
			get { return email; }
			set { email = value; }
		}

		protected string pec;
		public string PEC
		{
			get { return pec; }
			set { pec = value; }
		}

		/// <summary>
		/// If both are present the result is "email / pec"; if only one is present, that one is
		/// returned; if neither is, the result is null.
		/// </summary>
		public string EmailorPEC
		{
			get
			{
				if (!string.IsNullOrEmpty(email))
				{
					if (!string.IsNullOrEmpty(pec))
						return email + " / " + pec;
				}

				if (!string.IsNullOrEmpty(email))
					return email;
				else if (!string.IsNullOrEmpty(pec))
					return pec;
				else
					return null;
			}
		}

		protected string profession;
		public string Profession
		{
			get { return profession; }
			set { profession = value; }
		}

		/// <summary>
		/// This one tree is static, so it is shared by every client instance and it is the tree
		/// that every ReferralLevel.Find call here searches.
		/// </summary>
		static ReferralLevel referrals = null;
		public static ReferralLevel Referrals
		{
			get { return referrals; }
			set { referrals = value; }
		}
		protected int referralID;

		public int ReferralID
		{
			get { return referralID; }
			set { referralID = value; }
		}
		/// <summary>
		/// A referralID of 0 means no referral. Otherwise the level is looked up again on every
		/// read, so it follows any later change to Referrals.
		/// </summary>
		public ReferralLevel ReferralLevel
		{
			get
			{
				//if none return null
				if (referralID == 0)
					return null;

				return ReferralLevel.Find(referralID, Referrals);
			}
		}

		public string Referral
		{
			get
			{
				ReferralLevel r = this.ReferralLevel;

				if (r != null)
					return r.Name;
				else
					return null;
			}
		}
		/// <summary>
		/// This repeats the lookup done by ReferralLevel and returns null when the id is 0 or is
		/// not found; otherwise it returns the level's full path instead of its name.
		/// </summary>
		public string ReferralFullPath
		{
			get
			{
				//if none return null
				if (referralID == 0)
					return null;

				ReferralLevel r = ReferralLevel.Find(referralID, Referrals);

				if (r == null)
					return null;

				//otherwise, build path
				return r.GetFullPath();
			}
		}

		/// <summary>
		/// Tokens of SMS texts, replaced with the client's and the appointment's data; they match
		/// the placeholders offered by the schedule's SMS options.
		/// </summary>
		public const string NameString = "{NOME}";
		public const string SurnameString = "{COGNOME}";
		public const string AddressString = "{INDIRIZZO_RESIDENZA}";
		public const string BirthDateString = "{DATA_NASCITA}";
		public const string BirthPlaceString = "{LUOGO_NASCITA}";
		public const string EmailString = "{EMAIL}";
		public const string MobileString = "{CELLULARE}";
		public const string OfficeString = "{TELEFONO_UFFICIO}";
		public const string PhoneString = "{TELEFONO_ABITAZIONE}";
		public const string ProfessionString = "{PROFESSIONE}";
		public const string AppointmentDateString = "{DATA_APPUNTAMENTO}";
		public const string AppointmentTimeString = "{ORA_APPUNTAMENTO}";
		public const string AppointmentDuration = "{DURATA}";
		public const string AppointmentEndString = "{ORA_FINE}";
		public const string AppointmentDescriptionString = "{DESCRIZIONE}";
		public const string AppointmentLocationString = "{LUOGO}";
		public const string AppointmentTasksString = "{PRESTAZIONI}";
	}
}
