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
		Automatic = 3,
		Immediate = 4,
		/// <summary>
		/// Reloads when the window is activated or clicked.
		/// </summary>
		InterApplicationActivation = SemiAutomatic,
		OnLoadAndMouseClick = SemiAutomatic
	}
}
