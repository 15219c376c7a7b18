using System;
using System.Collections.Generic;

namespace Brividor.Prestations
{
    /// <summary>
    /// One service (task) of a doctor's price list: its duration, cost, VAT, doctor fee, icons,
    /// category and the callbacks it schedules.
    /// </summary>
    [Serializable()]
    public class Prestation : ICloneable
    {
        /// <summary>
        /// Shared by every prestation; filled by the prestations database.
        /// </summary>
        public static List<Category> Categories = new List<Category>();

        /// <summary>
        /// Set by the main form from the billing options.
        /// </summary>
        public static string CurrencySymbol;

        private List<AutoCallback> autoCallbackList = new List<AutoCallback>();

        [Obsolete("use only with webservice")]
        public Prestation()
        {
        }

        public Prestation(int id, int doctorIndex, string name)
        {
            ID = id;
            DoctorIndex = doctorIndex;
            Name = name;
        }

        public Prestation(int id, int doctorIndex, string name, int timeMinutes, double cost, string code, string callback,
            string description, string longDescription, double doctorFee, int doctorFeePercentage, double doctorFeeFixedCost,
            double vat, int customIconID, bool disabled, int categoryID, bool skipBilling, bool skipNotice)
        {
            ID = id;
            DoctorIndex = doctorIndex;
            Name = name;
            TimeMinutes = timeMinutes;
            Cost = cost;
            Code = code;
            Callback = callback;
            Description = description;
            LongDescription = longDescription;
            DoctorFee = doctorFee;
            DoctorFeePercentage = doctorFeePercentage;
            DoctorFeeFixedCost = doctorFeeFixedCost;
            Vat = vat;
            CustomIconID = customIconID;
            Disabled = disabled;
            CategoryID = categoryID;
            SkipBilling = skipBilling;
            SkipNotice = skipNotice;
        }

        public int ID { get; set; }
        public int DoctorIndex { get; set; }
        public string DoctorName { get; set; }
        public string Name { get; set; }
        public int TimeMinutes { get; set; }
        public double Cost { get; set; }
        public string Code { get; set; }
        public string Callback { get; set; }
        public string Description { get; set; }
        public string LongDescription { get; set; }
        public double DoctorFee { get; set; }
        public int DoctorFeePercentage { get; set; }
        public double DoctorFeeFixedCost { get; set; }
        public double Vat { get; set; }

        /// <summary>
        /// One bit per custom icon, as in Appointment.CustomIconID.
        /// </summary>
        public int CustomIconID { get; set; }
        public bool Disabled { get; set; }
        public int CategoryID { get; set; }
        public bool SkipBilling { get; set; }
        public bool SkipNotice { get; set; }
        public bool InternetBooking { get; set; }

        public List<AutoCallback> AutoCallbackList
        {
            get { return autoCallbackList; }
            set { autoCallbackList = value; }
        }

        /// <summary>
        /// The entry of Categories with this CategoryID, or NoCategory when there is none.
        /// </summary>
        public Category Category
        {
            get
            {
                Category category = Categories.Find(c => c.ID == CategoryID);
                if (category == null)
                {
                    return Category.NoCategory;
                }
                return category;
            }
        }

        public string CostString
        {
            get { return Cost.ToString("F2"); }
        }

        public string DoctorFeeString
        {
            get { return DoctorFee.ToString("F2"); }
        }

        public string NameDoctorCodeString
        {
            get { return string.Format("{0} - {1} - {2}", Name, DoctorName, Code); }
        }

        public bool HasCustomIcon(int customIconIndex)
        {
            if (customIconIndex < 32)
                return Convert.ToBoolean(this.CustomIconID & (1 << customIconIndex));
            return false;
        }

        public void AddCustomIcon(int customIconIndex)
        {
            if (customIconIndex < 32)
                this.CustomIconID |= (1 << customIconIndex);
        }

        /// <summary>
        /// The names between brackets in Name, in order: "Dose [x] of [y]" gives x and y.
        /// PrestationInApp fills the same placeholders with the values in that order.
        /// </summary>
        public List<string> GetParameters()
        {
            List<string> parameters = new List<string>();
            if (Name == null)
            {
                return parameters;
            }
            int index = 0;
            while (true)
            {
                int start = Name.IndexOf('[', index);
                if (start == -1)
                {
                    break;
                }
                int end = Name.IndexOf(']', start);
                if (end == -1)
                {
                    break;
                }
                parameters.Add(Name.Substring(start + 1, end - start - 1));
                index = end + 1;
            }
            return parameters;
        }

        public bool HasParameters
        {
            get { return GetParameters().Count > 0; }
        }

        /// <summary>
        /// Returns null when no prestation of the list has that ID.
        /// </summary>
        public static Prestation FindPrestation(List<Prestation> prestations, int prestationID)
        {
            return prestations.Find(p => p.ID == prestationID);
        }

        /// <summary>
        /// True when one of the prices already belongs to the given list.
        /// </summary>
        public static bool FindDiscountedPriceInCollection(List<DiscountedPrice> prices, DiscountedPriceList list)
        {
            foreach (DiscountedPrice price in prices)
            {
                if (price.DiscountedPriceList != null && price.DiscountedPriceList.ID == list.ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The clone gets its own callback list holding the same callbacks.
        /// </summary>
        public object Clone()
        {
            Prestation clone = (Prestation)MemberwiseClone();
            if (autoCallbackList != null)
            {
                clone.autoCallbackList = new List<AutoCallback>(autoCallbackList);
            }
            return clone;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
