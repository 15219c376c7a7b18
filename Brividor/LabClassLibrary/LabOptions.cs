/*
 * Stores the lab settings, from saved searches and report heading to signature image and two
 * export configurations. Each saved search is a FindLabFileData, so its SavedPresetName and
 * criteria travel with these options.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brividor.RichEditorControls;
using Brividor.VelriTra.Office;

namespace Brividor.LabClassLibrary
{
	[Serializable]
	public class LabOptions
	{
		public LabOptions()
		{
			// SavedSearches is created here and has a private setter, so callers add and remove
			// searches on this one list instead of replacing it.
			this.SavedSearches = new List<FindLabFileData>();

			// The two export settings use different modes, Excel and OpenOffice, so each keeps its
			// own configuration.
			this.ExportLabFileTestsSettings1 = new ImportExportOptions(ImportExportMode.Excel);
			this.ExportLabFileTestsSettings2 = new ImportExportOptions(ImportExportMode.OpenOffice);
		}

		public List<FindLabFileData> SavedSearches { get; private set; }

		public bool SavedSearchSkipsFindWindow { get; set; }

		public int PresetLabLocationID { get; set; }

		public int EmailTemplateID { get; set; }
		public string EmailSubject { get; set; }
		public bool QuickInsertLabTestOpen { get; set; }
		public HeadingInfo ReportHeaderInfo { get; set; }
		public string DefaultReportRowText { get; set; }
		public Image SignatureImage { get; set; }
		public string DirectorName { get; set; }
		public int BillingDoctorIndex { get; set; }
		public bool KeepUsingDate { get; set; }
		public bool KeepLabFileAddDialogOpen { get; set; }

		public ImportExportOptions ExportLabFileTestsSettings1 { get; set; }
		public ImportExportOptions ExportLabFileTestsSettings2 { get; set; }
	}
}
