using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Delegate type taking an ID.
	/// </summary>
	public delegate void IDHandler(int id);
}
