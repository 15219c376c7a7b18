/*
 * Casts loosely typed values to string, int or float, and gives "" or 0 when the cast throws;
 * ReplaceTokens turns three lowercase percent-escapes into ':', '/' and a space.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services.Description;

namespace App.Resources {
	static class SafeCast {
		public static string AsString(object value) {
			try {
				// A null casts to null without throwing, so null comes back, not "".
				return (string)value;
			} catch {
				return "";
			}
		}
		public static int AsInt(object value) {
			try {
				return (int)value;
			} catch {
				return 0;
			}
		}
		public static float AsFloat(object value) {
			try {
				return (float)value;
			} catch {
				return 0;
			}
		}
		public static string ReplaceTokens(string text) {
			return text.Replace("%3a", ":").Replace("%2f", "/").Replace("%2b", " ");
		}
	}

	class AssemblyInfoAttribute : Attribute {
		public AssemblyInfoAttribute(string str) {

		}
	}
}
