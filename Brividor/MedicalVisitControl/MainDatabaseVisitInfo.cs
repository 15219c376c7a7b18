/*
 * A plain container of public fields with no logic. It carries one patient's identity, contact and
 * ID details together with the date, description and length of one visit.
 */
using System;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// The patient and visit fields handed to the main desktop for one visit.
    /// </summary>
    public class MainDatabaseVisitInfo
    {
        /// <summary>
        /// Identifies the patient; every other patient field describes that same person.
        /// </summary>
        public int patientID;
        public string patientName;
        public string patientSurname;
        public DateTime patientBirthDate;
        public string patientBirthPlace;
        public bool patientIsMale;
        public string patientAddress;
        public string patientPostalCode;
        public string patientCity;
        public string patientProvince;
        public string patientPhone;
        public string patientMobileNumber;
        public string patientOfficeNumber;
        public string patientEmail;
        public string patientProfession;
        public string patientReferral;
        public string patientTaxIDNumber;
        public string patientTaxIDNumber2;
        public string patientSSNumber;
        public string patientOtherID;
        public DateTime patientCreationDate;

        /// <summary>
        /// The visit fields describe one visit of that patient, and its length is given in minutes.
        /// </summary>
        public int visitID;
        public DateTime visitDateTime;
        public string visitDescription;
        public int visitDurationMinutes;
    }
}
