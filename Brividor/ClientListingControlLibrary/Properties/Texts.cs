namespace Brividor.ClientListingControlLibrary.Properties
{
	/// <summary>
	/// Strongly typed access to the texts of this library (Texts.resx).
	/// </summary>
	internal class Texts
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Brividor.ClientListingControlLibrary.Properties.Texts", typeof(Texts).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Caption suffix telling the longest entry allowed in a preset list.
		/// </summary>
		internal static string CharactersPerLine
		{
			get { return ResourceManager.GetString("CharactersPerLine"); }
		}
	}
}
