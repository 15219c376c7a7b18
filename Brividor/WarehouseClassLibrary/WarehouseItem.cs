/*
 * Holds one warehouse stock entry. It stores identity and descriptive text, running totals of
 * quantity added and removed, costs, the supplier, dates and a comma-separated pathology list.
 * Stock on hand is never stored: it is worked out on each read as added minus removed. The String
 * properties format quantities and costs with two decimals for display. Cloning is shallow, but
 * the copies are independent because every field is a value type, a nullable date or an immutable
 * string. Pathology matching goes through the Pathologies split before HasAnyPathology compares
 * the entries.
 */
using System;
using Resources;

namespace Brividor.WarehouseClassLibrary
{
    [Serializable]
    public class WarehouseItem: ICloneable
    {
        //items id's in the warehouse
        private int id;
        private string name;
        private string category;
        private string description;
        private string longDescription;
        private string code;
        private string barCode;
        private float quantityAdded;
        private float quantityRemoved;
        private string unitName;
        private float warningTreshold;
        private bool availableForRetail;
        private float costRetail;
        private float customVAT;
        private float costInternal;
        private string supplierName;
        private DateTime? expirationDate;
        private DateTime firstAdded;
        private DateTime lastAdded;
        private DateTime lastRemoved;
        private float defaultStep = 1.0f;
        private string pathology;
        private string dosage;
        public static string CurrencySymbol;

        /// <summary>
        /// Only id, doctor index, name and the first quantity are set here, so strings stay null
        /// and numbers stay zero. All three dates get the same current time, so a new item counts
        /// as first added, last added and last removed at that moment.
        /// </summary>
        public WarehouseItem(int id, int doctorIndex, string name, float quantityAdded)
        {
            this.id = id;
            DoctorIndex = doctorIndex;
            this.name = name;
            this.quantityAdded = quantityAdded;
            lastRemoved = lastAdded = firstAdded = DateTime.Now;
        }

        public string SupplyNotes { get; set; }

        public int DoctorIndex { get; set; }

        public int ID {
            get { return id; }
            set { id = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public string Description {
            get { return description; }
            set { description = value; }
        }

        public string LongDescription {
            get { return longDescription; }
            set { longDescription = value; }
        }

        public string Code {
            get { return code; }
            set { code = value; }
        }

        public string BarCode {
            get { return barCode; }
            set { barCode = value; }
        }

        public string Category {
            get { return category; }
            set { category = value; }
        }

        public float QuantityAdded {
            get { return quantityAdded; }
            set { quantityAdded = value; }
        }
        /// <summary>
        /// Formats as two decimals in the current culture, then a space, the unit name and embedded
        /// string 364. A null unit name adds nothing to the text.
        /// </summary>
        public string QuantityAddedString
        {
            get
            {
                return quantityAdded.ToString("F2") + " " + unitName + EmbeddedStrings.ReadString(364);
            }
        }

        public float QuantityRemoved
        {
            get { return quantityRemoved; }
            set { quantityRemoved = value; }
        }

        public string QuantityRemovedString
        {
            get
            {
                return quantityRemoved.ToString("F2") + " " + unitName + EmbeddedStrings.ReadString(364);
            }
        }

        /// <summary>
        /// Computed on each read: for example, 10 added and 3.5 removed gives 6.5. Nothing in this
        /// class keeps removed at or below added, so the result can be negative.
        /// </summary>
        public float QuantityAvailable {
            get { return quantityAdded - quantityRemoved; }
        }

        public string QuantityAvailableString {
            get
            {
                float quantityAvailable = QuantityAvailable;
                return quantityAvailable.ToString("F2") + " " + unitName + EmbeddedStrings.ReadString(364);
            }
        }

        public float DefaultStep {
            get { return defaultStep; }
            set { defaultStep = value; }
        }

        public string UnitName {
            get { return unitName; }
            set { unitName = value; }
        }

        public float WarningTreshold {
            get { return warningTreshold; }
            set { warningTreshold = value; }
        }

        public float CostInternal {
            get { return costInternal; }
            set { costInternal = value; }
        }

        public string CostInternalString {
            get { return costInternal.ToString("F2"); }
        }

        public float CostRetail {
            get { return costRetail; }
            set { costRetail = value; }
        }

        public string CostRetailString {
            get { return costRetail.ToString("F2"); }
        }

        public bool AvailableForRetail {
            get { return availableForRetail; }
            set { availableForRetail = value; }
        }

        public float CustomVAT {
            get { return customVAT; }
            set { customVAT = value; }
        }

        public string SupplierName {
            get { return supplierName; }
            set { supplierName = value; }
        }

        public DateTime? ExpirationDate {
            get { return expirationDate; }
            set { expirationDate = value; }
        }

        /// <summary>
        /// Gives the short date in the current culture, or the shared none text when no expiration
        /// date is set.
        /// </summary>
        public string ExpirationDateString {
            get {
                if (expirationDate.HasValue) {
                    return expirationDate.Value.ToShortDateString();
                }
                return UiResources.NoneString;
            }
        }

        public DateTime FirstAdded {
            get { return firstAdded; }
            set { firstAdded = value; }
        }

        public DateTime LastAdded {
            get { return lastAdded; }
            set { lastAdded = value; }
        }

        public DateTime LastRemoved {
            get { return lastRemoved; }
            set { lastRemoved = value; }
        }

        public string Pathology {
            get { return pathology; }
            set { pathology = value; }
        }

        public string Dosage {
            get { return dosage; }
            set { dosage = value; }
        }

        //ICloneable
        public object Clone() {
            // Callers receive an object and must cast it back to WarehouseItem.
            return MemberwiseClone();
        }

        internal bool HasAnyPathology(string[] pathologies)
        {
            // Returns true on the first item pathology whose upper-cased form equals any entry of
            // pathologies exactly. The given entries are neither upper-cased nor trimmed here, so
            // they must already be upper case to match. For example, an item with "asthma, Flu"
            // matches ["FLU"] but not ["flu"].
            string[] itemPathologies = Pathologies;
            for (int i = 0; i < itemPathologies.Length; i++) {
                if(Array.Exists<string>(pathologies, delegate(string pathology)
                    {
                        // The delegate reads the loop variable i, which works because Array.Exists
                        // calls it at once, before i moves on.
                        return itemPathologies[i].ToUpper() == pathology;
                    })) {
                    return true;
                }
            }
            return false;
        }

        public string[] Pathologies {
            get {
                // Splits on commas and trims each part, so "asthma, Flu ," gives "asthma", "Flu"
                // and one empty entry. Pathology must be non-null before this is read, or Split
                // cannot be called.
                string[] pathologies = Pathology.Split(',');
                for (int i = 0; i < pathologies.Length; i++)
                    pathologies[i] = pathologies[i].Trim();
                return pathologies;
            }
        }
    }
}
