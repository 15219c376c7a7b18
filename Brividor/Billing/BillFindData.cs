/*
 * Holds the criteria of a bill search as public fields, with wide defaults so that untouched
 * ranges exclude nothing. Four flags choose which document kinds are searched. SingleTypeFind and
 * EnableFindAll read or rewrite those flags together. Clone gives each copy its own task code
 * list.
 */
using System;
using System.Collections.Generic;
using Brividor.ClientClassLibrary;
using System.Xml.Serialization;
using System.Data.SqlTypes;

namespace Brividor.Billing
{
	[Serializable]
	[XmlType("BillDateRange")]
	public enum DateRangePreset
	{	Any,
		Custom,
		Today,
		Yesterday,
		ThisWeek,
		LastWeek,
		ThisMonth,
		LastMonth,
		ThisYear,
		LastYear,
	}

	#region BillTypeEnum
	[Serializable]
	public enum BillType
	{
		Bill,
		Refund,
		Estimate,
		AdvanceReceipt,
	}
	#endregion

	[Serializable]
	public class BillFindData : ICloneable
	{
		public List<int> referralIDs=new List<int>();

		public bool findBills=true;
		public bool findRefunds;
		public bool findEstimates;
		public bool findAdvances;
		/// <summary>
		/// Number and amount bounds default to the full int range, so an untouched pair lets every
		/// value through.
		/// </summary>
		public int numberLow=Int32.MinValue;
		public int numberHigh=Int32.MaxValue;
		/// <summary>
		/// Date bounds default to the SqlDateTime limits rather than DateTime's, which keeps them
		/// inside the range a SQL Server datetime accepts.
		/// </summary>
		public DateTime dateLow = SqlDateTime.MinValue.Value;
		public DateTime dateHigh = SqlDateTime.MaxValue.Value;
		public int amountLow=Int32.MinValue;
		public int amountHigh=Int32.MaxValue;
		public int? locationGroupID;
		public DateRangePreset billDatePreset;
		public int clientID;
		public string surname;
		public string name;
		public bool? paid;
		public bool? advancePaid;
		public DateTime paymentDateLow = SqlDateTime.MinValue.Value;
		public DateTime paymentDateHigh = SqlDateTime.MaxValue.Value;
		public int? paymentMethod;
		public DateRangePreset paymentDatePreset;

		public List<string> taskCodes;

		public string formatPresetName;

		public BillFindData()
		{
		}

		public bool AnyBillNumbering
		{
			get;
			set;
		}

		public bool IsSingleTypeFind
		{
			get
			{
				// Counts the four kind flags and is true only when exactly one is set, so zero
				// flags and two flags both give false.
				int count=0;
				if (findBills) count++;
				if (findEstimates) count++;
				if (findRefunds) count++;
				if (findAdvances) count++;
				return count == 1;
			}
		}

		public BillType SingleTypeFind
		{
			get
			{
				// Checks in a fixed order, so with several flags set the first wins. For example,
				// bills plus refunds reports Bill. With no flag set it throws.
				if (findBills) return BillType.Bill;
				if (findEstimates) return BillType.Estimate;
				if (findRefunds) return BillType.Refund;
				if (findAdvances) return BillType.AdvanceReceipt;

				throw new Exception("Non è un ricerca singola");
			}

			set
			{
				// Clears every flag first so the chosen kind is the only one set, which makes
				// IsSingleTypeFind true afterwards.
				findBills=findEstimates=findRefunds=findAdvances=false;
				switch (value)
				{
					case BillType.Bill:
						findBills=true;
						break;
					case BillType.Refund:
						findRefunds=true;
						break;
					case BillType.Estimate:
						findEstimates=true;
						break;
					case BillType.AdvanceReceipt:
						findAdvances=true;
						break;
				}
			}
		}

		/// <summary>
		/// These doubles default to the float range limits, not the double ones.
		/// </summary>
		public double minFinalTotal=Single.MinValue, maxFinalTotal=Single.MaxValue;

		public string SavedPresetName
		{
			get;
			set;
		}
		#region ICloneable Members

		public object Clone()
		{
			// MemberwiseClone shares every reference field, so referralIDs stays the same list in
			// both objects. Only taskCodes is copied into a new list.
			BillFindData fd=(BillFindData) MemberwiseClone();
			if (taskCodes!=null)
				fd.taskCodes=new List<string>(taskCodes.ToArray());
			return fd;
		}

		#endregion

		public bool EnableFindAll
		{
			set
			{
				// Write-only. Sets or clears all four kind flags at once.
				findAdvances=findBills=findEstimates=findRefunds=value;
			}
		}
	}
}
