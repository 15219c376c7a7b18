using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Brividor.VelriTra.Sql;
using System.Data.SqlClient;

namespace Brividor.ClientClassLibrary
{
	using A = Brividor.ClientClassLibrary.Lang1ItalianClrStrings;

	/// <summary>
	/// Un paziente è un cliente.
	/// </summary>
	[Serializable]
	public class Patient : GenericClient, IHasTaxIDNumber, IHasProfile, IHasSSNumber, IHasOtherID, IHasDidNotCome, IHasPrivacyModule, IHasBillingAddress, IHasInsurance, IHasCategory, IHasContactLinks, ICloneable
	{
		#region Fields

		protected string ssNumber;
		protected string otherID;
		protected string profile;
		protected string taxIDNumber;
		protected string taxIDNumber2;
		protected bool   privacyModule;
		protected bool   dontSendMail;
		protected bool   didNotCome;
		protected bool   internetRegistration;
		protected string billingAddress;
		protected string insuranceAsl;
		protected string insuranceType;
		protected string insuranceName;
		protected string category;
		protected bool   billLinkedWithCompany;
		/// <summary>
		/// Both lists start empty, so the loops over them work on a new instance. They become null
		/// only if a caller assigns null through the setters.
		/// </summary>
		protected List<PatientCategoryLink> patientCategories = new List<PatientCategoryLink>();
		protected List<ContactLink> contactLinks = new List<ContactLink>();

		#endregion

		#region Constructors

		/// <summary>
		/// Basic, empty constructor <c>Patient</c>.
		/// </summary>
		public Patient()
			: base()
		{
		}

		/// <summary>
		/// Inizializza un paziente.
		/// </summary>
		/// <param name="id">Data identificativo.</param>
		public Patient(int id)
			: base(id)
		{
		}

		/// <summary>
		/// Initializes a new Patient and sets some fields.
		/// </summary>
		/// <param name="id"> </param>
		/// <param name="surname"> </param>
		/// <param name="name"> </param>
		/// <param name="birthDate"> </param>
		/// <param name="creationDate"> </param>
		/// <param name="colour"> </param>
		public Patient(int id, string surname, string name, DateTime birthDate, DateTime creationDate, Color colour)
			: base(id, surname, name, birthDate, creationDate, colour)
		{
		}

		/// <summary>
		/// Initializes a new <c>Patient</c> and sets the fields <c>id</c>, <c>surname</c>, <c>name</c>,
		/// <c>birthDate</c> and <c>creationDate</c> (all as in the argument), as well as sets the <c>colour</c> as <c>Color.Black</c>.
		/// See also constructor
		/// <see cref="Patient(int ,string ,string ,DateTime, DateTime, Color)"/>.
		/// </summary>
		/// <param name="id">Value for the client ID field for this object.</param>
		/// <param name="surname">Value for the surname field for this object.</param>
		/// <param name="name">Value for the name field for this object.</param>
		/// <param name="birthDate">Value for the birthdate field for this object.</param>
		/// <param name="creationDate">Value for the date the client was created.</param>
		public Patient(int id, string surname, string name, DateTime birthDate, DateTime creationDate)
			: base(id, surname, name, birthDate, creationDate, Color.Black)
		{
		}

		/// <summary>
		/// Initializes  a new <c>Patient</c> and sets its personal and contact fields (all as in the arguments),
		/// leaving the PEC mail empty.
		/// </summary>
		/// <param name="id">Value for the client ID field for this object.</param>
		/// <param name="surname">Value for the surname field for this object.</param>
		/// <param name="name">Value for the name field for this object.</param>
		/// <param name="birthDate">Value for the birthdate field for this object.</param>
		/// <param name="colour">Value for the client display colour.</param>
		/// <param name="gender">Value for the client's sex.</param>
		/// <param name="address">Value for the client's address.</param>
		/// <param name="postalCode">Value for the client's postal code.</param>
		/// <param name="city">Value for the client's city.</param>
		/// <param name="province">Value for the client's province.</param>
		/// <param name="birthPlace">Value for the client's birthplace.</param>
		/// <param name="phoneNumber">Value for the client's phone number.</param>
		/// <param name="mobileNumber">Value for the client's mobile number.</param>
		/// <param name="officeNumber">Value for the client's office number.</param>
		/// <param name="email">Value for the client's email.</param>
		/// <param name="profession">Value for the client's profession.</param>
		/// <param name="referralID">Value for the client's referral ID.</param>
		/// <param name="creationDate">Value for the date the client was created.</param>
		/// <param name="nationality">Value for the client's nationality.</param>
		/// <param name="isSociety">Value saying wether the client is a private (false) or a company (true).</param>
		public Patient(int id, string surname, string name, DateTime birthDate, Color colour, Gender gender, string address, string postalCode, string city, string province, string birthPlace, string phoneNumber, string mobileNumber, string officeNumber, string email, string profession, int referralID, DateTime creationDate, string nationality, bool isSociety)
			: base(id, surname, name, birthDate, colour, gender, address, postalCode, city, province, birthPlace, phoneNumber, mobileNumber, officeNumber, email, "", profession, referralID, creationDate, nationality, isSociety)
		{
		}

