using System;
using System.Drawing;
using System.Globalization;
using Brividor.ClientClassLibrary;
using Cryptware.NCNSAPI;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Builds a patient from the personal data file of an Italian health card (CNS).
	/// </summary>
	internal static class PatientImporter
	{
		// Field order of the card's personal data file.
		const int SurnameField = 3;
		const int NameField = 4;
		const int BirthDateField = 5;
		const int SexField = 6;
		const int TaxCodeField = 8;
		const int CitizenshipField = 9;
		const int BirthPlaceField = 10;
		const int CityField = 13;
		const int AddressField = 14;

		/// <summary>
		/// The birth date is stored on the card as ddMMyyyy; the sex as "M" or "F".
		/// </summary>
		public static Patient CreatePatientFromCard(CNS card)
		{
			string[] data = card.ReadDatiPersonali();

			DateTime birthDate = DateTime.ParseExact(data[BirthDateField], "ddMMyyyy", CultureInfo.InvariantCulture);
			Patient patient = new Patient(0, data[SurnameField], data[NameField], birthDate, DateTime.Now, Color.Black);

			patient.TaxIDNumber = data[TaxCodeField];
			patient.Nationality = data[CitizenshipField];
			patient.BirthPlace = data[BirthPlaceField];
			patient.City = data[CityField];
			patient.Address = data[AddressField];

			if (data[SexField] == "M")
				patient.Gender = Gender.Male;
			else if (data[SexField] == "F")
				patient.Gender = Gender.Female;
			else
				patient.Gender = Gender.Unspecified;

			return patient;
		}
	}
}
