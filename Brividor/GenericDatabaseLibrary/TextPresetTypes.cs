/*
 * Numbers the kinds of patient text presets from 0 to 15 with no gaps or aliases; LoadTextPresets
 * and SaveTextPresets in IMainDatabase take one of them to choose which preset set to use.
 */
using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Types of text presets offered when editing a patient.
	/// </summary>
	[Serializable()]
	public enum TextPresetTypes
	{
		PatientNationality = 0,
		PatientCategory = 1,
		PatientReferral = 2,
		PatientInsuranceAsl = 3,
		PatientInsuranceType = 4,
		PatientInsuranceName = 5,
		PatientProfession = 6,
		PatientWorkplace = 7,
		PatientCity = 8,
		PatientRegularVisit = 9,
		PatientDistrict = 10,
		PatientAppointment = 11,
		PatientDocumentType = 12,
		PatientDocumentIssuer = 13,
		PatientHabitationType = 14,
		PatientHabitationDescription = 15
	}
}
