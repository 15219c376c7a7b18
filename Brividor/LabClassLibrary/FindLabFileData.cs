/*
 * Holds the criteria for searching lab files: number and date ranges, ID lists, text filters and
 * nullable flags where null leaves that flag unfiltered. The constructor opens every range as wide
 * as its type allows. Clone gives the copy its own four ID lists, so a saved or edited copy of a
 * search leaves those lists in the source untouched.
 */
using System;
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;
using Brividor.ExtendedElleliaControls.Dates;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class FindLabFileData : ICloneable
	{
		public FindLabFileData()
		{
			// Minimum dates start at DateTime.MinValue and maximum dates at DateTime.MaxValue, so
			// an untouched range matches any date.
			this.MinDateReadyForPickup = this.MinDate = DateTime.MinValue;
			this.MaxDateReadyForPickup = this.MaxDate = DateTime.MaxValue;
			// MinNumber stays 0 and MaxNumber is int.MaxValue, so any number from 0 upward falls
			// in the default range.
			this.MaxNumber = int.MaxValue;
			this.DateRangePreset = DateRangePreset.Today;
			this.ReadyForPickupPreset = FutureRangePreset.Giorno;
			this.SortField = LabFile.LabFileField.Date;
		}

		public string SavedPresetName { get; set; }
		public int ID { get; set; }

		public int MinNumber { get; set; }
		public int MaxNumber { get; set; }

		public DateTime MinDate { get; set; }
		public DateTime MaxDate { get; set; }
		public DateRangePreset DateRangePreset { get; set; }

		public List<int> LabLocationIDs { get; set; }
		public List<int> ClientIDs { get; set; }
		public List<int> CompanyIDs { get; set; }
		public List<int> PrescribingDoctorsIDs { get; set; }

		public string PatientWorkplace { get; set; }

		public DateTime MinDateReadyForPickup { get; set; }
		public DateTime MaxDateReadyForPickup { get; set; }
		public FutureRangePreset ReadyForPickupPreset { get; set; }

		public string NotesContain { get; set; }

		public bool? Urgent { get; set; }
		public bool? Printed { get; set; }
		public bool? Handed { get; set; }
		public bool? SendByEmail { get; set; }
		public bool? Billed { get; set; }

		public List<int> LabTestIDs { get; set; }

		public LabFile.LabFileField SortField { get; set; }

		public object Clone()
		{
			// MemberwiseClone copies value fields and string references, but list properties would
			// still point at the same List objects as the source; the steps below replace four of
			// them with copies.
			FindLabFileData clone = (FindLabFileData) this.MemberwiseClone();

			if (this.ClientIDs != null)
			{
				clone.ClientIDs = new List<int>(this.ClientIDs.ToArray());
			}
			if (this.CompanyIDs != null)
			{
				clone.CompanyIDs = new List<int>(this.CompanyIDs.ToArray());
			}
			if (this.LabLocationIDs != null)
			{
				clone.LabLocationIDs = new List<int>(this.LabLocationIDs.ToArray());
			}
			if (this.PrescribingDoctorsIDs != null)
			{
				clone.PrescribingDoctorsIDs = new List<int>(this.PrescribingDoctorsIDs.ToArray());
			}

			return clone;
		}
	}
}
