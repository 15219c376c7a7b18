/*
 * Represents the price of one prestation within a discounted price list: cost, VAT and doctor fee,
 * plus display strings and comparisons. The constructor that takes a prestation copies its cost,
 * fee and VAT, then applies the list's default discount percentage, or keeps the base values when
 * there is no list. Most computed members read Prestation directly, and AgreementType and
 * DiscountedPriceListName read DiscountedPriceList, so those members require the references to be
 * set.
 */
namespace Brividor.Prestations
{
    using System;

    [Serializable]
    public class DiscountedPrice : ICloneable
    {
        [Obsolete ( "use only with webservice ?" )]
        public DiscountedPrice ( )
        { }

        /// <summary>
        /// ResetCostAndFee runs first so the base values are set even when the list is null, and
        /// ResetCostAndFeeByDiscountList then overwrites them when a list is present.
        /// </summary>
        public DiscountedPrice(Prestation task, DiscountedPriceList list)
        {
            Prestation = task;
            DiscountedPriceList = list;

            if (Prestation != null)
            {
                ResetCostAndFee();
                this.VAT = task.Vat;
                this.ResetCostAndFeeByDiscountList();
            }
        }

        public int ID { get; set; }

        public DiscountedPriceList DiscountedPriceList { get; set; }

        public Prestation Prestation { get; set; }

        public double Cost { get; set; }

        public double VAT { get; set; }

        public double DoctorFee { get; set; }

        public int DoctorFeePercentage { get; set; }

        public double DoctorFeeFixedCost { get; set; }

        public string Notes { get; set; }

        public bool Disabled { get; set; }


        public int AgreementType
        {
            get
            {
                return this.DiscountedPriceList.AgreementType;
            }
        }

        public string PrestationName
        {
            get
            {
                return Prestation.Name;
            }
        }


        public string PrestationCode
        {
            get
            {
                return Prestation.Code;
            }
        }


        public string DiscountedPriceListName
        {
            get
            {
                return DiscountedPriceList.Name;
            }
        }


        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same Prestation and
        /// DiscountedPriceList objects.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// For example, Cost 50 with VAT 20 gives "50.00 + 10.00", and VAT 0 gives "50.00"; the
        /// decimal separator follows the current culture.
        /// </summary>
        public string FullCostString
        {
            get
            {
                if (VAT != 0)
                {
                    double vatCost = Cost * (VAT / 100.0);
                    return string.Format("{0} + {1}", Cost.ToString("F2"), vatCost.ToString("F2"));
                }
                return Cost.ToString("F2");
            }
        }
        
        public string CostString
        {
            get
            {
                return Cost.ToString("F2");
            }
        }
       
        public string DoctorFeeString
        {
            get
            {
                return DoctorFee.ToString("F2");
            }
        }

        /// <summary>
        /// Gives the percentage by which Cost lies below the base cost, rounded to a whole number;
        /// a base of 80 and a Cost of 60 give 25. A base cost of 0 gives infinity or NaN rather
        /// than an exception.
        /// </summary>
        public double CostChange
        {
            get
            {
                return Math.Round(((Prestation.Cost - Cost) / Prestation.Cost) * 100, 0);
            }
        }
        


        public void ResetCostAndFee()
        {
            if (Prestation == null)
            {
                return;
            }
            Cost = Prestation.Cost;
            DoctorFee = Prestation.DoctorFee;
        }

        public void ResetCostAndFeeByDiscountList()
        {
            if (Prestation == null)
            {
                return;
            }
            if (DiscountedPriceList == null)
            {
               ResetCostAndFee();
            }
            else
            {
                SetDiscountByPercentage(DiscountedPriceList.DefaultDiscountPercent);
            }
        }

        /// <summary>
        /// Both cost and fee are taken from the prestation's base values rather than the current
        /// ones, so repeated calls do not compound. For example, 10 percent of a base of 200 gives
        /// 180; a negative percentage raises the price.
        /// </summary>
        public void SetDiscountByPercentage ( int discountPercentage )
        {
            if (Prestation == null)
            {
                return;
            }
            double newCost = Prestation.Cost * (100 - discountPercentage) / 100;
            this.Cost = Math.Round(newCost, 1);
            double newDoctorFee = Prestation.DoctorFee * (100 - discountPercentage) / 100;
            this.DoctorFee = Math.Round(newDoctorFee, 1);
        }

        /// <summary>
        /// Compares values using exact double equality and ignores ID, DoctorFeePercentage and
        /// DoctorFeeFixedCost; prestations count as the same when their Code matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            DiscountedPrice dp = obj as DiscountedPrice;

            if (
                (dp.AgreementType == AgreementType)
                && (dp.Cost == Cost)
                && (dp.Disabled == Disabled)
                && (dp.Notes == Notes)
                && (dp.DoctorFee == DoctorFee)
                && (dp.VAT == VAT)
                && (dp.Prestation.Code == Prestation.Code)
               )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Skips Notes and AgreementType, so this comparison never reads DiscountedPriceList.
        /// </summary>
        public bool EqualsIgnoringNotesAndAgreement(DiscountedPrice dp)
        {
            if (
                (dp.Cost == Cost)
                && (dp.Disabled == Disabled)
                && (dp.DoctorFee == DoctorFee)
                && (dp.VAT == VAT)
                && (dp.Prestation.Code == Prestation.Code)
               )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This roughly inverts SetDiscountByPercentage: a Cost of 38 on a base of 40 gives a rate
        /// of 0.95, which returns 5.
        /// </summary>
        public int PercentDiscount
        {
            get
            {
                double unitPriceRate = Cost / Prestation.Cost;
                return (int) Math.Round((1 - unitPriceRate) * 100, 0);
            }
        }

        /// <summary>
        /// The doubled braces produce literal braces, for example "{Cost:50.00 DoctorFee:12.00}
        /// OriginalPrestation{cost:…}".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{{Cost:{0} DoctorFee:{1}}} OriginalPrestation{{cost:{2} DoctorFee:{3}}}"
                , FullCostString
                , DoctorFeeString
                , Prestation.CostString
                , Prestation.DoctorFeeString);
        }
    }  
}
