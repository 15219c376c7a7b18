using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Delegate type using to create new id for the users. It serves to forward function that creates a id in the server.
	/// </summary>
	/// <param name="id">Suggested ID to place in the server.</param>
	/// <returns>Id that is available to use in the server.</returns>
	public delegate int IDCreationHandler(int id);	
}
