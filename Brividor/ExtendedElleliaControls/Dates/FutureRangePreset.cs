using System;

namespace Brividor.ExtendedElleliaControls.Dates
{
	/// <summary>
	/// Ranges from today chosen in DateFutureRangeControl. The values follow the order of its
	/// combo box items: 0 is manual entry, the others 1, 2, 3, 5, 7, 14 days, 1, 2, 3, 4, 6 months,
	/// 1 and 2 years.
	/// </summary>
	[Serializable]
	public enum FutureRangePreset
	{
		Manuale = 0,
		Giorno,
		DueGiorni,
		TreGiorni,
		CinqueGiorni,
		Settimana,
		DueSettimane,
		Mese,
		DueMesi,
		TreMesi,
		QuattroMesi,
		SeiMesi,
		Anno,
		DueAnni
	}
}
