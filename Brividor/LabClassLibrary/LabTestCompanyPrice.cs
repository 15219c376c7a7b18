/*
 * Holds one lab test's price and VAT rate for one company and compares that price with the test's
 * default private price. The difference and percentage properties read LabTest on every access, so
 * LabTest must be set before they are used. The reset and percentage methods overwrite Price from
 * that same default.
 */
using System;

namespace Brividor.LabClassLibrary
{
    [Serializable]
    public class LabTestCompanyPrice : ICloneable
    {
        #region Costruttori

        public LabTestCompanyPrice() {}

        #endregion

        #region Proprietà

        public int ID { get; set; }

        public LabTest LabTest { get; set; }

        public ClientClassLibrary.Client Company { get; set; }

        public float Price { get; set; }

        public byte VAT { get; set; }

        public string PriceString
        {
            get { return this.Price.ToString("0.00"); }
        }

        public string VATString
        {
            get { return this.VAT.ToString("0"); }
        }

        public float PriceDifference
        {
            // Positive when the company price is above the default: Price 12 with default 10 gives
            // 2.
            get { return this.Price - this.LabTest.DefaultPrivatePrice;  }
        }

        public string PriceDifferenceString
        {
            get { return this.PriceDifference.ToString("0.00");  }
        }

        public float PriceDifferencePercentage
        {
            // The same example gives 2 / 10 * 100 = 20; float division means a zero default yields
            // infinity or NaN instead of throwing.
            get { return (this.PriceDifference / this.LabTest.DefaultPrivatePrice) * 100;  }
        }

        public string PriceDifferencePercentageString
        {
            get { return this.PriceDifferencePercentage.ToString("#0.00"); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Ripristina il prezzo della LabTestCompanyPrice al prezzo di default della corrispondente LabTest
        /// </summary>
        public void ResetPriceToDefault()
        {
            this.Price = this.LabTest.DefaultPrivatePrice;
            this.VAT = this.LabTest.DefaultPrivateVAT;
        }

        /// <summary>
        /// Imposta il prezzo della LabTestCompanyPrice a una percentuale rispetto al suo prezzo di default
        /// </summary>
        /// <param name="percentage"></param>
        public void SetPercentageOfDefaultPrice(float percentage)
        {
            // Percentage is an offset from the default: 20 on a default of 10 gives 12, and -10
            // gives 9; VAT is left unchanged, unlike ResetPriceToDefault.
            this.Price = this.LabTest.DefaultPrivatePrice * ((percentage / 100) + 1);
        }

        #endregion

        #region ICloneable

        public object Clone()
        {
            // A shallow copy first, then LabTest is replaced by its own clone so edits to it do
            // not reach the original, while Company stays shared.
            LabTestCompanyPrice clone = (LabTestCompanyPrice)this.MemberwiseClone();
            clone.LabTest = (LabTest)this.LabTest.Clone();
            return clone;
        }

        #endregion
    }
}
