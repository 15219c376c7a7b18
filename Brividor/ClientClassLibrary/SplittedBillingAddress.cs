/*
 * Splits a billing address stored as one '§'-separated string into public fields, and builds such
 * strings back. Reading accepts two layouts. In the six-part layout, part 3 is a whole address
 * that AddressHelper.ParseFullAddress breaks up. In the nine-part layout, street, postal code,
 * city and province come separately. Both writers produce only the nine-part layout, so a six-part
 * record saved again turns into the nine-part form.
 */
using System;
using Brividor.VelriTra;
using Brividor.VelriTra.People;
using DA = Brividor.VelriTra.People.AddressHelper;

namespace Brividor.ClientClassLibrary
{
	public class SplittedBillingAddress
	{
		public string surname;
		public string name;
		public bool isSociety;
		public string legacyFullAddress;
		public string streetAddress;
		public string postalCode;
		public string city;
		public string province;
		public string taxID1;
		public string taxID2;
		private static char[] splitChar = new char[] { '§' };

		public SplittedBillingAddress(string csvBillingAddress)
		{
			// Any other part count leaves every field null and isSociety false, and a null
			// argument throws; "S§N§1§Street§PC§City§Pr§T1§T2" splits into nine parts.
			string[] sa = csvBillingAddress.Split(splitChar);

			if (sa.Length == 6)
			{
				surname = sa[0];
				name = sa[1];
				// Only the exact text "1" marks a society.
				isSociety = sa[2] == "1";
				legacyFullAddress = sa[3];
				DA.Address addr = DA.ParseFullAddress(this.legacyFullAddress);
				this.streetAddress = addr.Street;
				this.postalCode = addr.PostalCode;
				this.city = addr.City;
				this.province = addr.Province;
				taxID1 = sa[4];
				taxID2 = sa[5];
			}
			else if (sa.Length == 9)
			{
				surname = sa[0];
				name = sa[1];
				isSociety = sa[2] == "1";
				streetAddress = sa[3];
				postalCode = sa[4];
				city = sa[5];
				province = sa[6];
				taxID1 = sa[7];
				taxID2 = sa[8];
			}
		}

		public bool LoadedFromLegacy
		{
			get
			{
				// True only after a six-part string was read, unless legacyFullAddress is assigned
				// afterwards.
				return this.legacyFullAddress != null;
			}
		}

		public string FullName
		{
			get
			{
				// With an empty name the result is the surname alone, with no trailing space.
				string fullName = this.surname;
				if (!string.IsNullOrEmpty(this.name))
				{
					fullName += " " + this.name;
				}
				return fullName;
			}
		}

		/// <summary>
		/// Used when creating DB storable strings
		/// </summary>
		public static string GetCSVBillingAddress(SplittedBillingAddress splittedAddress)
		{
			// Values must not contain '§', or reading the result back gives a different part
			// count; null values become empty parts.
			return string.Format("{0}§{1}§{2}§{3}§{4}§{5}§{6}§{7}§{8}",
				splittedAddress.surname,
				splittedAddress.name,
				splittedAddress.isSociety ? '1' : '0',
				splittedAddress.streetAddress,
				splittedAddress.postalCode,
				splittedAddress.city,
				splittedAddress.province,
				splittedAddress.taxID1,
				splittedAddress.taxID2
				);
		}

		public static string GetCSVBillingAddress(string surname, string name, bool isSociety, string streetAddress, string postalCode, string city, string province, string taxID1, string taxID2)
		{
			return string.Format("{0}§{1}§{2}§{3}§{4}§{5}§{6}§{7}§{8}",
				surname,
				name,
				isSociety ? '1' : '0',
				streetAddress,
				postalCode,
				city,
				province,
				taxID1,
				taxID2
				);
		}
	}
}
