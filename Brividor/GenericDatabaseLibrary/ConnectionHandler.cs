using System.Data.SqlClient;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Delegate type used to obtain a connection to the database.
	/// </summary>
	public delegate SqlConnection ConnectionHandler();
}
