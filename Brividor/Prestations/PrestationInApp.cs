/*
 * Pairs a prestation with an optional discounted price and a string of parameter values. The
 * constructors, the BasePrestation and DiscountedPrice setters and Clone store copies made with
 * Clone rather than the caller's objects; PrestationForWebService is the exception and stores the
 * reference it is given. Cost, VAT, DoctorFee and DoctorFeePercentage read from the discounted
 * price when one is set and otherwise fall back to the base prestation. Name and Description
 * replace the bracketed placeholders in the base text with the parameter values, which are split
 * on '§'. Most other properties pass straight through to the base prestation.
 */
using System;
using Brividor.ClientClassLibrary;
using System.Collections.Generic;

namespace Brividor.Prestations
{
    [Serializable()]
    public class PrestationInApp : ICloneable
    {
        /// <summary>
        /// Most read properties dereference this field without a null check, so it must be set
        /// through a constructor, BasePrestation or PrestationForWebService before they are read.
        /// Only DoctorFeePercentage and ClonePrestation handle null.
        /// </summary>
        private Prestation basePrestation = null;
        /// <summary>
        /// Null means there is no discount, and the pricing getters then fall back to
        /// basePrestation.
        /// </summary>
        private DiscountedPrice discountedPrice = null;
        /// <summary>
        /// For example, "5§days" splits into the two values "5" and "days".
        /// </summary>
        private char[] parametersSeparator = { '§' };

        [Obsolete("Use only for Webservices")]
        public PrestationInApp()
        {
        }

        /// <summary>
        /// Leaves basePrestation and discountedPrice null, so the caller has to assign them
        /// afterwards through the properties.
        /// </summary>
        public PrestationInApp(int doctorIndex)
        {
            DoctorIndex = doctorIndex;
        }

        /// <summary>
        /// Both arguments are cloned, so later changes to the caller's objects do not affect this
        /// instance. A null discountedPrice is allowed, but a null prestation throws on the
        /// DoctorIndex read.
        /// </summary>
        public PrestationInApp(Prestation prestation, DiscountedPrice discountedPrice)
        {
            DoctorIndex = prestation.DoctorIndex;
            basePrestation = (Prestation)prestation.Clone();
            if (discountedPrice != null)
            {
                this.discountedPrice = (DiscountedPrice)discountedPrice.Clone();
            }
        }

        public int ID { get; set; }
        public int ScheduleTaskID { get; set; }
        public int DoctorIndex { get; set; }

        /// <summary>
        /// This property is write-only. It stores a clone of the value, and null clears the
        /// prestation.
        /// </summary>
        public Prestation BasePrestation
        {
            set
            {
                if (value != null)
                {
                    basePrestation = (Prestation)value.Clone();
                }
                else
                {
                    basePrestation = null;
                }
            }
        }

        /* Used by WebService to transfer information. Do no use directly!! If you need to set a new Prestation, use BasePrestation property */

        public Prestation PrestationForWebService
        {
            get { return basePrestation; }
            // Unlike BasePrestation, this setter keeps the given reference, so the caller and this
            // object share one Prestation instance.
            set { basePrestation = value; }
        }

        /// <summary>
        /// The getter returns the stored instance itself, while the setter stores a clone of the
        /// value, or null to remove the discount.
        /// </summary>
        public DiscountedPrice DiscountedPrice
        {
            get { return discountedPrice; }
            set
            {
                if (value != null)
                {
                    discountedPrice = (DiscountedPrice)value.Clone();
                }
                else
                {
                    discountedPrice = null;
                }
            }
        }

        /// <summary>
        /// Clone does not copy this property.
        /// </summary>
        public Client DiscountedPriceCompany { get; set; }

        /// <summary>
        /// The values fill the bracket placeholders of Name and Description in order. Null leaves
        /// both texts unchanged.
        /// </summary>
        public string ParameterValues { get; set; }

        #region Clone

        /// <summary>
        /// Copies DoctorIndex, ID, both prices and ParameterValues. ScheduleTaskID and
        /// DiscountedPriceCompany are not copied and keep their defaults of 0 and null.
        /// </summary>
        public object Clone()
        {
            PrestationInApp clonePrestationInApp = new PrestationInApp(DoctorIndex);
            clonePrestationInApp.ID = ID;
            clonePrestationInApp.basePrestation = (Prestation)basePrestation.Clone();
            if (DiscountedPrice != null)
            {
                clonePrestationInApp.discountedPrice = (DiscountedPrice)DiscountedPrice.Clone();
            }
            clonePrestationInApp.ParameterValues = ParameterValues;

            return clonePrestationInApp;
        }
        #endregion

        public double Cost
        {
            get
            {
                if (discountedPrice == null)
                {
                    return basePrestation.Cost;
                }
                return discountedPrice.Cost;
            }
        }

