using System;

namespace Brividor.DorriVio.Dates
{
	/// <summary>
	/// Raised when a date range is chosen: first and last day and the title of the choice.
	/// </summary>
	public delegate void DateRangeSelectedHandler(DateTime startDate, DateTime endDate, string title);
}
