/*
 * Holds client search criteria and turns them into a filter expression. CreateFilterString walks
 * the criteria in a fixed order and appends one condition per criterion that is set, each ending
 * in "AND ". It then trims the trailing connector. A criterion counts as set when it is non-null,
 * a non-zero integer, or a non-empty referral list. String values pass through EscapeSQLString
 * before being placed inside quotes. Clone copies a set of criteria.
 */
using System;

using Brividor.VelriTra.People;
using System.Collections.Generic;

namespace Brividor.ClientClassLibrary
{

    /// <summary>
    /// Serializable so the criteria object, including its referral list, can go through the
    /// runtime's serializers.
    /// </summary>
    [Serializable]
    public class FindClientData : System.ICloneable
    {
        #region Interface
        public FindClientData() { }

        /// <summary>
        /// If the first element is -1, the filter is "referral IS NULL". Any other non-empty list
        /// becomes an IN list; for example, [3, 8] gives "referral IN (3,8)".
        /// </summary>
        public List<int> referralIDs = new List<int>();

        public string surname;
        public string name;
        public DateTime? birthDateStart;
        public DateTime? birthDateEnd;
        /// <summary>
        /// When false, only the month and day of birthDateStart are matched, ignoring the year.
        /// When true (the default), full dates are compared.
        /// </summary>
        public bool birthDateYear = true;
        public string birthPlace;
        public string address;
        public string postalCode;
        public string city;
        public string province;
        public string phoneNumber;
        public string taxIDNumber;
        public string taxIDNumber2;
        public string ssNumber;
        public string anyID;
        /// <summary>
        /// Zero means the criterion is not set, so no clientID clause is produced; categoryID
        /// follows the same rule.
        /// </summary>
        public int internalID;
        public Gender? gender;
        public bool? didNotCome;
        public bool? internetRegistration;
        public bool? privacyModule;
        public string email;
        public string profession;
        public DateTime? creationDateStart;
        public DateTime? creationDateEnd;
        public DateRangePreset CreationRangePreset { get; set; }
        public string profile;
        public string profileNot;
        public bool? isSociety;
        public string nationality;
        public string category;
        public int categoryID;
        public string insuranceAsl;
        public string insuranceType;
        public string insuranceName;


