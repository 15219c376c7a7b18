/*
 * Describes a material used by lab tests, with two text rows for printing on labels.
 */
using System;
using Brividor.ClientClassLibrary;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabMaterial
	{
		public LabMaterial()
		{
			// Code and both label rows start as empty strings; with both rows empty,
			// PrintOnLabelSingleRow is a single space.
			PrintOnLabelRow1 = PrintOnLabelRow2 = Code = "";
		}

		public int ID { get; set; }
		public int NumericCode { get; set; }
		public string Code { get; set; }
		public string Description { get; set; }
		public string PrintOnLabelRow1 { get; set; }
		public string PrintOnLabelRow2 { get; set; }

		public override string ToString()
		{
			return String.Format("{0} - {1} - {2}", NumericCode, Code, Description);
		}

		public string PrintOnLabelSingleRow
		{
			get { return this.PrintOnLabelRow1 + " " + this.PrintOnLabelRow2; }
		}
	}
}
