/*
 * Prints a recipe onto a pre-printed form through one shared static PrintDocument. Callers must
 * assign Settings first. Print stores the recipe in a static field, copies the saved page settings
 * into the document and can show a print dialog. The PrintPage handler then draws patient data,
 * codes, crosses for set flags, drug rows and header lines at fixed offsets. After each print or
 * page-setup attempt the document's page settings are written back to Settings, whether or not it
 * succeeded. The static constructor loads a barcode font from embedded bytes before any drawing
 * can happen.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brividor.DrugsAndRecipes;

namespace App.Resources
{
	internal static class RecipePrinter
	{
		/// <summary>
		/// Single document shared by printing, measuring and page setup; its DefaultPageSettings
		/// are the working copy loaded from and saved back to Settings.
		/// </summary>
		private static PrintDocument printDocument;

		/// <summary>
		/// Recipe handed to Print and read by OnPrintPage while the page is rendered; each Print
		/// call overwrites it.
		/// </summary>
		private static DrugRecipeFields currentRecipe;

		private static Font textFont = new Font(StringDecoder.ReadPackedString(24509), 11f);

		private static Font boxFont = new Font(StringDecoder.ReadPackedString(24494), 12f);

		private static Font headerFont = new Font(StringDecoder.ReadPackedString(24522), 11f, FontStyle.Bold);

		public static Font BarcodeFont;

		private static Font smallBarcodeFont;

		private static Pen crossPen = new Pen(Brushes.Black, 2f);

		public static System.Drawing.Text.PrivateFontCollection BarcodeFonts;

		private static IntPtr barcodeFontMemory;

		private static RecipesControlSettings settings;

		/// <summary>
		/// Only the width is used, as the wrap width of the drug text column in IsSingleLine.
		/// </summary>
		private static Size drugAreaSize = new Size(470, 115);

		/// <summary>
		/// Cached result of HasInstalledPrinter: -1 not yet checked, 0 no printer or the check
		/// failed, 1 at least one printer; once 0 or 1 it is never checked again.
		/// </summary>
		private static int printerState = -1;

		/// <summary>
		/// Write-only; must be set before Print or ShowPageSetup, which read it outside their try
		/// blocks.
		/// </summary>
		public static RecipesControlSettings Settings
		{
			set
			{
				settings = value;
			}
		}

		static RecipePrinter()
		{
			// The font loads before the document is created, so BarcodeFont is ready as soon as
			// the class is first touched.
			LoadBarcodeFont();
			printDocument = new PrintDocument();
			printDocument.PrintPage += OnPrintPage;
			printDocument.BeginPrint += OnBeginPrint;
		}

		internal static void LoadBarcodeFont()
		{
			int length;
			// AddMemoryFont needs the font in unmanaged memory, so the embedded bytes are copied
			// there first.
			IntPtr fontMemory = Marshal.AllocCoTaskMem(length = ImageResources.barcode39font.Length);
			Marshal.Copy(ImageResources.barcode39font, 0, fontMemory, length);
			BarcodeFonts = new System.Drawing.Text.PrivateFontCollection();
			BarcodeFonts.AddMemoryFont(fontMemory, length);
			// The memory stays allocated for as long as the collection and its fonts use it.
			barcodeFontMemory = fontMemory;
			// Both barcode fonts come from one family in the private collection: 8 points for drug
			// names and 22 points for the fiscal-code barcode.
			FontFamily fontFamily = new FontFamily(StringDecoder.ReadPackedString(24342), BarcodeFonts);
			smallBarcodeFont = new Font(fontFamily, 8f);
			BarcodeFont = new Font(fontFamily, 22f);
		}

		internal static bool HasInstalledPrinter()
		{
			if (printerState == 1)
			{
				return true;
			}
			if (printerState == 0)
			{
				return false;
			}
			try
			{
				// An exception while listing printers counts as no printer, so later calls return
				// false without retrying.
				printerState = ((PrinterSettings.InstalledPrinters.Count > 0) ? 1 : 0);
			}
			catch
			{
				printerState = 0;
			}
			return printerState == 1;
		}

		/// <summary>
		/// Draws one character per form box, stepping 21 units right each time; for example three
		/// characters starting at x=45 land at 45, 66 and 87. Empty text draws nothing.
		/// </summary>
		internal static void DrawSpacedText(Graphics graphics, string text, float x, int y)
		{
			foreach (char c in text)
			{
				graphics.DrawString(c.ToString(), boxFont, Brushes.Black, x, y);
				x += 21f;
			}
		}

		/// <summary>
		/// Same as DrawSpacedText with a 21.5-unit step, used for the date so its characters fall
		/// into slightly wider boxes.
		/// </summary>
		internal static void DrawWideSpacedText(Graphics graphics, string text, float x, int y)
		{
			foreach (char c in text)
			{
				graphics.DrawString(c.ToString(), boxFont, Brushes.Black, x, y);
				x += 21.5f;
			}
		}

		/// <summary>
		/// Draws an X from the two diagonals of a 20 by 20 square whose top-left corner is (x, y).
		/// </summary>
		private static void DrawCross(Graphics graphics, int x, int y)
		{
			graphics.DrawLine(crossPen, x, y, x + 20, y + 20);
			graphics.DrawLine(crossPen, x + 20, y, x, y + 20);
		}

		/// <summary>
		/// Measures the text with printer metrics, wrapped to the drug column width; a height under
		/// 30 units means it fits on one line of the 11-point text font.
		/// </summary>
		public static bool IsSingleLine(string text)
		{
			Graphics graphics = printDocument.PrinterSettings.CreateMeasurementGraphics();
			SizeF sizeF = graphics.MeasureString(text, textFont, drugAreaSize.Width);
			graphics.Dispose();
			return sizeF.Height < 30f;
		}

		/// <summary>
		/// Returns true only when printing was started; a cancelled dialog or any exception returns
		/// false, and exceptions are shown in a message box.
		/// </summary>
		public static bool Print(DrugRecipeFields recipe, bool showDialog)
		{
			bool result = false;
			currentRecipe = recipe;
			settings.SavedPageSettings.GetSavedPageSettings(printDocument.DefaultPageSettings);
			PrintDialog printDialog = new PrintDialog();
			try
			{
				printDialog.UseEXDialog = true;
				printDialog.Document = printDocument;
				// Points the dialog at the document's own printer settings, so a printer chosen
				// there applies to printDocument.
				printDialog.PrinterSettings = printDocument.PrinterSettings;
				if (showDialog)
				{
					if (printDialog.ShowDialog() == DialogResult.OK)
					{
						printDocument.Print();
						result = true;
					}
				}
				else
				{
					printDocument.Print();
					result = true;
				}
			}
			catch (InvalidPrinterException ex)
			{
				MessageBox.Show(ex.Message, StringDecoder.ReadPackedString(24371), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message, StringDecoder.ReadPackedString(24466), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Runs on success, cancel or error alike, so any change to the document's page
				// settings is kept in Settings.
				settings.SavedPageSettings.SetSavedPageSettings(printDocument.DefaultPageSettings);
				printDialog.Dispose();
			}
			return result;
		}

		private static void OnBeginPrint(object sender, PrintEventArgs e)
		{
		}

		/// <summary>
		/// Positions are offsets from the top-left corner of the margin bounds, so margins set in
		/// page setup shift most of the layout.
		/// </summary>
		private static void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle marginBounds = e.MarginBounds;
			int x = marginBounds.X;
			int y = marginBounds.Y;
			DrawCross(graphics, x + 715, y);
			graphics.DrawString(currentRecipe.PatientName, textFont, Brushes.Black, x + 6, y);
			graphics.DrawString(currentRecipe.PatientAddress, textFont, Brushes.Black, x + 6, y + 34);
			// Flags is read at indexes 0 to 7; each true flag draws a cross over its own fixed
			// box.
			if (currentRecipe.Flags[0])
			{
				DrawCross(graphics, x + 2, y + 135);
			}
			DrawSpacedText(graphics, currentRecipe.CodiceEsenzione, x + 45, y + 135);
			if (currentRecipe.Flags[1])
			{
				DrawCross(graphics, x + 185, y + 135);
			}
			// The fiscal code is drawn in the large barcode font between two copies of the same
			// packed string, with the readable characters boxed below it.
			graphics.DrawString(StringDecoder.ReadPackedString(9) + currentRecipe.PatientCodiceFiscale + StringDecoder.ReadPackedString(9), BarcodeFont, Brushes.Black, x + 390, y + 65);
			DrawSpacedText(graphics, currentRecipe.PatientCodiceFiscale, x + 390, y + 100);
			DrawSpacedText(graphics, currentRecipe.SiglaProvinciaCodiceZona, x + 412, y + 135);
			DrawSpacedText(graphics, currentRecipe.AltroCodice, x + 555, y + 135);
			// Each drug row is paired with the PosologyLines entry of the same index, one 26-unit
			// row per entry starting at y+180.
			for (int i = 0; i < currentRecipe.DrugLines.Count; i++)
			{
				if (!(currentRecipe.DrugLines[i] is Drug drug))
				{
					// Entries that are not Drug objects print as their ToString text, a separator
					// and the posology.
					graphics.DrawString(currentRecipe.DrugLines[i]?.ToString() + StringDecoder.ReadPackedString(975) + currentRecipe.PosologyLines[i], textFont, Brushes.Black, x + 30, y + 180 + i * 26);
					continue;
				}
				string description = drug.GetCleanDescription();
				string drugName = drug.TryGetNameOnly();
				// The name's measured width in the small barcode font shifts the description to
				// its right so both share the row; the name sits 5 units lower.
				SizeF sizeF = graphics.MeasureString(drugName, smallBarcodeFont);
				graphics.DrawString(drugName, smallBarcodeFont, Brushes.Black, x + 30, y + 185 + i * 26);
				graphics.DrawString(StringDecoder.ReadPackedString(975) + description + StringDecoder.ReadPackedString(975) + currentRecipe.PosologyLines[i], textFont, Brushes.Black, x + 30f + sizeF.Width, y + 180 + i * 26);
			}
			DrawSpacedText(graphics, currentRecipe.NotaCUF, x + 525, y + 182);
			DrawSpacedText(graphics, currentRecipe.NotaCUF2, x + 525, y + 215);
			if (currentRecipe.Flags[2])
			{
				DrawCross(graphics, x + 610, y + 177);
			}
			if (currentRecipe.Flags[3])
			{
				DrawCross(graphics, x + 660, y + 177);
			}
			if (currentRecipe.Flags[4])
			{
				DrawCross(graphics, x + 612, y + 217);
			}
			if (currentRecipe.Flags[5])
			{
				DrawCross(graphics, x + 642, y + 217);
			}
			if (currentRecipe.Flags[6])
			{
				DrawCross(graphics, x + 670, y + 217);
			}
			if (currentRecipe.Flags[7])
			{
				DrawCross(graphics, x + 705, y + 217);
			}
			DrawSpacedText(graphics, currentRecipe.Altro, x + 705, y + 175);
			// Pads the package count with 'X' to fill three boxes: 2 becomes "2XX", while a count
			// of three or more digits is not padded.
			DrawSpacedText(graphics, currentRecipe.NumeroConfezioni.ToString().PadRight(3, 'X'), x + 45, y + 325);
			DrawSpacedText(graphics, currentRecipe.TipoRicetta, x + 220, y + 325);
			DrawWideSpacedText(graphics, currentRecipe.Date.ToString(StringDecoder.ReadPackedString(24481)), x + 376, y + 325);
			int headerY = y + 260;
			// Splits the header on a packed separator string and draws each piece 18 units below
			// the previous one, starting at y+260.
			string[] headerLines = currentRecipe.Intestazione.Split(new string[1] { StringDecoder.ReadPackedString(19006) }, StringSplitOptions.None);
			foreach (string s in headerLines)
			{
				graphics.DrawString(s, headerFont, Brushes.Black, 558f, headerY);
				headerY += 18;
			}
		}

		/// <summary>
		/// Loads the saved settings into the document, shows the page setup dialog, and saves the
		/// document's settings back even after an error.
		/// </summary>
		internal static void ShowPageSetup()
		{
			settings.SavedPageSettings.GetSavedPageSettings(printDocument.DefaultPageSettings);
			PageSetupDialog pageSetupDialog = new PageSetupDialog();
			try
			{
				pageSetupDialog.PageSettings = printDocument.DefaultPageSettings;
				pageSetupDialog.Document = printDocument;
				pageSetupDialog.AllowOrientation = true;
				pageSetupDialog.AllowMargins = true;
				// The original margins are kept so that cancelling can restore them.
				Margins margins = pageSetupDialog.Document.DefaultPageSettings.Margins;
				if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
				{
					// In metric regions the margins are converted from display units (hundredths
					// of an inch) to tenths of a millimetre before the dialog reads them.
					pageSetupDialog.Document.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(pageSetupDialog.Document.DefaultPageSettings.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
				}
				// On cancel the original margins are put back; the dialog's Document is
				// printDocument, so both assignments reach the same settings.
				if (pageSetupDialog.ShowDialog() != DialogResult.OK)
				{
					pageSetupDialog.Document.DefaultPageSettings.Margins = margins;
					printDocument.DefaultPageSettings.Margins = margins;
				}
			}
			catch (InvalidPrinterException ex)
			{
				MessageBox.Show(ex.Message, StringDecoder.ReadPackedString(24371), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				settings.SavedPageSettings.SetSavedPageSettings(printDocument.DefaultPageSettings);
				pageSetupDialog.Dispose();
			}
		}
	}
}