		/// <summary>
		/// Initializes  a new <c>Patient</c> and sets its personal and contact fields (all as in the arguments).
		/// </summary>
		/// <param name="id">Value for the client ID field for this object.</param>
		/// <param name="surname">Value for the surname field for this object.</param>
		/// <param name="name">Value for the name field for this object.</param>
		/// <param name="birthDate">Value for the birthdate field for this object.</param>
		/// <param name="colour">Value for the client display colour.</param>
		/// <param name="gender">Value for the client's sex.</param>
		/// <param name="address">Value for the client's address.</param>
		/// <param name="postalCode">Value for the client's postal code.</param>
		/// <param name="city">Value for the client's city.</param>
		/// <param name="province">Value for the client's province.</param>
		/// <param name="birthPlace">Value for the client's birthplace.</param>
		/// <param name="phoneNumber">Value for the client's phone number.</param>
		/// <param name="mobileNumber">Value for the client's mobile number.</param>
		/// <param name="officeNumber">Value for the client's office number.</param>
		/// <param name="email">Value for the client's email.</param>
		/// <param name="pec">Value for the client's PEC mail.</param>
		/// <param name="profession">Value for the client's profession.</param>
		/// <param name="referralID">Value for the client's referral ID.</param>
		/// <param name="creationDate">Value for the date the client was created.</param>
		/// <param name="nationality">Value for the client's nationality.</param>
		/// <param name="isSociety">Value saying wether the client is a private (false) or a company (true).</param>
		public Patient(int id, string surname, string name, DateTime birthDate, Color colour, Gender gender, string address, string postalCode, string city, string province, string birthPlace, string phoneNumber, string mobileNumber, string officeNumber, string email, string pec, string profession, int referralID, DateTime creationDate, string nationality, bool isSociety)
			: base(id, surname, name, birthDate, colour, gender, address, postalCode, city, province, birthPlace, phoneNumber, mobileNumber, officeNumber, email, pec, profession, referralID, creationDate, nationality, isSociety)
		{
		}

		/// <summary>
		/// Copy constructor from <c>BillingClient</c>.
		/// </summary>
		/// <param name="client">Client to copy data from.</param>
		public Patient(BillingClient client)
			: base(client.ID, client.Surname, client.Name, client.BirthDate, client.CreationDate, client.Colour)
		{
			// The base constructor only receives the ID, names, dates and colour. These billing
			// fields are copied by hand, and every other personal or contact field keeps whatever
			// the base constructor left.
			this.address = client.Address;
			this.postalCode = client.PostalCode;
			this.city = client.City;
			this.province = client.Province;
			this.taxIDNumber = client.TaxIDNumber;
			this.taxIDNumber2 = client.TaxIDNumber2;
			this.billingAddress = client.BillingAddress;
			this.DefaultPaymentMethod = client.DefaultPaymentMethod;
		}

