/*
 * Every member returns a fixed literal and reads nothing at run time, so each call gives the same
 * string. Callers use the first group to join labels and values into a patient description, and
 * the Db group to name columns when reading rows. Changing a literal changes the text produced or
 * the column that is read.
 */
namespace Brividor.ClientClassLibrary
{
	/// <summary>
	/// Texts used to describe a patient: the labels of Properties.Resources, the separators and
	/// formats they are joined with, and the column names of the clients table read by the Client
	/// and Patient constructors (the same columns PatientDatabase reads and writes).
	/// </summary>
	internal class Lang1ItalianClrStrings : Properties.Resources
	{
		/// <summary>
		/// A single space, placed between words of a label or between a label and its value.
		/// </summary>
		internal static string String_Space() { return " "; }
		/// <summary>
		/// A Windows line break (carriage return plus line feed), so each joined part of a
		/// description starts on its own line.
		/// </summary>
		internal static string String_Paragraph() { return "\r\n"; }
		/// <summary>
		/// Goes between a label and its value, e.g. "Surname" + ": " + "Rossi" gives "Surname:
		/// Rossi".
		/// </summary>
		internal static string String_CoupleOfPointsAndSpace() { return ": "; }
		/// <summary>
		/// "D" is the standard .NET long-date format specifier, so passing it to DateTime.ToString
		/// gives weekday, day, month name and year in the current culture's pattern.
		/// </summary>
		internal static string LongDateFormat() { return "D"; }
		// These labels are not among the resources, so they read empty.
		internal static string IDVerticalString() { return string.Empty; }
		internal static string WebRegistrationString() { return string.Empty; }
		/// <summary>
		/// Unlike its neighbours, this one is a property, so callers read it without parentheses.
		/// </summary>
		internal static string EmailPECString { get { return string.Empty; } }

		/// <summary>
		/// From here on, each method returns the name of a column exactly as the table spells it,
		/// including its casing, such as "ID" or "EMail".
		/// </summary>
		internal static string DbID() { return "ID"; }
		internal static string DbSurname() { return "surname"; }
		internal static string DbName() { return "name"; }
		/// <summary>
		/// This is the same literal as ClientSupplier.birthdayField, so a rename of the column must
		/// change both.
		/// </summary>
		internal static string DbBirthDate() { return "birthDate"; }
		internal static string DbColour() { return "paintColour"; }
		internal static string DbSex() { return "gender"; }
		internal static string DbAddress() { return "address"; }
		internal static string DbPostalCode() { return "postalCode"; }
		internal static string DbCity() { return "city"; }
		internal static string DbProvince() { return "province"; }
		internal static string DbBirthPlace() { return "birthPlace"; }
		internal static string DbPhone() { return "phoneNumber"; }
		internal static string DbMobile() { return "mobileNumber"; }
		internal static string DbOffice() { return "officeNumber"; }
		internal static string DbEmail() { return "EMail"; }
		internal static string DbPEC() { return "PEC"; }
		internal static string DbProfession() { return "profession"; }
		internal static string DbReferralID() { return "referralID"; }
		internal static string DbRecordDate() { return "creationDate"; }
		internal static string DbNationality() { return "nationality"; }
		internal static string DbIsSociety() { return "isSociety"; }
		internal static string DbProfile() { return "profile"; }
		internal static string DbSSNumber() { return "SSNumber"; }
		internal static string DbOtherID() { return "OtherID"; }
		internal static string DbTaxIDNumber() { return "TaxIDNumber"; }
		internal static string DbTaxIDNumber2() { return "TaxIDNumber2"; }
		internal static string DbPrivacyModule() { return "privacyModule"; }
		/// <summary>
		/// The method names do not always follow their column names: this one reads "DidNotCome"
		/// and DbInternetRegistration reads "Registered". Search by the literal when tracing a
		/// column.
		/// </summary>
		internal static string DbBillTemp() { return "DidNotCome"; }
		internal static string DbInternetRegistration() { return "Registered"; }
		internal static string DbBillingAddress() { return "billingAddress"; }
		internal static string DbCategory() { return "category"; }
		internal static string DbInsuranceASL() { return "insuranceAsl"; }
		internal static string DbInsuranceType() { return "insuranceType"; }
		internal static string DbInsuranceName() { return "insuranceName"; }
		internal static string DbLinkBillsWithCompany() { return "billLinkedWithCompany"; }
		internal static string DbScheduleID() { return "scheduleID"; }
	}
}