        public string FullCostString
        {
            get
            {
                // With a VAT of zero, only the cost is returned, without a "+" part.
                if (VAT != 0)
                {
                    // VAT is a percentage. A Cost of 100 with a VAT of 21 gives 21, so the result
                    // is "100.00+21.00" under an en-US culture.
                    double vat = Cost * (VAT / 100);
                    return string.Format("{0}+{1}", Cost.ToString("N2"), vat.ToString("N2"));
                }
                return Cost.ToString("N2");
            }
        }

        public double VAT
        {
            get
            {
                if (discountedPrice == null)
                {
                    return basePrestation.Vat;
                }
                return discountedPrice.VAT;
            }
        }

        public double DoctorFee
        {
            get
            {
                if (discountedPrice == null)
                {
                    return basePrestation.DoctorFee;
                }
                return discountedPrice.DoctorFee;
            }
        }

        /// <summary>
        /// Changes the ID of the stored prestation, which is a copy unless it was assigned through
        /// PrestationForWebService. PrestationID reflects the new value.
        /// </summary>
        public void AlterPrestationID(int newValue)
        {
            basePrestation.ID = newValue;
        }

        public int PrestationID
        {
            get { return basePrestation.ID; }
        }

        public string Name
        {
            get { return SetToParameters(basePrestation.Name); }
        }

        public List<string> GetParameters()
        {
            return basePrestation.GetParameters();
        }

        /// <summary>
        /// Walks the placeholders from left to right and replaces each whole "[...]" with the next
        /// value; the name inside the brackets is ignored. For example, "Dose [x] for [y]" with
        /// "5§days" gives "Dose 5 for days". With fewer values than placeholders, the rest stay as
        /// they are, so "[a] and [b]" with "1" gives "1 and [b]".
        /// </summary>
        private string SetToParameters(string originalText)
        {
            if (ParameterValues == null)
            {
                return originalText;
            }

            string[] parameters = ParameterValuesSplitted;
            int index = 0;
            string result = originalText;
            string replaced = "";
            foreach (string param in parameters)
            {
                // The search starts just after the previous closing bracket.
                int next = result.IndexOf('[', index);
                if (next == -1)
                {
                    // With more values than placeholders, the remaining values are ignored.
                    break;
                }

                // Copies the literal text between the previous placeholder and this '['.
                replaced += result.Substring(index, next - index);
                next = result.IndexOf(']', next);
                if (next == -1)
                {
                    // A '[' with no matching ']' discards every substitution made so far and
                    // returns the text unchanged.
                    return result;
                }

                replaced += param;
                index = next + 1;
            }
            // Appends the tail after the last replaced placeholder, including any placeholders
            // left unfilled.
            replaced += result.Substring(index);
            return replaced;
        }

		public string[] ParameterValuesSplitted
		{
			// A null ParameterValues throws here. An empty string yields a single empty value, so
			// the first placeholder is removed.
			get { return ParameterValues.Split (parametersSeparator); }
		}

		public string Description
        {
            get { return SetToParameters(basePrestation.Description); }
        }

        public string LongDescription
        {
            get { return basePrestation.LongDescription; }
        }

        public string Callback
        {
            get { return basePrestation.Callback; }
        }

        public string Code
        {
            get { return basePrestation.Code; }
        }

        public int TimeMinutes
        {
            get { return basePrestation.TimeMinutes; }
        }

        public int CustomIconID
        {
            get { return basePrestation.CustomIconID; }
        }

        public Category Category
        {
            get { return basePrestation.Category; }
        }

        public bool SkipBilling
        {
            get { return basePrestation.SkipBilling; }
        }

        public bool SkipNotice
        {
            get { return basePrestation.SkipNotice; }
        }

        public string NameDoctorCodeString
        {
            get { return basePrestation.NameDoctorCodeString; }
        }

        /// <summary>
        /// This is the only pricing property that tolerates a null basePrestation; it returns 0
        /// when neither price is set.
        /// </summary>
        public int DoctorFeePercentage
        {
            get
            {
                if (discountedPrice != null)
                {
                    return discountedPrice.DoctorFeePercentage;
                }
                if (basePrestation != null)
                {
                    return basePrestation.DoctorFeePercentage;
                }
                return 0;
            }
        }

        public List<AutoCallback> GetAutoCallbackList()
        {
            return basePrestation.AutoCallbackList;
        }

        public Prestation ClonePrestation()
        {
            if (basePrestation != null)
            {
                return (Prestation)basePrestation.Clone();
            }
            return null;
        }

        public override string ToString()
        {
            return $"{Name}, {Code}, {TimeMinutes}, {Cost}";
        }
    }
}
