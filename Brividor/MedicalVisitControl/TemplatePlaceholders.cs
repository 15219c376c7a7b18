/*
 * Holds only string constants: %[...] tokens for visit, patient and doctor values, a date pattern,
 * two composite format strings and two error texts. Because they are const, their values are
 * compiled into each caller. Changing a token's text also means template text that holds the old
 * token is no longer matched by it.
 */
namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Placeholders that text templates may hold and the visit control fills (BuildFieldValues,
    /// BuildTagValues); the patient and doctor ones are those the client listing fills too, since
    /// both read the same templates. Also the formats of the printed memo page.
    /// </summary>
    internal static class TemplatePlaceholders
    {
        /// <summary>
        /// A template must contain the string value, not the constant name; for example VisitDate
        /// matches only %[common_today_date].
        /// </summary>
        public const string VisitDate = "%[common_today_date]";
        public const string VisitTime = "%[common_today_time]";
        public const string SchedulingDate = "%[visit_date]";
        public const string PresenceFlag = "%[visit_first]";

        /// <summary>
        /// Every patient token starts with %[local_; some constant names differ from their token
        /// text, as with PatientFiscalCode and %[local_ssnumber].
        /// </summary>
        public const string PatientName = "%[local_surname_name]";
        public const string PatientLastName = "%[local_surname]";
        public const string PatientFirstName = "%[local_name]";
        public const string PatientFullName = "%[local_fullname]";
        public const string PatientBirthDate = "%[local_birthdate]";
        public const string PatientGender = "%[local_gender]";
        public const string PatientBirthPlace = "%[local_birthplace]";
        public const string PatientProfession = "%[local_profession]";
        public const string PatientReferral = "%[local_referral]";
        public const string PatientCreationDate = "%[local_creationdate]";
        public const string PatientEmail = "%[local_email]";
        public const string PatientPEC = "%[local_pec]";
        public const string PatientAddress = "%[local_address]";
        public const string PatientPostalCode = "%[local_postalcode]";
        public const string PatientCity = "%[local_city]";
        public const string PatientProvince = "%[local_province]";
        public const string PatientFullAddress = "%[local_fulladdress]";
        public const string PatientNationality = "%[local_nationality]";
        public const string PatientPhone = "%[local_phonenumber]";
        public const string PatientCellPhone = "%[local_mobilephone]";
        public const string PatientOfficePhone = "%[local_officenumber]";
        public const string PatientTaxID = "%[local_taxidnumber]";
        public const string PatientTaxID2 = "%[local_taxidnumber2]";
        public const string PatientFiscalCode = "%[local_ssnumber]";
        public const string PatientEHICCode = "%[local_otherid]";
        public const string PatientInsuranceAsl = "%[local_insuranceasl]";
        public const string PatientInsuranceName = "%[local_insurancename]";
        public const string PatientInsuranceType = "%[local_insurancetype]";

        /// <summary>
        /// Every doctor token starts with %[doctor_, and DoctorFullAddress holds %[doctor_address].
        /// Each token begins with %[ and ends with its only ], so no token can occur inside a
        /// longer one; for example %[local_surname] is not found within %[local_surname_name]. New
        /// tokens need to keep that shape.
        /// </summary>
        public const string DoctorTitle = "%[doctor_title]";
        public const string DoctorName = "%[doctor_name]";
        public const string DoctorLastname = "%[doctor_surname]";
        public const string DoctorFullname = "%[doctor_fullname]";
        public const string DoctorBirthDate = "%[doctor_birthdate]";
        public const string DoctorBirthPlace = "%[doctor_birthplace]";
        public const string DoctorProfession = "%[doctor_profession]";
        public const string DoctorTaxID1 = "%[doctor_taxidnumber]";
        public const string DoctorTaxID2 = "%[doctor_taxidnumber2]";
        public const string DoctorEmail = "%[doctor_email]";
        public const string DoctorFullAddress = "%[doctor_address]";
        public const string DoctorPostalCode = "%[doctor_postalcode]";
        public const string DoctorCity = "%[doctor_city]";
        public const string DoctorProvince = "%[doctor_province]";
        public const string DoctorPhone = "%[doctor_phonenumber]";
        public const string DoctorCellPhone = "%[doctor_mobilephone]";

        /// <summary>
        /// Day and month always get two digits and the year gets four. In .NET the / is the
        /// date-separator placeholder, so a culture whose separator is a dot prints dots unless an
        /// invariant culture is passed.
        /// </summary>
        public const string _ddmmyyyy = "dd/MM/yyyy";

        /// <summary>
        /// Surname, name, the "born" word and the birth date.
        /// </summary>
        public const string VisitFormPrintPageHeader = "{0} {1}, {2} {3:d}";
        /// <summary>
        /// The "date" word, the visit date, the "page" word and the page number.
        /// </summary>
        public const string VisitFormPrintPageFooter = "{0}: {1:d} - {2} {3}";

        /// <summary>
        /// Fixed English texts, not taken from LocalizedResources; FileCanNotBeOpened ends with a
        /// colon and space so that text can follow it, while ImageCanNotBeLoaded has no separator.
        /// </summary>
        public const string FileCanNotBeOpened = "File can not be opened: ";
        public const string ImageCanNotBeLoaded = "Image can not be loaded";
    }
}
