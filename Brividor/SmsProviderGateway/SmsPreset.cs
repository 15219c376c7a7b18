/*
 * A named, serializable message template whose placeholders are replaced literally with values the
 * caller supplies.
 */
using System;
using System.Collections.Generic;

namespace Brividor.SmsProviderGateway {
	[Serializable]
	public class SmsPreset {
		private string name;
		private string messageText;

		public SmsPreset() { }

		public string Name { get { return name; } set { name = value; } }
		public string MessageText { get { return messageText; } set { messageText = value; } }

		public string SubstitutePlaceholders(Dictionary<string, string> customParameters) {
			string result = messageText;
			try {
				// Keys are replaced one after another, so a value that contains another key may
				// itself be replaced. On any exception, such as a null dictionary or null text,
				// the text built so far is returned.
				foreach (string key in customParameters.Keys) {
					string placeholder = key;
					result = result.Replace(placeholder, customParameters[key]);
				}
			} catch { }
			return result;
		}

		public override string ToString() {
			return name;
		}
	}
}