        public string SavedPresetName { get; set; }
        public string FullName { get; set; }
        #endregion

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone and the original share the same
        /// referralIDs list instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns an empty string when no criterion is set. Otherwise the conditions are joined by
        /// AND in the order written below.
        /// </summary>
        public string CreateFilterString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (this.FullName != null)
            {
                // The full name matches either "surname name" or "name surname".
                sb = sb.AppendFormat("(surname + ' ' + name LIKE '{0}%' OR name + ' ' + surname LIKE '{0}%') AND ", EscapeSQLString(this.FullName));
            }
            else
            {
                // Surname and name are only used when FullName is null.
                if (this.surname != null)
                {
                    sb = sb.AppendFormat("surname LIKE '{0}%' AND ", this.EscapeSQLString(this.surname));
                }
                if (this.name != null)
                {
                    sb = sb.AppendFormat("name LIKE  '{0}%' AND ", this.EscapeSQLString(this.name));
                }
            }
            if (this.isSociety != null)
            {
                if ((bool)this.isSociety)
                {
                    sb = sb.Append("isSociety = true AND ");
                }
                else
                {
                    sb = sb.Append("isSociety = false AND ");
                }
            }
            if (this.birthPlace != null)
            {
                sb = sb.AppendFormat("birthPlace LIKE '{0}%' AND ",
                    EscapeSQLString(this.birthPlace));
            }
            if (this.nationality != null)
            {
                sb = sb.AppendFormat("nationality = '{0}' AND ",
                    EscapeSQLString(this.nationality));
            }
            if (this.address != null)
            {
                sb = sb.AppendFormat("street LIKE '{0}%' AND ",
                    EscapeSQLString(this.address));
            }
            if (this.postalCode != null)
            {
                sb = sb.AppendFormat("postalCode LIKE '{0}%' AND ",
                    EscapeSQLString(this.postalCode));
            }
            if (this.city != null)
            {
                sb = sb.AppendFormat("city LIKE '{0}%' AND ",
                    EscapeSQLString(this.city));
            }
            if (this.province != null)
            {
                sb = sb.AppendFormat("province LIKE '{0}%' AND ",
                    EscapeSQLString(this.province));
            }
            if (this.phoneNumber != null)
            {
                sb = sb.AppendFormat("phone LIKE '{0}%' AND ",
                    EscapeSQLString(this.phoneNumber));
            }
            // taxIDNumber, taxIDNumber2, ssNumber and anyID all test the same four identifier
            // columns with a prefix match, only in a different order. A value given in any of them
            // therefore matches whichever identifier column holds it.
            if (this.taxIDNumber != null)
            {
                sb = sb.AppendFormat(
                    "(codFiscale LIKE '{0}%' OR "
                    + "codFiscale2 LIKE '{0}%' OR "
                    + "otherTAX LIKE '{0}%' OR "
                    + "ssNo LIKE '{0}%') AND ",
                    EscapeSQLString(this.taxIDNumber));
            }
            if (this.taxIDNumber2 != null)
            {
                sb = sb.AppendFormat(
                    "(codFiscale2 LIKE '{0}%' OR "
                    + "codFiscale LIKE '{0}%' OR "
                    + "otherTAX LIKE '{0}%' OR "
                    + "ssNo LIKE '{0}%') AND ",
                    EscapeSQLString(this.taxIDNumber2));
            }
            if (this.ssNumber != null)
            {
                sb = sb.AppendFormat(
                    "(ssNo LIKE '{0}%' OR "
                    + "codFiscale2 LIKE '{0}%' OR "
                    + "codFiscale LIKE '{0}%' OR "
                    + "otherTAX LIKE '{0}%') AND ",
                    EscapeSQLString(this.ssNumber));
            }
            if (this.anyID != null)
            {
                sb = sb.AppendFormat(
                    "(codFiscale LIKE '{0}%' OR "
                    + "codFiscale2 LIKE '{0}%' OR "
                    + "otherTAX LIKE '{0}%' OR "
                    + "ssNo LIKE '{0}%') AND ",
                    EscapeSQLString(this.anyID));
            }
            // Numeric values are inserted unquoted and without escaping.
            if (this.internalID != 0)
            {
                sb = sb.AppendFormat(
                    "clientID = {0} AND ",
                    this.internalID);
            }
            if (this.gender != null)
            {
                // Any value other than Unspecified is applied as a bit mask, so a row matches when
                // the stored gender shares any bit with it. Unspecified instead requires the
                // column to be exactly 0.
                if (this.gender != Gender.Unspecified)
                {

                    sb = sb.AppendFormat(
                        "(gender & {0} != 0) AND "
                        , (int)this.gender);
                }
                else
                {
                    sb = sb.Append("(gender = 0) AND ");
                }
            }
            if (this.didNotCome != null)
            {
                // bool.ToString yields "True" or "False", inserted unquoted.
                sb = sb.AppendFormat(
                    "didNotCome = {0} AND ", this.didNotCome.Value.ToString());
            }
            if (this.internetRegistration != null)
            {
                sb = sb.AppendFormat(
                    "onlineRegistration = {0} AND ",
                    this.internetRegistration.Value.ToString());
            }
            if (this.privacyModule != null)
            {
                sb = sb.AppendFormat(
                    "P.privacyModule = {0} AND ", this.privacyModule.Value.ToString());
            }
            if (this.email != null)
            {
                // A single space means "find clients with an empty email". Any other value is a
                // prefix match across the six email columns.
                if (this.email == " ")
                {
                    sb = sb.Append("email = '' AND ");
                }
                else
                {
                    sb = sb.AppendFormat(
                        "(email LIKE '{0}%' "
                        + "OR email2 LIKE '{0}%'"
                        + "OR email3 LIKE '{0}%'"
                        + "OR email4 LIKE '{0}%'"
                        + "OR email5 LIKE '{0}%'"
                        + "OR email6 LIKE '{0}%'"
                        + ") AND ",
                        EscapeSQLString(this.email));
                }
            }
            if (this.profession != null)
            {
                sb = sb.AppendFormat(
                    "profession LIKE '{0}%' AND ",
                    EscapeSQLString(this.profession));
            }
            if (this.referralIDs.Count >0)
            {
                // Only the first element is checked for -1; the rest of the list is ignored in
                // that case.
                if (this.referralIDs[0] == -1)
                {
                    sb = sb.Append("referral IS NULL AND ");
                }
                else
                {
                    sb = sb.AppendFormat(
                        "referral IN ({0}) AND ",
                        string.Join(",", this.referralIDs.ToArray()));

                }
            }
            if (this.category != null)
            {
                sb = sb.AppendFormat(
                    "(category = '{0}' OR category2 = '{0}') AND ",
                    EscapeSQLString(this.category));
            }
            if (this.categoryID != 0)
            {
                sb = sb.AppendFormat(
                    "(categoryID = {0} OR category2ID = {0}) AND ", this.categoryID);
            }
            if (this.insuranceAsl != null)
            {
                sb = sb.AppendFormat(
                    "policyAslCountry = '{0}' AND ", EscapeSQLString(this.insuranceAsl));
            }
            if (this.insuranceType != null)
            {
                sb = sb.AppendFormat(
                    "policyType = '{0}' AND ", EscapeSQLString(this.insuranceType));
            }
            if (this.insuranceName != null)
            {
                sb = sb.AppendFormat(
                    "policy1Organization = '{0}' AND ", EscapeSQLString(this.insuranceName));
            }
            if (this.profile != null)
            {
                // The backslashes escape the square brackets in the LIKE pattern, so only an ID
                // wrapped in brackets inside profileIDs matches. For example, profile "12" gives
                // '%\[12\]%'.
                sb = sb.AppendFormat(
                    "profileIDs LIKE '%\\[{0}\\]%' AND ",
                    EscapeSQLString(this.profile));
            }
            if (this.profileNot != null)
            {
                sb = sb.AppendFormat(
                    "profileIDs NOT LIKE '%\\[{0}\\]%' AND ",
                    EscapeSQLString(this.profileNot));
            }
            if (this.creationDateStart != null)
            {
                // The dates are formatted with the DateTime default string for the current
                // culture. creationDateEnd must be set whenever creationDateStart is, since its
                // Value is read unconditionally.
                sb = sb.AppendFormat(
                    "dateAdded BETWEEN '{0}' AND '{1}' AND ",
                    this.creationDateStart.Value,
                    this.creationDateEnd.Value);
            }
            if (this.birthDateStart != null)
            {
                if (!birthDateYear)
                {
                    int birthDateNoYear;
                    DateTime justDate = this.birthDateStart.Value;
                    // convert mmdd to a number (to skip the age dependence)
                    birthDateNoYear = justDate.Month * 100 + justDate.Day;
                    // For example, 7 March gives 3*100+7 = 307, matching rows whose dateBirth
                    // modulo 10000 equals 307.
                    sb = sb.Append("(dateBirth % 10000) = " + ((Int32)birthDateNoYear).ToString()
                    + " AND ");

                }
                else
                {
                    // if birthDateEnd is null, search for the exact birthDate
                    if (this.birthDateEnd != null)
                    {
                        sb = sb.AppendFormat(
                        "dateBirth BETWEEN '{0}' AND '{1}' AND ",
                        this.birthDateStart.Value,
                        this.birthDateEnd.Value);
                    }
                    else
                    {
                        sb = sb.AppendFormat(
                        "dateBirth = '{0}' AND ",
                        this.birthDateStart.Value);
                    }

                }
            }
            // Every clause ends in "AND ", so removing the last four characters drops the final
            // connector and leaves its preceding space. For example, "city LIKE 'Rome%' AND "
            // becomes "city LIKE 'Rome%' ".
            if (sb.ToString().Length > 4 && sb.ToString().Substring(sb.Length - 4, 4) == "AND ")
            {
                sb = sb.Remove(sb.Length - 4, 4);
            }
            else if (sb.Length > 0)
            {
                sb = sb.Remove(sb.Length - 6, 6);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Doubles each single quote so it stays inside the quoted literal; for example, O'Neil
        /// becomes O''Neil. Every call in CreateFilterString is guarded by a null check on the
        /// value passed in.
        /// </summary>
        public string EscapeSQLString(string originalString)
        {
            return originalString.Replace("'", "''");
        }
    }
}
