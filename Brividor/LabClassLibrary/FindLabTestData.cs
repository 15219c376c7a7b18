/*
 * Holds the criteria for searching the lab test catalogue: exact and substring text filters, price
 * and days ranges, and nullable flags.
 */
using System;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class FindLabTestData
	{
		public FindLabTestData()
		{
			// Both ranges start open: days run from 0 to int.MaxValue, and price from 0 to
			// int.MaxValue converted to float, so an untouched range excludes no non-negative
			// value.
			this.DaysRequiredMin = 0;
			this.DaysRequiredMax = int.MaxValue;
			this.DefaultPrivatePriceMax = int.MaxValue;
		}
	
		public string FindDataPresetName { get; set; }
		public int ID { get; set; }

		public int NumericCodeExact { get; set; }
		public string CodeExact { get; set; }
		public string CodeContains { get; set; }
		public string DescriptionContains { get; set; }

		// DefaultPrivatePrice
		public float DefaultPrivatePriceMin { get; set; }
		public float DefaultPrivatePriceMax { get; set; }

		// DaysRequired
		public int DaysRequiredMin { get; set; }
		public int DaysRequiredMax { get; set; }

		public string RegionalCodeExact { get; set; }
		public string OfficialDescriptionContains { get; set; }
		public string NotesContain { get; set; }
		public bool? IsBloodSample { get; set; }
		public bool? Hidden { get; set; }
	}
}
