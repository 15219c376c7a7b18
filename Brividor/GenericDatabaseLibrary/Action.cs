using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Kind of action recorded in the database log.
	/// </summary>
	[Serializable()]
	public enum Action
	{
		/// <summary>
		/// Written into the log by number; changing values misreads old entries.
		/// </summary>
		Create = 0,
		Modify = 1,
		Delete = 2,
		Access = 3,
		ItemCreated = Create,
		PatientCreated = 4,
		PatientChanged = 5,
		PatientDeleted = 6,
		PatientLoaded = 7,
		SystemLocked = 8,
		Schedule = 9,
		MovedToOtherDoctor = 10,
		Cancelled = 11,
		CancellationNotice = 12,
		ToDoReminder = 13,
		WaitConfirmation = 14,
		WaitConfirmationRequest = 15
	}
}