		/// <summary>
		/// Initializes <c>Patient</c> object using data taken from the given <c>DataRow</c>.
		/// </summary>
		/// <param name="row">A row corresponding to a record in the Client's table of the DB.</param>
		public Patient(DataRow row)
			: this((int)row[A.DbID()], (string)row[A.DbSurname()], (string)row[A.DbName()], (DateTime)row[A.DbBirthDate()], Color.FromArgb((int)row[A.DbColour()]), GetNullableSexFromDB(row[A.DbSex()]), DataRowHelper.GetNullableStringFromDB(row[A.DbAddress()]), DataRowHelper.GetNullableStringFromDB(row[A.DbPostalCode()]), DataRowHelper.GetNullableStringFromDB(row[A.DbCity()]), DataRowHelper.GetNullableStringFromDB(row[A.DbProvince()]), DataRowHelper.GetNullableStringFromDB(row[A.DbBirthPlace()]), DataRowHelper.GetNullableStringFromDB(row[A.DbPhone()]), DataRowHelper.GetNullableStringFromDB(row[A.DbMobile()]), DataRowHelper.GetNullableStringFromDB(row[A.DbOffice()]), DataRowHelper.GetNullableStringFromDB(row[A.DbEmail()]), DataRowHelper.GetNullableStringFromDB(row[A.DbPEC()]), DataRowHelper.GetNullableStringFromDB(row[A.DbProfession()]), (int)row[A.DbReferralID()], (DateTime)row[A.DbRecordDate()], DataRowHelper.GetNullableStringFromDB(row[A.DbNationality()]), DataRowHelper.GetNullableBooleanOrFalseFromDB(row[A.DbIsSociety()]))
		{
			// These run after the chained constructor has filled the base fields. Nullable text
			// columns become strings through the helper, and nullable flags default to false.
			this.Profile = DataRowHelper.GetNullableStringFromDB(row[A.DbProfile()]);
			this.SSNumber = DataRowHelper.GetNullableStringFromDB(row[A.DbSSNumber()]);
			this.OtherID = DataRowHelper.GetNullableStringFromDB(row[A.DbOtherID()]);
			this.TaxIDNumber = DataRowHelper.GetNullableStringFromDB(row[A.DbTaxIDNumber()]);
			this.TaxIDNumber2 = DataRowHelper.GetNullableStringFromDB(row[A.DbTaxIDNumber2()]);
			this.PrivacyModule = DataRowHelper.GetNullableBooleanOrFalseFromDB(row[A.DbPrivacyModule()]);
			// DidNotCome is read from the column named by A.DbBillTemp(). The SqlDataReader
			// constructor reads the same column, so change both together.
			this.DidNotCome = DataRowHelper.GetNullableBooleanOrFalseFromDB(row[A.DbBillTemp()]);
			// This is a direct unbox, unlike the helpers around it. A DBNull in this column throws
			// InvalidCastException instead of defaulting to false.
			this.InternetRegistration = (bool)row[A.DbInternetRegistration()];
			this.BillingAddress = DataRowHelper.GetNullableStringFromDB(row[A.DbBillingAddress()]);
			this.Category = DataRowHelper.GetNullableStringFromDB(row[A.DbCategory()]);
			this.InsuranceAsl = DataRowHelper.GetNullableStringFromDB(row[A.DbInsuranceASL()]);
			this.InsuranceType = DataRowHelper.GetNullableStringFromDB(row[A.DbInsuranceType()]);
			this.InsuranceName = DataRowHelper.GetNullableStringFromDB(row[A.DbInsuranceName()]); 
			this.BillLinkedWithCompany = DataRowHelper.GetNullableBooleanOrFalseFromDB(row[A.DbLinkBillsWithCompany()]);
            // A missing schedule becomes 0, so 0 is the "no schedule" value here.
            this.ScheduleID = DataRowHelper.GetNullableIntOrZeroFromDB(row[A.DbScheduleID()]);
		}

        /// <summary>
		/// Initializes <c>Patient</c> object using data taken from the given <c>SQlDataReader</c>.
		/// </summary>
		/// <param name="reader">A row corresponding to a record in the Client's table of the BD.</param>
		public Patient(SqlDataReader reader)
			: this((int)reader[A.DbID()], (string)reader[A.DbSurname()], (string)reader[A.DbName()], (DateTime)reader[A.DbBirthDate()], Color.FromArgb((int)reader[A.DbColour()]), GetNullableSexFromDB(reader[A.DbSex()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbAddress()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbPostalCode()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbCity()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbProvince()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbBirthPlace()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbPhone()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbMobile()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbOffice()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbEmail()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbPEC()]), DataRowHelper.GetNullableStringFromDB(reader[A.DbProfession()]), (int)reader[A.DbReferralID()], (DateTime)reader[A.DbRecordDate()], DataRowHelper.GetNullableStringFromDB(reader[A.DbNationality()]), DataRowHelper.GetNullableBooleanOrFalseFromDB(reader[A.DbIsSociety()]))
		{
			this.Profile = DataRowHelper.GetNullableStringFromDB(reader[A.DbProfile()]);
			this.SSNumber = DataRowHelper.GetNullableStringFromDB(reader[A.DbSSNumber()]);
			this.OtherID = DataRowHelper.GetNullableStringFromDB(reader[A.DbOtherID()]);
			this.TaxIDNumber = DataRowHelper.GetNullableStringFromDB(reader[A.DbTaxIDNumber()]);
			this.TaxIDNumber2 = DataRowHelper.GetNullableStringFromDB(reader[A.DbTaxIDNumber2()]);
			this.PrivacyModule = DataRowHelper.GetNullableBooleanOrFalseFromDB(reader[A.DbPrivacyModule()]);
			// Same column as the DataRow constructor: DidNotCome comes from A.DbBillTemp().
			this.DidNotCome = DataRowHelper.GetNullableBooleanOrFalseFromDB(reader[A.DbBillTemp()]);
			// A direct unbox, so a DBNull here throws rather than defaulting.
			this.InternetRegistration = (bool)reader[A.DbInternetRegistration()];
			this.BillingAddress = DataRowHelper.GetNullableStringFromDB(reader[A.DbBillingAddress()]);
			this.Category = DataRowHelper.GetNullableStringFromDB(reader[A.DbCategory()]);
			this.InsuranceAsl = DataRowHelper.GetNullableStringFromDB(reader[A.DbInsuranceASL()]);
			this.InsuranceType = DataRowHelper.GetNullableStringFromDB(reader[A.DbInsuranceType()]);
			this.InsuranceName = DataRowHelper.GetNullableStringFromDB(reader[A.DbInsuranceName()]); 
			this.BillLinkedWithCompany = DataRowHelper.GetNullableBooleanOrFalseFromDB(reader[A.DbLinkBillsWithCompany()]);
            this.ScheduleID = DataRowHelper.GetNullableIntOrZeroFromDB(reader[A.DbScheduleID()]);
		}

