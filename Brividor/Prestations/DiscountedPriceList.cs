/*
 * Holds a discounted price list's identity, name, notes, default discount percent, agreement type
 * and priced entries, and can produce a copy that has its own entry list.
 */
using System.Collections.Generic;

namespace Brividor.Prestations
{
	[System.Serializable]
	public class DiscountedPriceList : System.ICloneable
	{
		[System.Obsolete("use only with webservice")]
		public DiscountedPriceList() //used only for webservice serialisation
		{
			DiscountedPrices = new List<DiscountedPrice>();
		}

		public DiscountedPriceList(int id, string name)
		{
			DiscountedPrices = new List<DiscountedPrice>();
			Name = name;
			ID = id;
		}

		public int ID { get; set; }
		public string Name { get; set; }
		public string Notes { get; set; }

		public int DefaultDiscountPercent { get; set; }
		public int AgreementType { get; set; }

		public List<DiscountedPrice> DiscountedPrices { get; set; }

        public override string ToString()
        {
            return Name;
        }

        #region ICloneable Membres

        public object Clone()
		{
			// MemberwiseClone alone would leave the copy sharing the DiscountedPrices list, so a
			// fresh list is filled with each entry's own Clone result.
			var retVal = (DiscountedPriceList)MemberwiseClone();
			retVal.DiscountedPrices = new List<DiscountedPrice>();
			foreach (var item in DiscountedPrices)
			{
				retVal.DiscountedPrices.Add((DiscountedPrice)item.Clone());
			}
			return retVal;
		}

		#endregion
	}
}
