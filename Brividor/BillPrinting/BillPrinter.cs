/*
 * Prints bills and a bill list report with System.Drawing.Printing and Windows Forms. One
 * PrintDocument is shared by preview, page setup, printing and PDF saving. Each entry point loads
 * the saved page settings into the document first and writes them back in a finally block. For
 * every print job, BeginPrint resets three page counters. The PrintPage handler then lays out one
 * page per call: date, client frame, headings, item table, totals and page number. It keeps asking
 * for pages until the last one is done. The configuration options, the parent control and an
 * optional PDFCreator COM object are static, so they are shared by every instance and by the
 * static report methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.RichEditorControls;

namespace BillPrinting
{
    /// <summary>
    /// Holds per-instance print state: the bill, the page counters and the heading controls. The
    /// options and the parent control are static, so each new BillPrinter replaces them for all
    /// instances.
    /// </summary>
    internal class BillPrinter
    {
        /// <summary>
        /// The single document used by preview, page setup, printing and PDF saving. Its
        /// DefaultPageSettings are synced with the saved settings around each of those calls.
        /// </summary>
        private PrintDocument printDocument;
        /// <summary>
        /// Must be set through CurrentBill before any printing. MainPrintPage, GetPaymentString and
        /// SaveBillAsPdf all read it.
        /// </summary>
        private Bill bill;

        /// <summary>
        /// Zero-based index of the page being laid out. BeginPrint sets it to 0, and the end of
        /// each MainPrintPage call adds 1.
        /// </summary>
        private int currentPageBeingPrinted;
        /// <summary>
        /// Holds the total page count, not an index. Zero means it has not been computed yet, and
        /// the first MainPrintPage call of a job fills it in.
        /// </summary>
        private int pageBillWillBePrintedLast;
        /// <summary>
        /// Index into bill.Items of the next item to draw. It carries over between pages, so each
        /// page resumes where the previous one stopped. It also moves past skipped zero-amount
        /// items.
        /// </summary>
        private int nextBillToPrint;

        /// <summary>
        /// Static, so the last constructor call or Options assignment decides the options for every
        /// instance. The static ShowBillListReport and AddRowToStringBuilder also read it.
        /// </summary>
        private static BillConfigurationOptions configurationOptions;
        /// <summary>
        /// Static. It supplies the column flags, the first total label and the BillingDB that
        /// GetRefString queries.
        /// </summary>
        private static BillingControl _parentControl;

        /// <summary>
        /// The heading controls and labels below supply the text, fonts and on-screen sizes that
        /// MainPrintPage scales onto the page. MainPrintPage reads them on every page, so they must
        /// be assigned before printing.
        /// </summary>
        public PageHeading TopHeading;
        public PageHeading BottomHeading;
        public PageHeading EndNotesHeading;
        public Panel MeasurePanel;

        /// <summary>
        /// On-screen positions, paddings and rows of client information. MainPrintPage multiplies
        /// each of these values by its width coefficient.
        /// </summary>
        private ClientLayout clientLayout;
        public BillItemsGrid PrintContext;
        /// <summary>
        /// MainPrintPage reads the printed totals from this control through GetCellDouble(row, 2).
        /// Row 0 is the first total, and later rows follow bill.TotalRows.
        /// </summary>
        public BillTotalsView LineNumbers;
        /// <summary>
        /// Extra characters of padding added to the Number, Date and Client headings of the bill
        /// list report.
        /// </summary>
        private const int frenchDivs = 2;
        public Label BillNumberLabel;
        public Label DateLabel;

        /// <summary>
        /// Column widths in characters for the bill list report. ShowBillListReport sets them and
        /// AddRowToStringBuilder reads them, so rows can only be built after the report method has
        /// set the widths.
        /// </summary>
        private static int lineLength;
        private static int totalLength;
        private static int numberLength;
        private static int usableLength;
        private static int dateLength;

        /// <summary>
        /// sets up a BillPrinter that lets us print a bill
        /// </summary>
        /// <param name="parentControl">the BillingControl that uses us</param>
        /// <param name="configurationOptions">options that configure what we can print</param>
        /// <param name="clientLayout">layout information about the bill</param>
        public BillPrinter(BillingControl parentControl, BillConfigurationOptions configurationOptions, ClientLayout clientLayout)
        {
            // Both of these assignments write static fields, so they also change what every other
            // BillPrinter instance and the static report methods see.
            _parentControl = parentControl;
            BillPrinter.configurationOptions = configurationOptions;
            this.clientLayout = clientLayout;

            // The handlers are attached once. Each Print or preview call raises BeginPrint again,
            // so the same document can be printed repeatedly from page 0.
            printDocument = new PrintDocument();
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

            // Without the registry marker the constructor stops here. The document still works for
            // normal printing, and pdfCreator keeps whatever value an earlier instance gave it.
            if (!IsPdfCreatorRegistered())
                return;

            try
            {
                // The COM object is stored in the static field before it is configured, so it is
                // kept even if one of the later steps throws.
                PDFCreator.clsPDFCreator creator = new PDFCreator.clsPDFCreator();
                pdfCreator = creator;

                try
                {
                    // Reading or writing the cOption value may fail. The empty catch lets startup
                    // continue with the object as it is.
                    if ((int)creator["cOption"] != 0)
                    {
                        creator["cOption"] = 0;
                        // Do this to force the dialog not to show next time
                        creator.cSaveOptions();
                    }
                }
                catch
                { }

                // The cache is only cleared and the printer un-stopped when cStart reports
                // success. Otherwise the object stays stored but unconfigured.
                if (creator.cStart("/NoProcessingAtStartup", false))
                {
                    creator.cClearCache();

                    creator.cPrinterStop = false;
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rounds to two places and always shows both digits. For example, 3.456 becomes "3.46" and
        /// 5 becomes "5.00". It is used for item prices, totals and the report amounts.
        /// </summary>
        static string TwoDecimalString = @"0.00"; // include decimal places, to nearest cent

        /// <summary>
        /// Typed as object and cast to clsPDFCreator at each use. Null means no COM instance was
        /// created. It is static, so SaveBillAsPdf and ClosePdfCreator share it across instances.
        /// </summary>
        static object pdfCreator = null;
        /// <summary>
        /// Three-state cache for HasInstalledPrinters: -1 means not yet checked, 0 means no
        /// printers or the check failed, and 1 means printers exist.
        /// </summary>
        static int canPrintOrTest = -1;

        /// <summary>
        /// Reads one registry value, whose key and name come from resource strings, and compares it
        /// for equality with another resource string. A missing value gives false.
        /// </summary>
        private bool IsPdfCreatorRegistered()
        {
            object regTestKeyValue = Registry.GetValue(ResourceStrings.GetString(41616), ResourceStrings.GetString(41709), null);
            if (regTestKeyValue == null)
                return false;

            return ((string)regTestKeyValue == ResourceStrings.GetString(41746));
        }

        /// <summary>
        /// Must be assigned before printing or saving. The page layout and the file name both read
        /// it.
        /// </summary>
        public Bill CurrentBill
        {
            get
            {
                return bill;
            }
            set
            {
                bill = value;
            }
        }

        /// <summary>
        /// Write-only. Assigning it replaces the static options for every instance at once.
        /// </summary>
        public BillConfigurationOptions Options
        {
            set
            {
                configurationOptions = value;
            }
        }

        /// <summary>
        /// The saved settings are loaded before the dialog so that the preview renders with them.
        /// The finally block writes them back even when the dialog fails. Rendering the preview
        /// runs BeginPrint and PrintPage like a real print.
        /// </summary>
        public void ShowPrintPreview()
        {
            configurationOptions.SavedPageSettings.GetSavedPageSettings(printDocument.DefaultPageSettings);
            PrintPreviewDialog previewDialog = new PrintPreviewDialog();
            try
            {
                previewDialog.Document = printDocument;
                previewDialog.ShowDialog();
            }
            catch (InvalidPrinterException ex)
            {
                // Only InvalidPrinterException is turned into a message box. Any other exception
                // propagates after the finally block has run.
                MessageBox.Show(ex.Message, BillingStrings.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                configurationOptions.SavedPageSettings.SetSavedPageSettings(printDocument.DefaultPageSettings);
                previewDialog.Dispose();
            }
        }

        /// <summary>
        /// Edits the shared document's page settings and persists the result through the saved
        /// settings, whether the dialog is accepted or cancelled.
        /// </summary>
        public void ShowPageSetup()
        {
            configurationOptions.SavedPageSettings.GetSavedPageSettings(printDocument.DefaultPageSettings);
            PageSetupDialog pageSetupDialog = new PageSetupDialog();
            try
            {
                pageSetupDialog.PageSettings = printDocument.DefaultPageSettings;
                pageSetupDialog.Document = printDocument;
                pageSetupDialog.AllowOrientation = true;
                pageSetupDialog.AllowMargins = true;

                // Captured before the metric conversion, so that cancelling restores the
                // unconverted margins.
                Margins originalMargins = pageSetupDialog.Document.DefaultPageSettings.Margins;
                // In metric regions the margins are converted from hundredths of an inch to tenths
                // of a millimetre before the dialog opens. For example, a 100 margin becomes 254.
                if (RegionInfo.CurrentRegion.IsMetric)
                {
                    pageSetupDialog.Document.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(pageSetupDialog.Document.DefaultPageSettings.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
                }

                // The dialog's Document is printDocument itself, so both assignments restore the
                // same settings object when the dialog is not confirmed.
                if (pageSetupDialog.ShowDialog() != DialogResult.OK)
                {
                    pageSetupDialog.Document.DefaultPageSettings.Margins = originalMargins;
                    printDocument.DefaultPageSettings.Margins = originalMargins;
                }
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(ex.Message, BillingStrings.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                configurationOptions.SavedPageSettings.SetSavedPageSettings(printDocument.DefaultPageSettings);
                pageSetupDialog.Dispose();
            }
        }

        /// <summary>
        /// Prints a single copy.
        /// </summary>
        public void PrintBill(bool showDialog)
        {
            PrintBill(showDialog, 1);
        }

        /// <summary>
        /// With the dialog, the requested copy count is preset, the user's choice is applied, and
        /// Print runs once. Without the dialog, Print runs once per copy, so each copy is a
        /// separate job that restarts at page 0. A count of 0 or less prints nothing.
        /// </summary>
        public void PrintBill(bool showDialog, short copies)
        {
            configurationOptions.SavedPageSettings.GetSavedPageSettings(printDocument.DefaultPageSettings);
            PrintDialog printDialog = new PrintDialog();
            try
            {
                printDialog.Document = printDocument;
                if (showDialog)
                {
                    printDialog.PrinterSettings.Copies = copies;
                    if (printDialog.ShowDialog() == DialogResult.OK)
                        printDocument.Print();
                }
                else
                {
                    for (short copy = 0; copy < copies; copy++)
                        printDocument.Print();
                }
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(ex.Message, BillingStrings.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure is shown with the caption "PrintToFile". The finally block
                // still saves the page settings and disposes the dialog.
                MessageBox.Show(ex.Message, "PrintToFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                configurationOptions.SavedPageSettings.SetSavedPageSettings(printDocument.DefaultPageSettings);
                printDialog.Dispose();
            }
        }

        #region Methods

        /// <summary>lays out and prints a page of a bill</summary>
        /// <param name="ev">the page to print</param>
        private void MainPrintPage(PrintPageEventArgs ev)
        {
            // MarginBounds is in the default page unit of hundredths of an inch. All positions
            // below are built in that unit.
            Graphics gr = ev.Graphics;
            Rectangle printingBounds = ev.MarginBounds;

            // PRINT THE DATE AT THE TOP
            Graphics grInput = MeasurePanel.CreateGraphics();
            grInput.Dispose();
            // Scales screen layout values to the page. For example, a margin width of 650 with
            // PrintingRatio 0.65 gives 650 / 650 = 1.0, so one layout pixel becomes one hundredth
            // of an inch. With a ratio of 0.5, the coefficient is 1.3.
            double coefficient = (double)printingBounds.Width / (configurationOptions.PrintingRatio * 1000);
            float minSpace = (float)(clientLayout.componentsMargin * coefficient);
            float minSpaceString = (float)(clientLayout.stringMargin * coefficient);

            // One StringFormat serves the headings, the item cells and the totals. Its Alignment
            // is set again before each draw that depends on it.
            StringFormat stringFormat = new StringFormat();
            Font dateFont = new Font(DateLabel.Font.FontFamily, (float)(DateLabel.Font.Size * coefficient), DateLabel.Font.Style);
            Brush dateBrush = new SolidBrush(configurationOptions.DateColour);
            RectangleF dateRectangle = new RectangleF();
            // The date is measured first, so it can be right-aligned against the right margin at
            // the top margin.
            dateRectangle.Size = gr.MeasureString(DateLabel.Text, dateFont);
            dateRectangle.X = printingBounds.Right - dateRectangle.Width;
            dateRectangle.Y = printingBounds.Top;

            gr.DrawString(DateLabel.Text, dateFont, dateBrush, dateRectangle.Location);
            dateFont.Dispose();
            dateBrush.Dispose();

            // CALCULATE LABEL COORDINATES
            SizeF[] rowLabelSizes = new SizeF[ClientLayout.nRows];
            Font[] labFont = new Font[ClientLayout.nRows];
            Brush[] labBrush = new Brush[ClientLayout.nRows];
            // Fonts, brushes and sizes are created only for rows marked present. Absent rows keep
            // null entries and zero sizes and are never drawn.
            for (int i = 0; i < ClientLayout.nRows; ++i)
            {
                if (clientLayout.infoPresent[i])
                {
                    labFont[i] = new Font(
                                            configurationOptions.ClientLabelFonts[i].FontFamily,
                                            (float)(configurationOptions.ClientLabelFonts[i].Size * coefficient),
                                            configurationOptions.ClientLabelFonts[i].Style
                                         );
                    rowLabelSizes[i] = gr.MeasureString(clientLayout.labelRows[i], labFont[i]);
                    labBrush[i] = new SolidBrush(configurationOptions.ClientLabelColours[i]);
                }
            }

            // CALCULATE INFO COORDINATES
            SizeF[] rowInfoSizes = new SizeF[ClientLayout.nRows];
            Font[] infFont = new Font[ClientLayout.nRows];
            Brush[] infBrush = new Brush[ClientLayout.nRows];

            for (int i = 0; i < ClientLayout.nRows; i++)
            {
                if (clientLayout.infoPresent[i])
                {
                    infFont[i] =
                        new Font(
                            configurationOptions.ClientInfoFonts[i].FontFamily,
                            (float)(configurationOptions.ClientInfoFonts[i].Size * coefficient),
                            configurationOptions.ClientInfoFonts[i].Style
                        );
                    string theInfo = clientLayout.infoRows[i];
                    // Row 2 gets a resource suffix when OffsetTaxID is set. The drawing loop adds
                    // the same suffix, so the measured width matches the text actually drawn.
                    if (configurationOptions.OffsetTaxID && i == 2)
                        theInfo = clientLayout.infoRows[2] + ResourceStrings.GetString(41757);

                    rowInfoSizes[i] = gr.MeasureString(theInfo, infFont[i]);
                    infBrush[i] = new SolidBrush(configurationOptions.ClientInfoColours[i]);
                }
            }

            // find extra space needed for lab panel
            RectangleF labelRectangle = new RectangleF();
            // The label panel's width is the widest present label. Its height is row 0 plus, for
            // each later present row, that row's height and the string margin.
            labelRectangle.X = (float)(clientLayout.labelPanel.Left * coefficient);
            labelRectangle.Y = (float)(clientLayout.labelPanel.Top * coefficient);
            labelRectangle.Width = rowLabelSizes[0].Width + (float)(minSpaceString * coefficient);
            labelRectangle.Height = rowLabelSizes[0].Height;
            for (int i = 1; i < ClientLayout.nRows; i++)
            {
                if (clientLayout.infoPresent[i])
                {
                    if (rowLabelSizes[i].Width > labelRectangle.Width)
                        labelRectangle.Width = rowLabelSizes[i].Width;
                    labelRectangle.Height += rowLabelSizes[i].Height + minSpaceString;
                }
            }

            // find label lines
            PointF[] rowLabelStartPoints = new PointF[ClientLayout.nRows];
            // default X
            for (int i = 0; i < ClientLayout.nRows; i++)
                rowLabelStartPoints[i].X = (float)(clientLayout.labelPanel.Padding.Left * coefficient);

            // default Y
            float nextY = (float)(clientLayout.labelPanel.Padding.Top * coefficient);
            int activeRow = 0;
            rowLabelStartPoints[0].Y = nextY;
            // A present row starts below the previous present row by the taller of that row's
            // label or info height, plus minSpaceString. For example, with a label of 12, info of
            // 14 and a margin of 3, the next row starts 17 below. Absent rows are skipped and keep
            // Y at 0.
            for (int i = 1; i < ClientLayout.nRows; i++)
            {
                if (clientLayout.infoPresent[i])
                {
                    rowLabelStartPoints[i].Y = nextY;
                    if (rowLabelSizes[activeRow].Height > rowInfoSizes[activeRow].Height)
                    {
                        rowLabelStartPoints[i].Y += rowLabelSizes[activeRow].Height + minSpaceString;
                    }
                    else
                    {
                        rowLabelStartPoints[i].Y += rowInfoSizes[activeRow].Height + minSpaceString;
                    }
                    nextY = rowLabelStartPoints[i].Y;
                    activeRow = i;
                }
            }

            // find extra space needed for info panel

            SizeF infoRectangleSize = new SizeF();
            PointF infoStart = new PointF();
            infoStart.X = (float)(clientLayout.infoPanel.Left * coefficient);
            infoStart.Y = (float)(clientLayout.infoPanel.Top * coefficient);

            // Sizes the info column the same way as the label panel: widest present value, with
            // heights summed plus the string margin.
            infoRectangleSize.Width = rowInfoSizes[0].Width;
            infoRectangleSize.Height = rowInfoSizes[0].Height;

            for (int i = 1; i < ClientLayout.nRows; i++)
            {
                if (clientLayout.infoPresent[i])
                {
                    if (rowInfoSizes[i].Width > infoRectangleSize.Width)
                        infoRectangleSize.Width = rowInfoSizes[i].Width;
                    infoRectangleSize.Height = infoRectangleSize.Height + (rowInfoSizes[i].Height + minSpaceString);
                }
            }

            // find info lines
            PointF[] rowInfoStartPoints = new PointF[ClientLayout.nRows];
            // default X
            for (int i = 0; i < ClientLayout.nRows; i++)
                rowInfoStartPoints[i].X = (float)(clientLayout.infoPanel.Padding.Left * coefficient);

            // default Y
            nextY = (float)(clientLayout.infoPanel.Padding.Top * coefficient);
            activeRow = 0;
            rowInfoStartPoints[0].Y = nextY;
            // Uses the same spacing rule as the label rows, measured from the info panel's
            // padding, so each value stays on the same line as its label.
            for (int i = 1; i < ClientLayout.nRows; i++)
            {
                if (clientLayout.infoPresent[i])
                {
                    rowInfoStartPoints[i].Y = nextY;
                    if (rowLabelSizes[activeRow].Height > rowInfoSizes[activeRow].Height)
                    {
                        rowInfoStartPoints[i].Y += rowLabelSizes[activeRow].Height + minSpaceString;
                    }
                    else
                    {
                        rowInfoStartPoints[i].Y += rowInfoSizes[activeRow].Height + minSpaceString;
                    }
                    nextY = rowInfoStartPoints[i].Y;
                    activeRow = i;
                }
            }

            // START PRINTING THE FRAME
            RectangleF clientInfoFrame = new RectangleF();
            // The frame width adds the label and info columns, the client panel's horizontal
            // padding and one string margin between them. The height adds the vertical padding and
            // the taller column, truncated to a whole number.
            clientInfoFrame.Width = infoRectangleSize.Width + labelRectangle.Width + (float)(clientLayout.clientPanel.Padding.Horizontal * coefficient) + minSpaceString; // min space between label and info
            clientInfoFrame.Height = (float)(clientLayout.clientPanel.Padding.Vertical * coefficient);// each side padding
            if (labelRectangle.Height > infoRectangleSize.Height)
                clientInfoFrame.Height += (int)labelRectangle.Height;
            else
                clientInfoFrame.Height += (int)infoRectangleSize.Height;
            // The frame is right-aligned to the margin and then moved horizontally by the
            // configured offset, converted with ConvertOldMarginToNew.
            clientInfoFrame.X = printingBounds.Right - clientInfoFrame.Width;
            clientInfoFrame.X += ConvertOldMarginToNew(configurationOptions.ClientInfoOffset.X);

            clientInfoFrame.Y += ConvertOldMarginToNew(configurationOptions.ClientInfoOffset.Y);

            RectangleF topHeadingRectangle = new RectangleF();
            topHeadingRectangle.X = printingBounds.Left;
            topHeadingRectangle.Y = printingBounds.Top;
            // The top heading may use only the space to the left of the frame. Its width is the
            // frame's left edge minus the left margin, and it is printed at the top-left margin.
            SizeF topHeadingSize = new SizeF(clientInfoFrame.Left - topHeadingRectangle.X, printingBounds.Height);
            topHeadingRectangle.Size = TopHeading.MeasureHeadingPrinting(ev, topHeadingSize);
            TopHeading.PrintHeading(ev, Point.Round(topHeadingRectangle.Location), topHeadingSize);

            // ADJUST PRINTING TO ALIGN BELOW FRAME WITH PLENTY OF TOP MARGIN
            clientInfoFrame.Y = dateRectangle.Bottom + minSpace;
            clientInfoFrame.Y += ConvertOldMarginToNew(configurationOptions.ClientInfoOffset.Y);

            // When the heading ends lower than the frame, the frame moves down by the difference
            // so their bottoms line up. For example, a heading bottom of 300 and a frame bottom of
            // 260 move the frame down by 40.
            float topOverlap = topHeadingRectangle.Bottom - clientInfoFrame.Bottom;

            if (topOverlap > 0)
                clientInfoFrame.Y += topOverlap;

            // PRINT THE FRAME INFO AS PREPARED BEFOREHAND

            for (int i = 0; i < ClientLayout.nRows; i++)
            {
                if (clientLayout.infoPresent[i])
                {
                    // The row points are relative to their panels. Adding the frame origin and the
                    // panel origin turns them into page coordinates. Each font and brush is
                    // disposed right after its row is drawn.
                    rowLabelStartPoints[i].X += clientInfoFrame.X + labelRectangle.Left;
                    rowLabelStartPoints[i].Y += clientInfoFrame.Y + labelRectangle.Top;
                    gr.DrawString(clientLayout.labelRows[i], labFont[i], labBrush[i], rowLabelStartPoints[i]);
                    labFont[i].Dispose();
                    labBrush[i].Dispose();
                    rowInfoStartPoints[i].X += clientInfoFrame.X + infoStart.X;
                    rowInfoStartPoints[i].Y += clientInfoFrame.Y + infoStart.Y;
                    string theInfo = clientLayout.infoRows[i];
                    if (configurationOptions.OffsetTaxID && i == 2)
                        theInfo = clientLayout.infoRows[2] + ResourceStrings.GetString(41757);

                    gr.DrawString(theInfo, infFont[i], infBrush[i], rowInfoStartPoints[i]);
                    infFont[i].Dispose();
                    infBrush[i].Dispose();
                }
            }

            // PRINT THE LINE BOX AROUND THE CLIENT'S INFORMATION
            Pen framePen = new Pen(configurationOptions.ClientFrameColour, 1);
            gr.DrawRectangle(framePen, Rectangle.Round(clientInfoFrame));
            framePen.Dispose();

            // PRINT BILL NUMBER AND PRINT DATE
            string billNumberLabelString = BillNumberLabel.Text;
            if (!configurationOptions.PrintPaymentOnRight)
                billNumberLabelString += " " + GetPaymentString();

            if (configurationOptions.EstimateReferenceOnBill && this.bill.Type == BillType.Bill)
            {
                if (this.bill.IDRef != 0)
                    billNumberLabelString += " " + GetRefString(this.bill.IDRef);
            }


            billNumberLabelString += " ";

            Font billNumberFont = new Font(
                BillNumberLabel.Font.FontFamily,
                (float)(BillNumberLabel.Font.Size * coefficient),
                BillNumberLabel.Font.Style
                );
            Brush billNumberBrush = new SolidBrush(configurationOptions.BillNumberColour);
            PointF billNumberStart = new PointF();
            SizeF billNumberSize = gr.MeasureString(billNumberLabelString, billNumberFont);

            billNumberStart.X = printingBounds.Left;
            // The bill number line sits minSpace below the frame. The page number string is later
            // drawn at this same Y.
            billNumberStart.Y = clientInfoFrame.Y + clientInfoFrame.Height + minSpace;

            gr.DrawString(billNumberLabelString, billNumberFont, billNumberBrush, billNumberStart);
            billNumberFont.Dispose();
            billNumberBrush.Dispose();

            //=========PRINT THE BOTTOM HEADER AT THE BOTTOM=========//
            RectangleF botHeadingRectangle = new RectangleF();
            // The measured size sets only the heading's width and height. The Y comes from the
            // control's on-screen Height scaled by the coefficient, so the heading's top is that
            // far above the bottom margin.
            botHeadingRectangle.Size = BottomHeading.MeasureHeadingPrinting(ev, SizeF.Empty);
            botHeadingRectangle.X = printingBounds.Left;
            //This allows us to have any hight that we need
            botHeadingRectangle.Y = (float)(printingBounds.Top + printingBounds.Height - this.BottomHeading.Height * coefficient);

            // For bills with an advance payment, an extra line is drawn right-aligned near the
            // heading's bottom. The heading is then moved up and enlarged by the line's height
            // plus 5, so the heading prints above that line.
            if (bill.AdvancedPayment != 0 && bill.Type == BillType.Bill)
            {
                string advPayString = BillingStrings.AdvancedPaymentString + " : " + this.bill.AdvancedPaymentString + configurationOptions.CurrencySymbol;

                Font advPayFont = new Font(configurationOptions.TotalsLabelFont.FontFamily, (float)(configurationOptions.TotalsLabelFont.Size * coefficient), configurationOptions.TotalsLabelFont.Style);
                Brush advPayBrush = new SolidBrush(configurationOptions.TotalsLabelColour);

                SizeF stringSize = ev.Graphics.MeasureString(advPayString, advPayFont);
                ev.Graphics.DrawString(advPayString, advPayFont, advPayBrush, printingBounds.Right - stringSize.Width, botHeadingRectangle.Bottom - stringSize.Height + 5);
                advPayBrush.Dispose();
                advPayFont.Dispose();

                botHeadingRectangle.Y -= (stringSize.Height + 5);
                botHeadingRectangle.Height += (stringSize.Height + 5);
            }

            BottomHeading.PrintHeading(ev, Point.Round(botHeadingRectangle.Location), SizeF.Empty);

            // CALCULATE SIZE AND POSITION OF TABLE

            int tableTop = (int)(billNumberStart.Y + billNumberSize.Height + minSpace);
            int tableBottom = (int)(botHeadingRectangle.Top - minSpace);
            Rectangle tableOuterRect = new Rectangle(printingBounds.Left, tableTop, printingBounds.Width, tableBottom - tableTop);

            int rowHeight = (int)(configurationOptions.RowHeight * coefficient);
            Rectangle tableHeadingsRect = new Rectangle(tableOuterRect.X, tableOuterRect.Y, tableOuterRect.Width, (int)(configurationOptions.ColumnHeadersHeight * coefficient));

            #region Initial Checks and Calculations for Pagination

            //Declare Variables 
            Rectangle totalsRect = new Rectangle(tableOuterRect.X, tableOuterRect.Bottom - (bill.TotalRowsToPrint + 1) * rowHeight, tableOuterRect.Width, (bill.TotalRowsToPrint + 1) * rowHeight);
            Rectangle totalRowsHeadingRectangle = Rectangle.Empty;
            // The end notes take the left half of the totals block plus 10. If they are taller
            // than the totals, both grow upward by the difference. For example, totals of 80 and
            // notes of 120 both move up by 40, and the totals become 120 high.
            if (configurationOptions.PrintEndNotes)
            {
                SizeF totalRowsSize = new SizeF((float)(tableOuterRect.Left + tableOuterRect.Width / 2 - 10), (float)printingBounds.Height);
                SizeF totalRowsHeadingSize = EndNotesHeading.MeasureHeadingPrinting(ev, totalRowsSize);
                totalRowsHeadingRectangle = Rectangle.FromLTRB(tableOuterRect.Left, totalsRect.Top, tableOuterRect.Left + tableOuterRect.Width / 2 + 10, (int)(totalsRect.Top + totalRowsHeadingSize.Height) + 10);

                if (totalsRect.Height < totalRowsHeadingRectangle.Height)
                {
                    totalsRect.Y -= totalRowsHeadingRectangle.Height - totalsRect.Height;
                    totalRowsHeadingRectangle.Y -= totalRowsHeadingRectangle.Height - totalsRect.Height;
                    totalsRect.Height = totalRowsHeadingRectangle.Height;
                }
            }
            // The space left for item rows is the table minus the column headings and the
            // last-page totals block. Every page therefore gets the same row capacity.
            Rectangle tableSideRect = new Rectangle(tableOuterRect.X, tableHeadingsRect.Bottom, tableOuterRect.Width, tableOuterRect.Height - tableHeadingsRect.Height - totalsRect.Height);

            //Calculates the number of bill "entries" that we will be able to print per page, and return an error if zero
            int rowsPerPage = (int)Math.Floor(tableSideRect.Height / (double)rowHeight);
            if (rowsPerPage <= 0)
            {
                DialogResult myResult = MessageBox.Show(ResourceStrings.GetString(41774));
                ev.Cancel = true;
                return;
            }

            #endregion Initial Checks and Calculations for Pagination

            #region Calculate Remaining Lines and Redefine Table Height as Appropriate
            //Get our Local item count, and account for the zero printable amount exception
            int itemCount = bill.Items.Count;
            // When zero amounts are hidden, itemCount counts only the items that will be drawn.
            // This keeps the page count and the line counts consistent with the skipping in the
            // row loop.
            if (configurationOptions.DontPrintZeroAmounts)
                foreach (BillItem item in bill.Items)
                {
                    if (item.AmountPlusVat == 0)
                        --itemCount;
                }

            // The page count is computed only on the first page of a job. The do-while gives at
            // least one page even with no items. For example, 25 items at 10 per page go 15, 5,
            // -5, which gives 3 pages.
            if (pageBillWillBePrintedLast == 0)
            {
                int tempItemCount = itemCount;
                do
                {
                    pageBillWillBePrintedLast++;
                    tempItemCount = tempItemCount - rowsPerPage;
                } while (tempItemCount > 0);
            }

            // Every page but the last uses all rowsPerPage slots.
            int linesToDisplay = rowsPerPage;
            // On the last page only the remaining items are drawn. Example: 25 items, 10 rows per
            // page, third page (index 2) gives 5 lines.
            if (currentPageBeingPrinted * rowsPerPage + rowsPerPage > itemCount)
                linesToDisplay = itemCount - currentPageBeingPrinted * rowsPerPage;


            // The rows area shrinks to the lines actually drawn. On a short last page, the space
            // between the rows and the totals is left empty.
            tableSideRect.Height = rowHeight * linesToDisplay;

            // Account for Totals Rect on non-last printing pages
            if (currentPageBeingPrinted < pageBillWillBePrintedLast - 1)
            {
                totalsRect.Y = tableOuterRect.Bottom - rowHeight;
                totalsRect.Height = rowHeight;
            }

            #endregion Calculate Remaining Lines and Redefine Table Height as Appropriate

            gr.DrawRectangle(Pens.Black, Rectangle.Round(tableSideRect));

            #region Table Column Headings

            int nextX;
            int currentColumnIndex = 0;
            int colHeadingIndex = -1;
            int codeHeadingIndex = -1;
            int descrHeadingIndex = -1;
            int unitPriceHeadingIndex = -1;
            int unitNameHeadingIndex = -1;
            int quantityHeadingIndex = -1;
            int vatHeadingIndex = -1;
            int amountHeadingIndex = -1;
            int amountPlusVatHeadingIndex = -1;
            List<int> thingsToPrint = new List<int>();

            // Each printed column gets the next slot number, from left to right. thingsToPrint
            // maps a slot to its column kind, 0 to 8, which also indexes ColumnWidths and
            // ColumnStrings. Description and amount are always included. For example, with only
            // Code and Vat set, thingsToPrint is [1, 2, 6, 7].
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.Ordinal))
            {
                colHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(0);
            }
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.Code))
            {
                codeHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(1);
            }
            descrHeadingIndex = currentColumnIndex++;
            thingsToPrint.Add(2);
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.UnitName))
            {
                unitNameHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(3);
            }
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.Quantity))
            {
                quantityHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(4);
            }
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.UnitPrice))
            {
                unitPriceHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(5);
            }
            amountHeadingIndex = currentColumnIndex++;
            thingsToPrint.Add(6);
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.Vat))
            {
                vatHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(7);
            }
            if (Convert.ToBoolean(_parentControl.BillColumnsToPrint & BillColumnFlags.AmountPlusVat))
            {
                amountPlusVatHeadingIndex = currentColumnIndex++;
                thingsToPrint.Add(8);
            }

            // Nine is the number of column kinds, and only the first currentColumnIndex entries
            // are used. Each column spans from the headings' top down to the bottom of the rows.
            Rectangle[] headerRectangles = new Rectangle[9];
            for (int i = 0; i < 9; i++)
            {
                headerRectangles[i].Y = tableHeadingsRect.Top;
                headerRectangles[i].Height = tableSideRect.Bottom - tableHeadingsRect.Top;
            }

            // The ordinal and code columns are laid out rightward from the left margin, and the
            // description starts where they end.
            nextX = printingBounds.Left;

            if (colHeadingIndex != -1)
            {
                int colWidth = (int)(configurationOptions.ColumnWidths[0] * coefficient);
                headerRectangles[colHeadingIndex].X = nextX;
                headerRectangles[colHeadingIndex].Width = colWidth;
                nextX += colWidth;
            }

            if (codeHeadingIndex != -1)
            {
                int codeWidth = (int)(configurationOptions.ColumnWidths[1] * coefficient);
                headerRectangles[codeHeadingIndex].X = nextX;
                headerRectangles[codeHeadingIndex].Width = codeWidth;
                nextX += codeWidth;
            }

            headerRectangles[descrHeadingIndex].X = nextX;

            // The remaining columns are laid out leftward from the right margin in reverse order.
            // The description's width is whatever lies between its start and the leftmost
            // right-hand column.
            nextX = printingBounds.Right;

            if (amountPlusVatHeadingIndex != -1)
            {
                int amountPlusVatWidth = (int)(configurationOptions.ColumnWidths[8] * coefficient);
                nextX -= amountPlusVatWidth;
                headerRectangles[amountPlusVatHeadingIndex].X = nextX;
                headerRectangles[amountPlusVatHeadingIndex].Width = amountPlusVatWidth;
            }

            if (vatHeadingIndex != -1)
            {
                int vatWidth = (int)(configurationOptions.ColumnWidths[7] * coefficient);
                nextX -= vatWidth;
                headerRectangles[vatHeadingIndex].X = nextX;
                headerRectangles[vatHeadingIndex].Width = vatWidth;
            }

            {
                int amountWidth = (int)(configurationOptions.ColumnWidths[6] * coefficient);
                nextX -= amountWidth;
                headerRectangles[amountHeadingIndex].X = nextX;
                headerRectangles[amountHeadingIndex].Width = amountWidth;
            }

            if (unitPriceHeadingIndex != -1)
            {
                int unitPriceWidth = (int)(configurationOptions.ColumnWidths[5] * coefficient);
                nextX -= unitPriceWidth;
                headerRectangles[unitPriceHeadingIndex].X = nextX;
                headerRectangles[unitPriceHeadingIndex].Width = unitPriceWidth;
            }

            if (quantityHeadingIndex != -1)
            {
                int quantityWidth = (int)(configurationOptions.ColumnWidths[4] * coefficient);
                nextX -= quantityWidth;
                headerRectangles[quantityHeadingIndex].X = nextX;
                headerRectangles[quantityHeadingIndex].Width = quantityWidth;
            }

            if (unitNameHeadingIndex != -1)
            {
                int unitNameWidth = (int)(configurationOptions.ColumnWidths[3] * coefficient);
                nextX -= unitNameWidth;
                headerRectangles[unitNameHeadingIndex].X = nextX;
                headerRectangles[unitNameHeadingIndex].Width = unitNameWidth;
            }
            headerRectangles[descrHeadingIndex].Width = nextX - headerRectangles[descrHeadingIndex].Left;

            gr.DrawRectangle(Pens.Black, Rectangle.Round(tableHeadingsRect));

            // The scaled heading size is truncated to a whole number. For example, 9.5 × 1.3 =
            // 12.35 gives 12.
            Font headingFont = new Font(configurationOptions.ColumnHeadersFont.FontFamily, (int)(configurationOptions.ColumnHeadersFont.Size * coefficient), configurationOptions.ColumnHeadersFont.Style);
            Brush headingBrush = new SolidBrush(configurationOptions.ColumnHeadersColour);

            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            int i_columnHeading = 0;
            // Draws every heading but the last. The block that follows draws the last one and
            // leaves i_columnHeading on the rightmost slot. Description and amount are always
            // present, so there are at least two slots.
            for (; i_columnHeading < currentColumnIndex - 1; ++i_columnHeading)
            {
                Rectangle drawingHeaderRectangle = Rectangle.Intersect(tableHeadingsRect, headerRectangles[i_columnHeading]);

                gr.DrawString(configurationOptions.ColumnStrings[thingsToPrint[i_columnHeading]], headingFont, headingBrush, drawingHeaderRectangle, stringFormat);
            }
            {
                Rectangle drawingHeaderRectangle = Rectangle.Intersect(tableHeadingsRect, headerRectangles[i_columnHeading]);

                gr.DrawString(configurationOptions.ColumnStrings[thingsToPrint[i_columnHeading]], headingFont, headingBrush, drawingHeaderRectangle, stringFormat);
            }
            headingFont.Dispose();
            headingBrush.Dispose();

            // Only the rightmost column is stretched to the full table height. Its box then also
            // encloses the totals values drawn in it.
            headerRectangles[i_columnHeading].Height = tableOuterRect.Height;

            for (int i_columnHeading2 = 0; i_columnHeading2 < currentColumnIndex; ++i_columnHeading2)
            {
                gr.DrawRectangle(Pens.Black, Rectangle.Round(headerRectangles[i_columnHeading2]));
            }

            gr.DrawRectangle(Pens.Black, Rectangle.Round(tableSideRect));

            #endregion

            #region Table Rows

            // This row rectangle moves down one rowHeight for each drawn item.
            Rectangle itemBaseRectangle = new Rectangle(tableSideRect.Left, tableSideRect.Top, tableSideRect.Width, rowHeight);

            int nCurrentItem = 0;

            stringFormat.FormatFlags = 0;
            stringFormat.LineAlignment = StringAlignment.Center;

            // A cell uses the largest of three sizes whose wrapped text fits the row height: full,
            // 80% or 60%. The 60% font is used without measuring.
            Font itemFont = new Font(configurationOptions.RowFont.FontFamily, (float)(configurationOptions.RowFont.Size * coefficient), configurationOptions.RowFont.Style);
            Font itemFont2 = new Font(configurationOptions.RowFont.FontFamily, (float)(configurationOptions.RowFont.Size * coefficient * 0.8), configurationOptions.RowFont.Style);
            Font itemFont3 = new Font(configurationOptions.RowFont.FontFamily, (float)(configurationOptions.RowFont.Size * coefficient * 0.6), configurationOptions.RowFont.Style);
            Brush itemBrush = new SolidBrush(configurationOptions.RowColour);
            string s = "";

            Pen separatorPen = new Pen(configurationOptions.SeparatorColour, 1);

            #region Write Table Rows While Counter Is Less Than The Number of Rows To Print
            // linesToDisplay counts drawn rows. A skipped zero-amount item uses no slot; only
            // nextBillToPrint moves past it.
            while (nCurrentItem < linesToDisplay)
            {
                BillItem billItem = bill.Items[nextBillToPrint];
                if (billItem.AmountPlusVat == 0 && configurationOptions.DontPrintZeroAmounts == true)
                {
                    nextBillToPrint++;
                    continue;
                }



                // The separator runs along the bottom edge of the current row.
                if (configurationOptions.DrawSeparators)
                    gr.DrawLine(separatorPen, itemBaseRectangle.Left, itemBaseRectangle.Bottom, itemBaseRectangle.Right, itemBaseRectangle.Bottom);


                int iThingToPrint = 0;

                #region Draw Each Column While Counter Is Less Than Things To Print
                while (iThingToPrint < thingsToPrint.Count)
                {
                    // The cell is the column intersected with the row, inset by 2 on each side so
                    // the text does not touch the grid lines.
                    Rectangle drawingItemRectangle = Rectangle.Intersect(headerRectangles[iThingToPrint], itemBaseRectangle);
                    drawingItemRectangle.X += 2;
                    drawingItemRectangle.Width -= 4;

                    if (thingsToPrint[iThingToPrint] == 0)
                    {
                        // The ordinal is the item's position in the full list, counting hidden
                        // zero-amount items. If the second item is hidden, the third item still
                        // shows 3.
                        s = (nextBillToPrint + 1).ToString();
                        stringFormat.Alignment = StringAlignment.Center;
                    }
                    else if (thingsToPrint[iThingToPrint] == 1)
                    {
                        s = billItem.Code;
                        stringFormat.Alignment = StringAlignment.Center;
                    }
                    else if (thingsToPrint[iThingToPrint] == 2)
                    {
                        s = billItem.Description;
                        stringFormat.Alignment = StringAlignment.Near;
                    }
                    else if (thingsToPrint[iThingToPrint] == 3)
                    {
                        s = billItem.UnitName;
                        stringFormat.Alignment = StringAlignment.Near;
                    }
                    else if (thingsToPrint[iThingToPrint] == 4)
                    {
                        s = billItem.Quantity.ToString();
                        stringFormat.Alignment = StringAlignment.Far;
                    }
                    else if (thingsToPrint[iThingToPrint] == 5)
                    {
                        s = billItem.UnitPrice.ToString(TwoDecimalString);
                        stringFormat.Alignment = StringAlignment.Far;
                    }
                    else if (thingsToPrint[iThingToPrint] == 6)
                    {
                        s = billItem.Amount.ToString(TwoDecimalString);
                        stringFormat.Alignment = StringAlignment.Far;
                    }
                    else if (thingsToPrint[iThingToPrint] == 7)
                    {
                        s = billItem.VatPercent.ToString(TwoDecimalString);
                        stringFormat.Alignment = StringAlignment.Far;
                    }
                    else if (thingsToPrint[iThingToPrint] == 8)
                    {
                        s = billItem.AmountPlusVat.ToString(TwoDecimalString);
                        stringFormat.Alignment = StringAlignment.Far;
                    }
                    // Measured with wrapping at the cell width, so long descriptions are compared
                    // by their wrapped height.
                    SizeF stringSize = gr.MeasureString(s, itemFont, drawingItemRectangle.Width, stringFormat);

                    if (stringSize.Height <= drawingItemRectangle.Height)
                        gr.DrawString(s, itemFont, itemBrush, drawingItemRectangle, stringFormat);

                    else
                    {
                        stringSize = gr.MeasureString(s, itemFont2, drawingItemRectangle.Width, stringFormat);
                        if (stringSize.Height <= drawingItemRectangle.Height)
                        {
                            gr.DrawString(s, itemFont2, itemBrush, drawingItemRectangle, stringFormat);
                        }
                        else
                        {
                            gr.DrawString(s, itemFont3, itemBrush, drawingItemRectangle, stringFormat);
                        }
                    }

                    ++iThingToPrint;
                    continue;
                }
                #endregion

                //  Now Move Down One Row For Next Bill Line
                itemBaseRectangle.Offset(0, rowHeight);

                //	Increment Our Counters
                ++nextBillToPrint;
                ++nCurrentItem;
            }

            //  Release Utilized Objects
            separatorPen.Dispose();

            #endregion

            #endregion

            #region Pagination Totals and Decision Trigger

            #region Totals 1

            // The totals labels fill the right half of the table. Each value cell is that row
            // intersected with the rightmost column.
            Rectangle totalsRow1Rect = new Rectangle(tableOuterRect.Left + tableOuterRect.Width / 2, totalsRect.Top, tableOuterRect.Width / 2, rowHeight);
            Rectangle drawingTotal1Rect = Rectangle.Intersect(totalsRow1Rect, headerRectangles[currentColumnIndex - 1]);
            Font totalsFont = new Font(configurationOptions.TotalsLabelFont.FontFamily, (float)(configurationOptions.TotalsLabelFont.Size * coefficient), configurationOptions.TotalsLabelFont.Style);
            Brush totalsBrush = new SolidBrush(configurationOptions.TotalsLabelColour);
            #endregion

            #region Page End Decision Logic 1
            // Every page except the last shows only the "follows" label and a dash placeholder in
            // the single-row totals box.
            if (currentPageBeingPrinted < pageBillWillBePrintedLast - 1)
            {
                //  END OF THE PAGE LOGIC
                stringFormat.Alignment = StringAlignment.Near;
                gr.DrawString(BillingStrings.FollowsString, totalsFont, totalsBrush, totalsRow1Rect, stringFormat);
                stringFormat.Alignment = StringAlignment.Center;
                gr.DrawString("---", itemFont, totalsBrush, drawingTotal1Rect, stringFormat);
                gr.DrawRectangle(Pens.Black, totalsRow1Rect);
            }
            else
            {
                #region LAST PAGE LOGIC, PRINT TOTALS


                if (configurationOptions.PrintEndNotes)
                {
                    // The end notes are drawn 10 inside their rectangle on each side.
                    totalRowsHeadingRectangle.Inflate(-10, -10);
                    EndNotesHeading.PrintHeading(ev, totalRowsHeadingRectangle.Location, totalRowsHeadingRectangle.Size);
                }

                // totalCounter indexes the LineNumbers rows. Row 0 holds the first total.
                int totalCounter = 0;

                stringFormat.Alignment = StringAlignment.Near;
                gr.DrawString(_parentControl.FirstTotalString, totalsFont, totalsBrush, totalsRow1Rect, stringFormat);
                stringFormat.Alignment = StringAlignment.Far;
                gr.DrawString(LineNumbers.GetCellDouble(totalCounter++, 2).ToString(TwoDecimalString), totalsFont, totalsBrush, drawingTotal1Rect, stringFormat);
                gr.DrawRectangle(Pens.Black, totalsRow1Rect);

                totalsRow1Rect.Offset(0, rowHeight);
                drawingTotal1Rect.Offset(0, rowHeight);

                // Hidden rows still advance totalCounter, so the LineNumbers rows stay aligned
                // with bill.TotalRows. The rectangles do not move for them, so no gap is left. For
                // example, if A is hidden, B reads row 2 but prints in the second slot.
                foreach (TotalRow totalRow in bill.TotalRows)
                {
                    if (totalRow.DontPrint)
                    {
                        totalCounter++;
                        continue;
                    }

                    stringFormat.Alignment = StringAlignment.Near;
                    gr.DrawString(totalRow.Name, totalsFont, totalsBrush, totalsRow1Rect, stringFormat);
                    stringFormat.Alignment = StringAlignment.Far;
                    gr.DrawString(LineNumbers.GetCellDouble(totalCounter++, 2).ToString(TwoDecimalString), totalsFont, totalsBrush, drawingTotal1Rect, stringFormat);
                    gr.DrawRectangle(Pens.Black, totalsRow1Rect);
                    totalsRow1Rect.Offset(0, rowHeight);
                    drawingTotal1Rect.Offset(0, rowHeight);
                }

                gr.DrawRectangle(Pens.Black, totalsRect);


                #endregion LAST PAGE LOGIC, PRINT TOTALS
            }
            #endregion Page End Decision Logic 1
            totalsFont.Dispose();
            totalsBrush.Dispose();

            itemFont.Dispose();
            itemFont2.Dispose();
            itemFont3.Dispose();
            itemBrush.Dispose();

            #endregion

            // These lines close the item area: one across at the last row, one down the left edge
            // to the totals, and one across the totals' top.
            gr.DrawLine(Pens.Black, tableOuterRect.Left, tableSideRect.Bottom, tableOuterRect.Right, tableSideRect.Bottom);
            gr.DrawLine(Pens.Black, tableOuterRect.Left, tableSideRect.Bottom, tableOuterRect.Left, totalsRect.Top);
            gr.DrawLine(Pens.Black, tableOuterRect.Left, totalsRect.Top, tableOuterRect.Right, totalsRect.Top);

            // PRINT PAGE NUMBERS

            string pageNumberString = string.Empty;

            // The page text comes from a resource format filled with "page", the 1-based current
            // page, "of" and the page count. When PrintPaymentOnRight is set, the payment string
            // is appended.
            if (configurationOptions.PrintPageNumber)
                pageNumberString += string.Format(ResourceStrings.GetString(42099), BillingStrings.PageString, currentPageBeingPrinted + 1, BillingStrings.OfString, pageBillWillBePrintedLast);

            if (configurationOptions.PrintPaymentOnRight)
                pageNumberString += GetPaymentString();

            if (!string.IsNullOrEmpty(pageNumberString))
            {
                Font pageNumberFont = new Font(configurationOptions.PageNumberFont.FontFamily, (float)(configurationOptions.PageNumberFont.Size * coefficient), configurationOptions.PageNumberFont.Style);
                Brush pageNumberBrush = new SolidBrush(configurationOptions.PageNumberColour);
                PointF pageNumberStart = new PointF();
                SizeF pageNumberSize = gr.MeasureString(pageNumberString, pageNumberFont);
                // The page text is right-aligned to the margin on the bill number line.
                pageNumberStart.X = (float)(printingBounds.Right - pageNumberSize.Width);
                pageNumberStart.Y = billNumberStart.Y;
                gr.DrawString(pageNumberString, pageNumberFont, pageNumberBrush, pageNumberStart);
                pageNumberFont.Dispose();
                pageNumberBrush.Dispose();
            }

            // TELL WHETHER TO PRINT MORE PAGES

            ev.HasMorePages = currentPageBeingPrinted < pageBillWillBePrintedLast - 1;

            ++currentPageBeingPrinted;
        }
        #endregion

        /// <summary>
        /// Opens HKLM\SOFTWARE\PDFCreator and checks whether its DefaultPrinter string contains the
        /// text. A missing key or a non-string value gives false. The using block closes the key.
        /// </summary>
        public bool RegistryValueContains(string text)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\PDFCreator"))
            {
                if (key == null)
                    return false;

                string value = key.GetValue("DefaultPrinter") as string;
                return value != null && value.Contains(text);
            }
        }

        /// <summary>Report whether we find a PDF creator to be available</summary>
        public bool IsPdfCreatorInstalled
        {
            get
            {
                return RegistryValueContains(ResourceStrings.GetString(42246));
            }
        }

        /// <summary>
        /// True when the registry check passes. Otherwise it depends on the stored COM object
        /// reporting a running program. With no object, the result is false.
        /// </summary>
        public bool IsPdfCreatorAvailable
        {
            get
            {
                if (IsPdfCreatorInstalled)
                    return true;

                if (pdfCreator == null)
                    return false;

                return ((PDFCreator.clsPDFCreator)pdfCreator).cProgramIsRunning;
            }
        }

        /// <summary>
        /// The file name is the bill number, the day, month and year without zero padding, and the
        /// client name. Bill 42 on day 5 of month 3 starts "42 5-3-". With no directory given, the
        /// Personal folder is used and the COM autosave flag is later set to 0.
        /// </summary>
        public string SaveBillAsPdf(string fileDirectory = null)
        {
            bool useUserFriendlyName = !string.IsNullOrEmpty(fileDirectory);
            if (string.IsNullOrEmpty(fileDirectory))
                fileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string filename = string.Format("{0} {1}-{2}-{3} {4}.pdf", this.bill.Number, this.bill.Date.Day, this.bill.Date.Month, this.bill.Date.Year, this.bill.ClientFullName);
            string previousPrinter = null;
            PrinterSettings previousSettings = printDocument.PrinterSettings;

            string fullfilename = Path.Combine(fileDirectory, filename);

            try
            {
                // An existing file of the same name is removed first. Any failure to delete is
                // ignored.
                File.Delete(fullfilename);
            }
            catch
            { }

            try
            {
                // Read separately so that a failure only leaves the name null, which the finally
                // block then assigns back.
                previousPrinter = printDocument.PrinterSettings.PrinterName;
            }
            catch
            { }

            try
            {
                // The first attempt prints to a file at the full path through the Windows XPS
                // writer. Any exception from this block switches to the PDFCreator path.
                PrinterSettings pSettings = new PrinterSettings();
                pSettings.PrinterName = "Microsoft XPS Document Writer";
                pSettings.PrintToFile = true;
                pSettings.PrintFileName = fullfilename;

                printDocument.PrinterSettings = pSettings;

                printDocument.Print();
                printDocument.Dispose();
            }
            catch
            {
                try
                {
                    // The document name drops the extension. The COM object receives the base file
                    // name and the output directory separately.
                    printDocument.PrinterSettings.PrinterName = "PDFCreator";
                    printDocument.DocumentName = filename.Replace(".pdf", "");

                    // Without a COM object, null is returned. The finally block still restores the
                    // printer settings.
                    if (pdfCreator == null)
                        return null;

                    PDFCreator.clsPDFCreator pc = (PDFCreator.clsPDFCreator)pdfCreator;
                    pc[ResourceStrings.GetString(42409)] = filename; // base name of output file
                    pc["cOutputdir"] = fileDirectory; // directory for output file

                    pc.cClearCache(); // or else remembers previous file name(s)!?!

                    pc["cShowProgress"] = 0;


                    // Autosave is turned on only when the caller supplied a directory.
                    if (useUserFriendlyName)
                        pc["cUseAutosave"] = 1;

                    else
                        pc["cUseAutosave"] = 0;

                    pc[ResourceStrings.GetString(42529)] = 1;

                    printDocument.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(ex.Message, BillingStrings.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "PrintToFile", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return null;
                }
            }
            finally
            {
                // The previous printer settings and name are restored on every path. If reading
                // the name failed earlier, it is null here.
                printDocument.PrinterSettings = previousSettings;
                printDocument.PrinterSettings.PrinterName = previousPrinter;
            }

            // The path is returned even though the file may still be being written. WaitForFile
            // polls until it has content.
            return fullfilename;
        }

        /// <summary>
        /// Checks every half second, so the default of 10 seconds means 20 checks. It returns true
        /// once the file exists and exceeds 2048 bytes. A value of 0 or less returns false at once.
        /// </summary>
        public bool WaitForFile(string fullFilename, int numberofSecondsToTry = 10)
        {
            int numberOfTries = numberofSecondsToTry * 2;

            for (int numberTried = 0; numberTried < numberOfTries; numberTried++)
            {
                if (File.Exists(fullFilename))
                {
                    FileInfo fileinfo = new FileInfo(fullFilename);

                    if (fileinfo.Length > 2048)
                    {
                        return true;
                    }
                }
                System.Threading.Thread.Sleep(500);
            }

            return false;
        }

        internal static void PromptInstallPdfCreator()
        {
            // Only a Yes answer starts a process with a target taken from a resource string.
            if (MessageBox.Show(BillingStrings.NoPDFCreatorString, "PDFCreator", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(ResourceStrings.GetString(42570));
            }
        }

        /// <summary>Electronically print the current state of the bill</summary>
        /// <param name="sender">object that raised the event</param>
        /// <param name="e">parameters for the event</param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            MainPrintPage(e);
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Runs at the start of every print job, preview and separate copy. Each job starts at
            // page 0 and item 0 and recomputes the page count on its first page.
            currentPageBeingPrinted = 0;
            pageBillWillBePrintedLast = 0;
            nextBillToPrint = 0;
        }

        #region Small Helper Methods

        /// <summary>
        /// Joins up to four parts in order: paid or not-paid status, payment method when above
        /// zero, payment code, and advance. The separator before each part is used only when an
        /// earlier part was added. When every option is off, the result is an empty string.
        /// </summary>
        private string GetPaymentString()
        {
            string retVal = "";

            bool firstcopied = false;
            if (configurationOptions.PrintPaid && this.bill.Paid)
            {
                retVal += BillingStrings.PaidString;
                firstcopied = true;
            }
            else if (configurationOptions.PrintNotPaid && !this.bill.Paid)
            {
                retVal += BillingStrings.NotPaidString;
                firstcopied = true;
            }

            if (configurationOptions.PrintPaymentMethod)
            {
                // PaymentMethod values of zero or less add nothing.
                if (this.bill.PaymentMethod > 0)
                {
                    if (firstcopied)
                        retVal += ", ";
                    firstcopied = true;
                    retVal += string.Format(ResourceStrings.GetString(42735), BillingStrings.PaymentMethodString, this.bill.PaymentMethodString);
                }
            }

            if (configurationOptions.ShowAndPrintPaymentCode)
            {
                if (!string.IsNullOrEmpty(this.bill.PaymentCode))
                {
                    if (firstcopied)
                        retVal += ResourceStrings.GetString(966);
                    firstcopied = true;
                    retVal += this.bill.PaymentCode;
                }
            }

            if (configurationOptions.PrintAdvance)
            {

                if (bill.AdvancedPayment != 0)
                {
                    if (firstcopied)
                        retVal += " ";
                    firstcopied = true;
                    retVal += string.Format(ResourceStrings.GetString(42752),
                              BillingStrings.AdvancedPaymentString, bill.AdvancedPaymentString,
                              BillingStrings.RemainingToGiveString, bill.RemainingToPayString,
                              configurationOptions.CurrencySymbol);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks up the estimate by ID and formats its number and date with a resource pattern. Any
        /// failure shows a message and returns an empty string, so the bill number line still
        /// prints.
        /// </summary>
        private string GetRefString(int billID)
        {
            try
            {
                Bill estimate = _parentControl.BillingDB.GetBillByID(billID);

                return string.Format(ResourceStrings.GetString(42801),
                    BillingStrings.InReferenceToString,
                    configurationOptions.EstimateNumberLabel,
                    estimate.Number,
                    BillingStrings.DelString,
                    estimate.Date);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to get Estimate: " + ex.Message);
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// method that provides access to a "is there a printer available" function
        /// </summary>
        /// <returns>whether there is a printer installed</returns>
        internal static bool HasInstalledPrinters()
        {
            // The result is cached after the first check. The cache is set to 0 before querying,
            // so an exception is remembered as false and never retried.
            if (canPrintOrTest == 1)
                return true;
            if (canPrintOrTest == 0)
                return false;

            canPrintOrTest = 0;
            try
            {
                canPrintOrTest = PrinterSettings.InstalledPrinters.Count > 0 ? 1 : 0;
            }
            catch
            { }

            return canPrintOrTest == 1;
        }

        /// <summary>
        /// Closes the shared COM object if it is still open and ignores errors. The field is not
        /// cleared afterwards.
        /// </summary>
        internal static void ClosePdfCreator()
        {
            if (pdfCreator == null)
                return;
            PDFCreator.clsPDFCreator pdfc = pdfCreator as PDFCreator.clsPDFCreator;
            if (pdfc != null)
                if (!pdfc.cIsClosed)
                    try
                    {
                        pdfc.cClose();
                    }
                    catch
                    {
                    }
        }

        #region Helpers for Printing

        /// <summary>
        /// Scales a stored offset to page units. For example, 72 gives 72 / 14.4 = 5, then × 2.54 =
        /// 12.7, then × 2 = 25.4. Zero stays zero.
        /// </summary>
        private float ConvertOldMarginToNew(int value)
        {
            return value / 14.4f * 2.54f * 2f;
        }
        #endregion Helpers for Printing

        /// <summary>
        /// prepares a set of bills for print out, and does the print out
        /// </summary>
        /// <param name="bills">list of bills to print</param>
        internal static void ShowBillListReport(List<Bill> bills)
        {
            RichEditorForm editor = new RichEditorForm(BillingStrings.BillListToPrintString);

            Font summaryFont = new Font("Courier New", 10);
            Font headerFont = new Font(ResourceStrings.GetString(10855), 12);
            Font boldHeaderFont = new Font("Courier New", 10, FontStyle.Bold | FontStyle.Underline);
            lineLength = 70;
            totalLength = 10;
            numberLength = 6;
            dateLength = 10;
            // Gives 70 - 6 - 10 - 10 - 10 - 4 = 30 characters for the client name.
            usableLength = lineLength - numberLength - totalLength - totalLength - dateLength - 4;
            StringBuilder output = new StringBuilder();

            double subTotal = 0, total = 0;
            double subTotalPaid = 0, totalPaid = 0;
            // Total and subtotal sum every bill. The paid sums include only bills marked paid. An
            // empty list gives zeros and a count of 0.
            foreach (Bill wBill in bills)
            {
                double subTotalToAdd = wBill.FirstTotal;
                double totalToAdd = wBill.FinalTotal;

                subTotal += subTotalToAdd;
                total += totalToAdd;
                if (wBill.Paid)
                {
                    subTotalPaid += subTotalToAdd;
                    totalPaid += totalToAdd;
                }
            }

            // Each summary line uses the same resource pattern, filled with a label, an amount and
            // the currency symbol.
            output = output.AppendFormat(ResourceStrings.GetString(42939), BillingStrings.SubtotalString, subTotal, configurationOptions.CurrencySymbol);
            output = output.AppendFormat(ResourceStrings.GetString(42939), BillingStrings.TotalString, total, configurationOptions.CurrencySymbol);
            output = output.AppendFormat(ResourceStrings.GetString(42939), BillingStrings.SubtotalPaidString, subTotalPaid, configurationOptions.CurrencySymbol);
            output = output.AppendFormat(ResourceStrings.GetString(42939), BillingStrings.TotalPaidString, totalPaid, configurationOptions.CurrencySymbol);
            output = output.AppendFormat("{0}{1}", BillingStrings.BillCountString, bills.Count);
            editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(output.ToString(), headerFont);

            output = new StringBuilder();

            output = output.AppendLine();
            output = output.AppendLine();

            // The first three headings are padded by their width plus frenchDivs. The number
            // heading, for example, fills 8 characters. The totals headings are right-aligned in
            // 10.
            output = output.Append(BillingStrings.NumberString.PadRight(numberLength + frenchDivs));
            output = output.Append(BillingStrings.DateString.PadRight(dateLength + frenchDivs));
            output = output.Append(BillingStrings.ClientString.PadRight(usableLength + frenchDivs));
            output = output.Append(BillingStrings.SubtotalString.PadLeft(totalLength));
            output = output.Append(BillingStrings.TotalString.PadLeft(totalLength));
            output = output.AppendLine("     Status");
            output = output.AppendLine();

            editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(output.ToString(), boldHeaderFont);

            output = new StringBuilder();

            foreach (Bill wBill in bills)
            {
                output = AddRowToStringBuilder(output, wBill);
            }

            editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(output.ToString(), summaryFont);

            editor.ShowDialog();
            editor.Dispose();

            headerFont.Dispose();
            boldHeaderFont.Dispose();
            summaryFont.Dispose();
        }

        /// <summary>
        /// Appends one fixed-width line: the number right-aligned in 6, a separator, the short
        /// date, the client name, the subtotal and total right-aligned in 10, then a status string
        /// and a newline. Values longer than their width are not cut, because their padding stops
        /// at 0.
        /// </summary>
        private static StringBuilder AddRowToStringBuilder(StringBuilder bills, Bill bill)
        {
            double subTotal = bill.FirstTotal;
            double total = bill.FinalTotal;
            string number = bill.Number.ToString();
            string description = bill.ClientFullName;
            string subtotal = subTotal.ToString(TwoDecimalString) + configurationOptions.CurrencySymbol;
            string total2 = total.ToString(TwoDecimalString) + configurationOptions.CurrencySymbol;
            int numberLength2 = number.Length;
            int descriptionLength = description.Length;
            int subtotalLength = subtotal.Length;
            int total2Length = total2.Length;

            // Only the client name is cut to the column width, so descriptionPadding is never
            // negative.
            if (descriptionLength > usableLength)
                descriptionLength = usableLength;

            int numberPadding = Math.Max(0, numberLength - numberLength2);
            int descriptionPadding = usableLength - descriptionLength;
            // A 12.5 subtotal with a one-character symbol is "12.50" plus the symbol, 6
            // characters, so it gets 4 spaces.
            int subtotalPadding = Math.Max(0, totalLength - subtotalLength);
            int total2Padding = Math.Max(0, totalLength - total2Length);

            bills = bills.Append(' ', numberPadding);
            bills = bills.Append(number + ResourceStrings.GetString(42987));
            bills = bills.AppendFormat("{0:d}", bill.Date);
            bills = bills.Append(description, 0, descriptionLength);
            bills = bills.Append(' ', descriptionPadding + 2);
            bills = bills.Append(' ', subtotalPadding);
            bills = bills.Append(subtotal);
            bills = bills.Append(' ', total2Padding);
            bills = bills.Append(total2);

            // Paid bills end with one status string and all others with another, each followed by
            // a line break.
            if (bill.Paid)
            {
                bills = bills.AppendLine(ResourceStrings.GetString(42987));
            }
            else
            {
                bills = bills.AppendLine(ResourceStrings.GetString(43025));
            }

            return bills;
        }
    }
}
