/*
 * Holds the listing's settings as one serializable object, with public fields and auto-properties
 * for layout, patient entry, profile, export, privacy form and referrals. The constructor sets
 * default fonts, capitalization, label settings and empty referral lists for objects created with
 * new. The two private collections are exposed only through getters that recreate them when null.
 * A binary read-back bypasses constructors and field initializers, so these getters are what makes
 * those collections usable after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;
using Brividor.VelriTra.Office;
using Brividor.ClientListingControlLibrary.Reports;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Settings of the patient listing: layout, fonts, export, privacy form and referral edits.
	/// Stored serialized (binary) with the other program options.
	/// </summary>
	[Serializable]
	public class ClientControlOptions
	{
		// layout
		public int clientInfoSplitterDistance;
		/// <summary>
		/// Binary serialization stores every field by name, including the hidden backing fields of
		/// auto-properties. Renaming a field or property here stops older stored options from
		/// filling it.
		/// </summary>
		public int clientListSplitterDistance;
		public bool autoShowHints = true;

		/// <summary>
		/// Fixed at three entries. The getter hands out this array itself, so
		/// ClientListColumnWidth[1] = 120 writes straight into the stored options.
		/// </summary>
		private int[] clientListColumnWidth = new int[3];
		/// <summary>
		/// As with the widths, the getter returns the live list, so searches added by callers are
		/// saved with the options.
		/// </summary>
		private List<FindClientData> savedSearches = new List<FindClientData>();

		public ClientControlOptions()
		{
			// Defaults are 10 pt regular and 12 pt bold in the generic sans-serif family. Font is
			// serializable, so a chosen font is stored with the rest.
			this.ProfileDefaultFont = new Font(FontFamily.GenericSansSerif, 10f);
			this.ProfileHeaderFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
			// NewClientDialog reads this to title-case the surname and name typed for a new
			// patient.
			this.PatientCaps = PatientCapitalization.FirstUpper;
			this.PatientLabelSettings = new PatientLabelSettings();
			// Both referral lists start empty so callers can add to them without a null check.
			this.ReferralIDsToDelete = new List<int>();
			this.ReferralIDsToJoin = new List<int[]>();
		}

		/// <summary>
		/// Widths of the first three columns of the patient list; 0 means never stored.
		/// </summary>
		public int[] ClientListColumnWidth
		{
			get
			{
				// An options object read back from a stream that lacks this field has it null,
				// because the initializer does not run then. The getter replaces it with three
				// zeros, meaning "no width stored".
				if (this.clientListColumnWidth == null)
					this.clientListColumnWidth = new int[3];
				return this.clientListColumnWidth;
			}
		}

		public List<FindClientData> SavedSearches
		{
			get
			{
				if (this.savedSearches == null)
					this.savedSearches = new List<FindClientData>();
				return this.savedSearches;
			}
		}

		/// <summary>
		/// Not set by the constructor, so it is null until someone assigns it.
		/// </summary>
		public NonSharedOptions NonSharedOptions { get; set; }

		// patient data
		public bool WarnIfNoBirthdateEntered { get; set; }
		public bool SpacingInCodiceFiscale { get; set; }
		public bool AutoDetectPatientGender { get; set; }
		public bool DisableAutoSuggest { get; set; }
		public PatientCapitalization PatientCaps { get; set; }
		public bool CallToActive { get; set; }
		public string DefaultInternationalPrefix { get; set; }
		public bool UseCardReader { get; set; }
		public bool HideBackground { get; set; }
		public bool HideDidNotCome { get; set; }

		// profile
		public Font ProfileDefaultFont { get; set; }
		public Font ProfileHeaderFont { get; set; }
		public PageSettings ProfilePageSettings { get; set; }

		// export
		public string CsvExportSeparator { get; set; }
		public bool EBridgeToUppercase { get; set; }
		public bool ReplaceNewLineWhenExportingToText { get; set; }
		public Font ExportNameFont { get; set; }
		public Font ExportNormalFont { get; set; }
		public ImportExportOptions PatientExportSettingsExcel { get; set; }
		public ImportExportOptions PatientExportSettingsCSV { get; set; }
		public PatientLabelSettings PatientLabelSettings { get; set; }

		// privacy form
		public string PrivacyFormOwner { get; set; }
		public int PrivacyFormTemplateID { get; set; }
		public bool ArchivePrivacyPDF { get; set; }
		public HeadingInfo PrivacyFormHeading { get; set; }
		public HeadingInfo PrivacyFormFooter { get; set; }
		public List<HeadingInfo> SavedPrivacyHeadingInfo { get; set; }
		public List<HeadingInfo> SavedPrivacyFooterInfo { get; set; }
		public PageSettings PrivacyPageSettings { get; set; }

		// referrals
		public bool OnlyLastReferralLevel { get; set; }
		public bool UseReferralTree { get; set; }
		/// <summary>
		/// The referral tree edited in the options panel; null when nothing was edited.
		/// </summary>
		public ReferralLevel NewReferrals { get; set; }
		public List<int> ReferralIDsToDelete { get; set; }
		public List<int[]> ReferralIDsToJoin { get; set; }

		// text presets of older versions, moved to the database on upgrade
		public string[] NationalityPresets { get; set; }
		public string[] CategoryPresets { get; set; }
		public string[] ReferralPresets { get; set; }
		public string[] InsuranceAslPresets { get; set; }
		public string[] InsuranceTypePresets { get; set; }
		public string[] InsuranceNamePresets { get; set; }
		public string[] ProfessionPresets { get; set; }
	}
}
