namespace Brividor.SmsProviderGateway {
	/// <summary>
	/// Texts of the send dialog: the character counter reads "SMS: parts - characters left: n".
	/// </summary>
	public static class Localization {
		public const string STR_CHARACTERCOUNT = "SMS: ";
		public const string STR_CHARACTERCOUNT_SMSREMAINING = " - caratteri rimasti: ";
		public const string STR_RESULT = "Risultato: ";
		public const string STR_DEBUGINFO = "Anteprima";
	}

	/// <summary>
	/// The first line of the send dialog's trace.
	/// </summary>
	public static class LogMessage {
		public const string ConstLogFile = "SMS log";
	}
}
