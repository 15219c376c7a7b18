/*
 * Records a date on which the laboratory location identified by LocationID does not work.
 */
using System;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabNonWorkingDay
	{
		public LabNonWorkingDay()
		{
		}
		public int ID { get; set; }
		public DateTime Date { get; set; }

		// Info on what laboratory
		public int LocationID { get; set; }
	}
}
