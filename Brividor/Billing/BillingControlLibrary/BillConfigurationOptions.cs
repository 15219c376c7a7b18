/*
 * Holds the billing module's screen, print and export settings as one serializable object. The
 * constructor seeds defaults for fonts, colours, column titles and widths, page margins and a
 * fixed list of total-row presets, and most other members are plain get/set wrappers over fields.
 * Members marked XmlIgnore, such as fonts, column flags, page settings and NonSharedOptions, are
 * left out of XML and keep whatever the constructor or code assigns. The list properties create
 * empty lists on first read, GetPreset resolves presets by name for the default and estimate
 * shortcuts, and Dispose releases every font and HeadingInfo the object holds, so it owns any of
 * these assigned to it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using Brividor;
using Brividor.VelriTra;
using Brividor.RichEditorControls;
using Brividor.VelriTra.Office;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.Billing;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
	/// <summary>
	/// Serializable is for runtime serializers; XmlSerializer does not use it and works from public
	/// read/write members and the parameterless constructor.
	/// </summary>
	[Serializable]
	public class BillConfigurationOptions : IDisposable
	{
		/// <summary>
		/// XmlSerializer creates the object through this constructor, so every default set here is
		/// in place before loaded values overwrite the serialized members.
		/// </summary>
		public BillConfigurationOptions()
		{
			// SavedSearches reads through this instance without a null check, so it must stay
			// non-null; nothing here recreates it if a caller sets it to null.
			this.NonSharedOptions = new NonSharedOptions();

			// The chained assignment gives both flag sets the same three columns; as enum values
			// they change independently afterwards.
			this.billColumnsToPrint = this.billColumnsToShow = BillColumnFlags.Code |
														   BillColumnFlags.UnitPrice |
														   BillColumnFlags.Quantity;

			// Writes indices 0 to 4, so ClientLayout.nRows, which sizes these arrays, must be at
			// least 5 or this throws IndexOutOfRangeException. Row 0 gets the largest, bold font.
			this.clientInfoFonts[0] = new System.Drawing.Font("Arial", 16f, FontStyle.Bold);
			this.clientInfoFonts[1] = new System.Drawing.Font("Arial", 14f);
			this.clientInfoFonts[2] = new System.Drawing.Font("Arial", 14f);
			this.clientInfoFonts[3] = new System.Drawing.Font("Tahoma", 12f);
			this.clientInfoFonts[4] = new System.Drawing.Font("Tahoma", 12f);
			// Label fonts follow the same per-row sizes as the info fonts, 16, 14, 14, 12 and 12
			// points.
			this.clientLabelFonts[0] = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Underline);
			this.clientLabelFonts[1] = new System.Drawing.Font("Microsoft Sans Serif", 14f);
			this.clientLabelFonts[2] = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Underline);
			this.clientLabelFonts[3] = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Underline);
			this.clientLabelFonts[4] = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Underline);
			// Sets entries 0 to 3 of both colour arrays; the chained assignment gives each side
			// the same Color value.
			for (int i = 0; i < 4; i++)
			{
				ClientInfoColours[i] = ClientLabelColours[i] = Color.Black;
			}

			this.savedPageSettings = new SavedPageSettings();
			// Margins are in hundredths of an inch, so 50 gives half an inch on every side; the
			// object is passed to SetSavedPageSettings.
			PageSettings pageSettings = new PageSettings();
			pageSettings.Margins = new Margins(50, 50, 50, 50);
			this.savedPageSettings.SetSavedPageSettings(pageSettings);

			// Nine titles fill indices 0 to 8, the same index range used for ColumnWidths below.
			this.columnStrings[0] = BillingStrings.OrdinalString;
			this.columnStrings[1] = BillingStrings.CodeString;
			this.columnStrings[2] = BillingStrings.DescriptionDefaultString;
			this.columnStrings[3] = BillingStrings.UnitDefaultString;
			this.columnStrings[4] = BillingStrings.QuantityDefaultString;
			this.columnStrings[5] = BillingStrings.UnitPriceDefaultString;
			this.columnStrings[6] = BillingStrings.NetAmountDefaultString;
			this.columnStrings[7] = BillingStrings.VatDefaultString;
            this.columnStrings[8] = BillingStrings.TotVatDefaultString;

			// Index 2 is not assigned and stays 0; the other eight entries get fixed starting
			// widths.
			this.columnWidths[0] = 45;
			this.columnWidths[1] = 75;
			this.columnWidths[3] = 70;
			this.columnWidths[4] = 85;
			this.columnWidths[5] = 85;
			this.columnWidths[6] = 120;
			this.columnWidths[7] = 100;
            this.columnWidths[8] = 120;

			// Seven presets are added in this order; GetPreset scans from the start, so if two
			// share a name the earlier one is returned.
			this.totalRowsPresets.Add( TotalRowsPreset.CreateSimplePreset() );

			this.totalRowsPresets.Add( TotalRowsPreset.CreateSimpleRitenutaPreset() );

			this.totalRowsPresets.Add(TotalRowsPreset.CreateSimpleBolloPreset());

			this.totalRowsPresets.Add(TotalRowsPreset.CreateSimpleStampRitenutaPreset());

			this.totalRowsPresets.Add(TotalRowsPreset.CreateVatByTaskPreset());

			this.totalRowsPresets.Add(TotalRowsPreset.CreateVatByTaskStampPreset());

			this.totalRowsPresets.Add(TotalRowsPreset.CreateNoExemptionPreset());

			// GetDefaultPreset finds a preset only if this string equals, case-sensitively, the
			// name of one added above; otherwise it returns null.
			this.totalRowsDefaultPresetName = BillingStrings.VatByTaskString;

			this.stampPresetName = BillingStrings.VatByTaskStampString;

			this.NoTaxExemptionsPreset = BillingStrings.NoExemptionPresetString;
			
			this.CashWarningLimit = 1000;

			this.LastReportExpandAllUsed = true;
		}

		/// <summary>
		/// Kept out of XML; the list lives inside NonSharedOptions, and the getter creates an empty
		/// one on first read, so items a caller adds to the result are stored there.
		/// </summary>
		[XmlIgnore]
		public List<BillFindData> SavedSearches
		{
			get
			{
				if (this.NonSharedOptions.BillingSavedSearches == null)
				{
					this.NonSharedOptions.BillingSavedSearches = new List<BillFindData>();
				}

				return this.NonSharedOptions.BillingSavedSearches;
			}
		}

		public bool AddDoctorToBillItemFromTask { get; set; }
		public bool AddDoctorNotesToBillItemFromTask { get; internal set; }
		public bool PrintAdvance { get; set; }

		public string BillNumberSuffix { get; set; }

		/// <summary>
		/// Excluded from XML, so after loading it still holds the instance the constructor created.
		/// </summary>
		[XmlIgnore]
		public NonSharedOptions NonSharedOptions { get; set; }

		int cashWarningLimit;
		public int CashWarningLimit
		{
			get { return cashWarningLimit; }
			set { cashWarningLimit = value; }
		}

		public bool ExportFullPatientDetails { get; set; }
		public bool LastReportExpandAllUsed { get; set; }

		public string PDFSaveDirectory { get; set; }

		/// <summary>
		/// No default is assigned, so this stays null until set or loaded.
		/// </summary>
		public FatturaElettronicaOptions FatturaElettronicaOptions { get; set; }

		#region savedHeadingInfos

		/// <summary>
		/// Stays null until SavedBillHeadingInfos is first read; Dispose checks for null because
		/// the list may never be created.
		/// </summary>
		List<HeadingInfo> savedBillHeadingInfos = null;
		/// <summary>
		/// The getter never returns null: assigning null is allowed, but the next read replaces it
		/// with a new empty list.
		/// </summary>
		public List<HeadingInfo> SavedBillHeadingInfos
		{
			get
			{
				if (this.savedBillHeadingInfos == null)
				{
					this.savedBillHeadingInfos = new List<HeadingInfo>();
				}

				return this.savedBillHeadingInfos;
			}
			set { savedBillHeadingInfos = value; }
		}

		List<HeadingInfo> savedBillFooterInfos = null;
		/// <summary>
		/// Same lazy pattern as SavedBillHeadingInfos: null on read becomes a new empty list.
		/// </summary>
		public List<HeadingInfo> SavedBillFooterInfos
		{
			get
			{
				if (this.savedBillFooterInfos == null)
				{
					this.savedBillFooterInfos = new List<HeadingInfo>();
				}

				return this.savedBillFooterInfos;
			}
			set { savedBillFooterInfos = value; }
		}

		List<HeadingInfo> savedBillNotesInfos = null;
		/// <summary>
		/// Same lazy pattern again; a list set here is disposed item by item in Dispose.
		/// </summary>
		public List<HeadingInfo> SavedBillNotesInfos
		{
			get
			{
				if (this.savedBillNotesInfos == null)
				{
					this.savedBillNotesInfos = new List<HeadingInfo>();
				}

				return this.savedBillNotesInfos;
			}
			set { savedBillNotesInfos = value; }
		}

		#endregion

		string currencySymbol = "€";
		/// <summary>
		/// A null value is replaced by the euro sign on read, while an empty string is returned
		/// unchanged.
		/// </summary>
		public string CurrencySymbol
		{
			get 
			{
				if (this.currencySymbol == null)
				{
					this.currencySymbol = "€";
				}

				return currencySymbol; 
			}
			set { currencySymbol = value; }
		}

		/// <summary>
		/// Point.Empty is (0, 0), so client info starts with no offset.
		/// </summary>
		Point clientInfoOffset = Point.Empty;
		public Point ClientInfoOffset
		{
			get { return clientInfoOffset; }
			set { clientInfoOffset = value; }
		}

		bool offsetTaxID = false;
		public bool OffsetTaxID
		{
			get { return offsetTaxID; }
			set { offsetTaxID = value; }
		}

		PaymentMethodType defaultPaymentMethod = PaymentMethodType.Money;
		public PaymentMethodType DefaultPaymentMethod
		{
			get { return defaultPaymentMethod; }
			set { defaultPaymentMethod = value; }
		}

		public bool UsePreviousPaymentMethod { get; set; }

		bool printPaymentOnRight = false;
		public bool PrintPaymentOnRight
		{
			get { return printPaymentOnRight; }
			set { printPaymentOnRight = value; }
		}
	
		/// <summary>
		/// If this list is replaced with null, GetPreset returns null for every name, and so do
		/// both default shortcuts.
		/// </summary>
		List<TotalRowsPreset> totalRowsPresets = new List<TotalRowsPreset>();
		public List<TotalRowsPreset> TotalRowsPresets
		{
			get { return totalRowsPresets; }
			set { totalRowsPresets = value; }
		}

		string totalRowsDefaultPresetName;
		public string TotalRowsDefaultPresetName
		{
			get { return totalRowsDefaultPresetName; }
			set { totalRowsDefaultPresetName = value; }
		}

		string stampPresetName;
		public string StampPresetName
		{
			get { return stampPresetName; }
			set { stampPresetName = value; }
		}

		/// <summary>
		/// GetDefaultEstimatePreset resolves this name; it finds a preset only if one in
		/// TotalRowsPresets carries exactly this name.
		/// </summary>
		string estimatePresetName = BillingStrings.SimpleString;
		public string EstimatePresetName
		{
			get { return estimatePresetName; }
			set { estimatePresetName = value; }
		}

		double stampMinimumAmount = 77.47f;
		public double StampMinimumAmount
		{
			get { return stampMinimumAmount; }
			set { stampMinimumAmount = value; }
		}

		/// <summary>
		/// The three HeadingInfo fields start null and are disposed by Dispose when set, so a
		/// HeadingInfo assigned through these properties becomes owned by this object.
		/// </summary>
		HeadingInfo billNotesInfo;

		#region estremi
		public HeadingInfo BillNotesInfo
		{
			get { return billNotesInfo; }
			set { billNotesInfo = value; }
		}

		public HeadingInfo BillFooterInfo
		{
			get { return billFooterInfo; }
			set { billFooterInfo = value; }
		}

		public bool ShowBillFooter
		{
			get { return showBillFooter; }
			set { showBillFooter = value; }
		}

		HeadingInfo billFooterInfo;

		public HeadingInfo BillHeadingInfo
		{
			get { return billHeadingInfo; }
			set { billHeadingInfo = value; }
		}

		public bool ShowBillHeading
		{
			get { return showBillHeading; }
			set { showBillHeading = value; }
		}

		HeadingInfo billHeadingInfo;

		#endregion

		// quali colonne mostrare
		[XmlIgnore]
		BillColumnFlags billColumnsToShow;
		/// <summary>
		/// Excluded from XML, so after loading it holds the constructor's combination of Code,
		/// UnitPrice and Quantity.
		/// </summary>
		[XmlIgnore]
		public BillColumnFlags BillColumnsToShow
		{
			get { return billColumnsToShow; }
			set { billColumnsToShow = value; }
		}
		// quali colonne stampare
		[XmlIgnore]
		BillColumnFlags billColumnsToPrint;
		/// <summary>
		/// Excluded from XML like BillColumnsToShow, and starts with the same three columns.
		/// </summary>
		[XmlIgnore]
		public BillColumnFlags BillColumnsToPrint
		{
			get { return billColumnsToPrint; }
			set { billColumnsToPrint = value; }
		}

		/// <summary>
		/// Starts in CSV mode, while ExportToExcel1Options below starts in Excel mode.
		/// </summary>
		ImportExportOptions exportToExcel2Options = new ImportExportOptions(ImportExportMode.CSV);
		public ImportExportOptions ExportToExcel2Options
		{
			get { return exportToExcel2Options; }
			set { exportToExcel2Options = value; }
		}

		ImportExportOptions exportToExcel1Options = new ImportExportOptions(ImportExportMode.Excel);
		/// <summary>
		/// Opzioni di esportazione su foglio excel
		/// </summary>
		public ImportExportOptions ExportToExcel1Options
		{
			get { return exportToExcel1Options; }
			set { exportToExcel1Options = value; }
		}

		[XmlIgnore]
		SavedPageSettings savedPageSettings;
		/// <summary>
		/// Not written to XML; after loading it holds the half-inch-margin settings built in the
		/// constructor.
		/// </summary>
		[XmlIgnore]
		public SavedPageSettings SavedPageSettings
		{
			get { return savedPageSettings; }
			set { savedPageSettings = value; }
		}

		bool printPaid;
		public bool PrintPaid
		{
			get { return printPaid; }
			set { printPaid = value; }
		}

		bool printNotPaid;
		public bool PrintNotPaid
		{
			get { return printNotPaid; }
			set { printNotPaid = value; }
		}

		bool printPaymentMethod;
		public bool PrintPaymentMethod
		{
			get { return printPaymentMethod; }
			set { printPaymentMethod = value; }
		}

		bool printPageNumber;
		public bool PrintPageNumber
		{
			get { return printPageNumber; }
			set { printPageNumber = value; }
		}

		bool showAndPrintPaymentCode;
		public bool ShowAndPrintPaymentCode
		{
			get { return showAndPrintPaymentCode; }
			set { showAndPrintPaymentCode = value; }
		}

		bool estimateReferenceOnBill = false;
		public bool EstimateReferenceOnBill
		{
			get { return estimateReferenceOnBill; }
			set { estimateReferenceOnBill = value; }
		}

		float printingRatio = 1f;
		public float PrintingRatio
		{
		    get { return printingRatio; }
		    set { printingRatio = value; }
		}

        public bool DontPrintZeroAmounts{ get; set; }

		string firstTotalString = BillingStrings.FirstTotalDefaultString;
		public string FirstTotalString
		{
			get { return firstTotalString; }
			set { firstTotalString = value; }
		}

		bool firstTotalByAmount = true;
		public bool FirstTotalByAmount
		{
			get { return firstTotalByAmount; }
			set { firstTotalByAmount = value; }
		}

		int rowHeight = 45;
		public int RowHeight
		{
			get { return rowHeight; }
			set { rowHeight = value; }
		}

		/// <summary>
		/// Fonts are created eagerly and excluded from XML; Dispose releases whichever font this
		/// field holds, so a font assigned through the setter becomes owned by this object and must
		/// not be shared with code that still uses it.
		/// </summary>
		Font rowFont = new Font("Microsoft Sans Serif", 14f);
		[XmlIgnore]
		public Font RowFont
		{
			get { return rowFont; }
			set { rowFont = value; }
		}

		Font totalsLabelFont = new Font("Arial", 16f, FontStyle.Bold);
		[XmlIgnore]
		public Font TotalsLabelFont
		{
			get { return totalsLabelFont; }
			set { totalsLabelFont = value; }
		}

		Font columnHeadersFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold | FontStyle.Underline);
		[XmlIgnore]
		public Font ColumnHeadersFont
		{
			get { return columnHeadersFont; }
			set { columnHeadersFont = value; }
		}

		/// <summary>
		/// Sized from ClientLayout.nRows; ResizeFontsAndColourArrays later forces all four client
		/// arrays to length 5.
		/// </summary>
		Font[] clientInfoFonts= new Font[ClientLayout.nRows];
		[XmlIgnore]
		public Font[] ClientInfoFonts
		{
			get { return clientInfoFonts; }
			set { clientInfoFonts = value; }
		}

		Font[] clientLabelFonts = new Font[ClientLayout.nRows];
		[XmlIgnore]
		public Font[] ClientLabelFonts
		{
			get { return clientLabelFonts; }
			set { clientLabelFonts = value; }
		}

		/// <summary>
		/// Unlike the font arrays, the colour arrays are serialized, so a loaded file sets their
		/// length; ResizeFontsAndColourArrays brings them back to 5.
		/// </summary>
		Color[] clientInfoColours = new Color[ClientLayout.nRows];
		public Color[] ClientInfoColours
		{
			get { return clientInfoColours; }
			set { clientInfoColours = value; }
		}

		Color[] clientLabelColours = new Color[ClientLayout.nRows];
		public Color[] ClientLabelColours
		{
			get { return clientLabelColours; }
			set { clientLabelColours = value; }
		}

		Color columnHeadersColour = Color.Black;
		public Color ColumnHeadersColour
		{
			get { return columnHeadersColour; }
			set { columnHeadersColour = value; }
		}

		Color totalsLabelColour = Color.Black;
		public Color TotalsLabelColour
		{
			get { return totalsLabelColour; }
			set { totalsLabelColour = value; }
		}

		String clientLabel = BillingStrings.ClientString;
		public String ClientLabel
		{
			get { return clientLabel; }
			set { clientLabel = value; }
		}

		String societyLabel = BillingStrings.SocietyString;
		public String SocietyLabel
		{
			get { return societyLabel; }
			set { societyLabel = value; }
		}

		String taxID1Label = BillingStrings.TaxIDString;
		public String TaxID1Label
		{
			get { return taxID1Label; }
			set { taxID1Label = value; }
		}

		String taxID2Label = BillingStrings.TaxID2String;
		public String TaxID2Label
		{
			get { return taxID2Label; }
			set { taxID2Label = value; }
		}

		String addressLabel = BillingStrings.AddressString;
		public String AddressLabel
		{
			get { return addressLabel; }
			set { addressLabel = value; }
		}

		// titolo delle colonne dati
		string[] columnStrings = new string[9];
		public string[] ColumnStrings
		{
			get { return columnStrings; }
			set { columnStrings = value; }
		}

		string billNumberLabel = BillingStrings.BillNumberString;
		public string BillNumberLabel
		{
			get { return billNumberLabel; }
			set { billNumberLabel = value; }
		}
        string refundNumberLabel = BillingStrings.RefundNumberString;
        public string RefundNumberLabel
        {
            get { return refundNumberLabel; }
            set { refundNumberLabel = value; }
        }

        string estimateNumberLabel = BillingStrings.EstimateNumberString;
        public string EstimateNumberLabel
        {
            get { return estimateNumberLabel; }
            set { estimateNumberLabel = value; }
        }

		// larghezze delle colonne dei dati		
		int[] columnWidths = new int[9];
		public int[] ColumnWidths
		{
			get { return columnWidths; }
			set { columnWidths = value; }
		}

		int columnHeadersHeight = 40;
		public int ColumnHeadersHeight
		{
			get { return columnHeadersHeight; }
			set { columnHeadersHeight = value; }
		}

		[XmlIgnore]
		Font dateFont = new Font("Verdana", 14f, FontStyle.Underline);
		[XmlIgnore]
		public Font DateFont
		{
			get { return dateFont; }
			set { dateFont = value; }
		}

		[XmlIgnore]
		Font billNumberFont = new Font("Verdana", 14f, FontStyle.Underline);
		[XmlIgnore]
		public Font BillNumberFont
		{
			get { return billNumberFont; }
			set { billNumberFont = value; }
		}

		[XmlIgnore]
		Font pageNumberFont = new Font("Verdana", 14f);
		[XmlIgnore]
		public Font PageNumberFont
		{
			get { return pageNumberFont; }
			set { pageNumberFont = value; }
		}

		Color dateColour = Color.Black;
		public Color DateColour
		{
			get { return dateColour; }
			set { dateColour = value; }
		}

		Color billNumberColour = Color.Black;
		public Color BillNumberColour
		{
			get { return billNumberColour; }
			set { billNumberColour = value; }
		}

		Color pageNumberColour = Color.Black;
		public Color PageNumberColour
		{
			get { return pageNumberColour; }
			set { pageNumberColour = value; }
		}

		bool showEndNotes;
		public bool ShowEndNotes
		{
			get { return showEndNotes; }
			set { showEndNotes = value; }
		}

		bool printEndNotes;
		public bool PrintEndNotes
		{
			get { return printEndNotes; }
			set { printEndNotes = value; }
		}

		/// <summary>
		/// FromArgb with three arguments makes an opaque colour, alpha 255, from red 193, green 208
		/// and blue 230.
		/// </summary>
		Color backgroundColour = Color.FromArgb(193,208,230); 
		public Color BackgroundColour
		{
			get { return backgroundColour; }
			set { backgroundColour = value; }
		}

		// sfondo dei pannelli riquadrati
		Color headingsBackgroundColour = Color.WhiteSmoke;
		public Color HeadingsBackgroundColour
		{
			get { return headingsBackgroundColour; }
			set { headingsBackgroundColour = value; }
		}

		Color clientBackgroundColour = Color.WhiteSmoke;
		public Color ClientBackgroundColour
		{
			get { return clientBackgroundColour; }
			set { clientBackgroundColour = value; }
		}

		Color clientFrameColour = Color.Black;
		public Color ClientFrameColour
		{
			get { return clientFrameColour; }
			set { clientFrameColour = value; }
		}

		BorderStyle textBoxBorder = BorderStyle.Fixed3D;
		public BorderStyle TextBoxBorder
		{
			get { return textBoxBorder; }
			set { textBoxBorder = value; }
		}

		// sottollinea le colonne dati ed il titolo di queste colonne
		Color separatorColour = Color.LightGray;
		public Color SeparatorColour
		{
			get { return separatorColour; }
			set { separatorColour = value; }
		}

		bool drawSeparators = true;
		public bool DrawSeparators
		{
			get { return drawSeparators; }
			set { drawSeparators = value; }
		}

		bool drawItemsGrid = true;
		public bool DrawItemsGrid
		{
			get { return drawItemsGrid; }
			set { drawItemsGrid = value; }
		}

		Color rowColour = Color.Black;
		public Color RowColour
		{
			get { return rowColour; }
			set { rowColour = value; }
		}

		bool drawTotalsGrid = true;
		public bool DrawTotalsGrid
		{
			get { return drawTotalsGrid; }
			set { drawTotalsGrid = value; }
		}

		bool multiLineTabs = true;
		public bool MultiLineTabs
		{
			get { return multiLineTabs; }
			set { multiLineTabs = value; }
		}

		/// <summary>
		/// Backing fields for ShowBillHeading and ShowBillFooter, whose properties sit in the
		/// estremi region; both start true.
		/// </summary>
		bool showBillHeading = true;

		bool showBillFooter = true;

		// disabilita la fatturazione manuale
		public bool DisableManualBilling { get; set; }

		public string NoTaxExemptionsPreset { get; set; }

		/// <summary>
		/// This and the next flags have internal setters, so only code in this assembly can change
		/// them; outside callers can only read them.
		/// </summary>
		public bool RecalculateFeesAutomatically { get; internal set; }

		public bool CheckForAllBillFields { get; internal set; }

		public bool AddDoctorInfoOnNewLine { get; internal set; }

		public bool ShowTaskNotes { get; internal set; }

		public bool BillItemsFromTaskListOnly { get; internal set; }

		// allow marking bill as having an unregistered patient
		public bool AllowUnregisteredPatient { get; set; }

		/// <summary>
		/// A public field rather than a property; XmlSerializer reads and writes public fields too,
		/// and it starts true.
		/// </summary>
		public bool autoShowHints = true;

		public bool WarnWhenModifying { get; set; }

		/// <summary>
		/// Created eagerly, so TeamSystemExportSettings is non-null unless a caller or loaded data
		/// replaces it.
		/// </summary>
		[XmlIgnore]
		TeamSystemExportSettings teamSystemExportSettings = new TeamSystemExportSettings();
		public TeamSystemExportSettings TeamSystemExportSettings
		{
			get { return teamSystemExportSettings; }
			set { teamSystemExportSettings = value; }
		}

		/// <summary>
		/// Array.Resize allocates a new array of length 5 and copies the overlapping entries, so
		/// growing adds null fonts and Color.Empty colours, shrinking drops extra rows, and a null
		/// array becomes a new array of 5. For example, a loaded colour array of 4 entries becomes
		/// 5 with index 4 left as Color.Empty. Code holding the old array reference keeps the old
		/// array.
		/// </summary>
		internal void ResizeFontsAndColourArrays()
		{
			Array.Resize<Color>(ref this.clientInfoColours, 5);
			Array.Resize<Color>(ref this.clientLabelColours, 5);
			Array.Resize<Font>(ref this.clientInfoFonts, 5);
			Array.Resize<Font>(ref this.clientLabelFonts, 5);
		}

		#region TotalRowsPreset

		/// <summary>
		/// Returns null when the list is null, the name is null or empty, or nothing matches.
		/// string.Compare is case-sensitive and culture-aware, so "simple" does not match "Simple";
		/// the first preset with an equal name wins.
		/// </summary>
		public TotalRowsPreset GetPreset( string name )
		{
			if (this.totalRowsPresets == null || string.IsNullOrEmpty( name )) return null;
			foreach (TotalRowsPreset preset in this.totalRowsPresets)
			{
				if (string.Compare( preset.name, name ) == 0) return preset;
			}

			return null;
		}

		/// <summary>
		/// Null when TotalRowsDefaultPresetName is null, empty or names no preset in the list.
		/// </summary>
		public TotalRowsPreset GetDefaultPreset()
		{
			return this.GetPreset( this.totalRowsDefaultPresetName );
		}

		/// <summary>
		/// Same lookup as GetDefaultPreset, but resolves EstimatePresetName.
		/// </summary>
		public TotalRowsPreset GetDefaultEstimatePreset()
		{
			return this.GetPreset( this.estimatePresetName );
		}

		#endregion

        /// <summary>
        /// Disposes the eight font fields, including every non-null entry of both font arrays, then
        /// the three HeadingInfo fields and each non-null item of the three saved lists. References
        /// are not cleared, so drawing with these fonts after this call fails.
        /// </summary>
        public void Dispose()
        {
            if (columnHeadersFont != null) { columnHeadersFont.Dispose(); }
            if (rowFont != null) { rowFont.Dispose(); }
            if (totalsLabelFont != null) { totalsLabelFont.Dispose(); }
            if (clientInfoFonts != null) { for (int i = 0; i < clientInfoFonts.Length; i++) { if (clientInfoFonts[i] != null) clientInfoFonts[i].Dispose(); } }
            if (clientLabelFonts != null) { for (int i = 0; i < clientLabelFonts.Length; i++) {if (clientLabelFonts[i] != null) clientLabelFonts[i].Dispose(); } }
            if (dateFont != null) { dateFont.Dispose(); }
            if (billNumberFont != null) { billNumberFont.Dispose(); }
            if (pageNumberFont != null) { pageNumberFont.Dispose(); }

            if (billHeadingInfo != null) { billHeadingInfo.Dispose(); }
            if (billFooterInfo != null) { billFooterInfo.Dispose(); }
            if (billNotesInfo != null) { billNotesInfo.Dispose(); }

            // Reads the backing fields, not the properties, so lists that were never created are
            // skipped instead of being created empty here.
            if (savedBillHeadingInfos != null){ foreach (HeadingInfo h in savedBillHeadingInfos) { if (h != null) h.Dispose(); }}
            if (savedBillFooterInfos != null){ foreach (HeadingInfo h in savedBillFooterInfos) { if (h != null) h.Dispose(); } }
            if (savedBillNotesInfos != null){ foreach (HeadingInfo h in savedBillNotesInfos) { if (h != null) h.Dispose(); } }
        }
    }
}
