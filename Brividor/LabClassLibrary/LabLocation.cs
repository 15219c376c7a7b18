/*
 * Describes a laboratory location; e.g. Name "Main" and ShortCode "M" show as "Main - M".
 */
using System;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabLocation
	{
		public LabLocation() {}
		public int ID { get; set; }
		public string Name { get; set; }
		public string ShortCode { get; set; }
		public string Notes { get; set; }

		public override string ToString()
		{
			return String.Format("{0} - {1}", this.Name, this.ShortCode);
		}
	}
}
