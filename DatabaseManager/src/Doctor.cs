/*
 * Holds the fields of one doctor row and its fee settings, with read-only properties that build
 * display text from them. Doctor and User both override ToString, so a combo box holding these
 * objects shows the full name or the login name.
 */
using System;
using System.Drawing;

namespace DatabaseManager
{
    /// <summary>
    /// One row of the Doctors table as the database manager reads and writes it.
    /// </summary>
    public class Doctor
    {
        /// <summary>
        /// Each member has an explicit number, so reordering the members does not change the
        /// integer a value casts to.
        /// </summary>
        public enum DoctorFeeMethod
        {
            BilledTasks = 0,
            ScheduledTasks = 1,
            ScheduleHourlyRate = 2,
            ScheduleDailyRate = 3,
        };

        public int doctorIndex;
        public string title;
        public string surname;
        public string name;
        public string profession;
        public string birthPlace;
        public DateTime birthDate;
        public bool sexIsFemale;
        public string taxID1;
        public string taxID2;
        public string addressStreet;
        public string addressPostalCode;
        public string addressCity;
        public string addressProvince;
        public string phone;
        public string mobile;
        public string email;
        public string notes;
        public int type;
        public Color colour;
        public bool disabled;

        public int BillsIndex { get; set; }
        public DoctorFeeMethod FeeMethod { get; set; }
        public int HourlyAmount { get; set; }
        public int FestiveSurcharge { get; set; }
        public bool DoctorFeeUsesVAT { get; set; }
        public bool ExtraDetailsInBilling { get; set; }

        /// <summary>
        /// Trim removes only outer spaces, so an empty title drops the leading space, while an
        /// empty surname leaves two spaces in the middle; title "Dr", surname "Rossi" and name
        /// "Anna" give "Dr Rossi Anna".
        /// </summary>
        public string FullName { get { return string.Format("{0} {1} {2}", title, surname, name).Trim(); } }

        public char SexLetter { get { return sexIsFemale ? 'F' : 'M'; } }

        public string FullAddressOneLine
        {
            // The street is followed by four spaces and then the postal code, city and province in
            // parentheses, and a null field formats as empty text.
            get { return string.Format("{0}    {1} {2} ({3})", addressStreet, addressPostalCode, addressCity, addressProvince); }
        }

        /// <summary>
        /// Combo boxes call this to get each entry's text.
        /// </summary>
        public override string ToString()
        {
            return FullName;
        }
    }

    /// <summary>
    /// One row of the Users table: a SQL login of a doctor, a secretary or an administrator.
    /// </summary>
    public class User
    {
        public int id;
        public int doctorIndex;
        public string name;
        public UserType userType;

        public override string ToString()
        {
            return name;
        }
    }
}
