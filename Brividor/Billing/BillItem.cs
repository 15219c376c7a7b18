/*
 * Represents one line of a bill: quantity, unit price, net and VAT-inclusive amounts, and an
 * optional discounted price with the company it applies to. Amounts are stored as set and do not
 * follow price or quantity. CalculateAmount recomputes only the net amount. Static helpers copy
 * line content between items and return the first item in a list that matches a task, or a code,
 * description and price triple.
 */
using System;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;

namespace Brividor.Billing
{
	[Serializable]
	public class BillItem
	{
		private int id, billID;
		private double quantity, unitPrice, amount;

		private string code="";
		private string description="";
		private double vatPercent, amountPlusVat;
		private string unitName="";

		/// <summary>
		/// Starts with quantity 1 and price 0, so CalculateAmount on a fresh item yields 0.
		/// </summary>
		public BillItem(int doctorIndex)
		{
			DoctorIndex=doctorIndex;
			id=0;
			description="";
			unitPrice=0;
			quantity=1;
			code="";
		}

		public DiscountedPrice DiscountedPrice
		{
			get;
			set;
		}

		public Client DiscountedPriceCompany
		{
			get;
			set;
		}

		public int DoctorIndex
		{
			get;
			set;
		}

		public int ID
		{
			get { return id; }
			set { id = value; }
		}

		public double UnitPrice
		{
			get
			{
				return unitPrice;
			}
			set
			{
				unitPrice=value;
			}
		}

		public double Quantity
		{
			get
			{
				return quantity;
			}
			set
			{
				quantity=value;
			}
		}

		public string Description
		{
			get{return description;}
			set{description=value;}
		}

		public string Code
		{
			get {return code;}
			set {code=value;}
		}

		public double AmountPlusVat
		{
			get{return amountPlusVat;}
			set{amountPlusVat=value;}
		}

		public double VatPercent
		{
			get{return vatPercent;}
			set{vatPercent=value;}
		}

		/// <summary>
		/// Derived, not stored. For example, AmountPlusVat 122 and Amount 100 give 22. It goes
		/// stale if either amount is set without the other.
		/// </summary>
		public double VatAmount
		{
			get { return amountPlusVat-amount; }
		}

		public double Amount
		{
			get{return amount;}
			set{amount = value;}
		}

		public string UnitName
		{
			get {return unitName;}
			set {unitName=value;}
		}

		public int BillID
		{
			get {return billID;}
			set {billID=value;}
		}

		/// <summary>
		/// Returns 0 when no discounted price is attached.
		/// </summary>
		public int DiscountedPriceID
		{
			get
			{
				if (DiscountedPrice==null)
					return 0;

				return DiscountedPrice.ID;
			}
		}

		/// <summary>
		/// Adds the company name when one is set, giving "ListName for CompanyName". Without a
		/// discounted price it returns null even if a company is set.
		/// </summary>
		public string DiscountedPriceName
		{
			get
			{
				if (DiscountedPrice==null)
					return null;
				if (DiscountedPriceCompany!=null)
					return string.Format("{0} for {1}", DiscountedPrice.DiscountedPriceList.Name, DiscountedPriceCompany.FullName);
				return DiscountedPrice.DiscountedPriceList.Name;
			}
		}

		public string DiscountedPriceListName
		{
			get
			{
				if (DiscountedPrice!=null)
					return DiscountedPrice.DiscountedPriceList.Name;
				return null;
			}
		}

		public string DiscountedPriceCompanyName
		{
			get
			{
				if (DiscountedPriceCompany!=null)
					return DiscountedPriceCompany.FullName;
				return null;
			}
		}

		/// <summary>
		/// Copies the line's content but not ID, BillID or DoctorIndex, so the target keeps its own
		/// identity. The discounted price is cloned, while the company object is shared by
		/// reference.
		/// </summary>
		public static void CopyItemData(BillItem sourceItem, BillItem targetItem)
		{
			targetItem.Amount=sourceItem.Amount;
			targetItem.AmountPlusVat=sourceItem.AmountPlusVat;
			targetItem.Code=sourceItem.Code;
			targetItem.Description=sourceItem.Description;
			targetItem.UnitName=sourceItem.UnitName;
			targetItem.UnitPrice=sourceItem.UnitPrice;
			targetItem.Quantity=sourceItem.Quantity;
			targetItem.VatPercent=sourceItem.VatPercent;
			targetItem.DiscountedPriceCompany=sourceItem.DiscountedPriceCompany;
			if (sourceItem.DiscountedPrice!=null)
				  targetItem.DiscountedPrice=(DiscountedPrice)sourceItem.DiscountedPrice.Clone();
			else
				targetItem.DiscountedPrice=null;
		}

		/// <summary>
		/// Matches on code, description and unit price using exact comparisons. The discounted
		/// price ID is compared only when the task has one, so a task without a discount matches
		/// items with or without one.
		/// </summary>
		public bool IsTask(PrestationInApp pInApp)
		{
			if (code!=pInApp.Code) return false;
			if (description!=pInApp.Description) return false;
			if (pInApp.DiscountedPrice!=null)
			{
				if (DiscountedPriceID!=pInApp.DiscountedPrice.ID)
					return false;
			}
			if (unitPrice!=pInApp.Cost) return false;
			return true;
		}

		/// <summary>
		/// Returns the first matching item in list order, or null when none matches or the list is
		/// empty.
		/// </summary>
		public static BillItem FindTaskInList(System.Collections.Generic.List<BillItem> billItems, PrestationInApp pInApp)
		{
			foreach (BillItem item in billItems)
			{
				if (item.IsTask(pInApp))
					return item;
			}
			return null;
		}

		public static BillItem FindInList(System.Collections.Generic.List<BillItem> billItems, string code, string description, double unitPrice)
		{
			foreach (BillItem item in billItems)
			{
				if (item.MatchesAdditionalTaskData(code, description, unitPrice))
					return item;
			}
			return null;
		}

		/// <summary>
		/// String comparison with != is ordinal and case-sensitive, and the price must be exactly
		/// equal.
		/// </summary>
		bool MatchesAdditionalTaskData(string code, string description, double unitPrice)
		{
			if (this.code != code) return false;
			if (this.description!=description)
				return false;
			if (this.unitPrice!=unitPrice)
				return false;
			return true;
		}

		/// <summary>
		/// Net amount only, for example 12.5 × 3 = 37.5. AmountPlusVat keeps whatever it held.
		/// </summary>
		public void CalculateAmount()
		{
			Amount=UnitPrice*Quantity;
		}

		/// <summary>
		/// Returns 0 when no company is attached, in the same way as DiscountedPriceID.
		/// </summary>
		public int DiscountedPriceCompanyID
		{
			get
			{
				if (DiscountedPriceCompany!=null)
					return DiscountedPriceCompany.ID;
				return 0;
			}
		}
	}

	public delegate void BillItemHandler(BillItem billItem);
}
