namespace Brividor.DrugsAndRecipes
{
	/// <summary>
	/// Folders the drugs and recipes forms work from, filled in by the first form that needs them.
	/// </summary>
	internal static class AppPaths
	{
		public static string SabApplicationPath;

		public static string OptionsFilePath;

		public static string ExecFolder;

		/// <summary>
		/// Page of each AIFA note (note n at index n - 1) in the AIFA notes file. The page table is
		/// not part of the sources: every entry is 0, so a note is reported as not yet available.
		/// </summary>
		public static int[] AIFAPageIndex = new int[99];
	}
}
