/*
 * Represents one test line on a lab file with its price, VAT and quantity, and exposes flat
 * read-through properties of the parent file and the test, which throw if LabFile or LabTest is
 * null.
 */
using System;
using Brividor.CommonElleliaHelpers;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabFileTest
	{
		public LabFileTest()
		{
			// Quantity defaults to 1 so a new line counts once in totals.
			this.Quantity = 1;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so Quantity is 1 here too; the parameter
		/// LabFile shares its name with the property, hence the this-qualified assignment.
		/// </summary>
		public LabFileTest(LabFile LabFile, LabTest labTest, float price, byte vat)
			:this()
		{
			this.LabFile = LabFile;
			this.LabTest = labTest;
			this.Price = price;
			this.VAT = vat;
		}

		public int ID { get; set; }

		public LabFile LabFile { get; set; }
		public LabTest LabTest { get; set; }

		public int Quantity { get; set; }
		public float Price { get; set; }

		public string PriceString
		{
			get { return this.Price.ToString(Statics.CurrentNumberFormat); }
		}
		public byte VAT { get; set; }
		public string VATString
		{
			// VAT is a byte, so rates run from 0 to 255, formatted with Statics.ByteFormat.
			get { return this.VAT.ToString(Statics.ByteFormat); }
		}

		public float TotalPrice
		{
			// E.g. price 12.5 with quantity 3 gives 37.5; LabFile.TotalPrice sums these per line.
			get { return this.Price * Quantity; }
		}

		public string TotalPriceString
		{
			get { return this.TotalPrice.ToString(Statics.CurrentNumberFormat); }
		}

		public override string ToString()
		{
			// Reads e.g. "2x " followed by the test's "Code - Description" text.
			return String.Format("{0}x {1}", Quantity, LabTest.ToString());
		}

		// Having these handy here will allow us to put together results in every Find window,
		// without needing to go search the element every time. 

		public int LabFileID { get { return LabFile.ID; } }
		public DateTime LabFileDate { get { return LabFile.Date; } }
		public int LabFileNumber { get { return LabFile.Number; } }
		public string LabFileLocationName { get { return LabFile.LocationName; } }
		public string LabFilePatientFullName { get { return LabFile.PatientFullName; } }
		public string LabFilePatientAddress { get { return LabFile.PatientAddress; } }
		public DateTime LabFilePatientBirthdate { get { return LabFile.PatientBirthdate; } }
		public string LabFilePatientPhone { get { return LabFile.PatientPhone; } }
		/// <summary>
		/// Goes to Patient directly rather than through the matching LabFile property.
		/// </summary>
		public string LabFilePatientTaxIDNumber { get { return LabFile.Patient.TaxIDNumber1or2; } }
		public bool LabFileUrgent { get { return LabFile.Urgent; } }
		public string LabFileUrgentString { get { return LabFile.UrgentString; } }
		public string LabFileCompanyName { get { return LabFile.CompanyName; } }

		public int LabTestNumericCode { get { return LabTest.NumericCode; } }
		public string LabTestCode { get { return LabTest.Code; } }
		public string LabTestDescription { get { return LabTest.Description; } }
		public string LabTestCodeRegionalCode { get { return LabTest.RegionaleCode; } }


		public string LabTestBloodSampleCode { get { return LabTest.BloodSampleCode; } }
		public bool LabTestIsBloodSample { get { return LabTest.IsBloodSample; } }
	}
}
