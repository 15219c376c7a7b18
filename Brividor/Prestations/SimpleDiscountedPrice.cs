/*
 * Flattens a DiscountedPrice into plain values, copied once in the constructor and then held in
 * fields behind get/set properties. The price list is kept only as its name, and the prestation
 * only as its name, its code and its own cost.
 */
namespace Brividor.Prestations
{
    public class SimpleDiscountedPrice
    {
        private int _percentDiscount;
        private double _procedureCost;
        private double _vatAmount;
        private string _priceList;
        private double _doctorFee;
        private double _costChange;
        private string _prestationName;
        private string _prestationCode;
        private int _id;
        private double _defaultCost;

        /// <summary>
        /// Reads dp.DiscountedPriceList.Name and dp.Prestation.Cost, so dp and both of those must
        /// be non-null or a NullReferenceException is thrown; later changes to dp do not show here.
        /// </summary>
        public SimpleDiscountedPrice(DiscountedPrice dp)
        {
            this.ID = dp.ID;
            this.Cost = dp.Cost;
            this.VAT = dp.VAT;
            this.ListName = dp.DiscountedPriceList.Name;
            this.DoctorFee = dp.DoctorFee;
            this.CostChange = dp.CostChange;
            this.PrestationName = dp.PrestationName;
            this.PrestationCode = dp.PrestationCode;
            // DefaultCost is the prestation's own Cost, unlike Cost, which comes from the
            // discounted price.
            this.DefaultCost = dp.Prestation.Cost;
            this.PercentDiscount = dp.PercentDiscount;
        }

        public int PercentDiscount
        {
            get
            {
                return this._percentDiscount;
            }
            set
            {
                this._percentDiscount = value;
            }
        }

        /// <summary>
        /// Backed by _procedureCost; VAT and ListName likewise sit on differently named fields.
        /// </summary>
        public double Cost
        {
            get
            {
                return this._procedureCost;
            }
            set
            {
                this._procedureCost = value;
            }
        }

        public double VAT
        {
            get
            {
                return this._vatAmount;
            }
            set
            {
                this._vatAmount = value;
            }
        }

        public string ListName
        {
            get
            {
                return this._priceList;
            }
            set
            {
                this._priceList = value;
            }
        }

        public double DoctorFee
        {
            get
            {
                return this._doctorFee;
            }
            set
            {
                this._doctorFee = value;
            }
        }

        public double CostChange
        {
            get
            {
                return this._costChange;
            }
            set
            {
                this._costChange = value;
            }
        }

        public string PrestationName
        {
            get
            {
                return this._prestationName;
            }
            set
            {
                this._prestationName = value;
            }
        }

        public string PrestationCode
        {
            get
            {
                return this._prestationCode;
            }
            set
            {
                this._prestationCode = value;
            }
        }

        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public double DefaultCost
        {
            get
            {
                return this._defaultCost;
            }
            set
            {
                this._defaultCost = value;
            }
        }
    }
}
