using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using oxml = Microsoft.Office.Interop.Outlook;
using Brividor.ClientClassLibrary;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// Plain holder for an appointment being imported or exported. No field is checked or converted
    /// here.
    /// </summary>
    public class GenericAppointment
    {
        int contactId;
        DateTime start;
        int dur;
        string notes;
        DateTime lastmodif;
        DateTime created;
        bool uselmdate;
        string location;
        string body;
        /// <summary>
        /// Created empty with each instance and exposed without a setter, so callers add IDs to
        /// this same list.
        /// </summary>
        List<int> contactIDs = new List<int>();

        /// <summary>
        /// This dictionary is used to store additional properties from imports
        /// </summary>
        /// <example>
        /// <![CDATA[
        /// ga.CustomProperties["Contact.HomeAddressPostalCode"] = "1234"
        /// ]]>
        /// </example>
        Dictionary<string, object> customProperties = new Dictionary<string,object>();

        public GenericAppointment()
        {
        }

        /// <summary>
        /// Despite the field name contactId, this is the appointment's own ID, separate from
        /// ContactIDs.
        /// </summary>
        public int ID { get { return contactId; } set { contactId = value; } }
        public List<int> ContactIDs { get { return contactIDs; } }
        public DateTime DateTime { get { return start; } set { start = value; } }
        public int DurationMinutes { get { return dur; } set { dur = value; } }
        /// <summary>
        /// Subject is stored in the field named notes, and Body has its own field.
        /// </summary>
        public string Subject { get { return notes; } set { notes = value; } }
        public DateTime LastModified { get { return lastmodif; } set { lastmodif = value; } }
        public DateTime Created { get { return created; } set { created = value; } }
        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public bool UseLastModified { get { return uselmdate; } set { uselmdate = value; } }
        public string Location { get { return location; } set { location = value; } }
        public string Body { get { return body; } set { body = value; } }
        /// <summary>
        /// The setter replaces the whole dictionary, which may leave it null. Each instance starts
        /// with its own empty dictionary.
        /// </summary>
        public Dictionary<string, object> CustomProperties { get { return customProperties; } set { customProperties = value; } }
    }

    /// <summary>
    /// Plain holder for a contact being imported or exported. Only BirthDate changes the value
    /// given to it.
    /// </summary>
    public class GenericContact
    {
        int contactId;
        string lastName;
        string firstName;
        DateTime? bod;
        string bop;
        string address;
        string address2;
        string address3;
        string telephoneHome;
        string telephoneGSM;
        string telephoneWork;
        string telephoneFax;
        string email;
        string profession;
        DateTime created;
        DateTime lastmodif;
        /// <summary>
        /// Defaults to Unspecified rather than the first enum value.
        /// </summary>
        Gender sex = Gender.Unspecified;
        string notes;
        string taxId;
        string worktaxId;
        
        /// <summary>
        /// Static and writable, so one value, 1 January 4501, is shared by every instance and can
        /// be changed globally.
        /// </summary>
        public static DateTime nullOutlookDate = new DateTime(4501, 1, 1);

        /// <summary>
        /// This dictionary is used to store additional properties from imports
        /// </summary>
        /// <example>
        /// <![CDATA[
        /// ga.CustomProperties["Contact.HomeAddressPostalCode"] = "1234"
        /// ]]>
        /// </example>
        Dictionary<string, object> customProperties = new Dictionary<string, object>();

        public GenericContact()
        {
        }

        public int ID { get { return contactId; } set { contactId = value; } }
        public string Surname { get { return lastName; } set { lastName = value; } }
        public string Name { get { return firstName; } set { firstName = value; } }
        /// <summary>
        /// Built as surname, a space, then first name. A null part becomes empty, so with both null
        /// the result is a single space.
        /// </summary>
        public string FullName { get { return string.Format("{0} {1}", lastName, firstName); } }
        /// <summary>
        /// A set date has its time of day removed, so any time of day is stored as midnight of that
        /// date. Null stays null.
        /// </summary>
        public DateTime? BirthDate { get { return bod; } set { bod = value; if (bod.HasValue) bod = bod.Value.Date; } }
        public string BirthPlace { get { return bop; } set { bop = value; } }
        public string HomeAddress { get { return address; } set { address = value; } }
        public string BusinessAddress { get { return address2; } set { address2 = value; } }
        public string OtherAddress { get { return address3; } set { address3 = value; } }
        public string HomePhone { get { return telephoneHome; } set { telephoneHome = value; } }
        public string MobilePhone { get { return telephoneGSM; } set { telephoneGSM = value; } }
        public string BusinessPhone { get { return telephoneWork; } set { telephoneWork = value; } }
        /// <summary>
        /// use this for fax number
        /// </summary>
        public string FaxPhone { get { return telephoneFax; } set { telephoneFax = value; } }
        public string Email { get { return email; } set { email = value; } }
        public string Profession { get { return profession; } set { profession = value; } }
        /// <summary>
        /// This refers to the creation date of this contact
        /// </summary>
        public DateTime Created { get { return created; } set { created = value; } }
        public DateTime LastModified { get { return lastmodif; } set { lastmodif = value; } }
        public Gender Sex { get { return sex; } set { sex = value; } }
        /// <summary>
        /// Body is stored in the field named notes.
        /// </summary>
        public string Body { get { return notes; } set { notes = value; } }
        public string PersonalTaxID { get { return taxId; } set { taxId = value; } }
        public string BusinessTaxID { get { return worktaxId; } set { worktaxId = value; } }
        public Dictionary<string, object> CustomProperties { get { return customProperties; } set { customProperties = value; } }
    }
}

/// <summary>
/// This namespace contains general helper classes
/// </summary>
namespace Brividor.VelriTra
{
    /// <summary>
    /// This class provides various static helpers
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// This static method gets the Name of the Excel spreadsheet column given its one based index number
        /// </summary>
        /// <param name="columnIndexBaseOne"></param>
        /// <returns></returns>
        public static string GetExcelColumnString(int columnIndexBaseOne)
        {
            // One-based to zero-based. For example, 1 gives "A", 26 gives "Z", 27 gives "AA", 52
            // gives "AZ" and 53 gives "BA".
            int idx = columnIndexBaseOne - 1;
            if (idx < 26)
            {
                char ch = (char)('A' + idx);
                return ch.ToString();
            }
            else
            {
                // Past Z, the first letter is (idx-26)/26 and the second is (idx-26)%26. The
                // result is always at most two letters.
                int remainder2 = idx - 26;
                int quotient2 = remainder2 / 26;
                int remainder3 = remainder2 % 26;

                char ch2 = (char)('A' + quotient2);
                char ch3 = (char)('A' + remainder3);

                return string.Format("{0}{1}", ch2, ch3);
            }
        }
        /// <summary>
        /// This static method gets the Name Row Identifier of the Excel spreadsheet column given its one based index number.
        /// The Navigation/Location box text is used to calculate the value.
        /// </summary>
        /// <param name="rowBaseOne"></param>
        /// <param name="columnIndexBaseOne"></param>
        /// <returns></returns>
        public static string GetExcelCellString(int rowBaseOne, int columnIndexBaseOne)
        {
            // The column letters come first, then the row number. For example, row 3, column 28
            // gives "AB3".
            return string.Format("{0}{1}", GetExcelColumnString(columnIndexBaseOne), rowBaseOne);
        }
    }
}
