using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Delegate type used to request a string.
	/// </summary>
	public delegate string StringRequestHandler();
}