		#endregion

		#region DB helpers

		/// <summary>
		/// Method for reading the sex of the client from a nullable boolean DB item.
		/// </summary>
		/// <returns>The <c>Gender</c> stored in the item, <c>Gender.Unspecified</c> if the item is empty.</returns>
		protected static Gender GetNullableSexFromDB(object obj)
		{
			bool? res = DataRowHelper.GetNullableBooleanFromDB(obj);
			// A stored true maps to Gender value 1 and false to 0. A null or DBNull item gives
			// Gender.Unspecified, so an unset sex never reads as either value.
			return res.HasValue ? (Gender)(res.Value ? 1 : 0) : Gender.Unspecified;
		}
		#endregion


		#region explicit operators

		/// <summary>
		/// Explicit conversion from <c>billingClient</c> to <c>Patient</c>.
		/// </summary>
		/// <param name="billingClient">Client to convert to <c>Patient</c>.</param>
		/// <returns>New <c>Patient</c> object created from given <c>billingClient</c>.
		/// <c>null</c>, if <c>billingClient</c> is <c>null</c>.</returns>
		public static explicit operator Patient(BillingClient billingClient)
		{
			// A null source gives null instead of reaching the constructor, which would
			// dereference it.
			if (billingClient != null)
				return new Patient(billingClient);

			return null;
		}
		#endregion


		#region public methods

		public string GetCompleteDetailsWithFullName(bool oneLineAddress)
		{
			// Example: surname "Rossi" and name "Anna" give "Rossi Anna", a paragraph, then the
			// full detail block.
			return surname + A.String_Space()
				+ name + A.String_Paragraph()
				+ GetCompleteDetails(oneLineAddress);
		}

