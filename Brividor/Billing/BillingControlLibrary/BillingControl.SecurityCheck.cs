/*
 * Checks whether the activation key matches a hash stored in the registry, and reports whether the
 * code is running inside Visual Studio. CheckSecurityFingerprint builds an input string from the
 * key, registry values, a rounded doctor count, the trial flag, resource strings and the entry
 * assembly's major.minor version. It hashes that string with ComputeUrlEncodedSha1 and compares
 * the result with the cached value. If the first form does not match, it tries a second
 * resource-string variant and then a date-based form for each of the next 100 days.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.Billing;
using BillPrinting;
using Brividor.GenericDatabaseLibrary;
using Brividor.GenericDatabaseLibrary;
using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Brividor.Prestations;
using System.Data.OleDb;
using Brividor.WarehouseClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.ExtendedElleliaControls;
using System.Reflection;

namespace Brividor.Billing.BillingControlLibrary {
	/// <summary>	
	/// Контрол модуля "Биллинг" 
	/// </summary>
	public partial class BillingControl : UserControl {
		/// <summary>	
		/// Проверка, находится ли компонент в режиме разработки	 
		/// </summary>
		/// <value>Возвращает true, если код выполняется в среде разработки</value>
		public bool DesignMode {
			get {
				var proc = Process.GetCurrentProcess();
				return proc.ProcessName == "devenv" /* Visual Studio */;
			}
		}

		#region Security Check
		/// <summary>	
		/// Проверяет подпись Activation key.
		/// </summary>
		/// <param name="activationKey">Activation key.</param>
		/// <returns> Возвращает true в случае успешной проверки							 </returns>
		public bool CheckSecurityFingerprint(string activationKey) {
			// In Visual Studio the whole check is skipped and the key is accepted.
			if(DesignMode) return true;

			string reg = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Vision";
			string cache = (string)Microsoft.Win32.Registry.GetValue(reg, "MS0009", "");
			string salt = (string)Microsoft.Win32.Registry.GetValue(reg, "MS001", "");
			string sqlAss = (string)Microsoft.Win32.Registry.GetValue(reg, "MS0019", "");
			int cnt1 = DatabaseHelper.DoctorCount;
			// Rounds the doctor count up to a multiple of ten, except that 1 stays 1. For example,
			// 15 gives (int)(1.4 + 1.0) * 10 = 20, 10 gives 10, and 0 gives 0.
			int cnt = (cnt1 == 1) ? 1 : (int)((double)(cnt1 - 1) / 10 + 1.0) * 10;

			// A salt ending in ".K2" maps the count onto fixed tiers instead. For example, 30
			// becomes 50 and anything above 75 becomes 1000.
			if(salt.EndsWith(".K2")) {
				if(cnt <= 4) cnt = 4;
				else if(cnt <= 10) cnt = 10;
				else if(cnt <= 20) cnt = 20;
				else if(cnt <= 50) cnt = 50;
				else if(cnt <= 75) cnt = 75;
				else cnt = 1000;

			}
			int trial = (int)Microsoft.Win32.Registry.GetValue(reg, "MS0010", 0);
			string vers = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileVersion;
			var vers_arr = new Version(vers);

			// Non-string parts are joined through their ToString text. vers_arr.ToString(2) keeps
			// only the major and minor parts, so builds and revisions of one minor version give
			// the same input.
			string input = activationKey + Type.EmptyTypes + sqlAss + System.Configuration.ConfigurationPropertyOptions.IsDefaultCollection + salt + Encoding.ASCII + (trial == 1 ? "for fun" : "not for fun") + cnt + System.Configuration.ConfigurationSaveMode.Full + BillPrinting.ResourceStrings.GetString(10442) + 1471 + BillPrinting.ResourceStrings.GetString(10467) + 1471 + Type.Missing + vers_arr.ToString(2);
			// Interleaves each character with its mirror from the end, so "abc" becomes "acbbca"
			// and the hashed text is twice as long.
			char[] arr = new char[input.Length * 2];
			for(int i = 0; i < input.Length; i++) {
				arr[i * 2] = input[i];
				arr[i * 2 + 1] = input[input.Length - 1 - i];
			}
			string key = ComputeUrlEncodedSha1(new string(arr));

			if(key != cache) {
				// Differs from the first input only in one resource string, so a key made for
				// either variant is accepted.
				input = activationKey + Type.EmptyTypes + sqlAss + System.Configuration.ConfigurationPropertyOptions.IsDefaultCollection + salt + Encoding.ASCII + (trial == 1 ? "for fun" : "not for fun") + cnt + System.Configuration.ConfigurationSaveMode.Full + BillPrinting.ResourceStrings.GetString(10476) + 1471 + BillPrinting.ResourceStrings.GetString(10467) + 1471 + Type.Missing + vers_arr.ToString(2);
				arr = new char[input.Length * 2];
				for(int i = 0; i < input.Length; i++) {
					arr[i * 2] = input[i];
					arr[i * 2 + 1] = input[input.Length - 1 - i];
				}
				key = ComputeUrlEncodedSha1(new string(arr));
				if(key == cache) return true;
			}
			if(key != cache) {

				// For versions 4.3 and later the count is left out of the input, and a date is
				// included instead.
				var now = DateTime.Now; var date = now.Date;
				string version = cnt.ToString();
				if(vers_arr >= new Version(4, 3, 0, 0)) version = "";
				// Tries today and the next 99 days, so any date-based key whose date falls in that
				// window is accepted.
				for(int c = 0; c < 100; c++) {
					now = date.AddDays(c);
					var ds = now.ToString(@"dd.MM.yyy");
					input = activationKey + Type.EmptyTypes + sqlAss + System.Configuration.ConfigurationPropertyOptions.IsDefaultCollection + salt + Encoding.ASCII + (trial == 1 ? "for fun" : "not for fun") + version + ds + System.Configuration.ConfigurationSaveMode.Full + BillPrinting.ResourceStrings.GetString(10530) + 1471 + BillPrinting.ResourceStrings.GetString(10467) + 1471 + Type.Missing + vers_arr.ToString(2);
					arr = new char[input.Length * 2];
					for(int i = 0; i < input.Length; i++) {
						arr[i * 2] = input[i];
						arr[i * 2 + 1] = input[input.Length - 1 - i];
					}
					key = ComputeUrlEncodedSha1(new string(arr));
					if(key == cache) return true;
				}
				return false;
			}
			// Reached only when the first input's hash already matched the cached value.
			return true;
		}
		/// <summary>
		/// Вычисляет SHA1 для строки
		/// </summary>
		/// <param name="text">Строка</param>
		/// <returns>Строковое представление хэша SHA1</returns>
		private string ComputeUrlEncodedSha1(string text) {
			ASCIIEncoding enc = new ASCIIEncoding();
			// ASCII encoding turns any non-ASCII character into '?', so such characters do not
			// change the hash.
			byte[] buffer = enc.GetBytes(text);
			System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
			// The Base64 hash is URL-encoded, so the cached registry value must be stored in the
			// same escaped form to compare equal.
			return System.Web.HttpUtility.UrlEncode(System.Convert.ToBase64String(sha1.ComputeHash(buffer)));

		}
		#endregion

	}
}
