/*
 * Wraps a rich text box in a user control with a formatting toolbar, a right-click menu, find,
 * save, print and template insertion. Toolbar buttons and menu items act on the selection through
 * the inner box. The box's SelectionChanged event flows back through StoreRTFFontEffects so the
 * buttons show the selection's font, colors, bullets and alignment. The shared flag bInComboCheck
 * keeps those two directions apart: while it is false, toolbar change handlers return at once and
 * the toolbar sync is skipped, so a programmatic button update never writes back into the text.
 * Printing runs through printDocumentRTF, whose BeginPrint and PrintPage handlers track how far
 * the text has been sent. Hosts can veto or adjust saving, printing, image insertion and template
 * loading through the public events.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Printing;
using Brividor.RichEditorControls.Properties;


namespace Brividor.RichEditorControls
{
	/// <summary>
	/// User control that hosts a rich edit box together with a formatting toolbar and context menu
	/// </summary>
	[DefaultBindingProperty("Text")]
	public class RichEditorControl : UserControl, IDisposable
	{
		#region Private Variables


		/// <summary>
		/// Used only by FontsInit to fill the font list with the installed families.
		/// </summary>
		InstalledFontCollection installedFonts = new InstalledFontCollection();

		/// <summary>
		/// The family name comes from resources, at 10 points; SelectFont, ResetControl and
		/// SelectDefaultFont apply it, and IDisposable.Dispose disposes it.
		/// </summary>
		private Font defaultRTFFont = new Font(Properties.Resources.DefaultRTFFontString, 10);
		/// <summary>
		/// Character index where the next printed page starts; BeginPrint resets it to 0 and
		/// DoPrintPage advances it.
		/// </summary>
		private int printStartPos = 0;//start position
		/// <summary>
		/// Kept so that RemoveDefaultPrintingHandlers can detach the same delegate instances that
		/// EventsInit attached.
		/// </summary>
		private PrintEventHandler this_BeginPrint = null;
		private PrintPageEventHandler this_PrintPage = null;
		/// <summary>
		/// The last search text and options from the find dialog, reused by Find Next and F3.
		/// </summary>
		private string m_lastFind = "";
		private RichTextBoxFinds m_lastFindOptions = RichTextBoxFinds.None;
		/// <summary>
		/// Guard shared by the toolbar handlers and StoreRTFFontEffects. False means a programmatic
		/// toolbar update is in progress and change handlers must not touch the text.
		/// </summary>
		private bool bInComboCheck = true;
		/// <summary>
		/// The current file name, stored without a trailing .rtf or .txt.
		/// </summary>
		private string fileNameToSet = "";
		/// <summary>
		/// Set only while the modal find dialog is open, so FindTextWork can move it away from a
		/// match.
		/// </summary>
		private FindTextDialog findDialog = null;
		/// <summary>
		/// Created on the first ReloadTemplates call and reused after that.
		/// </summary>
		private ToolStripItem miManageTemplates = null;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Events
		/// <summary>
		/// Attached to BeginPrint, so every print or preview run starts from character 0 rather
		/// than from where the previous run stopped.
		/// </summary>
		void PrintingBeforeComplete(object sender, PrintEventArgs e)
		{
			printStartPos = 0;//reset printStartPos to zero
		}

		/// <summary>
		/// Event fired when next print page needs to be drawn
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void DoPrintPage(object sender, PrintPageEventArgs e)
		{
			// MarginBounds is in hundredths of an inch, and multiplying by 14.4 gives twips (1440
			// per inch). So a left margin of 100 becomes 1440 and a printable width of 650 becomes
			// 9360; the casts drop any fraction.
			RectangleF marginBounds = new RectangleF();
			marginBounds.X = (int)(e.MarginBounds.Left * 14.4);
			marginBounds.Y = (int)(e.MarginBounds.Top * 14.4);
			marginBounds.Width = (int)((e.MarginBounds.Right - e.MarginBounds.Left) * 14.4);
			marginBounds.Height = (int)((e.MarginBounds.Bottom - e.MarginBounds.Top) * 14.4);

			//Determine how much of the text fits into the space allotted
			printStartPos = AdvRichEditComponent.Print(printStartPos, AdvRichEditComponent.TextLength, marginBounds, e);
			//printing is not complete until all the text has been sent to the printer
			if (printStartPos < AdvRichEditComponent.TextLength)
			{ //only if more lines remain will another print event be raised
				// The value Print returns becomes the start for the next page. While it is still
				// below TextLength, HasMorePages asks for another PrintPage call; with 5000
				// characters and a return of 2100, the next page starts at 2100.
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}
		#endregion
		#region Event Handlers

		/// <summary>
		/// Raised before the text is saved, returning false cancels the save
		/// </summary>
		public event RichTextControlHandler OnSavingRTF = null;
		/// <summary>
		/// Raised when the file name has changed
		/// </summary>
		public event RichTextControlHandler FileNameChanged = null;
		/// <summary>
		/// Raised before printing or print preview
		/// </summary>
		public event SabPrintEventHandler OnPrinting = null;
		/// <summary>
		/// Raised when the CustomAction button is pressed
		/// </summary>
		public event EventHandler OnCustomAction1 = null;
		/// <summary>
		/// Raised when an image is about to be inserted into the rich edit control
		/// </summary>
		public event ImageInsertionHandler OkToInsertImage = null;
		/// <summary>
		/// Raised when the text has changed
		/// </summary>
		public event EventHandler TextChanged = null;
		/// <summary>
		/// Private and filled only by SetupSignatureRequest, which assigns rather than adds, so it
		/// holds at most the last handler given.
		/// </summary>
		private event EventHandler SignatureRequested = null;
		#endregion
		#region Event Handler Methods
		/// <summary>
		/// Forwards the inner box's TextChanged through this class's own TextChanged event, which
		/// hides the inherited one, with this control as sender.
		/// </summary>
		private void RichEditorControl_TextChanged(object sender, EventArgs e)
		{
			if (TextChanged != null)
				TextChanged(this, e);
		}

		private void RichEditorControl_DragEnter(object sender, DragEventArgs e)
		{
			// Passing true lets data that can be converted to text count as text, so such drags
			// show the copy cursor.
			if (e.Data.GetDataPresent(DataFormats.Text, true) == true)
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void AdvRichEditComponent_DragDrop(object sender, DragEventArgs e)
		{
			// Only the text format is taken, and the dropped string goes through InsertTextAsRtf
			// rather than a plain paste.
			if (e.Data.GetDataPresent(DataFormats.Text) == true)
			{
				string droppedTxt = (string)e.Data.GetData(DataFormats.Text);
				AdvRichEditComponent.InsertTextAsRtf(droppedTxt);
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// Returns the filename and path of the currently loaded file.
		/// </summary>
		public string FileName
		{
			get { return fileNameToSet; }

			set
			{
				// The value goes through StripFileNameExtension before FileNameChanged fires, so
				// listeners given "Letter.RTF" see "Letter".
				fileNameToSet = value;
				StripFileNameExtension();
				if (FileNameChanged != null)
					FileNameChanged(fileNameToSet);
			}
		}
		public bool Modified
		{
			// Reads the inner box's flag; both RTF setters clear it after loading, so freshly
			// loaded content counts as unchanged.
			get { return AdvRichEditComponent.Modified; }
			set { AdvRichEditComponent.Modified = value; }
		}

		/// <summary>
		/// Property for setting RTF text into editor
		/// </summary>
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string RTFText
		{
			get { return AdvRichEditComponent.Rtf; }
			set
			{
				// Load, resync the toolbar from the new selection font, then mark the content
				// unmodified; the Text property below does the same.
				AdvRichEditComponent.Rtf = value;
				StoreRTFFontEffects();
				Modified = false;
            }
		}

		/// <summary>
		/// Property for setting RTF text into editor, which is a overridden Text property
		/// </summary>
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string Text
		{
			// Overridden to read and write RTF markup, not plain text, so the class's
			// DefaultBindingProperty of Text binds RTF.
			get { return AdvRichEditComponent.Rtf; }
			set
			{
				AdvRichEditComponent.Rtf = value;
				StoreRTFFontEffects();
				Modified = false;
			}
		}

		/// <summary>
		/// Returns the length of RTF Text in the editor
		/// </summary>
		public int RTFTextLength
		{
			// Counts characters of the displayed text, not the length of the RTF markup.
			get { return AdvRichEditComponent.TextLength; }
		}

		/// <summary>
		/// Gets or sets the Default font of the RTF editor
		/// </summary>
		public Font DefaultRTFFont
		{
			get { return defaultRTFFont; }
			set
			{
				// The new default reaches the editor only while it is empty; otherwise it is just
				// stored for later ResetControl and SelectDefaultFont calls.
				defaultRTFFont = value;
				if (AdvRichEditComponent.TextLength == 0)
					AdvRichEditComponent.SelectionFont = value;
			}
		}

		/// <summary>
		/// Gets or sets the font of the editor
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font EditorFont
		{
			get { return AdvRichEditComponent.Font; }
			set { AdvRichEditComponent.Font = value; }
		}

		/// <summary>
		/// Gets the plain text (with no fonts) from the back end rich edit control
		/// </summary>
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string PlainText
		{
			get { return AdvRichEditComponent.Text; }
			set
			{
				// Unlike the RTF setters, this one leaves Modified as it was.
				AdvRichEditComponent.Text = value;
				StoreRTFFontEffects();
			}
		}

		/// <summary>
		/// Property for setting the custom action button (first button)
		/// </summary>
		public ToolStripButton CustomActionButton1
		{
			get { return tsbtnCustAction1; }
			set { tsbtnCustAction1 = value; }
		}

		/// <summary>
		/// Provides access to the ToolStrip buttons on the control.
		/// </summary>
		public ToolStrip ButtonToolStrip
		{
			get { return tsToolStrip; }
		}

		/// <summary>
		/// Property for setting the printing document
		/// </summary>
		public PrintDocument PrintDocumentRTF
		{
			get { return printDocumentRTF; }
			set { printDocumentRTF = value; }
		}
		/// <summary>
		/// Property for setting page settings
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PageSettings PageSettings
		{
			// Returns the live default settings of printDocumentRTF, so changes to the returned
			// object affect later printing.
			get { return printDocumentRTF.DefaultPageSettings; }
			set
			{
				// A null value is ignored; otherwise the values are copied into the existing
				// settings object rather than replacing it.
				if (value != null)
					SetPageSettings(value, printDocumentRTF.DefaultPageSettings);
			}
		}
		#region SetPageSettings Function
		/// <summary>
		/// Function to copy values from one PageSettings object to another PageSetting object
		/// </summary>
		/// <param name="pageSettingsSource"></param>
		/// <param name="pageSettingsDestination"></param>
		public static void SetPageSettings(PageSettings pageSettingsSource, PageSettings pageSettingsDestination)
		{
			//copy values over
			pageSettingsDestination.Margins = pageSettingsSource.Margins;
			// Margins, Color and Landscape are copied outside the try block, so they stay copied
			// even if a later assignment throws.
			pageSettingsDestination.Color = pageSettingsSource.Color;
			pageSettingsDestination.Landscape = pageSettingsSource.Landscape;

			// Any exception from the paper size, paper source or resolution assignments is
			// swallowed, and the assignments after the failing one are skipped.
			try
			{
				pageSettingsDestination.PaperSize = pageSettingsSource.PaperSize;
				pageSettingsDestination.PaperSource = pageSettingsSource.PaperSource;
				pageSettingsDestination.PrinterResolution = pageSettingsSource.PrinterResolution;
			}
			catch { }
		}
		#endregion
		/// <summary>
		/// Property for setting the LayoutStyle of the toolstrip
		/// </summary>
		public ToolStripLayoutStyle ToolStripLayoutStyle
		{
			get { return tsToolStrip.LayoutStyle; }
			set { tsToolStrip.LayoutStyle = value; }
		}

		/// <summary>
		/// Provides access to RichEditorControl internals
		/// </summary>
		public AdvRichTextBox AdvRichEditComponent
		{
			// Exposes the inner box itself, so callers can reach anything the wrapper members do
			// not cover.
			get { return advRichTextBox; }
		}
		/// <summary>
		/// Property used to lockdown the richedit control to read only mode
		/// </summary>
		public bool ReadOnly
		{
			get { return AdvRichEditComponent.ReadOnly; }
			set
			{
				// Each toolbar item is enabled or disabled to match, except save, print, print
				// setup, print preview and copy, which keep their current state.
				AdvRichEditComponent.ReadOnly = value;
				foreach (ToolStripItem tsi in tsToolStrip.Items)
				{
					if (tsi != tsbtnSaveDisk && tsi != tsbtnPrint && tsi != tsbtnPrintSetup && tsi != tsbtnPrintPreview &&
						tsi != tsbtnCopy)
					{
						//Print, copy and save to disk buttons, don't lock down
						tsi.Enabled = !value;
					}
				}
			}
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public RichEditorControl()
		{
			// The flag starts out true in its initializer. It is cleared here so that events
			// raised while the designer code and font setup run do not apply formatting to the
			// editor, and it is set back once setup is done.
			bInComboCheck = false;
			//initialize the control
			InitializeComponent();
			// EventsInit and FontsInit use printDocumentRTF, the print buttons and the font combo
			// box, which exist only after InitializeComponent.
			EventsInit();
			FontsInit();

			bInComboCheck = true;

			// Drag and drop and the forwarding of text changes are hooked here rather than in the
			// designer code.
			this.AdvRichEditComponent.AllowDrop = true;
			this.AdvRichEditComponent.DragEnter += new DragEventHandler(this.RichEditorControl_DragEnter);
			this.AdvRichEditComponent.DragDrop += new DragEventHandler(this.AdvRichEditComponent_DragDrop);
			this.AdvRichEditComponent.TextChanged += new EventHandler(RichEditorControl_TextChanged);
		}
		#endregion

		#region Custom Methods

		#region Private Methods
		/// <summary>
		/// Attaches the printing handlers and enables the print buttons when a printer is available
		/// </summary>
		private void EventsInit()
		{
			//Setup printing evts
			this_BeginPrint = new PrintEventHandler(PrintingBeforeComplete);
			// The delegates are stored in fields so that RemoveDefaultPrintingHandlers can later
			// detach these same instances.
			this_PrintPage = new PrintPageEventHandler(DoPrintPage);
			printDocumentRTF.BeginPrint += this_BeginPrint;  //attach to begin printing event
			printDocumentRTF.PrintPage += this_PrintPage;  //attach to shared event handler

			// All three print buttons share one result: they are enabled only when
			// PrintingHelper.CheckForPrinters returns true.
			tsbtnPrint.Enabled = tsbtnPrintSetup.Enabled = tsbtnPrintPreview.Enabled = PrintingHelper.CheckForPrinters();
		}

		/// <summary>
		/// Fills the font list and selects the default font
		/// </summary>
		private void FontsInit()
		{
			// Family names go into the combo box in the order the collection gives them, and
			// SelectFont then looks the default up by name in this list.
			foreach (FontFamily fam in this.installedFonts.Families)
				tscbFontList.Items.Add(fam.Name);

			//Select the default font in the RTF editor
			SelectFont(defaultRTFFont);
			// Left alignment starts checked, matching the SelectionAlignment the designer code
			// sets on the box.
			tsbtnLeftAlign.Checked = true;
		}

		/// <summary>
		/// Handles the Click on ForeColor selection
		/// </summary>
		private void SelectForeColorDialog()
		{
			// A new dialog is made for each use, seeded with the selection's color, and disposed
			// afterwards. The color swatches are refreshed whether or not the user chose OK.
			System.Windows.Forms.ColorDialog colorDlgRtb = new System.Windows.Forms.ColorDialog();

			colorDlgRtb.Color = AdvRichEditComponent.SelectionColor;
			colorDlgRtb.FullOpen = true;
			colorDlgRtb.SolidColorOnly = false;

			if (colorDlgRtb.ShowDialog() == DialogResult.OK)
				AdvRichEditComponent.SelectionColor = colorDlgRtb.Color;

			colorDlgRtb.Dispose();
			SetColorStateForTools();
		}

		/// <summary>
		/// Handles the Click on Background Color selection
		/// </summary>
		private void SelectBackColorDialog()
		{
			// Same flow as SelectForeColorDialog, for the selection's background color.
			System.Windows.Forms.ColorDialog colorDlgRtb = new System.Windows.Forms.ColorDialog();

			colorDlgRtb.Color = AdvRichEditComponent.SelectionBackColor;
			colorDlgRtb.FullOpen = true;
			colorDlgRtb.SolidColorOnly = false;

			if (colorDlgRtb.ShowDialog() == DialogResult.OK)
				AdvRichEditComponent.SelectionBackColor = colorDlgRtb.Color;

			colorDlgRtb.Dispose();
			SetColorStateForTools();
		}

		/// <summary>
		/// Changes the state of the color toolbuttons to represent the current forecolor and backcolor.
		/// </summary>
		private void SetColorStateForTools()
		{
			// Each color button's BackColor shows the matching selection color, so the buttons act
			// as swatches.
			tsbtnFColor.BackColor = AdvRichEditComponent.SelectionColor;
			tsbtnBColor.BackColor = AdvRichEditComponent.SelectionBackColor;
		}

		/// <summary>
		/// Enables/Disables the proper buttons on the context menu.
		/// </summary>
		private void SetupContextMenuStrip()
		{
			// The states are worked out each time, just before the menu is shown, because undo
			// history, selection and clipboard all change between clicks.
			undoToolStripMenuItem.Enabled = this.AdvRichEditComponent.CanUndo;
			redoToolStripMenuItem.Enabled = this.AdvRichEditComponent.CanRedo;
			cutToolStripMenuItem.Enabled = (this.AdvRichEditComponent.SelectedText.Length != 0);
			copyToolStripMenuItem.Enabled = (this.AdvRichEditComponent.SelectedText.Length != 0);
			// Paste is offered only when the clipboard holds RTF, an enhanced metafile or a
			// bitmap; other formats alone leave it disabled.
			pasteToolStripMenuItem.Enabled = (this.AdvRichEditComponent.CanPaste(DataFormats.GetFormat(DataFormats.Rtf)) || this.AdvRichEditComponent.CanPaste(DataFormats.GetFormat(DataFormats.EnhancedMetafile)) || this.AdvRichEditComponent.CanPaste(DataFormats.GetFormat(DataFormats.Bitmap)));

			// The menu is shown at the mouse's screen position, not attached as the box's
			// ContextMenuStrip.
			rtfEditorContextMenuStrip.Show(Cursor.Position);
		}

		/// <summary>
		/// This function applies the current font properties to the editor's toolstrip
		/// </summary>
		private void StoreRTFFontEffects()
		{
			// SelectionFont is null when the selection mixes fonts, and then the toolbar is left
			// unchanged. The flag check also makes this skip while a toolbar handler is applying
			// formatting.
			Font tmpFont = AdvRichEditComponent.SelectionFont;
			if (tmpFont == null || !bInComboCheck)
				return;

			//setup font
			bInComboCheck = false;
			// The flag is cleared first, so setting Checked, Text and SelectedItem here raises
			// handlers that return at once instead of writing the same values back to the
			// selection.
			tsbtnBold.Checked = tmpFont.Bold;
			tsbtnItalic.Checked = tmpFont.Italic;
			tsbtnUnderline.Checked = tmpFont.Underline;
			tsbtnStrikeout.Checked = tmpFont.Strikeout;

			// The size is written as text, so 10.5 shows as "10.5" in the current culture; the
			// text-changed handler ignores it while the flag is cleared.
			tscbFontSize.Text = tmpFont.Size.ToString();
			tscbFontList.SelectedItem = tmpFont.FontFamily.Name;

			//set up Bulletted list
			tsbtnOrder.Checked = AdvRichEditComponent.SelectionBullet;

			//set up font & back color
			SetColorStateForTools();

			//set up alignment
			tsbtnLeftAlign.Checked = false;
			// All four alignment buttons are cleared, then the switch checks the one that matches
			// SelectionAlignment; any other value leaves none checked.
			tsbtnCenter.Checked = false;
			tsbtnRightAlign.Checked = false;
			tsbtnJustify.Checked = false;
			switch (AdvRichEditComponent.SelectionAlignment)
			{
				case TextAlign.Left:
					tsbtnLeftAlign.Checked = true;
					break;
				case TextAlign.Right:
					tsbtnRightAlign.Checked = true;
					break;
				case TextAlign.Center:
					tsbtnCenter.Checked = true;
					break;
				case TextAlign.Justify:
					tsbtnJustify.Checked = true;
					break;
			}

			bInComboCheck = true;
		}

		/// <summary>
		/// Save a file
		/// </summary>
		/// <param name="fileNameToSet"> File Name to Save to (full path) - also is accessed via the FileName Property</param>
		public void SaveTextToFile(string fileNameToSet)
		{
			// Subscribers can veto the save by returning false for the current RTF. With several
			// subscribers, only the last one's return value counts, as with any multicast
			// delegate.
			if (OnSavingRTF != null)
			{
				if (!OnSavingRTF(this.AdvRichEditComponent.Rtf))
					return;
			}
			// The parameter shadows the field of the same name. It only seeds the dialog, and the
			// field is then set from what the user picks.
			saveFileDialog1.FileName = fileNameToSet;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The field keeps the chosen path without its .rtf or .txt ending, while the file
				// is written to the full path the dialog returned.
				this.fileNameToSet = saveFileDialog1.FileName;
				StripFileNameExtension();
				if (FileNameChanged != null)
					FileNameChanged(this.fileNameToSet);

				FileStream fs = File.Create(saveFileDialog1.FileName);

				// FilterIndex counts from 1. Index 2 writes the plain text as UTF-8, and every
				// other index writes the RTF markup through ASCIIEncoding.
				if (saveFileDialog1.FilterIndex == 2)
				{
					byte[] textBytes = Encoding.UTF8.GetBytes(AdvRichEditComponent.Text);
					fs.Write(textBytes, 0, textBytes.Length);
				}
				else
				{
					fs.Write(new ASCIIEncoding().GetBytes(AdvRichEditComponent.Rtf), 0, AdvRichEditComponent.Rtf.Length);
				}

				// Modified is cleared only when the user confirmed the dialog and the file was
				// written.
				fs.Close();

				//mark control as being unmodified
				AdvRichEditComponent.Modified = (false);
            }
		}

		private void StripFileNameExtension()
		{
			// The match ignores case, so "Notes.TXT" becomes "Notes". Any other ending, or none,
			// is left untouched, and at most one ending is removed.
			if (fileNameToSet.EndsWith(".rtf", StringComparison.CurrentCultureIgnoreCase) || fileNameToSet.EndsWith(".txt", StringComparison.CurrentCultureIgnoreCase))
			{
				fileNameToSet = fileNameToSet.Remove(fileNameToSet.Length - 4);
			}
		}
		/// <summary>
		/// Reset the RTF editing control to load a new RTF document.
		/// </summary>
		public void ResetControl()
		{
			// Empties the content and reapplies the default font to both the selection and the
			// box, so new typing starts in that font.
			AdvRichEditComponent.Rtf = ("");
			SelectFont(defaultRTFFont);
		}

		/// <summary>
		/// Sets the font on the editor.
		/// </summary>
		/// <param name="font">font to set</param>
		public void SelectFont(Font font)
		{
			// The flag is cleared so that updating the size text and the font list does not run
			// the handlers that would reapply the font. It is set to true afterwards even if it
			// was false before.
			bInComboCheck = false;
			AdvRichEditComponent.SelectionFont = font;
			AdvRichEditComponent.Font = font;
			tscbFontSize.Text = font.Size.ToString();
			string fam = font.FontFamily.Name;
			// FindString returns the first item that begins with the family name, ignoring case,
			// or -1. Setting SelectedIndex to -1 leaves no font selected in the list.
			int ct = tscbFontList.FindString(fam);
			tscbFontList.SelectedIndex = ct;

			bInComboCheck = true;
		}

		/// <summary>
		/// Restores the default RTF font
		/// </summary>
		public void SelectDefaultFont()
		{
			SelectFont(defaultRTFFont);
		}

		/// <summary>
		/// If you need to remove the default printing handlers (to do custom printing)
		/// </summary>
		public void RemoveDefaultPrintingHandlers()
		{
			// After this, printDocumentRTF does none of its own page drawing, so only the caller's
			// own handlers decide what is printed.
			printDocumentRTF.BeginPrint -= this_BeginPrint;  //remove from begin printing event
			printDocumentRTF.PrintPage -= this_PrintPage;  //remove from print event
		}
		#endregion

		#region Find + Replace

		/// <summary>
		/// Displays a search dialog
		/// </summary>
		private void ShowFindDialog()
		{
			// The dialog is modal, and findDialog is set only while it is open, which lets
			// FindTextWork move it away from a match. Any selected text seeds the search box.
			findDialog = new FindTextDialog();
			if (this.AdvRichEditComponent.SelectedText.Length > 0) findDialog.TextToFind = this.AdvRichEditComponent.SelectedText;
			findDialog.FindTextInControl += new FindTextHandler(findDialog_FindTextInControl);
			DialogResult dlgRes = findDialog.ShowDialog();
			findDialog.Dispose();
			findDialog = null;
		}

		/// <summary>
		/// Invokes the next find
		/// </summary>
		private bool InvokeFindNext()
		{
			// Repeats the search text and options last saved by the dialog callback; used by the
			// Find Next button and F3.
			return FindTextWork(m_lastFind, m_lastFindOptions);
		}

		private bool findDialog_FindTextInControl(string searchText, RichTextBoxFinds findOptions)
		{
			// The text and options are stored before searching, so a later Find Next repeats them.
			m_lastFind = searchText;
			m_lastFindOptions = findOptions;
			return FindTextWork(searchText, findOptions);
		}

		/// <summary>
		/// Searches the RTF text for the searchText string
		/// </summary>
		/// <param name="searchText">Text to search for</param>
		/// <param name="findOptions">Search options</param>
		/// <returns></returns>
		private bool FindTextWork(string searchText, RichTextBoxFinds findOptions)
		{
			// Search the RTF content for the input string.  
			int indx;
			// A forward search starts just past the current selection, so repeated searches step
			// through successive matches instead of finding the same one again.
			int searchStart = AdvRichEditComponent.SelectionStart + AdvRichEditComponent.SelectionLength;
			//Check if we're looking in reverse, this must be handled in a special way
			if (Convert.ToBoolean(findOptions & RichTextBoxFinds.Reverse))
			{
				//Clear the reverse option, and then cycle through
				findOptions = findOptions & ~RichTextBoxFinds.Reverse;
				//number of the character starting position
				int prevSearchStart = this.AdvRichEditComponent.SelectionStart;
				// If nothing matches, or the selection starts at 0, searchPos stays -1 and the
				// not-found message follows.
				int searchPos = -1;
				// No backward Find is used here, so the loop walks forward from 0 and keeps the
				// last match that starts before the selection. For "abcabcabc", "abc" and a
				// selection starting at 6, it finds 0, then 3, then 6, which ends the loop with 3.
				int nextFind = this.AdvRichEditComponent.Find(searchText, 0, findOptions);
				while (nextFind < prevSearchStart)
				{
					searchPos = nextFind;
					nextFind = this.AdvRichEditComponent.Find(searchText, searchPos + 1, findOptions);
					if (nextFind == -1)
					{
						//No more find, stop
						break;
					}
				}
				indx = searchPos;
			}
			else
			{
				// An end of -1 searches to the end of the text; the search does not wrap around to
				// the start.
				indx = this.AdvRichEditComponent.Find(searchText, searchStart, -1, findOptions);
			}

			// Determine whether the text was found
			if (indx == -1)
			{
				// Shows the not-found message with the search text and returns false, leaving the
				// selection as it was.
				DialogResult dlgRes = MessageBox.Show(Properties.Resources.TextNotFoundString + '\n' + searchText, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			else
			{
				// Both ends of the match are turned into screen coordinates so they can be
				// compared with the dialog's screen bounds.
				Point topLeft = AdvRichEditComponent.GetPositionFromCharIndex(indx);
				Point bottomRight = AdvRichEditComponent.GetPositionFromCharIndex(indx + searchText.Length);
				topLeft = AdvRichEditComponent.PointToScreen(topLeft);
				bottomRight = AdvRichEditComponent.PointToScreen(bottomRight);

				if (findDialog != null && !findDialog.IsDisposed && findDialog.Visible)
				{
					Rectangle boundsFindDialog = findDialog.Bounds;
					// If either end lies inside the dialog, the dialog moves up by its own height.
					// If its top would then be above 0, it moves down twice that, ending one
					// height below where it began: a 200-pixel-high dialog at Y 150 goes to -50
					// and then to 350.
					if (boundsFindDialog.Contains(topLeft) || boundsFindDialog.Contains(bottomRight))
					{
						//move up
						boundsFindDialog.Offset(0, -boundsFindDialog.Height);
						if (boundsFindDialog.Y < 0)
						{
							//no room above, move below instead
							boundsFindDialog.Offset(0, boundsFindDialog.Height * 2);
						}
						if (!findDialog.IsDisposed)
							findDialog.Bounds = boundsFindDialog;
					}
				}

				// Select the found text. 
				AdvRichEditComponent.Select(indx, searchText.Length);
			}
			return true;
		}
		#endregion

		#region Template Handling
		/// <summary>
		/// Hosts supply templates through LoadTemplates and handle the Manage Templates item
		/// through ManageTemplates.
		/// </summary>
		public delegate TextTemplate[] TemplatesHandler();
		public event TemplatesHandler LoadTemplates = null;
		public event EventHandler ManageTemplates = null;

		public void ReloadTemplates()
		{
			// Without a LoadTemplates handler, the drop-down is left untouched, including its
			// visibility.
			if (LoadTemplates == null)
				return;
			// Items are cleared on every reload so repeated calls do not pile up. Each template
			// rides in its item's Tag for the click handlers.
			ddBtnTemplates.DropDown.Items.Clear();

			TextTemplate[] templates = LoadTemplates();
			foreach (TextTemplate template in templates)
			{
				ToolStripItem tsmi = ddBtnTemplates.DropDown.Items.Add(template.Name);
				tsmi.Tag = template;
				tsmi.Click += new EventHandler(this_TemplateClick);
			}
			// Reloading makes the drop-down visible even if TemplatesVisible was set false
			// earlier.
			ddBtnTemplates.Visible = true;

			// The Manage Templates item is made once and re-added after each Clear, behind a
			// separator at the end of the list, so its click handler is attached only once.
			if (miManageTemplates == null)
			{
				miManageTemplates = new ToolStripMenuItem(Properties.Resources.ManageTemplatesString, Properties.Resources.form_blue_edit);
				miManageTemplates.Click += new EventHandler(miManageTemplates_Click);
			}

			int iSep = ddBtnTemplates.DropDown.Items.Add(new ToolStripSeparator());
			int iManage = ddBtnTemplates.DropDown.Items.Add(miManageTemplates);
		}

		void miManageTemplates_Click(object sender, EventArgs e)
		{
			// ManageTemplates is raised with null event arguments.
			if (ManageTemplates != null) ManageTemplates(this, null);
		}
		void this_TemplateClick(object sender, EventArgs e)
		{
			// Only template items get this handler, so Tag holds a TextTemplate. Nothing is
			// inserted when ProcessTemplate returns null.
			ToolStripItem tsmi = sender as ToolStripItem;
			TextTemplate template = tsmi.Tag as TextTemplate;
			string strValue = template.ProcessTemplate();
			if (strValue != null) AdvRichEditComponent.InsertRtf(strValue);
		}

		public bool ProcessTextTemplate(int templateID)
		{
			// The separator and the Manage Templates item are skipped by type. The first template
			// with this ID whose ProcessTemplate returns non-null is inserted. A null result keeps
			// the scan going, and false means no item produced text.
			foreach (ToolStripItem tsmi in ddBtnTemplates.DropDownItems)
			{
				if (!(tsmi.Tag is TextTemplate)) continue;
				TextTemplate template = tsmi.Tag as TextTemplate;
				if (template.ID == templateID)
				{
					//Process this template
					string strValue = template.ProcessTemplate();
					if (strValue != null)
					{
						AdvRichEditComponent.InsertRtf(strValue);
						return true; //Done
					}
				}
			}
			//template not processed
			return false;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool TemplatesVisible
		{
			get { return ddBtnTemplates.Visible; }
			set { ddBtnTemplates.Visible = value; }
		}
		#endregion

		#endregion

		#region Auto Generated Procedure
		private ToolStripPanel TopToolStripPanel;
		private ToolStripPanel BottomToolStripPanel;
		private ToolStripPanel LeftToolStripPanel;
		private ToolStripPanel RightToolStripPanel;
		private ToolStripContentPanel ContentPanel;
		private ToolStrip tsToolStrip;
		private ToolStripSeparator sepSave;
		private ToolStripButton tsbtnCut;
		private ToolStripButton tsbtnCopy;
		private ToolStripButton tsbtnPaste;
		private ToolStripSeparator sepUndoRedo;
		private ToolStripButton tsbtnUndo;
		private ToolStripButton tsbtnRedo;
		private ToolStripSeparator sepFonts;
		private ToolStripComboBox tscbFontList;
		private ToolStripButton tsbtnBold;
		private ToolStripButton tsbtnItalic;
		private ToolStripButton tsbtnUnderline;
		private ToolStripSeparator sepAlign;
		private ToolStripButton tsbtnLeftAlign;
		private ToolStripButton tsbtnRightAlign;
		private ToolStripButton tsbtnCenter;
		private ToolStripButton tsbtnJustify;
		/// <summary>
		/// The inner box that every wrapper member works on. Its designer name is
		/// AdvRichEditComponent, matching the property that returns it.
		/// </summary>
		private AdvRichTextBox advRichTextBox;
		private ToolStripButton tsbtnPrint;
		private ToolStripButton tsbtnPrintPreview;
		private ToolStripButton tsbtnPrintSetup;
		private PrintDialog printDialog1;
		private PrintDocument printDocumentRTF;
		private PrintPreviewDialog printPreviewDialog1;
		private ToolStripComboBox tscbFontSize;
		private ToolStripSeparator sepColors;
		private ToolStripButton tsbtnCustAction1;
		private ToolStripSeparator sepCustAction;
		private SaveFileDialog saveFileDialog1;
		private ToolStripButton tsbtnSaveDisk;
		private ContextMenuStrip rtfEditorContextMenuStrip;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem redoToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem boldToolStripMenuItem;
		private ToolStripMenuItem italicsToolStripMenuItem;
		private ToolStripMenuItem underlineToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem leftAlignmentToolStripMenuItem;
		private ToolStripMenuItem rightAlignmentToolStripMenuItem;
		private ToolStripMenuItem centerToolStripMenuItem;
		private ToolStripMenuItem justifyToolStripMenuItem;
		private ToolStripButton tsbtnFColor;
		private ToolStripButton tsbtnBColor;
		private ToolStripSeparator sepOrderFont;
		private ToolStripMenuItem fontColorToolStripMenuItem;
		private ToolStripMenuItem backgroundColorToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem insertPictureToolStripMenuItem;
		private ToolStripSeparator sepLists;
		private ToolStripButton tsbtnOrder;
		private ToolStripButton tsbtnFind;
		private ToolStripButton tsbtnFindNext;
		private ToolStripSeparator tsMainFind;
		private ToolStripSeparator sepSaveDisk;
		private ToolStripButton tsbtnStrikeout;
		private ToolStripDropDownButton ddBtnTemplates;
		private ToolStripSeparator sepTableOptions;
		private ToolStripButton tsbtnTableOptions;
		private ToolStripButton tsbtnSplitView;
		private ToolStripButton tsbtnSignRTF;
		private ToolStripSeparator sepSignRTF;
		/// <summary>
		/// Designer-generated setup: builds the toolbar, the context menu, the print and save
		/// dialogs and the inner box, and wires the click and change handlers defined below. Texts,
		/// images and sizes not set here are applied from resources through ApplyResources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichEditorControl));
			this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			this.tsToolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbtnSaveDisk = new System.Windows.Forms.ToolStripButton();
			this.sepSaveDisk = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnPrintPreview = new System.Windows.Forms.ToolStripButton();
			this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
			this.tsbtnPrintSetup = new System.Windows.Forms.ToolStripButton();
			this.sepSave = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnCut = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCopy = new System.Windows.Forms.ToolStripButton();
			this.tsbtnPaste = new System.Windows.Forms.ToolStripButton();
			this.sepUndoRedo = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnFind = new System.Windows.Forms.ToolStripButton();
			this.tsbtnFindNext = new System.Windows.Forms.ToolStripButton();
			this.tsMainFind = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnUndo = new System.Windows.Forms.ToolStripButton();
			this.tsbtnRedo = new System.Windows.Forms.ToolStripButton();
			this.sepFonts = new System.Windows.Forms.ToolStripSeparator();
			this.tscbFontList = new System.Windows.Forms.ToolStripComboBox();
			this.tscbFontSize = new System.Windows.Forms.ToolStripComboBox();
			this.sepOrderFont = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnFColor = new System.Windows.Forms.ToolStripButton();
			this.tsbtnBColor = new System.Windows.Forms.ToolStripButton();
			this.sepColors = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnBold = new System.Windows.Forms.ToolStripButton();
			this.tsbtnItalic = new System.Windows.Forms.ToolStripButton();
			this.tsbtnUnderline = new System.Windows.Forms.ToolStripButton();
			this.tsbtnStrikeout = new System.Windows.Forms.ToolStripButton();
			this.sepAlign = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnLeftAlign = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCenter = new System.Windows.Forms.ToolStripButton();
			this.tsbtnRightAlign = new System.Windows.Forms.ToolStripButton();
			this.tsbtnJustify = new System.Windows.Forms.ToolStripButton();
			this.sepLists = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnOrder = new System.Windows.Forms.ToolStripButton();
			this.sepTableOptions = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnTableOptions = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSplitView = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCustAction1 = new System.Windows.Forms.ToolStripButton();
			this.sepCustAction = new System.Windows.Forms.ToolStripSeparator();
			this.ddBtnTemplates = new System.Windows.Forms.ToolStripDropDownButton();
			this.sepSignRTF = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnSignRTF = new System.Windows.Forms.ToolStripButton();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocumentRTF = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.rtfEditorContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.fontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.italicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.underlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.leftAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rightAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.centerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.justifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.insertPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.advRichTextBox = new AdvRichTextBox();
			this.tsToolStrip.SuspendLayout();
			this.rtfEditorContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopToolStripPanel
			// 
			resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
			this.TopToolStripPanel.Name = "TopToolStripPanel";
			this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// BottomToolStripPanel
			// 
			resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
			this.BottomToolStripPanel.Name = "BottomToolStripPanel";
			this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// LeftToolStripPanel
			// 
			resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
			this.LeftToolStripPanel.Name = "LeftToolStripPanel";
			this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// RightToolStripPanel
			// 
			resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
			this.RightToolStripPanel.Name = "RightToolStripPanel";
			this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			// 
			// ContentPanel
			// 
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// tsToolStrip
			// 
			this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSaveDisk,
            this.sepSaveDisk,
            this.tsbtnPrintPreview,
            this.tsbtnPrint,
            this.tsbtnPrintSetup,
            this.sepSave,
            this.tsbtnCut,
            this.tsbtnCopy,
            this.tsbtnPaste,
            this.sepUndoRedo,
            this.tsbtnFind,
            this.tsbtnFindNext,
            this.tsMainFind,
            this.tsbtnUndo,
            this.tsbtnRedo,
            this.sepFonts,
            this.tscbFontList,
            this.tscbFontSize,
            this.sepOrderFont,
            this.tsbtnFColor,
            this.tsbtnBColor,
            this.sepColors,
            this.tsbtnBold,
            this.tsbtnItalic,
            this.tsbtnUnderline,
            this.tsbtnStrikeout,
            this.sepAlign,
            this.tsbtnLeftAlign,
            this.tsbtnCenter,
            this.tsbtnRightAlign,
            this.tsbtnJustify,
            this.sepLists,
            this.tsbtnOrder,
            this.sepTableOptions,
            this.tsbtnTableOptions,
            this.tsbtnSplitView,
            this.tsbtnCustAction1,
            this.sepCustAction,
            this.ddBtnTemplates,
            this.sepSignRTF,
            this.tsbtnSignRTF});
			this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			resources.ApplyResources(this.tsToolStrip, "tsToolStrip");
			this.tsToolStrip.Name = "tsToolStrip";
			// 
			// tsbtnSaveDisk
			// 
			this.tsbtnSaveDisk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnSaveDisk, "tsbtnSaveDisk");
			this.tsbtnSaveDisk.Name = "tsbtnSaveDisk";
			this.tsbtnSaveDisk.Click += new System.EventHandler(this.saveFile_Click);
			// 
			// sepSaveDisk
			// 
			this.sepSaveDisk.Name = "sepSaveDisk";
			resources.ApplyResources(this.sepSaveDisk, "sepSaveDisk");
			// 
			// tsbtnPrintPreview
			// 
			this.tsbtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnPrintPreview, "tsbtnPrintPreview");
			this.tsbtnPrintPreview.Name = "tsbtnPrintPreview";
			this.tsbtnPrintPreview.Click += new System.EventHandler(this.PrintPreview);
			// 
			// tsbtnPrint
			// 
			this.tsbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnPrint, "tsbtnPrint");
			this.tsbtnPrint.Name = "tsbtnPrint";
			this.tsbtnPrint.Click += new System.EventHandler(this.Print);
			// 
			// tsbtnPrintSetup
			// 
			this.tsbtnPrintSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnPrintSetup, "tsbtnPrintSetup");
			this.tsbtnPrintSetup.Name = "tsbtnPrintSetup";
			this.tsbtnPrintSetup.Click += new System.EventHandler(this.PrintSetup);
			// 
			// sepSave
			// 
			this.sepSave.Name = "sepSave";
			resources.ApplyResources(this.sepSave, "sepSave");
			// 
			// tsbtnCut
			// 
			this.tsbtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCut.Image = global::Brividor.RichEditorControls.Properties.Resources.edit_cut2;
			resources.ApplyResources(this.tsbtnCut, "tsbtnCut");
			this.tsbtnCut.Name = "tsbtnCut";
			this.tsbtnCut.Click += new System.EventHandler(this.Cut);
			// 
			// tsbtnCopy
			// 
			this.tsbtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCopy.Image = global::Brividor.RichEditorControls.Properties.Resources.edit_copy2;
			resources.ApplyResources(this.tsbtnCopy, "tsbtnCopy");
			this.tsbtnCopy.Name = "tsbtnCopy";
			this.tsbtnCopy.Click += new System.EventHandler(this.Copy);
			// 
			// tsbtnPaste
			// 
			this.tsbtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnPaste.Image = global::Brividor.RichEditorControls.Properties.Resources.edit_paste2;
			resources.ApplyResources(this.tsbtnPaste, "tsbtnPaste");
			this.tsbtnPaste.Name = "tsbtnPaste";
			this.tsbtnPaste.Click += new System.EventHandler(this.Paste);
			// 
			// sepUndoRedo
			// 
			this.sepUndoRedo.Name = "sepUndoRedo";
			resources.ApplyResources(this.sepUndoRedo, "sepUndoRedo");
			// 
			// tsbtnFind
			// 
			this.tsbtnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnFind, "tsbtnFind");
			this.tsbtnFind.Name = "tsbtnFind";
			this.tsbtnFind.Click += new System.EventHandler(this.tsbtnFind_Click);
			// 
			// tsbtnFindNext
			// 
			this.tsbtnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnFindNext, "tsbtnFindNext");
			this.tsbtnFindNext.Name = "tsbtnFindNext";
			this.tsbtnFindNext.Click += new System.EventHandler(this.tsbtnFindNext_Click);
			// 
			// tsMainFind
			// 
			this.tsMainFind.Name = "tsMainFind";
			resources.ApplyResources(this.tsMainFind, "tsMainFind");
			// 
			// tsbtnUndo
			// 
			this.tsbtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnUndo, "tsbtnUndo");
			this.tsbtnUndo.Name = "tsbtnUndo";
			this.tsbtnUndo.Click += new System.EventHandler(this.Undo);
			// 
			// tsbtnRedo
			// 
			this.tsbtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnRedo.Image = global::Brividor.RichEditorControls.Properties.Resources.redo2;
			resources.ApplyResources(this.tsbtnRedo, "tsbtnRedo");
			this.tsbtnRedo.Name = "tsbtnRedo";
			this.tsbtnRedo.Click += new System.EventHandler(this.Redo);
			// 
			// sepFonts
			// 
			this.sepFonts.Name = "sepFonts";
			resources.ApplyResources(this.sepFonts, "sepFonts");
			// 
			// tscbFontList
			// 
			this.tscbFontList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tscbFontList.Name = "tscbFontList";
			resources.ApplyResources(this.tscbFontList, "tscbFontList");
			this.tscbFontList.DropDownClosed += new System.EventHandler(this.tscbFontListResetFocus);
			this.tscbFontList.SelectedIndexChanged += new System.EventHandler(this.FontListSelectedIndexChanged);
			// 
			// tscbFontSize
			// 
			resources.ApplyResources(this.tscbFontSize, "tscbFontSize");
			this.tscbFontSize.Items.AddRange(new object[] {
            resources.GetString("tscbFontSize.Items"),
            resources.GetString("tscbFontSize.Items1"),
            resources.GetString("tscbFontSize.Items2"),
            resources.GetString("tscbFontSize.Items3"),
            resources.GetString("tscbFontSize.Items4"),
            resources.GetString("tscbFontSize.Items5"),
            resources.GetString("tscbFontSize.Items6"),
            resources.GetString("tscbFontSize.Items7"),
            resources.GetString("tscbFontSize.Items8"),
            resources.GetString("tscbFontSize.Items9"),
            resources.GetString("tscbFontSize.Items10"),
            resources.GetString("tscbFontSize.Items11"),
            resources.GetString("tscbFontSize.Items12"),
            resources.GetString("tscbFontSize.Items13"),
            resources.GetString("tscbFontSize.Items14"),
            resources.GetString("tscbFontSize.Items15"),
            resources.GetString("tscbFontSize.Items16"),
            resources.GetString("tscbFontSize.Items17"),
            resources.GetString("tscbFontSize.Items18"),
            resources.GetString("tscbFontSize.Items19"),
            resources.GetString("tscbFontSize.Items20"),
            resources.GetString("tscbFontSize.Items21"),
            resources.GetString("tscbFontSize.Items22"),
            resources.GetString("tscbFontSize.Items23")});
			this.tscbFontSize.Name = "tscbFontSize";
			this.tscbFontSize.DropDownClosed += new System.EventHandler(this.tscbFontListResetFocus);
			this.tscbFontSize.SelectedIndexChanged += new System.EventHandler(this.FontSizeSelectedIndexChanged);
			this.tscbFontSize.TextChanged += new System.EventHandler(this.tscbFontSize_textChanged);
			// 
			// sepOrderFont
			// 
			this.sepOrderFont.Name = "sepOrderFont";
			resources.ApplyResources(this.sepOrderFont, "sepOrderFont");
			// 
			// tsbtnFColor
			// 
			this.tsbtnFColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnFColor.Image = global::Brividor.RichEditorControls.Properties.Resources.colors2;
			resources.ApplyResources(this.tsbtnFColor, "tsbtnFColor");
			this.tsbtnFColor.Name = "tsbtnFColor";
			this.tsbtnFColor.Click += new System.EventHandler(this.tsbtnFColor_Click);
			// 
			// tsbtnBColor
			// 
			this.tsbtnBColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnBColor.Image = global::Brividor.RichEditorControls.Properties.Resources.colors2;
			resources.ApplyResources(this.tsbtnBColor, "tsbtnBColor");
			this.tsbtnBColor.Name = "tsbtnBColor";
			this.tsbtnBColor.Click += new System.EventHandler(this.tsbtnBColor_Click);
			// 
			// sepColors
			// 
			this.sepColors.Name = "sepColors";
			resources.ApplyResources(this.sepColors, "sepColors");
			// 
			// tsbtnBold
			// 
			this.tsbtnBold.CheckOnClick = true;
			this.tsbtnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnBold.Image = global::Brividor.RichEditorControls.Properties.Resources.text_bold;
			resources.ApplyResources(this.tsbtnBold, "tsbtnBold");
			this.tsbtnBold.Name = "tsbtnBold";
			this.tsbtnBold.CheckedChanged += new System.EventHandler(this.Bold_CheckedChanged);
			// 
			// tsbtnItalic
			// 
			this.tsbtnItalic.CheckOnClick = true;
			this.tsbtnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnItalic.Image = global::Brividor.RichEditorControls.Properties.Resources.text_italics;
			resources.ApplyResources(this.tsbtnItalic, "tsbtnItalic");
			this.tsbtnItalic.Name = "tsbtnItalic";
			this.tsbtnItalic.CheckedChanged += new System.EventHandler(this.Italic_CheckedChanged);
			// 
			// tsbtnUnderline
			// 
			this.tsbtnUnderline.CheckOnClick = true;
			this.tsbtnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnUnderline.Image = global::Brividor.RichEditorControls.Properties.Resources.text_underlined;
			resources.ApplyResources(this.tsbtnUnderline, "tsbtnUnderline");
			this.tsbtnUnderline.Name = "tsbtnUnderline";
			this.tsbtnUnderline.CheckedChanged += new System.EventHandler(this.Underline_CheckedChanged);
			// 
			// tsbtnStrikeout
			// 
			this.tsbtnStrikeout.CheckOnClick = true;
			this.tsbtnStrikeout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbtnStrikeout, "tsbtnStrikeout");
			this.tsbtnStrikeout.Name = "tsbtnStrikeout";
			this.tsbtnStrikeout.Click += new System.EventHandler(this.tsbtnStrikeout_Click);
			// 
			// sepAlign
			// 
			this.sepAlign.Name = "sepAlign";
			resources.ApplyResources(this.sepAlign, "sepAlign");
			// 
			// tsbtnLeftAlign
			// 
			this.tsbtnLeftAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnLeftAlign.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_left;
			resources.ApplyResources(this.tsbtnLeftAlign, "tsbtnLeftAlign");
			this.tsbtnLeftAlign.Name = "tsbtnLeftAlign";
			this.tsbtnLeftAlign.Click += new System.EventHandler(this.LeftTextAlignClicked);
			// 
			// tsbtnCenter
			// 
			this.tsbtnCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCenter.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_center;
			resources.ApplyResources(this.tsbtnCenter, "tsbtnCenter");
			this.tsbtnCenter.Name = "tsbtnCenter";
			this.tsbtnCenter.Click += new System.EventHandler(this.CenterTextAlignClicked);
			// 
			// tsbtnRightAlign
			// 
			this.tsbtnRightAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnRightAlign.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_right;
			resources.ApplyResources(this.tsbtnRightAlign, "tsbtnRightAlign");
			this.tsbtnRightAlign.Name = "tsbtnRightAlign";
			this.tsbtnRightAlign.Click += new System.EventHandler(this.RightAlignTextClicked);
			// 
			// tsbtnJustify
			// 
			this.tsbtnJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnJustify.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_justified;
			resources.ApplyResources(this.tsbtnJustify, "tsbtnJustify");
			this.tsbtnJustify.Name = "tsbtnJustify";
			this.tsbtnJustify.Click += new System.EventHandler(this.JustifyTextClicked);
			// 
			// sepLists
			// 
			this.sepLists.Name = "sepLists";
			resources.ApplyResources(this.sepLists, "sepLists");
			// 
			// tsbtnOrder
			// 
			this.tsbtnOrder.CheckOnClick = true;
			this.tsbtnOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnOrder.Image = global::Brividor.RichEditorControls.Properties.Resources.text_list_bullets;
			resources.ApplyResources(this.tsbtnOrder, "tsbtnOrder");
			this.tsbtnOrder.Name = "tsbtnOrder";
			this.tsbtnOrder.CheckedChanged += new System.EventHandler(this.InsertBulletsChanged);
			// 
			// sepTableOptions
			// 
			this.sepTableOptions.Name = "sepTableOptions";
			resources.ApplyResources(this.sepTableOptions, "sepTableOptions");
			// 
			// tsbtnTableOptions
			// 
			this.tsbtnTableOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnTableOptions.Image = global::Brividor.RichEditorControls.Properties.Resources.table;
			resources.ApplyResources(this.tsbtnTableOptions, "tsbtnTableOptions");
			this.tsbtnTableOptions.Name = "tsbtnTableOptions";
			this.tsbtnTableOptions.Click += new System.EventHandler(this.tsbtnTableOptions_Click);
			// 
			// tsbtnSplitView
			// 
			this.tsbtnSplitView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnSplitView.Image = global::Brividor.RichEditorControls.Properties.Resources.window_split_ver;
			resources.ApplyResources(this.tsbtnSplitView, "tsbtnSplitView");
			this.tsbtnSplitView.Name = "tsbtnSplitView";
			this.tsbtnSplitView.Click += new System.EventHandler(this.tsbtnSplitView_Click);
			// 
			// tsbtnCustAction1
			// 
			this.tsbtnCustAction1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.tsbtnCustAction1, "tsbtnCustAction1");
			this.tsbtnCustAction1.Name = "tsbtnCustAction1";
			this.tsbtnCustAction1.Click += new System.EventHandler(this.CustomAction_Click);
			// 
			// sepCustAction
			// 
			this.sepCustAction.Name = "sepCustAction";
			resources.ApplyResources(this.sepCustAction, "sepCustAction");
			// 
			// ddBtnTemplates
			// 
			this.ddBtnTemplates.Image = global::Brividor.RichEditorControls.Properties.Resources.form_blue_edit;
			resources.ApplyResources(this.ddBtnTemplates, "ddBtnTemplates");
			this.ddBtnTemplates.Name = "ddBtnTemplates";
			// 
			// sepSignRTF
			// 
			this.sepSignRTF.Name = "sepSignRTF";
			resources.ApplyResources(this.sepSignRTF, "sepSignRTF");
			// 
			// tsbtnSignRTF
			// 
			this.tsbtnSignRTF.Image = global::Brividor.RichEditorControls.Properties.Resources.pen_red;
			resources.ApplyResources(this.tsbtnSignRTF, "tsbtnSignRTF");
			this.tsbtnSignRTF.Name = "tsbtnSignRTF";
			this.tsbtnSignRTF.Click += new System.EventHandler(this.tsbtnSignRTF_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocumentRTF;
			this.printDialog1.UseEXDialog = true;
			// 
			// printPreviewDialog1
			// 
			resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
			this.printPreviewDialog1.Document = this.printDocumentRTF;
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// rtfEditorContextMenuStrip
			// 
			this.rtfEditorContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator3,
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator5,
            this.fontColorToolStripMenuItem,
            this.backgroundColorToolStripMenuItem,
            this.toolStripSeparator6,
            this.boldToolStripMenuItem,
            this.italicsToolStripMenuItem,
            this.underlineToolStripMenuItem,
            this.toolStripSeparator7,
            this.leftAlignmentToolStripMenuItem,
            this.rightAlignmentToolStripMenuItem,
            this.centerToolStripMenuItem,
            this.justifyToolStripMenuItem,
            this.toolStripSeparator8,
            this.insertPictureToolStripMenuItem});
			this.rtfEditorContextMenuStrip.Name = "rtfEditorContextMenuStrip";
			resources.ApplyResources(this.rtfEditorContextMenuStrip, "rtfEditorContextMenuStrip");
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.edit_cut2;
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.edit_copy2;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.edit_paste2;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// undoToolStripMenuItem
			// 
			resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.redo2;
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
			this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// fontColorToolStripMenuItem
			// 
			this.fontColorToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.colors;
			this.fontColorToolStripMenuItem.Name = "fontColorToolStripMenuItem";
			resources.ApplyResources(this.fontColorToolStripMenuItem, "fontColorToolStripMenuItem");
			this.fontColorToolStripMenuItem.Click += new System.EventHandler(this.fontColorToolStripMenuItem_Click);
			// 
			// backgroundColorToolStripMenuItem
			// 
			this.backgroundColorToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.colors1;
			this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
			resources.ApplyResources(this.backgroundColorToolStripMenuItem, "backgroundColorToolStripMenuItem");
			this.backgroundColorToolStripMenuItem.Click += new System.EventHandler(this.backgroundColorToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// boldToolStripMenuItem
			// 
			this.boldToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_bold;
			this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
			resources.ApplyResources(this.boldToolStripMenuItem, "boldToolStripMenuItem");
			this.boldToolStripMenuItem.Click += new System.EventHandler(this.boldToolStripMenuItem_Click);
			// 
			// italicsToolStripMenuItem
			// 
			this.italicsToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_italics;
			this.italicsToolStripMenuItem.Name = "italicsToolStripMenuItem";
			resources.ApplyResources(this.italicsToolStripMenuItem, "italicsToolStripMenuItem");
			this.italicsToolStripMenuItem.Click += new System.EventHandler(this.italicsToolStripMenuItem_Click);
			// 
			// underlineToolStripMenuItem
			// 
			this.underlineToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_underlined;
			this.underlineToolStripMenuItem.Name = "underlineToolStripMenuItem";
			resources.ApplyResources(this.underlineToolStripMenuItem, "underlineToolStripMenuItem");
			this.underlineToolStripMenuItem.Click += new System.EventHandler(this.underlineToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// leftAlignmentToolStripMenuItem
			// 
			this.leftAlignmentToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_left;
			this.leftAlignmentToolStripMenuItem.Name = "leftAlignmentToolStripMenuItem";
			resources.ApplyResources(this.leftAlignmentToolStripMenuItem, "leftAlignmentToolStripMenuItem");
			this.leftAlignmentToolStripMenuItem.Click += new System.EventHandler(this.leftAlignmentToolStripMenuItem_Click);
			// 
			// rightAlignmentToolStripMenuItem
			// 
			this.rightAlignmentToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_right;
			this.rightAlignmentToolStripMenuItem.Name = "rightAlignmentToolStripMenuItem";
			resources.ApplyResources(this.rightAlignmentToolStripMenuItem, "rightAlignmentToolStripMenuItem");
			this.rightAlignmentToolStripMenuItem.Click += new System.EventHandler(this.rightAlignmentToolStripMenuItem_Click);
			// 
			// centerToolStripMenuItem
			// 
			this.centerToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_center;
			this.centerToolStripMenuItem.Name = "centerToolStripMenuItem";
			resources.ApplyResources(this.centerToolStripMenuItem, "centerToolStripMenuItem");
			this.centerToolStripMenuItem.Click += new System.EventHandler(this.centerToolStripMenuItem_Click);
			// 
			// justifyToolStripMenuItem
			// 
			this.justifyToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Resources.text_align_justified;
			this.justifyToolStripMenuItem.Name = "justifyToolStripMenuItem";
			resources.ApplyResources(this.justifyToolStripMenuItem, "justifyToolStripMenuItem");
			this.justifyToolStripMenuItem.Click += new System.EventHandler(this.justifyToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// insertPictureToolStripMenuItem
			// 
			this.insertPictureToolStripMenuItem.Image = global::Brividor.RichEditorControls.Properties.Presentation.InsertPictureHS;
			this.insertPictureToolStripMenuItem.Name = "insertPictureToolStripMenuItem";
			resources.ApplyResources(this.insertPictureToolStripMenuItem, "insertPictureToolStripMenuItem");
			this.insertPictureToolStripMenuItem.Click += new System.EventHandler(this.InsertPicture_Click);
			// 
			// advRichTextBox
			// 
			this.advRichTextBox.AcceptsTab = true;
			resources.ApplyResources(this.advRichTextBox, "AdvRichEditComponent");
			this.advRichTextBox.HideSelection = false;
			this.advRichTextBox.Name = "AdvRichEditComponent";
			this.advRichTextBox.SelectionAlignment = Brividor.RichEditorControls.TextAlign.Left;
			this.advRichTextBox.SpaceAfterTableParagraph = 0;
			this.advRichTextBox.SpaceBeforeTableParagraph = 0;
			this.advRichTextBox.UseDefaultLinkHandler = true;
			this.advRichTextBox.SelectionChanged += new System.EventHandler(this.AdvRichEditComponent_SelectionChanged);
			this.advRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RichTextBox_KeyDown);
			this.advRichTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AdvRichEditComponent_MouseUp);
			// 
			// RichEditorControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.advRichTextBox);
			this.Controls.Add(this.tsToolStrip);
			this.Name = "RichEditorControl";
			this.tsToolStrip.ResumeLayout(false);
			this.tsToolStrip.PerformLayout();
			this.rtfEditorContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion
		#region Toolbar and Menu Handlers
		#region AdvRichEditComponent_MouseUp
		private void AdvRichEditComponent_MouseUp(object sender, MouseEventArgs e)
		{
			// Only right clicks open the menu. A click outside the current selection moves the
			// caret to the clicked character, while a click inside keeps the selection so Cut and
			// Copy act on it.
			if (e.Button == MouseButtons.Right)
			{
				int indx = this.AdvRichEditComponent.GetCharIndexFromPosition(new Point(e.X, e.Y));
				if (this.AdvRichEditComponent.SelectionStart > indx ||
					(this.AdvRichEditComponent.SelectionStart + this.AdvRichEditComponent.SelectionLength) < indx)
					this.AdvRichEditComponent.Select(indx, 0);
				SetupContextMenuStrip();
			}
		}
		#endregion
		#region AdvRichEditComponent_SelectionChanged
		private void AdvRichEditComponent_SelectionChanged(object sender, EventArgs e)
		{
			// Keeps the toolbar in step with the caret; StoreRTFFontEffects returns at once while
			// a toolbar handler has the flag cleared.
			StoreRTFFontEffects();
		}
		#endregion
		#region Cut
		private void Cut(object sender, EventArgs e)
		{
			// Focus returns to the box after each toolbar edit command so typing can continue.
			AdvRichEditComponent.Cut();
			AdvRichEditComponent.Focus();
		}

		#endregion
		#region Copy
		private void Copy(object sender, EventArgs e)
		{
			AdvRichEditComponent.Copy();
			AdvRichEditComponent.Focus();
		}

		#endregion
		#region Paste
		private void Paste(object sender, EventArgs e)
		{
			AdvRichEditComponent.Paste();
			AdvRichEditComponent.Focus();
		}

		#endregion
		#region Undo
		private void Undo(object sender, EventArgs e)
		{
			AdvRichEditComponent.Undo();
			AdvRichEditComponent.Focus();
		}

		#endregion
		#region Redo
		private void Redo(object sender, EventArgs e)
		{
			AdvRichEditComponent.Redo();
			AdvRichEditComponent.Focus();
		}

		#endregion
		#region Bold_CheckedChanged
		private void Bold_CheckedChanged(object sender, EventArgs e)
		{
			// Returns when the change came from StoreRTFFontEffects or SelectFont syncing the
			// toolbar. Otherwise the flag is cleared while SetSelectionBold runs, so selection
			// changes it raises do not resync the toolbar mid-apply, and is then restored.
			if (!bInComboCheck)
				return;

			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionBold(tsbtnBold.Checked);
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region Italic_CheckedChanged
		private void Italic_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard pattern as Bold_CheckedChanged, for italic.
			if (!bInComboCheck)
				return;

			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionItalic(tsbtnItalic.Checked);
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region Underline_CheckedChanged
		private void Underline_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard pattern as Bold_CheckedChanged, for underline.
			if (!bInComboCheck)
				return;

			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionUnderline(tsbtnUnderline.Checked);
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region tsbtnStrikeout_Click
		private void tsbtnStrikeout_Click(object sender, EventArgs e)
		{
			// Wired to Click rather than CheckedChanged. With CheckOnClick the button has already
			// toggled when Click fires, and Checked changes made in code never reach this handler.
			if (!bInComboCheck)
				return;

			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionStrikeout(tsbtnStrikeout.Checked);
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region FontListSelectedIndexChanged
		private void FontListSelectedIndexChanged(object sender, EventArgs e)
		{
			// Applies the chosen family name to the selection only; the box's own Font changes
			// only through SelectFont.
			if (!bInComboCheck)
				return;

			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionFontFace(tscbFontList.SelectedItem.ToString());
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region tscbFontListResetFocus
		private void tscbFontListResetFocus(object sender, EventArgs e)
		{
			// Runs when either combo box's drop-down closes, sending focus back to the text.
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region FontSizeSelectedIndexChanged
		private void FontSizeSelectedIndexChanged(object sender, EventArgs e)
		{
			// The list item is parsed as a whole number and multiplied by 20, so "12" becomes 240
			// for SetSelectionFontSize. Text that does not parse, such as "10.5", is ignored.
			if (!bInComboCheck)
				return;

			int fontSize;
			try
			{
                string str = tscbFontSize.SelectedItem.ToString();
                fontSize = int.Parse(str);
				fontSize *= 20;
			}
			catch (FormatException)
			{
				return;
			}
			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionFontSize(fontSize);
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region FontSizeEnteredText
		private void tscbFontSize_textChanged(object sender, EventArgs e)
		{
			// Sizes typed into the box get the same parsing and scaling on each keystroke, so
			// typing "12" applies 1 and then 12. Empty or non-integer text fails to parse and is
			// ignored.
			if (!bInComboCheck)
				return;

			int fontSize;
			try
			{
				fontSize = int.Parse(tscbFontSize.Text);
				fontSize *= 20;
			}
			catch (FormatException)
			{
				return;
			}
			//Handle turning off Combo Chk while updating selection fonts
			bool bChkCombo = bInComboCheck;
			bInComboCheck = false;
			AdvRichEditComponent.SetSelectionFontSize(fontSize);
			bInComboCheck = bChkCombo;
		}
		#endregion
		#region LeftTextAlignClicked
		private void LeftTextAlignClicked(object sender, EventArgs e)
		{
			// The four alignment buttons act as a group: the clicked one is checked, the others
			// cleared, then the alignment is applied to the selection and focus returns to the
			// box.
			if (!bInComboCheck)
				return;
			tsbtnLeftAlign.Checked = true;

			tsbtnCenter.Checked = (false);
			tsbtnRightAlign.Checked = (false);
			tsbtnJustify.Checked = (false);
			AdvRichEditComponent.SelectionAlignment = TextAlign.Left;
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region RightAlignTextClicked
		private void RightAlignTextClicked(object sender, EventArgs e)
		{
			// Same group handling as LeftTextAlignClicked, for right alignment.
			if (!bInComboCheck)
				return;
			tsbtnRightAlign.Checked = true;
			tsbtnLeftAlign.Checked = (false);
			tsbtnCenter.Checked = (false);
			tsbtnJustify.Checked = (false);
			AdvRichEditComponent.SelectionAlignment = TextAlign.Right;
			this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region CenterTextAlignClicked
		private void CenterTextAlignClicked(object sender, EventArgs e)
		{
			// Same group handling as LeftTextAlignClicked, for centering.
			if (!bInComboCheck)
				return;
			tsbtnCenter.Checked = true;
			tsbtnLeftAlign.Checked = (false);
			tsbtnRightAlign.Checked = (false);
			tsbtnJustify.Checked = (false);
			AdvRichEditComponent.SelectionAlignment = TextAlign.Center;
			this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region JustifyTextClicked
		private void JustifyTextClicked(object sender, EventArgs e)
		{
			// Same group handling as LeftTextAlignClicked, for justification.
			if (!bInComboCheck)
				return;
			tsbtnJustify.Checked = true;
			tsbtnLeftAlign.Checked = (false);
			tsbtnRightAlign.Checked = (false);
			tsbtnCenter.Checked = (false);
			AdvRichEditComponent.SelectionAlignment = TextAlign.Justify;
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}

		#endregion
		#region saveFile_Click
		private void saveFile_Click(object sender, System.EventArgs e)
		{
			// Passes the stored name, which lacks its extension, as the dialog's starting file
			// name.
			SaveTextToFile(fileNameToSet);
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region CustomAction_Click
		private void CustomAction_Click(object sender, EventArgs e)
		{
			// Raised with the button's click arguments but with this control as sender.
			if (OnCustomAction1 != null) OnCustomAction1(this, e);
		}

		#endregion
		#region tsbtnFColor_Click
		private void tsbtnFColor_Click(object sender, System.EventArgs e)
		{
			SelectForeColorDialog();
		}
		#endregion
		#region tsbtnBColor_Click
		private void tsbtnBColor_Click(object sender, EventArgs e)
		{
			SelectBackColorDialog();
		}
		#endregion
		#region InsertBulletsChanged
		private void InsertBulletsChanged(object sender, EventArgs e)
		{
			// Toggling the bullet button turns bullets on or off for the selection, except while
			// the toolbar is being synced.
			if (!bInComboCheck)
				return;

			AdvRichEditComponent.SelectionBullet = tsbtnOrder.Checked;
		}
		#endregion
		#region tsbtnFind_Click
		private void tsbtnFind_Click(object sender, EventArgs e)
		{
			ShowFindDialog();
		}
		#endregion
		#region tsbtnFindNext_Click
		private void tsbtnFindNext_Click(object sender, EventArgs e)
		{
			// The result is not used; FindTextWork shows its own not-found message.
			bool bDoFind = InvokeFindNext();
		}
		#endregion
		#region InsertPicture_Click
		/// <summary>
		/// Lets the user pick an image, preview it and insert it into the document
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InsertPicture_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openDlg = new OpenFileDialog();

			// The user picks a file and reviews it in InsertImagePreviewDialog. The image that
			// dialog returns is inserted unless OkToInsertImage returns false, while Cancel
			// disposes the loaded image and stops.
			if (openDlg.ShowDialog() == DialogResult.OK)
			{
				// Any exception, such as a file that is not a readable image, is swallowed and
				// nothing further happens.
				try
				{
					Image openedImage = Image.FromFile(openDlg.FileName);

					InsertImagePreviewDialog dlgPictureResize = new InsertImagePreviewDialog(openedImage);

					if (dlgPictureResize.ShowDialog() == DialogResult.Cancel)
					{
						openedImage.Dispose();
						openedImage = null;
					}

					if (openedImage == null)
					{
						openDlg.Dispose();
						dlgPictureResize.Dispose();
						return;
					}

					//Retrieve the image from the image dialog
					openedImage = dlgPictureResize.Image;

					//check whether the image may be added.  If so, add the image:
					if (OkToInsertImage != null)
					{
						//ok to add image is true, so add
						if (OkToInsertImage(openedImage))
							AdvRichEditComponent.InsertImage(openedImage);
					}
					else
					{
						// With no OkToInsertImage handler the image is always inserted.
						AdvRichEditComponent.InsertImage(openedImage);
					}

					// The image is disposed as soon as the insert call returns.
					openedImage.Dispose();

				}
				catch
				{
				}
			}
			openDlg.Dispose();
		}
		#endregion
		#region richEditor_KeyDown
		private void RichTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl shortcuts mostly toggle toolbar buttons, whose CheckedChanged handlers then
			// apply the formatting, so keyboard and toolbar stay in step. SuppressKeyPress keeps
			// the box from also handling each key caught here.
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.F:
						ShowFindDialog();
						e.SuppressKeyPress = true;
						break;
					case Keys.S:
						SaveTextToFile(fileNameToSet);
						e.SuppressKeyPress = true;
						break;
					case Keys.I:
						tsbtnItalic.Checked = !tsbtnItalic.Checked;
						e.SuppressKeyPress = true;
						break;
					case Keys.B:
						tsbtnBold.Checked = !tsbtnBold.Checked;
						e.SuppressKeyPress = true;
						break;
					case Keys.U:
						tsbtnUnderline.Checked = !tsbtnUnderline.Checked;
						e.SuppressKeyPress = true;
						break;
					// Ctrl+L toggles bullets through the bullet button's CheckedChanged handler.
					case Keys.L:
						tsbtnOrder.Checked = !tsbtnOrder.Checked;
						e.SuppressKeyPress = true;
						break;
				}
			}
			else
			{
				// F3 without Ctrl repeats the last search.
				if (e.KeyCode == Keys.F3)
				{
					bool doSearch = InvokeFindNext();
					e.SuppressKeyPress = true;
				}
			}
		}
		#endregion
		#region tsbtnTableOptions_Click
		private void tsbtnTableOptions_Click(object sender, EventArgs e)
		{
			// The table is appended only when the dialog returns OK, and the dialog is disposed
			// either way.
			TableCreationDialog dlgTableOptions = new TableCreationDialog();
			if (dlgTableOptions.ShowDialog() == DialogResult.OK)
			{
				RTFTableSetting tableSetup = dlgTableOptions.TableSettings;
				AdvRichEditComponent.AppendTable(tableSetup);
			}
			dlgTableOptions.Dispose();
		}
		#endregion
		#region tsbtnSplitView_Click
		private void tsbtnSplitView_Click(object sender, EventArgs e)
		{
			AdvRichEditComponent.ToggleSplitView();
		}
		#endregion
		#region cutToolStripMenuItem_Click
		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The context menu's edit commands do the same as the toolbar's, then return focus to
			// the box.
			AdvRichEditComponent.Cut();
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region copyToolStripMenuItem_Click
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AdvRichEditComponent.Copy();
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region pasteToolStripMenuItem_Click
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AdvRichEditComponent.Paste();
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region undoToolStripMenuItem_Click
		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AdvRichEditComponent.Undo();
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region redoToolStripMenuItem_Click
		private void redoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AdvRichEditComponent.Redo();
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region boldToolStripMenuItem_Click
		private void boldToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Flipping the toolbar button raises its CheckedChanged handler, which does the
			// formatting.
			this.tsbtnBold.Checked = !this.tsbtnBold.Checked;
		}
		#endregion
		#region italicsToolStripMenuItem_Click
		private void italicsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tsbtnItalic.Checked = !this.tsbtnItalic.Checked;
		}
		#endregion
		#region underlineToolStripMenuItem_Click
		private void underlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tsbtnUnderline.Checked = !this.tsbtnUnderline.Checked;
		}
		#endregion
		#region leftAlignmentToolStripMenuItem_Click
		private void leftAlignmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A menu click only ever turns the alignment on. These items call the button Click
			// handlers, which apply the alignment.
			if (!tsbtnLeftAlign.Checked)
				LeftTextAlignClicked(this.tsbtnLeftAlign, e);
		}
		#endregion
		#region rightAlignmentToolStripMenuItem_Click
		private void rightAlignmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!tsbtnRightAlign.Checked)
				RightAlignTextClicked(this.tsbtnRightAlign, e);
		}
		#endregion
		#region centerToolStripMenuItem_Click
		private void centerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!tsbtnCenter.Checked)
				CenterTextAlignClicked(this.tsbtnCenter, e);
		}
		#endregion
		#region justifyToolStripMenuItem_Click
		private void justifyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!tsbtnJustify.Checked)
				JustifyTextClicked(this.tsbtnJustify, e);
		}
		#endregion
		#region backgroundColorToolStripMenuItem_Click
		private void backgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SelectBackColorDialog();
		}
		#endregion
		#region fontColorToolStripMenuItem_Click
		private void fontColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SelectForeColorDialog();
		}
		#endregion
		#region PrintSetup
		private void PrintSetup(object sender, EventArgs e)
		{
			PageSetupDialog psDlg = new PageSetupDialog();

			// The dialog edits the page settings of printDocumentRTF directly.
			psDlg.Document = this.printDocumentRTF;
			try
			{
				// In a metric region EnableMetric is set, so margins are shown in millimetres.
				if (RegionInfo.CurrentRegion.IsMetric)
				{
					psDlg.EnableMetric = (true);
				}
				psDlg.ShowDialog();
			}
			catch (InvalidPrinterException ipe)
			{
				// A missing or invalid printer is reported in a message box instead of throwing.
				DialogResult result = MessageBox.Show(ipe.Message, Properties.Resources.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			psDlg.Dispose();

			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region PrintPreview
		/// <summary>
		/// Function for handling printpreview event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PrintPreview(object sender, EventArgs e)
		{
			ShowPrintPreview();
		}

		/// <summary>
		/// Function used to show print preview
		/// </summary>
		public void ShowPrintPreview()
		{
			// OnPrinting sees the PrintToPreview action and the document and may cancel. With no
			// subscribers the preview opens directly.
			if (this.OnPrinting != null)
			{
				SabPrintEventArgs ea = new SabPrintEventArgs();
				ea.Cancel = false;
				ea.PrintAction = PrintAction.PrintToPreview;
				ea.PrintDocument = this.printDocumentRTF;
				OnPrinting(this, ea);

				if (ea.Cancel)
					return;
			}

			try
			{
				// The preview dialog runs printDocumentRTF, so BeginPrint and DoPrintPage produce
				// its pages.
				DialogResult result = printPreviewDialog1.ShowDialog();
			}
			catch (InvalidPrinterException ipe)
			{
				DialogResult result = MessageBox.Show(ipe.Message, Properties.Resources.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#region Print
		/// <summary>
		/// Print Control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Print(object sender, EventArgs e)
		{
			Print(true);
		}

		/// <summary>
		/// Function to print
		/// </summary>
		/// <param name="showDialog">True to show print dialog, false to just print</param>
		public void Print(bool showDialog)
		{
			try
			{
				// Unlike ShowPrintPreview, the argument object is built even without subscribers,
				// because ShowPrintDialog is read from it below.
				SabPrintEventArgs ea = new SabPrintEventArgs();
				ea.Cancel = false;
				ea.ShowPrintDialog = showDialog;
				ea.PrintAction = PrintAction.PrintToPrinter;
				ea.PrintDocument = this.printDocumentRTF;
				if (OnPrinting != null)
				{
					OnPrinting(this, ea);
					if (ea.Cancel)
						return;
				}
				// A subscriber may switch ShowPrintDialog. Without the dialog, printing uses the
				// document's current settings, and Cancel in the dialog prints nothing.
				if (!ea.ShowPrintDialog || printDialog1.ShowDialog() == DialogResult.OK)
					printDocumentRTF.Print();
			}
			catch (InvalidPrinterException ipe)
			{
				MessageBox.Show(ipe.Message, Properties.Resources.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			bool bTfocus = this.AdvRichEditComponent.Focus();
		}
		#endregion
		#endregion

		#region Auto Generated
		#region IDisposable implementation
		/// <summary>
		/// Because the class lists IDisposable again and implements Dispose explicitly, calls
		/// through an IDisposable reference, such as a using block, run this method. It disposes
		/// the default font and the inner box and does not go through Dispose(bool).
		/// </summary>
		void IDisposable.Dispose()
		{
			defaultRTFFont.Dispose();
			AdvRichEditComponent.Dispose();
		}
		#endregion
		#region Signature Stuff
		public void SetupSignatureRequest(EventHandler signatureRequested)
		{
			// Assignment replaces any earlier handler, and the sign button becomes visible once a
			// handler is given.
			this.SignatureRequested = signatureRequested;
			tsbtnSignRTF.Visible = true;
		}

		private void tsbtnSignRTF_Click(object sender, EventArgs e)
		{
			// SignatureRequested is raised with null event arguments.
			if (SignatureRequested != null) SignatureRequested(this, null);
		}
		#endregion
		#region Disposal
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which holds the context menu, then lets the base
			// class dispose the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion
	}
}
