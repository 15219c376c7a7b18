using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Delegate type taking two IDs.
	/// </summary>
	public delegate void IDDoubleHandler(int id, int id2);
}
