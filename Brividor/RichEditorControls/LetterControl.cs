using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls {
	/// <summary>
	/// A container class that allows the end user to edit letter text in a RichTextBox
	/// and then print the text on a letter.
	/// </summary>
	public partial class LetterControl : UserControl {
		/// <summary>
		/// Creates a new LetterControl
		/// </summary>
		public LetterControl() {
			InitializeComponent();

			// The letterhead and footer panels start hidden; the Show buttons toggle them.
			splitContainer1.Panel1Collapsed = true;
			splitContainer2.Panel2Collapsed = true;

			pageHeading4.HeadingTitle = Properties.Resources.LetterHeadingString;
			// Keeps the width but gives the heading a very large height limit, so its height is
			// not capped.
			pageHeading4.AvailableSize = new Size(pageHeading4.AvailableSize.Width, 10000);
			pageHeading4.HeadingInfo = new HeadingInfo();
			try {
				SubcribePrintingEvents();
			} catch (Exception Err) {
				MessageBox.Show(GetErrorMessageString(Err), "Error setting up printing events");
			}

			btnHeaderShow.Text = "Show " + Properties.Resources.LetterHeadingString;

			btnFooterShow.Text = "Show " + Properties.Resources.FooterString;

			letterEditorControl.OnSavingRTF += new RichTextControlHandler(HandleRTFContainerSaving);

			try {
				// Reading the default page settings needs an installed printer, so the page width
				// is set only when one exists.
				if (PrintingHelper.CheckForPrinters()) {
					pageHeading4.PageWidth = LetterEditorControl.PrintDocumentRTF.DefaultPageSettings.Bounds.Width;
				}
			} catch (Exception Err) {
				MessageBox.Show(GetErrorMessageString(Err), "Error setting page bounds names");
			}

			pageHeading4.RequestPageWidth += new PageWidthRequestHandler(ProvidePageWidth);
		}

		int m_DocumentLinePositionStart;
		int m_PageNumber;
		PrintDocument _printDocument;
		PrintDialog _printDialog = new PrintDialog();

		/// <summary>
		/// Offset applied to the position of the custom string when printing.
		/// </summary>
		public Point customStringOffset = Point.Empty;

		/// <summary>
		/// Offset applied to the position of the letter data when printing.
		/// </summary>
		public Point letterDataOffset = Point.Empty;

		private bool m_HeaderShowOnFirstPageOnly = false;

		/// <summary>
		/// Whether the header should be printed on only the first page of the document.
		/// </summary>
		public bool HeadingOnFirstPageOnly
		{
			get { return m_HeaderShowOnFirstPageOnly; }
			set { m_HeaderShowOnFirstPageOnly = value; }
		}

		/// <summary>
		/// Raised when the LetterEditorControl begins printing using its 
		/// PrintRTF/PrintPreview methods.
		/// </summary>
		public event PrintEventHandler BeginPrinting;

		/// <summary>
		/// Raised when the LetterEditorControl finishes printing using its 
		/// PrintRTF/PrintPreview methods.
		/// </summary>
		public event PrintEventHandler EndPrinting;

		/// <summary>
		/// Raised before the text is saved. Sent to the LetterControl in order
		/// for the control to do some message processing whilst the text
		/// is being saved.
		/// </summary>
		public event RichTextControlHandler Saving;

		private static string GetErrorMessageString(Exception InputException) {
			// Formats message, stack trace, target, source and then the inner exception, handled
			// the same way recursively. The inner part is empty when there is none.
			string S = "{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}";
			object[] Args = { InputException.Message, InputException.StackTrace,
								InputException.TargetSite,
								InputException.Source,
								(InputException.InnerException != null) ? GetErrorMessageString(InputException.InnerException) : ""};
			return string.Format(S, Args);
		}

		/// <summary>
		/// The width that should be given to a paper size when
		/// printing this document.
		/// </summary>
		/// <returns>The width a paper size should be given, in hundredths of an inch.</returns>
		int ProvidePageWidth() {
			PageSettings PS = LetterEditorControl.PrintDocumentRTF.DefaultPageSettings;
			// The printable width between the side margins, in hundredths of an inch. For example,
			// a width of 850 with margins of 100 and 100 gives 650.
			return PS.Bounds.Width - PS.Margins.Left - PS.Margins.Right;
		}

		/// <summary>
		/// Handles whether RTF text documents should save changes that have been made to
		/// them before closing the current document.
		/// </summary>
		/// <param name="fileName">The file name to save the RTF document to.
		/// This can be string.Empty.</param>
		/// <returns>True if the document was saved, false otherwise.</returns>
		bool HandleRTFContainerSaving(string fileName) {
			if (Saving != null) {
				// With no subscriber, the document counts as saved. Otherwise the subscriber's
				// result decides.
				return Saving(fileName);
			}
			return true;
		}

		string m_LetterPlace = "";

		/// <summary>
		/// The letter place that will be printed on the letter, if requested.
		/// </summary>
		public string LetterPlace
		{
			get { return m_LetterPlace; }
			set { m_LetterPlace = value; }
		}

		bool m_UseLetterPlace = true;

		/// <summary>
		/// Whether to use the letter place in the letter header.
		/// </summary>
		public bool UseLetterPlace
		{
			get { return m_UseLetterPlace; }
			set { m_UseLetterPlace = value; }
		}

		string m_CustomString;

		/// <summary>
		/// The custom string that will be printed on the letter, if requested.
		/// </summary>
		public string CustomString
		{
			get { return m_CustomString; }
			set { m_CustomString = value; }
		}

		DateTime m_LetterDate = DateTime.Now;

		/// <summary>
		/// The date that will be printed on the letter, if requested.
		/// Defaults to today's date.
		/// </summary>
		public DateTime LetterDate
		{
			get { return m_LetterDate; }
			set { m_LetterDate = value; }
		}

		Font m_SmallPrintFont = new Font("Arial", 12);

		/// <summary>
		/// The Font instance used to print the letter date, pages and custom string if any of
		/// these pieces of text are set to be printed.
		/// </summary>
		public Font DatePageAndCustomFont
		{
			get { return m_SmallPrintFont; }
			// A null font is ignored, so printing always has a font to use.
			set { if (value != null) m_SmallPrintFont = value; }
		}

		/// <summary>
		/// Gets the LetterEditorControl instance that comprises the editing portion.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RichEditorControl LetterEditorControl
		{
			get { return letterEditorControl; }
		}

		/// <summary>
		/// Specifies the HeadingInfo that will be printed at the top of the letter.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeadingInfo LetterHeadingInfo
		{
			get
			{
				return pageHeading4.HeadingInfo;
			}
			set
			{
				pageHeading4.HeadingInfo = value;
				splitContainer1.SplitterDistance = pageHeading4.Height;
			}
		}

		/// <summary>
		/// Specifies the HeadingInfo that will be printed at the bottom of the letter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public HeadingInfo LetterFooterInfo
		{
			get
			{
				return pageHeading1.HeadingInfo;
			}
			set
			{
				pageHeading1.HeadingInfo = value;

				// If the container is not taller than the footer, the subtraction would give a
				// distance of zero or less, so a small fixed distance of 5 is used instead.
				if (splitContainer2.Height > pageHeading1.Height)
					splitContainer2.SplitterDistance = splitContainer2.Height - pageHeading1.Height;
				else
					splitContainer2.SplitterDistance = 5;
			}
		}

		/// <summary>
		/// Accesses the header heading info that PageHeading4 has remembered as
		/// saved items.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<HeadingInfo> HeaderSavedHeadingInfos {
			get { return pageHeading4.SavedHeadingInfos; }
			set { pageHeading4.SavedHeadingInfos = value; }
		}

		/// <summary>
		/// Accesses the header heading info that PageHeading1 has remembered as
		/// saved items.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public List<HeadingInfo> FooterSavedHeadingInfos {
			get { return pageHeading1.SavedHeadingInfos; }
			set { pageHeading1.SavedHeadingInfos = value; }
		}

		bool m_UsePageNumbers = true;

		/// <summary>
		/// Describes whether to use page numbers when printing.
		/// Defaults to true.
		/// Each page is printed with an increasing number.
		/// </summary>
		public bool UsePageNumber
		{
			get { return m_UsePageNumbers; }
			set { m_UsePageNumbers = value; }
		}

		bool m_UseCustomString = true;

		/// <summary>
		/// Describes whether to use a custom string when printing.
		/// </summary>
		public bool UseCustomString
		{
			get { return m_UseCustomString; }
			set { m_UseCustomString = value; }
		}

		bool m_UseLetterDate = true;

		/// <summary>
		/// Describes whether to use the letter date when printing.
		/// Defaults to true.
		/// </summary>
		public bool UseDate
		{
			get { return m_UseLetterDate; }
			set { m_UseLetterDate = value; }
		}

		/// <summary>
		/// Gets/sets whether the RichEdtitControl can be edited by the user.
		/// </summary>
		public bool ReadOnly
		{
			get { return LetterEditorControl.ReadOnly; }
			set {
				LetterEditorControl.ReadOnly = value;
				// Hiding or showing the heading panels is disabled while the control is read-only.
				btnFooterShow.Enabled = btnHeaderShow.Enabled = !value;
			}
		}

		void BtnHeaderShowClick(object sender, EventArgs e) {
			splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
		}

		void BtnFooterShowClick(object sender, EventArgs e) {
			splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
		}

		void PageHeading4HeadingModified(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = pageHeading4.Height;
		}

		void PageHeading1HeadingChanged(object sender, EventArgs e) {
			try {
				// The result can be out of range while the control is small or collapsed; the
				// error is ignored and the layout is left unchanged.
				splitContainer2.SplitterDistance = splitContainer2.Height - pageHeading1.Height;
			} catch {
				// If it cannot be set - no worries.
			}
		}

		void LetterControlSizeChanged(object sender, EventArgs e) {
			splitContainer1.SplitterDistance = pageHeading4.Height;
			try {
				splitContainer2.SplitterDistance = splitContainer2.Height - pageHeading1.Height;
			} catch {
				// If they cannot be set - no worries.
			}
		}

		/// <summary>
		/// Raised when the PrintRTF event needs some pre-printing 
		/// processing, such as the page size being set.
		/// </summary>
		public event SabPrintEventHandler OnPrinting;

		void HandlePrintRTF(object sender, SabPrintEventArgs e) {
			// Preview is left to the editor; only real printing is handled here.
			if (e.PrintAction == PrintAction.PrintToPreview)
				return; // no printing to preview in LetterControl printing

			// The dialog edits the document's own PrinterSettings object, so choices made in it
			// apply to the Print call below.
			_printDialog.PrinterSettings = _printDocument.PrinterSettings;
			if (!e.ShowPrintDialog || _printDialog.ShowDialog() == DialogResult.OK) {
				if (OnPrinting != null) {
					OnPrinting(this, e);
					// A handler can cancel before printing starts. In that case Cancel stays true
					// and nothing is printed.
					if (e.Cancel)
						return;
				}
				_printDocument.Print();
			}
			// Setting Cancel tells the editor that printing was handled here (or declined in the
			// dialog), so it does not print again itself.
			e.Cancel = true;
		}

		/// <summary>
		/// Replaces the editor's default printing handlers with the handlers
		/// that print the letter heading, footer and letter data.
		/// </summary>
		void SubcribePrintingEvents() {
			// Without an installed printer nothing is wired up, and _printDocument stays null.
			if (!PrintingHelper.CheckForPrinters())
				return;

			_printDocument = letterEditorControl.PrintDocumentRTF;

			// The editor's own page handlers are removed first so that each page is drawn only by
			// HandlePrintingPages.
			letterEditorControl.RemoveDefaultPrintingHandlers();
			_printDocument.BeginPrint += new PrintEventHandler(_printDocument_BeginPrint);
			_printDocument.PrintPage += new PrintPageEventHandler(HandlePrintingPages);
			_printDocument.EndPrint += new PrintEventHandler(_printDocument_EndPrint);
		}

		void _printDocument_EndPrint(object sender, PrintEventArgs e) {
			if (EndPrinting != null) {
				EndPrinting(this, e);
			}
		}

		void _printDocument_BeginPrint(object sender, PrintEventArgs e) {
			if (BeginPrinting != null) {
				BeginPrinting(this, e);
			}
			// Resets the per-run state so that each print run starts at the first character and
			// page 1.
			m_DocumentLinePositionStart = 0;
			m_PageNumber = 0;
		}

		/// <summary>
		/// Raised when an aggregate printing process that has multiple letter control
		/// printing events is about to print the next in the list of letters.
		/// </summary>
		public event MultiPrintingEventHandler PrintingNextLetter;

		/// <summary>
		/// Prints a set of letters without any events between each letter,
		/// for fast efficient printing.
		/// </summary>
		/// <param name="howMany">The number of letters to print.</param>
		/// <param name="showDialog">Whether to show a print dialog.
		/// This is set once for the entire print process.</param>
		public void PrintMultiLetter(int howMany, bool showDialog) {
			SabPrintEventArgs Args = new SabPrintEventArgs();
			Args.Cancel = false;
			Args.ShowPrintDialog = showDialog;
			// The same args object is shared by every letter. A Cancel set by a handler skips only
			// that letter; it is cleared before each letter.
			for (int i = 0; i < howMany; i++) {
				Args.Cancel = false;
				if (PrintingNextLetter != null) {
					PrintingNextLetter(i, Args);
					if (Args.Cancel)
						continue;
				}
				letterEditorControl.Print(Args.ShowPrintDialog);
			}
		}

		/// <summary>
		/// Lays out one printed page: letterhead (first page only when HeadingOnFirstPageOnly),
		/// then the custom string and the place/date/page line, then the body, with the footer at
		/// the bottom margin. Runs once per page until HasMorePages is false.
		/// </summary>
		void HandlePrintingPages(object sender, PrintPageEventArgs e) {

			// Hundredths of an inch per device pixel. At 100 DPI it is
			// 1, so the 20-unit gaps below equal 20 hundredths of an inch.
			double hundredthsPerPixel = 100F / e.Graphics.DpiX;

			float heading4Height = 0;
			// The count is reset to 0 in BeginPrint, so the first page is 1. Both the
			// first-page-only heading rule and the printed page number rely on that.
			++m_PageNumber;
			if (!HeadingOnFirstPageOnly || m_PageNumber == 1) {
				SizeF someSize = pageHeading4.MeasureHeadingPrinting(e, SizeF.Empty);
				pageHeading4.PrintHeading(e, new Point(e.MarginBounds.Left, e.MarginBounds.Top), SizeF.Empty);
				// A gap of 2 × 20 units is added below the letterhead. When the letterhead is
				// skipped, the height stays 0 and the text starts at the top margin.
				heading4Height = (float)(someSize.Height + (20 * hundredthsPerPixel * 2));
			}

			SizeF headingSize = pageHeading1.MeasureHeadingPrinting(e, SizeF.Empty);
			float headingHeight = (float)(headingSize.Height + (20 * hundredthsPerPixel * 2));

			// Check for print letter place requested
			string headData = "";
			if (m_UseLetterPlace) {
				headData += " " + m_LetterPlace;

				if (m_UseLetterDate) {
					headData += string.Format("   {0:d}", m_LetterDate);
				}
			} else if (m_UseLetterDate) {
				headData += string.Format("{0:d}", m_LetterDate);
			}

			if (m_UsePageNumbers) {
				headData += string.Format("    {0} {1}", Properties.Resources.PageString, m_PageNumber);
			}

			headData += "\r\n";

			SizeF customPrintSize = SizeF.Empty;
			SizeF headDataSize = e.Graphics.MeasureString(headData, m_SmallPrintFont);

			// Check for print custom string requested
			if (m_UseCustomString) {
				customPrintSize = e.Graphics.MeasureString(" " + m_CustomString + "\r\n", m_SmallPrintFont);
				e.Graphics.DrawString(m_CustomString, m_SmallPrintFont, Brushes.Black, 
					(e.MarginBounds.Left + customStringOffset.X / 14.4f*2.54f), 
					(e.MarginBounds.Top + heading4Height + customStringOffset.Y / 14.4f*2.54f));
			}

			// Calculate the height difference
			float headDataHeight = e.MarginBounds.Top + heading4Height + customStringOffset.Y / 14.4f*2.54f + customPrintSize.Height;

			// The place/date line is right-aligned: its measured width is taken off the right
			// margin.
			e.Graphics.DrawString(headData, m_SmallPrintFont, Brushes.Black,
				((e.MarginBounds.Right - headDataSize.Width) + letterDataOffset.X / 14.4f * 2.54f), 
				((e.MarginBounds.Top + heading4Height + letterDataOffset.Y / 14.4f * 2.54f)));

			float offsetHeightended = e.MarginBounds.Top + heading4Height + letterDataOffset.Y / 14.4f * 2.54f + headDataSize.Height;

			float newDataHeight;
			// The body starts below whichever is lower, the place/date line or the custom string,
			// plus a gap of 20 units.
			if (offsetHeightended > headDataHeight)
				newDataHeight = (float)(offsetHeightended + (20 * hundredthsPerPixel));
			else
				newDataHeight = (float)(headDataHeight + (20 * hundredthsPerPixel));
			heading4Height = newDataHeight;

			RectangleF textPosition = new RectangleF();
			// Margin bounds are in hundredths of an inch; multiplying by 14.4 gives twips (1440
			// per inch), the unit the editor's Print call takes. For example, a left margin of 100
			// becomes 1440.
			textPosition.X = (int)(e.MarginBounds.Left * 14.4);
			textPosition.Y = (int)(e.MarginBounds.Top * 14.4);
			textPosition.Width = 
				(int)((e.MarginBounds.Right - e.MarginBounds.Left) * 14.4);
			textPosition.Height = 
				(int)((e.MarginBounds.Bottom - e.MarginBounds.Top) * 14.4);
			// The body starts below everything drawn so far: heading4Height now holds the lower
			// end of the place/date and custom-string blocks plus a gap. This overrides the top
			// set a few lines up.
			textPosition.Y = (float)(heading4Height * 14.4);
			// The height runs from that start to the bottom margin; the footer height is taken off
			// next, so body text never runs into the footer.
			textPosition.Height = (float)(e.MarginBounds.Bottom * 14.4) - textPosition.Y;

			// Finally take into account bottom heading space
			textPosition.Height -= (float)(headingHeight * 14.4);

			var advRichEditComponent = letterEditorControl.AdvRichEditComponent;

			// Print returns the character position where this page stopped. The next page resumes
			// there, so this field must carry over between PrintPage calls and be reset in
			// BeginPrint.
			m_DocumentLinePositionStart = advRichEditComponent
				.Print(m_DocumentLinePositionStart, advRichEditComponent.TextLength, textPosition, e);

			pageHeading1.PrintHeading(e, new Point(e.MarginBounds.Left,
				(int)(e.MarginBounds.Bottom - headingHeight)), SizeF.Empty);

			// More pages are requested only while text is left. If Print returned a position that
			// never advances, pages would keep being requested.
			if (m_DocumentLinePositionStart < advRichEditComponent.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}
	}
}
