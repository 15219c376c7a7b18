namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Settings shared by the dialogs of this library.
	/// </summary>
	internal static class CommonConfig
	{
		/// <summary>
		/// Line separator of a multi-line TextBox, used to split preset lists into entries.
		/// </summary>
		public const string TextboxNewLine = "\r\n";
	}
}