		/// <summary>
		/// Returns the complete details of the client as a <c>string</c>.
		/// </summary>
		/// <returns>The complete details of the client as a <c>string</c>.</returns>
		public string GetCompleteDetails(bool oneLineAddress)
		{
			Patient p = this;
			// The chosen address form decides whether the address line below spans one line or
			// several.
			string fa = (oneLineAddress ? p.OneLineFullAddress : p.FullAddress);

			// Birth date and creation date always appear. Every other line appears only when its
			// value is non-empty and starts with its own paragraph. The email line is tested on
			// Email but prints EmailorPEC, so a PEC with no Email is left out. The text always
			// ends with a paragraph.
			return A.BornOnString + A.String_CoupleOfPointsAndSpace() + p.BirthDate.ToString(A.LongDateFormat()) +
				(!string.IsNullOrEmpty(p.BirthPlace) ? A.String_Space() + A.BornInString + A.String_CoupleOfPointsAndSpace() + p.BirthPlace : "") +
				(string.IsNullOrEmpty(p.Nationality) ? "" : A.String_Paragraph() + A.NationalityString + A.String_CoupleOfPointsAndSpace() + p.Nationality) +
				(string.IsNullOrEmpty(fa) ? "" : A.String_Paragraph() + A.AddressLabelString + A.String_CoupleOfPointsAndSpace() + fa) +
				(string.IsNullOrEmpty(p.PhoneNumber) ? "" : A.String_Paragraph() + A.PhoneString + A.String_CoupleOfPointsAndSpace() + p.PhoneNumber) +
				(string.IsNullOrEmpty(p.MobileNumber) ? "" : A.String_Paragraph() + A.MobileString + A.String_CoupleOfPointsAndSpace() + p.MobileNumber) +
				(string.IsNullOrEmpty(p.OfficeNumber) ? "" : A.String_Paragraph() + A.OfficeString + A.String_CoupleOfPointsAndSpace() + p.OfficeNumber) +
				(string.IsNullOrEmpty(p.Profession) ? "" : A.String_Paragraph() + A.ProfessionString + A.String_CoupleOfPointsAndSpace() + p.Profession) +
				(string.IsNullOrEmpty(p.Referral) ? "" : A.String_Paragraph() + A.ReferralString + A.String_CoupleOfPointsAndSpace() + p.Referral) +
				A.String_Paragraph() + A.CreationDateString + A.String_CoupleOfPointsAndSpace() + p.CreationDate.ToString(A.LongDateFormat()) +
				(string.IsNullOrEmpty(p.Email) ? "" : A.String_Paragraph() + A.EmailPECString + A.String_CoupleOfPointsAndSpace() + p.EmailorPEC) +
				(string.IsNullOrEmpty(p.TaxIDNumber) ? "" : A.String_Paragraph() + A.TaxIDString + A.String_CoupleOfPointsAndSpace() + p.TaxIDNumber) +
				(string.IsNullOrEmpty(p.TaxIDNumber2) ? "" : A.String_Paragraph() + A.TaxID2String + A.String_CoupleOfPointsAndSpace() + p.TaxIDNumber2) +
				(string.IsNullOrEmpty(p.Category) ? "" : A.String_Paragraph() + A.CategoryString + A.String_CoupleOfPointsAndSpace() + p.Category) +
				(string.IsNullOrEmpty(p.InsuranceAsl) ? "" : A.String_Paragraph() + A.InsuranceAslString + A.String_CoupleOfPointsAndSpace() + p.InsuranceAsl) +
				(string.IsNullOrEmpty(p.InsuranceType) ? "" : A.String_Paragraph() + A.InsuranceTypeString + A.String_CoupleOfPointsAndSpace() + p.InsuranceType) +
				(string.IsNullOrEmpty(p.InsuranceName) ? "" : A.String_Paragraph() + A.InsuranceNameString + A.String_CoupleOfPointsAndSpace() + p.InsuranceName) +
				A.String_Paragraph();
		}

		public string GetTaxIDString()
		{
			// Each ID appears only when non-empty. The paragraph before the second ID is added
			// whenever that ID is present, so the text opens with a paragraph when only the second
			// is set.
			return
				(string.IsNullOrEmpty(taxIDNumber) ? "" : A.TaxIDString + A.String_CoupleOfPointsAndSpace() + taxIDNumber) +
				(string.IsNullOrEmpty(taxIDNumber2) ? "" : A.String_Paragraph() + A.TaxID2String + A.String_CoupleOfPointsAndSpace() + taxIDNumber2)
				;
		}

		public string GetBirthDateAndPlaceString()
		{
			// The birth date always appears, and the place is appended on the same line only when
			// non-empty.
			return A.BornOnString + A.String_CoupleOfPointsAndSpace()
				+ BirthDate.ToString(A.LongDateFormat())
				+ (!string.IsNullOrEmpty(BirthPlace) ? A.String_Space() + A.BornInString + A.String_CoupleOfPointsAndSpace() + BirthPlace : "");
		}
		#endregion

		#region public properties

		public string SSNumber
		{
			get { return this.ssNumber; }
			set { this.ssNumber = value; }
		}

		public string OtherID
		{
			get { return this.otherID; }
			set { this.otherID = value; }
		}

		public string TaxIDNumber
		{
			get { return this.taxIDNumber; }
			set { this.taxIDNumber = value; }
		}

		public string TaxIDNumber2
		{
			get { return this.taxIDNumber2; }
			set { this.taxIDNumber2 = value; }
		}

		public string TaxIDNumber1or2
		{
			get
			{
				// This returns the second tax ID only when the first is null or empty, so the
				// result can still be null or empty when both are unset.
				if (string.IsNullOrEmpty(this.taxIDNumber))
					return this.taxIDNumber2;
				else
					return this.taxIDNumber;
			}
		}

