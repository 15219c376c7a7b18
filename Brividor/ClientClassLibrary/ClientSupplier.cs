namespace Brividor.ClientClassLibrary
{
	/// <summary>
	/// Column names of the clients table that callers put in their own SQL filters.
	/// </summary>
	public static class ClientSupplier
	{
		/// <summary>
		/// The birth date column, e.g. for the clients whose birthday falls on a given day.
		/// </summary>
		public const string birthdayField = "birthDate";
	}
}
