/*
 * Models one numbered lab file for a patient at a location and holds its test lines, from which it
 * derives the total price, test count, materials list, joined notes and default pickup delay. Many
 * read-only properties flatten related objects into plain values for display and searching,
 * returning 0 or null when the object is missing, though the patient and location properties
 * assume those objects are set. A static constructor builds shared sentinel objects, each with ID
 * 0, before first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brividor.CommonElleliaHelpers;
using Brividor.Billing;
using Brividor.ClientClassLibrary;
using AssemblyMetadata;


namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabFile
	{
		/// <summary>
		/// Names the fields of a lab file; FindLabFileData.SortField has this type and defaults to
		/// Date.
		/// </summary>
		[Serializable]
		public enum LabFileField {
			ID,
			Number,
			Date,
			Location,
			PatientFullName,
			Company,
			PrescribingDoctor,
			ReadyForPickup,
			Notes,
			Urgent,
			Printed,
			Handed,
			SendByEmail,
			Bill,
			PatientWorkplace,
			CompanyName,
			LocationName
		};

		/// <summary>
		/// Ready-for-pickup starts equal to the file date, and the test list starts empty rather
		/// than null, so the totals below can loop over it at once.
		/// </summary>
		public LabFile(int number, DateTime date, LabLocation location, Patient patient)
		{
			this.Location = location;
			this.Number = number;
			this.Date = this.ReadyForPickup = date;
			this.Patient = patient;

			this.LabFileTests = new List<LabFileTest>();
		}

		public int ID { get; set; }
		public int Number { get; set; }
		public DateTime Date { get; set; }
		public LabLocation Location { get; set; }
		public Patient Patient { get; set; }
		public Client Company { get; set; }
		private static Client noCompany;

		public static Client NoCompany
		{
			get { return noCompany; }
			private set { noCompany = value; }
		}

		public LabPrescribingDoctor PrescribingDoctor { get; set; }
		public string PatientWorkplace { get; set; }
		public DateTime ReadyForPickup { get; set; }
		public string Notes { get; set; }
		public bool Urgent { get; set; }
		public bool Printed { get; set; }
		public bool Handed { get; set; }
		public bool SendByEmail { get; set; }
		public IBillBaseInfo Bill { get; set; }
		public List<LabFileTest> LabFileTests { get; set; }

		/// <summary>
		/// Returns 0 when no location is set, the same ID the LocationError sentinel carries, so
		/// Equals treats a missing location and that sentinel alike.
		/// </summary>
		public int LocationID
		{
			get
			{
				if (this.Location != null)
				{
					return this.Location.ID;
				}
				else
				{
					return 0;
				}
			}
		}
		public int PrescribingDoctorID
		{
			get
			{
				if (this.PrescribingDoctor != null)
				{
					return this.PrescribingDoctor.ID;
				}
				else
				{
					return 0;
				}
			}
		}

		public string PrescribingDoctorName
		{
			get
			{
				if (this.PrescribingDoctor != null)
				{
					return this.PrescribingDoctor.Name;
				}
				else
				{
					return null;
				}
			}
		}

		public string CompanyName
		{
			get
			{
				if (this.Company != null)
				{
					return this.Company.FullName;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns 0 both for no company and for the NoCompany sentinel, whose ID is 0, so Equals
		/// treats the two alike.
		/// </summary>
		public int CompanyID
		{
			get
			{
				if (this.Company != null)
				{
					return this.Company.ID;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// True only for a real company: a null Company and the shared NoCompany sentinel both
		/// count as none.
		/// </summary>
		public bool HasCompany
		{
			get
			{
				return (this.Company != null) && (this.Company != LabFile.NoCompany);
			}
		}

		/// <summary>
		/// Patient's Name
		/// </summary>
		public string PatientName
		{
			// Like the other patient properties, this reads through Patient without a null check,
			// so the file must have a patient.
			get { return this.Patient.Name; }
		}

		/// <summary>
		/// Patient's Surname
		/// </summary>
		public string PatientSurname
		{
			get { return this.Patient.Surname; }
		}

		/// <summary>
		/// Patient's FullName (Surname and Name)
		/// </summary>
		public string PatientFullName
		{
			get { return this.Patient.FullName; }
		}

		/// <summary>
		/// Patient's birthdate
		/// </summary>
		public DateTime PatientBirthdate
		{
			get { return this.Patient.BirthDate; }
		}

		/// <summary>
		/// Patient's address
		/// </summary>
		public string PatientAddress
		{
			get { return this.Patient.FullAddress; }
		}

		/// <summary>
		/// Patient's address on the same line (using commas instead of new lines)
		/// </summary>
		public string PatientAddressOneLine
		{
			get { return this.Patient.OneLineFullAddress; }
		}

		/// <summary>
		/// Patient's phone number (first one, either fixed or mobile)
		/// </summary>
		public string PatientPhone
		{
			get { return this.Patient.AnyPhoneNumber; }
		}

		/// <summary>
		/// Patient's sex/gender ('M'/'F')
		/// </summary>
		public string PatientSexLetter
		{
			get { return this.Patient.GenderLetter; }
		}

		/// <summary>
		/// Patient's Tax ID Number
		/// </summary>
		public string PatientTaxIDNumber
		{
			get { return this.Patient.TaxIDNumber1or2; }
		}

		/// <summary>
		/// Laboratory's location's name
		/// </summary>
		public string LocationName
		{
			// Reads through Location without a null check, unlike LocationID.
			get { return this.Location.Name; }
		}

		/// <summary>
		/// Laboratory's location's notes
		/// </summary>
		public string LocationNotes
		{
			get { return this.Location.Notes; }
		}

		/// <summary>
		/// "Sì" (ie: yes, in PrintedString), or "No".
		/// </summary>
		public string PrintedString
		{
			get {
				return (this.Printed) ? LocalizedStrings.YesString : LocalizedStrings.NoString;
			}
		}

		/// <summary>
		/// "Sì" (ie: yes, in HandedString), or "No".
		/// </summary>
		public string HandedString
		{
			get {
				return (this.Handed) ? LocalizedStrings.YesString : LocalizedStrings.NoString;
			}
		}

		/// <summary>
		/// "Sì" (ie: yes, in UrgentString), or "No".
		/// </summary>
		public string UrgentString
		{
			get {
				return (this.Urgent) ? LocalizedStrings.YesString : LocalizedStrings.NoString;
			}
		}

		/// <summary>
		/// "Sì" (ie: yes, in SendByEmailString), or "No".
		/// </summary>
		public string SendByEmailString
		{
			get {
				return (this.SendByEmail) ? LocalizedStrings.YesString : LocalizedStrings.NoString;
			}
		}

		public int BillID
		{
			get {
				// 0 means no bill.
				if (this.Bill == null) {
					return 0;
				} else {
					return this.Bill.ID;
				}
			}
		}

		public int ReadyForPickupDefaultDays
		{
			get {
				// Largest DaysRequired over the file's tests, 0 when there are none; e.g. tests
				// needing 2 and 5 days give 5.
				int result = 0;
				foreach (LabFileTest file in LabFileTests) {
					result = Math.Max(result, file.LabTest.DaysRequired);
				}

				return result;
			}
		}

		public float TotalPrice
		{
			get {
				// Sums each line's price times quantity.
				float result = 0;
				foreach (LabFileTest file in LabFileTests) {
					result += file.TotalPrice;
				}
				return result;
			}
		}

		public string TotalPriceString
		{
			get { return this.TotalPrice.ToString(Statics.CurrentNumberFormat); }
		}

		public int TestCount
		{
			get {
				
				// Counts test units, not lines: one line with quantity 3 adds 3.
				int res = 0;
				foreach(LabFileTest file in this.LabFileTests) {
					res += file.Quantity;
				}
				return res;
			}
		}

		/// <summary>
		/// This way a laboratory file might have more than 1 of the same test. Useful e.g. when printing labels;
		/// </summary>
		/// <returns>The materials.</returns>
		public List<LabMaterial> LabMaterials
		{
			get {

				List<LabMaterial> res = new List<LabMaterial>();
				foreach (LabFileTest file in this.LabFileTests) {

					// Tests without a material add nothing.
					if (file.LabTest.LabMaterial != null) {

						LabMaterial currentTest = file.LabTest.LabMaterial;

						// A material shared by several tests is not summed but raised to the
						// largest need: if test A needs 2 of material M with quantity 1, and test
						// B needs 1 of M with quantity 3, A adds 2, then B finds 2 already present
						// and adds 1, leaving 3 copies of M.
						int totalExpectedMaterials = file.LabTest.LabMaterialQuantity * file.Quantity;
						int currentMaterialInRes = res.FindAll(c => c.ID == currentTest.ID).Count;

						for (int i = currentMaterialInRes; i < totalExpectedMaterials; i++) {
							res.Add(currentTest);
						}
					}
				}

				return res;
			}
		}

		/// <summary>
		/// Usefull when we want to put the tests' notes on the envelope label.
		/// </summary>
		/// <value>The tests notes.</value>
		public string TestsNotes
		{
			get {
				// Joins non-empty test notes with "; ", so notes "fasting" and "morning" give
				// "fasting; morning"; the result is empty when no test has notes.
				string res = "";
				foreach (LabFileTest file in this.LabFileTests) {

					if (!String.IsNullOrEmpty(file.LabTest.Notes)) {
						if (!String.IsNullOrEmpty(res)) {
							res += "; ";
						}
						res += file.LabTest.Notes;
					}
				}
				return res;
			}
		}

		/// <summary>
		/// Compares content fields rather than ID: number, location, doctor, workplace, both dates,
		/// patient ID, company, notes and bill; the yes/no flags and the test list are not
		/// compared. Missing location, doctor, company and bill compare by their ID of 0, and a
		/// null Patient on either side throws.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is LabFile) {

				LabFile file = (LabFile)obj;

				if (file.Number != this.Number) {
					return false;
				}
				if (file.LocationID != this.LocationID) {
					return false;
				}
				if (file.PrescribingDoctorID != this.PrescribingDoctorID) {
					return false;
				}
				if (file.PatientWorkplace != this.PatientWorkplace) {
					return false;
				}
				if (file.Date != this.Date) {
					return false;
				}
				if (file.Patient.ID != this.Patient.ID) {
					return false;
				}
				if (file.CompanyID != this.CompanyID) {
					return false;
				}
				if (file.Notes != this.Notes) {
					return false;
				}
				if (file.ReadyForPickup != this.ReadyForPickup) {
					return false;
				}
				if (file.BillID != this.BillID) {
					return false;
				}

				return true;

			} else {
				return false;
			}
		}

		public override string ToString()
		{
			// Formats as the localized lab-file word, the number, then the date in the current
			// culture's default format.
			return String.Format("{0} {1} - {2}", LocalizedStrings.LabFileString, this.Number, this.Date);
		}

		private static LabPrescribingDoctor noPrescribingDoctor;
		public static LabPrescribingDoctor NoPrescribingDoctor
		{
			get { return noPrescribingDoctor; }
			private set { noPrescribingDoctor = value; }
		}
		private static LabLocation locationError;
		public static LabLocation LocationError
		{
			get { return locationError; }
			private set { locationError = value; }
		}

		/// <summary>
		/// Runs once before LabFile is first used and builds the three sentinels, each with ID 0,
		/// so code comparing IDs treats them as none.
		/// </summary>
		static LabFile()
		{
			NoCompany = new Client(0, LocalizedStrings.NoneString, "", DateTime.MinValue, DateTime.MinValue, System.Drawing.Color.Black);

			NoPrescribingDoctor = new LabPrescribingDoctor() {
				ID = 0,
				Code = null,
				Name = LocalizedStrings.NoneString
			};


			LocationError = new LabLocation
			{
				ID = 0,
				Name = LocalizedStrings.ErroreNellaListaPuntiPrelievo,
				ShortCode = "!"
			};

		}

		/// <summary>
		/// Signature for a callback that produces a bill for a given lab file.
		/// </summary>
		public delegate IBillBaseInfo CreateBillHandler(LabFile labFile);
	}
}
