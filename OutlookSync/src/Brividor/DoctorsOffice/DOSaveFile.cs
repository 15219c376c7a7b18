/*
 * Holds a serializable bundle of practice data (doctor, user, patients, visits, media, bills,
 * prestations, schedule colours) and builds one from patient lists imported from delimited text or
 * Excel sheets. Both importers create an empty bundle, turn each row into a string array and pass
 * it to ParsePatient, which reads columns by fixed position. The importers fill only
 * patientsWithoutVisits. The database constructor instead snapshots settings of the current doctor
 * and user, and visits, medias and bills start empty in every case.
 */
using System.Collections.Generic;
using Brividor.MedicalCabinetDatabase;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Billing;
using Brividor.Prestations;
using Brividor;
using System;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using OutlookSync;
using Brividor.VelriTra.Office;
using Brividor.DoctorsOffice.Properties;
using Brividor.WeeklyScheduleControl;
using OutlookSync;

namespace Brividor.DoctorsOffice {
	[Serializable]public class DOSaveFile {
		public Version version = new Version(1, 1, 0, 0);
		public Version doVersion;
		public Doctor doctor;
		public string user;
		public DateTime creationDate = DateTime.Now;
		public string fileName;

		public List<Patient> patientsWithoutVisits;
		public List<MedicalVisit> visits;
		public Dictionary<int, byte[]> medias;
		public List<Bill> bills;
		public List<Prestation> tasks;

		public List<AppointmentColour> scheduleCustomColours;

		/// <summary>
		/// Allocates the four collections that the importers fill. tasks and scheduleCustomColours
		/// stay null here, so bundles built only by this constructor, including both importers'
		/// results, carry no prestations or colours.
		/// </summary>
		public DOSaveFile() {
			patientsWithoutVisits = new List<Patient>();
			visits = new List<MedicalVisit>();
			medias = new Dictionary<int, byte[]>();
			bills = new List<Bill>();
			doVersion = AppEnvironment.AssemblyVersion;
		}

		/// <summary>
		/// Runs the parameterless constructor first so the lists exist, then copies the appointment
		/// colours, prestation list, doctor record and login name from the open database.
		/// </summary>
		public DOSaveFile(MainDatabase mDatabase)
			: this() {
			scheduleCustomColours = mDatabase.ScheduleDB.GetAppointmentColours(true);
			tasks = mDatabase.PrestationsDB.GetPrestationList(true);
			doctor = Doctor.GetByDoctorIndex(mDatabase.CurrentDoctor.DoctorIndex);
			user = mDatabase.CurrentUserDetails.LoginName;
		}

		/// <summary>
		/// Reads the whole file at once and parses each non-blank trimmed line as one patient,
		/// split on any of the given delimiter characters.
		/// </summary>
		internal static DOSaveFile LoadFromTextFile(string filename, char[] delimiters) {
			DOSaveFile result = new DOSaveFile();
			string[] lines = System.IO.File.ReadAllLines(filename);
			bool isFirstLine = true;
			for (int i = 0; i < lines.Length; i++) {
				string line = lines[i];
				if (!string.IsNullOrEmpty(line)) {
					string trimmedline = line.Trim();
					if (!string.IsNullOrEmpty(trimmedline)) {
						string[] fields = trimmedline.Split(delimiters);
						// Only the first non-blank line is checked for a header. If its first
						// field matches the header resource string, ignoring case, it is skipped;
						// later lines are never treated as headers.
						if (isFirstLine) {
							isFirstLine = false;
							if (fields.Length != 0 && string.Compare(fields[0], ResourceStrings2.GetString(30773), true) == 0) {
								continue;
							}
						}
						// Rows whose first field is empty yield null and are dropped.
						Patient patient = ParsePatient(fields);
						if (patient != null) {
							result.patientsWithoutVisits.Add(patient);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Drives the splash screen while importing. The importer's own progress is shown through
		/// OnExcelImportProgress, then the bar is reset to count worksheet rows during parsing.
		/// </summary>
		internal static DOSaveFile LoadFromExcelFile(string filename) {
			Brividor.CommonElleliaHelpers.SplashScreen.AutoAdvanceProgress = 0;
			Brividor.CommonElleliaHelpers.SplashScreen.ProgressOverflowToZero = false;
			Brividor.CommonElleliaHelpers.SplashScreen.Progress = 0;
			Brividor.CommonElleliaHelpers.SplashScreen.StatusText = ResourceStrings2.GetString(30788);
			// The handler is attached only around the ImportFromExcel call and detached right
			// after it, so repeated imports do not stack handlers.
			ExcelImporter.ProgressTracking += OnExcelImportProgress;

			DOSaveFile result = new DOSaveFile();

			object[,] cells = ExcelImporter.ImportFromExcel(filename, 0, 0);
			ExcelImporter.ProgressTracking -= OnExcelImportProgress;
			int columnCount = cells.GetLength(1);
			int rowCount = cells.GetLength(0);
			Brividor.CommonElleliaHelpers.SplashScreen.StatusText = ResourceStrings2.GetString(30825);
			Brividor.CommonElleliaHelpers.SplashScreen.ProgressBarMaximum = rowCount;
			Brividor.CommonElleliaHelpers.SplashScreen.Progress = 0;

			int row = 0;
			// Unlike the text importer, only the top-left cell decides whether row 0 is a header;
			// a match starts parsing at row 1.
			string cellText = cells[0, 0] != null ? cells[0, 0].ToString() : null;
			if (string.Compare(cellText, ResourceStrings2.GetString(30773), true) == 0) {
				row = 1;
			}
			while (row < rowCount) {
				// Empty cells stay null in fields, and ParsePatient stores them as null
				// properties; a null first cell makes the row be skipped.
				string[] fields = new string[columnCount];
				Brividor.CommonElleliaHelpers.SplashScreen.Progress = row;
				for (int i = 0; i < columnCount; i++) {
					object obj = cells[row, i];
					if (obj != null) {
						cellText = obj.ToString();
						// Column 2 is the birth date. A numeric cell such as 29221 becomes 1
						// January 1980 and is rewritten with the same format string that
						// ParsePatient tries first, so it parses on the first attempt. Text that
						// is not a number is kept unchanged.
						if (i == 2) {
							try {
								// The birth date column may hold an OLE Automation date number.
								double oaDate = double.Parse(cellText);
								DateTime dateTime = DateTime.FromOADate(oaDate);
								fields[i] = dateTime.ToString(ResourceStrings2.GetString(808));
							} catch {
								fields[i] = cellText;
							}
						} else {
							fields[i] = cellText;
						}
					}
				}
				Patient patient = ParsePatient(fields);
				if (patient != null) {
					result.patientsWithoutVisits.Add(patient);
				}
				row++;
			}
			return result;
		}

		/// <summary>
		/// Forwards the importer's progress to the splash bar; the message argument is not shown.
		/// </summary>
		private static void OnExcelImportProgress(int progress, int maximum, string message) {
			Brividor.CommonElleliaHelpers.SplashScreen.ProgressBarMaximum = maximum;
			Brividor.CommonElleliaHelpers.SplashScreen.Progress = progress;
		}

		/// <summary>
		/// Maps fields by position: 0 surname, 1 name, 2 birth date, 3 birth place, 4 gender, then
		/// address through profession. Index 18 is skipped, then come category, nationality, person
		/// type and three insurance fields, so the array needs at least 25 entries. Returns null
		/// when the surname is empty.
		/// </summary>
		private static Patient ParsePatient(string[] fields) {
			Patient patient = new Patient();
			int fieldIndex = 0;
			patient.Surname = fields[fieldIndex++];
			patient.Name = fields[fieldIndex++];
			if (string.IsNullOrEmpty(patient.Surname)) {
				return null;
			}
			DateTime dateTime = Brividor.ClientClassLibrary.Client.DefaultBirthDate;
			string birthDateText = fields[fieldIndex++];
			string[] dateFormats = new string[] {
				ResourceStrings2.GetString(808),
				ResourceStrings2.GetString(24077),
				ResourceStrings2.GetString(30868),
				ResourceStrings2.GetString(30885)
			};
			int formatIndex = 0;
			bool parsed;
			// Tries the four formats in order with the invariant culture and stops at the first
			// match.
			do {
				parsed = DateTime.TryParseExact(birthDateText, dateFormats[formatIndex++], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out dateTime);
			} while (!parsed && formatIndex < dateFormats.Length);
			if (!parsed) {
				try {
					// Fallback for day/month/year text split on '/' or '-': "7-3-1980" splits to
					// 7, 3, 1980 and gives 7 March 1980. Any parse or range error leaves parsed
					// false.
					string[] dateParts = birthDateText.Split(new char[] {
						'/',
						'-'
					});
					dateTime = new DateTime(int.Parse(dateParts[2]), int.Parse(dateParts[1]), int.Parse(dateParts[0]));
					parsed = true;
				} catch {
				}
			}
			// A failed TryParseExact leaves dateTime at DateTime.MinValue, so it must be reset to
			// the default birth date here.
			if (!parsed) {
				dateTime = Brividor.ClientClassLibrary.Client.DefaultBirthDate;
			}
			patient.BirthDate = dateTime;
			patient.BirthPlace = fields[fieldIndex++];
			string genderText = fields[fieldIndex++];
			// Only the first character counts and case matters: 'F' or 'M', and anything else
			// gives Unspecified. An empty field leaves Gender untouched.
			if (!string.IsNullOrEmpty(genderText)) {
				char c = genderText[0];
				switch (c) {
				case 'F':
					patient.Gender = Brividor.ClientClassLibrary.Gender.Female;
					break;
				case 'M':
					patient.Gender = Brividor.ClientClassLibrary.Gender.Male;
					break;
				default:
					patient.Gender = Brividor.ClientClassLibrary.Gender.Unspecified;
					break;
				}
			}
			patient.Address = fields[fieldIndex++];
			patient.PostalCode = fields[fieldIndex++];
			patient.City = fields[fieldIndex++];
			patient.Province = fields[fieldIndex++];
			patient.PhoneNumber = fields[fieldIndex++];
			patient.MobileNumber = fields[fieldIndex++];
			patient.OfficeNumber = fields[fieldIndex++];
			patient.TaxIDNumber = fields[fieldIndex++];
			patient.TaxIDNumber2 = fields[fieldIndex++];
			patient.SSNumber = fields[fieldIndex++];
			patient.OtherID = fields[fieldIndex++];
			patient.Email = fields[fieldIndex++];
			patient.Profession = fields[fieldIndex++];
			fieldIndex++;
			patient.Category = fields[fieldIndex++];
			patient.Nationality = fields[fieldIndex++];
			string personTypeText = fields[fieldIndex++];
			// 'P' marks a person and 'S' a society. Any other first letter or an empty field
			// leaves IsSociety at the Patient default.
			if (!string.IsNullOrEmpty(personTypeText)) {
				char c2 = personTypeText[0];
				switch (c2) {
				case 'P':
					patient.IsSociety = false;
					break;
				case 'S':
					patient.IsSociety = true;
					break;
				}
			}
			patient.InsuranceAsl = fields[fieldIndex++];
			patient.InsuranceType = fields[fieldIndex++];
			patient.InsuranceName = fields[fieldIndex++];
			return patient;
		}
	}
}
