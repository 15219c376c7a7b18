using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Section of the application an action recorded in the database log refers to.
	/// </summary>
	[Serializable()]
	public enum AppSection
	{
		/// <summary>
		/// Any (0) is the no-filter value used by GetLog, not a real section.
		/// </summary>
		Any = 0,
		Appointments = 1,
		Patients = 2,
		Bills = 3,
		Visits = 4,
		Media = 5,
		Tasks = 6,
		Warehouse = 7,
		Notes = 8,
		Recipes = 9,
		Management = 10,
		ComputersConnector = 11,
		/// <summary>
		/// Other names callers use for the same sections; All and Unspecified are the no-filter
		/// value.
		/// </summary>
		All = Any,
		Unspecified = Any,
		Aptms = Appointments,
		Schedule = Appointments,
		Clients = Patients,
		Receipts = Bills
	}
}
