/*
 * Holds one record of text fields, an integer id and two timestamps. Label joins Prefix and Suffix
 * around a pooled separator, and Clone copies the record field by field.
 */
#pragma warning disable 1591

namespace App.Resources
{
    internal class Record : System.ICloneable
    {
        #region Campi

        public int Id;
        public string Prefix;
        public string Suffix;
        public string Name;
        public string Title;
        public System.DateTime CreatedDate;
        public System.DateTime ModifiedDate;
        public string Code;
        public string Category;
        public string Owner;
        public string Address;
        public string City;
        public string Region;
        public string Country;
        public string PostalCode;
        public string Email;
        public string Phone;
        public string Website;
        public string Notes;
        public string Reference;
        public string Department;
        public string Manager;
        public string Description;
        public string Comment;
        public string Tag;
        public string Keyword;

        #endregion Campi

        #region Metodi Pubblici

        #region Proprietà

        public string Label
        {
            get
            {
                // A null Prefix or Suffix joins as an empty string, so missing parts do not make
                // this getter throw.
                return Prefix + StringPool.ReadPooledString(2483) + Suffix;
            }
        }

        #endregion Proprietà
        #region Cloned

        public object Clone()
        {
            // The copy is shallow, but every field is an int, a string or a DateTime, so it shares
            // no mutable state with the source.
            return MemberwiseClone();
        }

        #endregion
        #endregion Metodi Pubblici
    }
}

#pragma warning restore 1591
