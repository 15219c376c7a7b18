using System;

namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Amount of data kept in memory by the database.
	/// </summary>
	[Serializable()]
	public enum CacheLevel
	{
		/// <summary>
		/// Ordered from least to most data kept; code may compare levels numerically.
		/// </summary>
		NoCache = 0,
		Small = 1,
		Medium = 2,
		Big = 3,
		CacheEverything = 4,
		/// <summary>
		/// Other names callers use for the same levels.
		/// </summary>
		AlwaysClear = NoCache,
		Low = Small,
		Large = Medium,
		High = Big,
		VeryLarge = Big,
		VeryHigh = CacheEverything,
		AlwaysRetrieve = CacheEverything
	}
}