		public string Profile
		{
			get { return this.profile; }
			set { this.profile = value; }
		}

		public bool PrivacyModule
		{
			get { return this.privacyModule; }
			set { this.privacyModule = value; }
		}

		public bool DidNotCome
		{
			get { return this.didNotCome; }
			set { this.didNotCome = value;}
		}

		public bool InternetRegistration
		{
			get { return this.internetRegistration; }
			set { this.internetRegistration = value; }
		}

		public string BillingAddress
		{
			get { return this.billingAddress; }
			set { this.billingAddress = value; }
		}

		public int DefaultPaymentMethod { get; set; }

		public string InsuranceAsl
		{
			get { return this.insuranceAsl; }
			set { this.insuranceAsl = value; }
		}

		public string InsuranceType
		{
			get { return this.insuranceType; }
			set { this.insuranceType = value; }
		}

		public string InsuranceName
		{
			get { return this.insuranceName; }
			set { this.insuranceName = value; }
		}

		public string Category
		{
			get { return this.category; }
			set { this.category = value; }
		}

		public List<PatientCategoryLink> Categories
		{
			get { return this.patientCategories; }
			set { this.patientCategories = value; }
		}

		public List<ContactLink> ContactLinks
		{
			get { return this.contactLinks; }
			set { this.contactLinks = value; }
		}

		public string GetContactLinksText()
		{
			string res = null;
			foreach (ContactLink link in this.contactLinks)
			{
				// In C#, concatenating onto a null string treats it as empty, so the first link
				// still appends. Each link is followed by a paragraph, and with no links the
				// method returns null, not an empty string.
				res += link.ToString() + A.String_Paragraph();
			}
			return res;
		}

		public List <Client> GetLinkedContacts()
		{
			List <Client> res = new List<Client>();
			foreach (ContactLink link in this.ContactLinks)
			{
				// This adds one entry per link in list order, each being the contact on the other
				// side of the link from this patient's ID.
				res.Add(link.GetTheLinkedContactTo(this.ID));
			}
			return res;
		}

		public bool BillLinkedWithCompany
		{
			get { return this.billLinkedWithCompany; }
			set { this.billLinkedWithCompany = value; }
		}

		public int DiscountedPriceListID { get; set; }
		public DateTime DiscountedPriceListExpiration { get; set; }

		public int ScheduleID { get; set; }
		#endregion

		#region IClonable implementation

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			// MemberwiseClone copies only references. The copy shares Categories and every
			// reference field with the original until they are replaced.
			Patient p = (Patient)MemberwiseClone();
			// ContactLinks gets its own list so adding or removing links on the copy leaves the
			// original alone. The ContactLink objects inside are still shared.
			if (this.ContactLinks != null)
				p.ContactLinks = new List<ContactLink>(this.contactLinks.ToArray());
			return p;
		}
		#endregion

		#region field helpers

		public string AnyPhoneNumber
		{
			get
			{
				// Priority is landline, then mobile, then office, and the first non-empty one
				// wins. It returns null when all three are empty.
				if (! string.IsNullOrEmpty(phoneNumber))
					return phoneNumber;

				if (! string.IsNullOrEmpty(mobileNumber))
					return mobileNumber;

				if (! string.IsNullOrEmpty(officeNumber))
					return officeNumber;

				return null;
			}
		}

