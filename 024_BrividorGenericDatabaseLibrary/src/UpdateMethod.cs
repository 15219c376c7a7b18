using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Stored settings hold these numbers, so existing values must not be renumbered.
	/// </summary>
	[Serializable()]
	public enum UpdateMethod
	{
		Manual = 0,
		ManualWithNotification = 1,
		SemiAutomatic = 2,
		Automatic = 3
	}
}
