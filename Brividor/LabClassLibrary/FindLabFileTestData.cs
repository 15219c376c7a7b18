/*
 * Carries the criteria for a search over individual tests on lab files, including the IDs of tests
 * to match and whether to invert that match.
 */
using System;
using System.Collections.Generic;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class FindLabFileTestData
	{
		public FindLabFileTestData() { }

		public int ID { get; set; }
		public int LabFileID { get; set; }
			
		public List<int> LabTestIDs { get; set; }
		public string LabTestCode { get; set; }
		public int CompanyID { get; set; }
		public int PrescribingDoctorID { get; set; }
		public int LabLocationID { get; set; }

		public bool InvertedTestSearch { get; set; }
			
		public string LabTestIDsString
		{
			get
			{
				// LabTestIDs must be set before reading this; e.g. IDs 3, 7 and 12 become
				// "3,7,12".
				var idStrings = Array.ConvertAll(LabTestIDs.ToArray(), c => c.ToString());
				return String.Join(",", idStrings);
			}
		}
	}
}