		public object GetField(PatientField field)
		{
			switch (field)
			{
				case PatientField.ID: return this.ID;
				case PatientField.Name: return this.name;
				case PatientField.Surname: return this.surname;
				case PatientField.FullName: return this.FullName;
				case PatientField.Gender: return this.gender;
				case PatientField.CreationDate: return this.creationDate;
				case PatientField.Birthdate: return this.birthDate;
				// ToShortDateString formats with the current culture, so this text differs between
				// machines with different regional settings.
				case PatientField.BirthdateString: return this.birthDate.ToShortDateString();
				case PatientField.Birthplace: return this.birthPlace;
				case PatientField.Nationality: return this.nationality;
				case PatientField.IsCompany: return this.isSociety;
				case PatientField.Address: return this.address;
				case PatientField.City: return this.city;
				case PatientField.Province: return this.province;
				case PatientField.PostalCode: return this.postalCode;
				case PatientField.FullAddress: return this.FullAddress;
				case PatientField.FullAddressOneLine: return this.OneLineFullAddress;
				case PatientField.PhoneNumber: return this.phoneNumber;
				case PatientField.MobileNumber: return this.mobileNumber;
				case PatientField.OfficeNumber: return this.officeNumber;
				case PatientField.AnyNumber: return this.AnyPhoneNumber;
				case PatientField.Email: return this.email;
				case PatientField.PEC: return this.pec;
				case PatientField.Profession: return this.profession;
				case PatientField.Referral: return this.Referral;
				case PatientField.TaxIDNumber: return this.taxIDNumber;
				case PatientField.TaxIDNumber2: return this.taxIDNumber2;
				case PatientField.TaxIDNumber1Or2: return this.TaxIDNumber1or2;
				case PatientField.SSNumber: return this.ssNumber;
				case PatientField.OtherIDNumber: return this.otherID;
				case PatientField.DidNotCome: return this.didNotCome;
				case PatientField.InternetRegistration: return this.internetRegistration;
				case PatientField.PrivacyModule: return this.privacyModule;
				case PatientField.BillingAddress: return this.billingAddress;
				case PatientField.InsuranceName: return this.insuranceName;
				case PatientField.InsuranceType: return this.insuranceType;
				case PatientField.InsuranceAsl: return this.insuranceAsl;
				case PatientField.Category: return this.category;
				case PatientField.ContactLinks: return this.contactLinks;
				case PatientField.DiscountedPriceList: return this.DiscountedPriceListID;
				case PatientField.DiscountedPriceListExpiration: return this.DiscountedPriceListExpiration;

				// Any member without a case, including future ones, returns null rather than
				// throwing.
				default: return null;
			}
		}

		public static string GetFieldName(PatientField field)
		{
			switch (field)
			{
				// DiscountedPriceList and DiscountedPriceListExpiration have no case here, so
				// their label is null while GetField returns a value. Add new PatientField members
				// to both switches.
				case PatientField.ID: return A.IDVerticalString();
				case PatientField.Name: return A.NameLabelString;
				case PatientField.Surname: return A.SurnameLabelString;
				case PatientField.FullName: return A.FullName;
				case PatientField.Gender: return A.SexLabelString;
				case PatientField.CreationDate: return A.CreationDateString;
				case PatientField.Birthdate: return A.BirthDateLabelString;
				case PatientField.BirthdateString: return A.BirthDateLabelString;
				case PatientField.Birthplace: return A.BirthPlaceString;
				case PatientField.Nationality: return A.NationalityString;
				case PatientField.IsCompany: return A.CompanyString;
				case PatientField.Address: return A.AddressLabelString;
				case PatientField.City: return A.CityString;
				case PatientField.Province: return A.ProvinceString;
				case PatientField.PostalCode: return A.PostalCodeString;
				case PatientField.FullAddress: return A.FullAddressString;
				case PatientField.FullAddressOneLine: return A.FullAddressString;
				case PatientField.PhoneNumber: return A.PhoneString;
				case PatientField.MobileNumber: return A.MobileString;
				case PatientField.OfficeNumber: return A.OfficeString;
				case PatientField.AnyNumber: return A.PhoneString;
				// The email and PEC labels are the strings returned by the DB column-name
				// accessors, not separate display labels.
				case PatientField.Email: return A.DbEmail();
				case PatientField.PEC: return A.DbPEC();
				case PatientField.Profession: return A.ProfessionString;
				case PatientField.Referral: return A.ReferralString;
				case PatientField.TaxIDNumber: return A.TaxIDString;
				case PatientField.TaxIDNumber2: return A.TaxID2String;
				case PatientField.TaxIDNumber1Or2: return A.TaxIDString;
				case PatientField.SSNumber: return A.SSNumberString;
				case PatientField.OtherIDNumber: return A.OtherIDString;
				case PatientField.DidNotCome: return A.DidNotComeString;
				case PatientField.InternetRegistration: return A.WebRegistrationString();
				case PatientField.PrivacyModule: return A.PrivacyString;
				case PatientField.BillingAddress: return A.BillingAddressString;
				case PatientField.InsuranceName: return A.InsuranceNameString;
				case PatientField.InsuranceType: return A.InsuranceTypeString;
				case PatientField.InsuranceAsl: return A.InsuranceAslString;
				case PatientField.Category: return A.CategoryString;
				case PatientField.ContactLinks: return A.ContactLinksString;
			}

			return null;
		}

