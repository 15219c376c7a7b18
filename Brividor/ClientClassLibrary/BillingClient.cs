/*
 * Holds the personal, address and tax data used to bill a client, on top of the id, name, surname
 * and birth date kept by Client. It can be filled from a GenericClient, which copies identity and
 * address and leaves both tax IDs empty. It can also be filled from a Patient, which takes that
 * same path first and then adds the tax IDs, billing address and default payment method. The
 * explicit conversions wrap these constructors and map null to null, and the address display
 * properties hand the stored parts to GenericClient helpers.
 */
using System;

namespace Brividor.ClientClassLibrary
{
	// does NOT inherit from Patient, but must contain the same patient info fields (only)
	[Serializable]
	public class BillingClient : Client, IHasAddress, IHasTaxIDNumber, IHasBillingAddress, IHasGender, ICloneable
	{
		protected string taxIDNumber;
		protected string taxIDNumber2;
		protected string address;
		protected string postalCode;
		protected string city;
		protected string province;
		protected string billingAddress;
		protected bool isSociety;
		protected Gender gender = Gender.Unspecified;

		public BillingClient()
			: base()
		{
		}

		/// <summary>
		/// Fields are copied straight from generic; birthDate is set on the field, so the BirthDate
		/// setter's 1900–2078 clamp is not applied, CreationDate keeps the construction time and
		/// Colour is not copied.
		/// </summary>
		public BillingClient(GenericClient generic)
		{
			this.id = generic.ID;
			this.name = generic.Name;
			this.surname = generic.Surname;
			this.birthDate = generic.BirthDate;
			this.isSociety = generic.IsSociety;
			this.Gender = generic.Gender;
			this.address = generic.Address;
			this.postalCode = generic.PostalCode;
			this.city = generic.City;
			this.province = generic.Province;
			this.taxIDNumber = "";
			this.taxIDNumber2 = "";
		}

		/// <summary>
		/// Runs the GenericClient constructor first, so the empty tax IDs it sets are then replaced
		/// with the patient's values.
		/// </summary>
		public BillingClient(Patient patient)
			: this((GenericClient)patient)
		{
			this.taxIDNumber = patient.TaxIDNumber;
			this.taxIDNumber2 = patient.TaxIDNumber2;
			this.BillingAddress = patient.BillingAddress;
			this.DefaultPaymentMethod = patient.DefaultPaymentMethod;
		}

		public static explicit operator BillingClient(Patient patient)
		{
			if (patient != null) return new BillingClient(patient);
			return null;
		}

		public static explicit operator BillingClient(GenericClient generic)
		{
			if (generic != null) return new BillingClient(generic);
			return null;
		}

		public static BillingClient PatientToBillingClientConverter(Patient patient)
		{
			return (BillingClient)patient;
		}

		/// <summary>
		/// Dati anagrafici paziente
		/// </summary>
		public string TaxIDNumber
		{
			get { return taxIDNumber; }
			set { taxIDNumber = value; }
		}
		public string TaxIDNumber2
		{
			get { return taxIDNumber2; }
			set { taxIDNumber2 = value; }
		}
		/// <summary>
		/// Falls back to the second tax ID only when the first is null or empty: "" and "X" give
		/// "X", and when both are empty the second is returned as it stands.
		/// </summary>
		public string TaxIDNumber1or2
		{
			get
			{
				if (string.IsNullOrEmpty(taxIDNumber))
					return taxIDNumber2;
				else
					return taxIDNumber;
			}
		}
		public string Address
		{
			get { return this.address; }
			set { address = value; }
		}
		public string PostalCode
		{
			get { return this.postalCode; }
			set { postalCode = value; }
		}
		public string City
		{
			get { return this.city; }
			set { city = value; }
		}
		public string Province
		{
			get { return this.province; }
			set { province = value; }
		}
		public string FullAddress
		{
			get
			{
				return GenericClient.GetFullAddress(address, postalCode, city, province);
			}
		}
		public string OneLineAddress
		{
			get
			{
				// Each CRLF becomes ", ", so two stored lines "Street 1" and "Floor 2" read
				// "Street 1, Floor 2"; a bare LF is left unchanged.
				if (address != null) return address.Replace("\r\n", ", ");
				return null;
			}
		}
		public string OneLineFullAddress
		{
			get
			{
				string fullAddress = this.FullAddress;
				// An empty full address yields null, not an empty string.
				if (!string.IsNullOrEmpty(fullAddress))
					return fullAddress.Replace("\r\n", ", ");
				return null;
			}
		}
		public string AddressNoNumber
		{
			get
			{
				return GenericClient.GetAddressNoNumber(address, false);
			}
		}
		public string AddressNumber
		{
			get
			{
				return GenericClient.GetAddressNumber(address, false);
			}
		}
		public string BillingAddress
		{
			get { return this.billingAddress; }
			set { billingAddress = value; }
		}
		public int DefaultPaymentMethod { get; set; }

		public Gender Gender
		{
			get { return this.gender; }
			set { this.gender = value; }
		}
		/// <summary>
		/// Hides the virtual Client.IsSociety rather than overriding it; a Client-typed reference
		/// still reaches this field because the base getter reads IHasGender.IsSociety, which this
		/// property implements.
		/// </summary>
		public bool IsSociety
		{
			get
			{
				// if the property is set manually, it has to be used
				// keeping it in its own variable
				return this.isSociety;
			}
			set
			{
				this.isSociety = value;
			}
		}

		public string GenderString
		{
			// match Gender to string
			get
			{
				switch (this.Gender)
				{
					case Gender.Male:
						return Brividor.ClientClassLibrary.Properties.Resources.MaleString;
					case Gender.Female:
						return Brividor.ClientClassLibrary.Properties.Resources.FemaleString;
					case Gender.Unspecified:
						return Brividor.ClientClassLibrary.Properties.Resources.UndefinedString;
					default:
						// Any Gender value other than the three named ones maps to null.
						return null;
				}
			}
		}


		#region ICloneable Members

		/// <summary>
		/// Shallow copy: value fields are duplicated, and reference fields point to the same
		/// objects.
		/// </summary>
		public object Clone()
		{
			return (BillingClient)this.MemberwiseClone();
		}
		#endregion
	}
}
