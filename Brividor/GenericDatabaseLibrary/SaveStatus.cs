using System;

namespace Brividor.GenericDatabaseLibrary
{
	[Serializable()]
	public enum SaveStatus
	{
		/// <summary>
		/// None means no change is waiting to be written.
		/// </summary>
		None = 0,
		PendingCreation = 1,
		PendingUpdate = 2,
		PendingDelete = 3,
		/// <summary>
		/// Other names callers use for the same states.
		/// </summary>
		Saved = None,
		Existing = None,
		New = PendingCreation,
		ToAdd = PendingCreation,
		Updated = PendingUpdate,
		ToEdit = PendingUpdate,
		Deleted = PendingDelete,
		ToDelete = PendingDelete
	}
}