		/// <summary>
		/// Checks every field and return the name of the field whose text is exceeding its maximum length. If none is
		/// exceeding return <c>null</c>.
		/// </summary>
		/// <returns>Name of the field exceeding its max length, if any. <c>null</c> otherwise.</returns>
		public string CheckFieldsLength()
		{
			// Checks run in this order and stop at the first field that is too long, so only one
			// field name is reported per call. Example: a 61-character surname returns the surname
			// label even if other fields are also too long. Null fields always pass. This method
			// does not check fields outside this list.
			if (! StringLenghtIsValid(this.surname, 60))
				return A.SurnameLabelString;

			if (! StringLenghtIsValid(this.name, 60))
				return A.NameLabelString;

			if (! StringLenghtIsValid(this.birthPlace, 50))
				return A.BirthPlaceString;

			if (! StringLenghtIsValid(this.address, 250))
				return A.AddressLabelString;

			if (! StringLenghtIsValid(this.postalCode, 10))
				return A.PostalCodeString;

			if (! StringLenghtIsValid(this.city, 50))
				return A.CityString;

			if (! StringLenghtIsValid(this.province, 10))
				return A.ProvinceString;

			if (! StringLenghtIsValid(this.phoneNumber, 30))
				return A.PhoneString;

			if (! StringLenghtIsValid(this.officeNumber, 30))
				return A.OfficeString;

			if (! StringLenghtIsValid(this.mobileNumber, 30))
				return A.MobileString;

			if (! StringLenghtIsValid(this.taxIDNumber, 20))
				return A.TaxIDString;

			if (! StringLenghtIsValid(this.taxIDNumber2, 20))
				return A.TaxID2String;

			if (! StringLenghtIsValid(this.ssNumber, 40))
				return A.SSNumberString;

			if (! StringLenghtIsValid(this.email, 255))
				return A.DbEmail();

			if (! StringLenghtIsValid(this.pec, 128))
				return A.DbPEC();

			if (! StringLenghtIsValid(this.profession, 255))
				return A.ProfessionString;

			if (! StringLenghtIsValid(this.otherID, 60))
				return A.OtherIDString;

			if (! StringLenghtIsValid(this.category, 60))
				return A.CategoryString;

			if (! StringLenghtIsValid(this.nationality, 30))
				return A.NationalityString;

			if (! StringLenghtIsValid(this.billingAddress, 500))
				return A.BillingAddressString;

			if (! StringLenghtIsValid(this.insuranceAsl, 30))
				return A.InsuranceAslString;

			if (! StringLenghtIsValid(this.insuranceType, 30))
				return A.InsuranceTypeString;

			if (! StringLenghtIsValid(this.insuranceName, 30))
				return A.InsuranceNameString;
			
			return null;
		}

		bool StringLenghtIsValid(string theString, int maxLength)
		{
			// A null string counts as valid, and a length equal to maxLength passes. Only a
			// strictly longer string fails.
			if (theString != null && theString.Length > maxLength)
				return false;

			return true;
		}

		public bool IsMostDataGone
		{
			get
			{
				// This is true only when address, city and postal code are all filled and the
				// birth date differs from DefaultBirthDate, while every phone number, birth place,
				// profession, referral, email or PEC, and province is empty. Any single change
				// flips the result.
				return (!string.IsNullOrEmpty(this.Address) && !string.IsNullOrEmpty(this.City) && !string.IsNullOrEmpty(this.PostalCode) &&
						this.BirthDate != DefaultBirthDate && string.IsNullOrEmpty(this.AnyPhoneNumber) && string.IsNullOrEmpty(this.BirthPlace) &&
						string.IsNullOrEmpty(this.Profession) && string.IsNullOrEmpty(this.Referral) && string.IsNullOrEmpty(this.EmailorPEC) &&
						string.IsNullOrEmpty(this.Province));
			}
		}
		#endregion

		#region enum

		/// <summary>
		/// Members take their numeric values from their position. Inserting or reordering members
		/// changes the value of every later one for any code that stores or compares them as
		/// numbers.
		/// </summary>
		public enum PatientField
		{
			ID, Name, Surname, FullName, Gender, CreationDate, Birthdate, BirthdateString, Birthplace, Nationality, IsCompany,
			Address, City, Province, PostalCode, FullAddress, FullAddressOneLine, PhoneNumber, MobileNumber, OfficeNumber, AnyNumber, Email, PEC, Profession, Referral,
			TaxIDNumber, TaxIDNumber2, TaxIDNumber1Or2, SSNumber, OtherIDNumber, DidNotCome, InternetRegistration, PrivacyModule, BillingAddress,
			InsuranceName, InsuranceType, InsuranceAsl, Category, ContactLinks, DiscountedPriceList, DiscountedPriceListExpiration
		}
		#endregion
	}

}
