/*
 * Combines a heading panel, a toggle button and a rich-text editor in one table layout, and takes
 * over printing of the editor's document. The constructor sets up the layout, then InitPrinter
 * attaches this control's handlers to the editor's PrintDocument. Each printed page draws the
 * heading, then the custom string on the left and a place/date/page line on the right, then as
 * much editor text as fits below them. printCurrentChar and pageNum carry progress between
 * PrintPage calls and are reset in BeginPrint. Print requests from the editor pass through
 * rteLetter_OnPrinting, and PrintMultiLetter repeats them once per letter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using StringList = Brividor.RichEditorControls.Properties.Resources;

namespace Brividor.RichEditorControls
{
    /// <summary>  
    /// Encapsulates the Heading control and the Text editing control, and their associated menu and toolstrip, to provide a complete unit.
    /// </summary>
	public class LetterWithHeadingControl : UserControl
	{
        #region Data Members

        #region Printing Variables

        /// <summary>
		/// Stores the current position in the text for printing
		/// </summary>
		private int printCurrentChar=0;
		/// <summary>
		/// Page counter for the current job; it is pre-incremented when drawn, so the first page
		/// shows 1.
		/// </summary>
		private int pageNum=0;
        /// <summary>
        /// Set to the editor's PrintDocumentRTF by InitPrinter and null until the constructor
        /// reaches that call.
        /// </summary>
        private PrintDocument printDocument = null;
        private string customString;

        #endregion            

        private TableLayoutPanel tbLayout;
        private Button button1;
        private PageHeading pgHeading;
        private RichEditorControl rteLetter;
        private Panel panel1;
        private SaveFileDialog saveFileDialog1;
        private PrintDialog prnDialog;
        private Label lblDatePlacePage;
        private IContainer components = null;
   
        private DateTime letterDate = DateTime.Now;

        private bool useCustomString = true;
        private bool useLetterPlace = true;
        private bool useDate = true;
        private bool usePageNumber = true;
        private Font dateAndPlaceFont = new Font("Segoe UI", 12);

        /// <summary>
        /// Offsets are scaled by /14.4*2.54 before drawing; for example, X = 144 shifts the text by
        /// 144/14.4*2.54 = 25.4 units.
        /// </summary>
        public Point customStringOffset = Point.Empty;
        public Point letterDataOffset = Point.Empty;

        #endregion



        private string letterPlace = "";

        public string LetterPlace
        {
            get
            {
                return letterPlace;
            }
            set
            {
                letterPlace = value;
            }
        }


        public bool UseLetterPlace
        {
            get
            {
                return useLetterPlace;
            }
            set
            {
                useLetterPlace = value;
            }
        }

       
        public string CustomString
        {
            get
            {
                return customString;
            }
            set
            {
                customString = value;
            }
        }
		public DateTime LetterDate
		{
			get
			{
				return letterDate;
			}
			set
			{
				letterDate=value;
			}
		}

		public Font DatePageAndCustomFont
		{
            get
            {
                return dateAndPlaceFont;
            }

			set 
			{
                // A null assignment is ignored and the previous font is kept.
                if(value!=null)
                    dateAndPlaceFont = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RichEditorControl LetterEditorControl
		{
			get
			{
				return rteLetter;
			}
		}

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeadingInfo LetterHeadingInfo
		{
            // Reads and writes go straight to the heading control; nothing is stored here.
            get { return pgHeading.HeadingInfo; }
            set { pgHeading.HeadingInfo = value; }
		}

        public bool UsePageNumber
        {
            get
            {
                return usePageNumber;
            }
            set
            {
                usePageNumber = value;
            }
        }


        public bool UseCustomString
        {
            get
            {
                return useCustomString;
            }
            set
            {
                useCustomString = value;
            }
        }

        public bool UseDate
        {
            get
            {
                return useDate;
            }
            set
            {
                useDate = value;
            }
        }



        /// <summary>
        /// With collapse true the heading row toggles between hidden and shown; with false the
        /// current state is kept and only re-applied. For example, an Absolute row with collapse
        /// false gives expand true, so it stays at height 0; an AutoSize row with collapse true
        /// also gives expand true and is hidden.
        /// </summary>
        private void CollapseHeadingRow(bool collapse)    
        {

            RowStyle row = tbLayout.RowStyles[0];
            bool expand = (row.SizeType == SizeType.Absolute);
            if (collapse) expand = !expand;
            if (expand )
            {
                row.SizeType = SizeType.Absolute;
                row.Height = 0.0F;
            }
            else
            {
                row.SizeType = SizeType.AutoSize;
                // The heading is held to at least 50 pixels, and the panel height is set to the
                // heading plus the vertical padding and margins of both containers.
                if(pgHeading.Height <50 )
                    pgHeading.Height = 50;
                panel1.Height = pgHeading.Height + panel1.Padding.Vertical+tbLayout.Padding.Vertical+panel1.Margin.Vertical +tbLayout.Margin.Vertical;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CollapseHeadingRow(true);
        }

        /// <summary>
        /// Heading edits and resizes pass false so visibility is unchanged but the panel height is
        /// fitted again.
        /// </summary>
        private void pgHeading_OnHeadingModified(object sender, EventArgs e)
        {
            CollapseHeadingRow(false);
        }

        private void LetterWithHeadingControl_SizeChanged(object sender, EventArgs e)
        {
            CollapseHeadingRow(false);
        }

        #region Printing Members



        public event SabPrintEventHandler OnPrinting;

        void rteLetter_OnPrinting(object sender, SabPrintEventArgs e)
        {
            // Preview is left to the editor, and Cancel is not touched on this path.
            if (e.PrintAction == PrintAction.PrintToPreview) return;
            // The dialog shares the document's PrinterSettings, so a printer chosen in the dialog
            // is what Print uses.
            prnDialog.PrinterSettings = printDocument.PrinterSettings;
            if ((!e.ShowPrintDialog) || prnDialog.ShowDialog() == DialogResult.OK)
            {
                if (OnPrinting != null)
                {
                    OnPrinting(this, e);
                    // A subscriber can stop the job here; Cancel is then already true for the
                    // editor.
                    if (e.Cancel) return;
                }
                printDocument.Print();
            }
            // The editor gets Cancel = true whether this control printed or the dialog was
            // dismissed.
            e.Cancel = true;
        }


        private void InitPrinter()
        {
            printDocument = rteLetter.PrintDocumentRTF;
            // The editor's own handlers are removed first so that only the three handlers below
            // take part in printing.
            rteLetter.RemoveDefaultPrintingHandlers();
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);
        }
 

        void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            if (EndPrinting != null) EndPrinting(this, e);
        }

        void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            if (BeginPrinting != null) BeginPrinting(this, e);
            // Resetting here makes each new job start at the first character and at page 1.
            printCurrentChar = 0;
            pageNum = 0;
        }

        public event RichTextControlHandler Saving;

        /// <summary>
        /// With no Saving subscriber the save goes ahead.
        /// </summary>
        bool rteLetter_OnSavingRTF(string filename)
        {
            if (Saving != null) return Saving(filename);
            return true;
        }






        public event PrintEventHandler BeginPrinting;

        public event PrintEventHandler EndPrinting;

        public event MultiPrintingEventHandler PrintingNextLetter;

        /// <summary>
        /// Runs the editor's Print once per letter, passing the index 0 to howMany-1 to
        /// PrintingNextLetter so a subscriber can change the content first; a howMany of zero or
        /// less prints nothing.
        /// </summary>
        public void PrintMultiLetter(int howMany, bool showDialog)
        {
            SabPrintEventArgs e = new SabPrintEventArgs();
            e.Cancel = false;
            e.ShowPrintDialog = showDialog;
            for (int pn = 0; pn < howMany; pn++)
            {
                e.Cancel = false;
                if (PrintingNextLetter != null)
                {
                    PrintingNextLetter(pn, e);
                    // The same args object serves every letter; Cancel is cleared before each
                    // letter, so it skips only that one. A letter's ShowPrintDialog choice carries
                    // over.
                    if (e.Cancel) continue;
                }
                rteLetter.Print(e.ShowPrintDialog);
            }
        }

        #endregion









        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {

            // Example: a DpiX of 100 gives scale 1, so the gap below the heading is 40; at 600 it
            // is about 6.7.
            double scale = 100.0f / e.Graphics.DpiX;

            SizeF headingSize = this.pgHeading.MeasureHeadingPrinting(e, SizeF.Empty);
            pgHeading.PrintHeading(e, new Point(e.MarginBounds.Left,e.MarginBounds.Top), SizeF.Empty );

            // top is relative to MarginBounds.Top, which is added wherever it is used below.
            float top = (float)(headingSize.Height + 40.0 * scale);
            string otherData = "";

            // The place flag chooses the date format: LetterDate when the place is shown,
            // LetterDate1 when the date stands alone.
            if (useLetterPlace)
            {
                otherData += StringList.LetterLocation + letterPlace;
                if (useDate)
                {
                    otherData += string.Format(StringList.LetterDate, letterDate); 
                }
            }
            else if (useDate)
            {
                otherData += string.Format(StringList.LetterDate1, letterDate); 
            }
            if (usePageNumber)
            {
                otherData += string.Format(StringList.LetterPageNumber, StringList.PageString, ++pageNum);    
            }
            otherData = otherData + "\n\n";

            SizeF letterDataMeasurements = SizeF.Empty, otherDataMeasurements = e.Graphics.MeasureString(otherData, dateAndPlaceFont);
            
            if (useCustomString)
            {
                // The measured height includes two trailing line breaks, which pushes the custom
                // block's bottom lower than the drawn text.
                letterDataMeasurements = e.Graphics.MeasureString(StringList.LetterLocation + customString + "\n\n", dateAndPlaceFont);
                e.Graphics.DrawString(customString, dateAndPlaceFont, Brushes.Black, e.MarginBounds.Left + customStringOffset.X / 14.4f*2.54f, e.MarginBounds.Top + top + customStringOffset.Y/14.4f*2.54f);
            }

            // When no custom string is used the measurement is empty, so this bottom is only the
            // offset position.
            float customStringBottom = e.MarginBounds.Top + top + customStringOffset.Y / 14.4f * 2.54f +  letterDataMeasurements.Height;

            // Right-aligned: x is the right margin minus the text width, plus the scaled offset.
            e.Graphics.DrawString(otherData, dateAndPlaceFont, Brushes.Black, e.MarginBounds.Right - otherDataMeasurements.Width + letterDataOffset.X/14.4f * 2.54f, e.MarginBounds.Top + top + letterDataOffset.Y / 14.4f * 2.54f);

            float otherDataBottom = e.MarginBounds.Top + top + letterDataOffset.Y / 14.4f * 2.54f + otherDataMeasurements.Height;

            // The body starts 20*scale below whichever of the two text blocks ends lower.
            if (otherDataBottom > customStringBottom) top = (float)(otherDataBottom + 20.0 * scale);
            else top = (float)(customStringBottom + 20.0 * scale);

            RectangleF pagePrintable = new RectangleF();


            // Margins are multiplied by 14.4 for the box passed to the editor; for example, 100
            // becomes 1440.
            pagePrintable.X = (int)(e.MarginBounds.Left *14.4);
            pagePrintable.Y =(int) (e.MarginBounds.Top * 14.4);
            pagePrintable.Width = (int)((e.MarginBounds.Right - e.MarginBounds.Left) * 14.4);
            pagePrintable.Height = (int)((e.MarginBounds.Bottom - e.MarginBounds.Top) * 14.4);
            // Y and Height set above are replaced here so that the body starts below the heading
            // block and runs to the bottom margin. Example: top 300 and bottom 1000 give Y 4320
            // and Height 14400-4320 = 10080.
            pagePrintable.Y = (float)(top * 14.4);
            pagePrintable.Height = (float)(e.MarginBounds.Bottom * 14.4) - pagePrintable.Y;




            AdvRichTextBox advBox = rteLetter.AdvRichEditComponent;
            // Print returns the index of the next character still to print, which the next
            // PrintPage call continues from.
            printCurrentChar = advBox.Print(printCurrentChar, advBox.TextLength, pagePrintable, e);

            // More pages are requested only while unprinted text remains.
            if (printCurrentChar < advBox.TextLength)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }




        #region Constructors and Destructors

        public LetterWithHeadingControl()
        {
            InitializeComponent();

            // The heading row starts at height 1 until CollapseHeadingRow sets it.
            tbLayout.RowStyles[0].Height = 1.0F;
            pgHeading.HeadingTitle=StringList.LetterHeadingString;
            // The width is kept while the height limit is raised to 10000.
            pgHeading.AvailableSize = new System.Drawing.Size(pgHeading.AvailableSize.Width, 10000);

            pgHeading.HeadingInfo = new HeadingInfo();

			// This must follow InitializeComponent because it reads the editor created there.
			InitPrinter();

            this.button1.Text = StringList.HeadingButtonPrefix + StringList.LetterHeadingString + StringList.HeadingButtonSuffix;
           
			// Saves from the editor are routed through the Saving event.
			rteLetter.OnSavingRTF+=new RichTextControlHandler(rteLetter_OnSavingRTF);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        #endregion

    

        #region Methods

        /// <summary>
        /// Places panel1 with the heading in row 0, the toggle button in row 1 and the editor in
        /// row 2, applies sizes and texts from resources, and wires the click, printing,
        /// heading-modified and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LetterWithHeadingControl));
            this.tbLayout = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.rteLetter = new Brividor.RichEditorControls.RichEditorControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pgHeading = new Brividor.RichEditorControls.PageHeading();
            this.lblDatePlacePage = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.prnDialog = new System.Windows.Forms.PrintDialog();
            this.tbLayout.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbLayout
            // 
            resources.ApplyResources(this.tbLayout, "tbLayout");
            this.tbLayout.Controls.Add(this.button1, 0, 1);
            this.tbLayout.Controls.Add(this.rteLetter, 0, 2);
            this.tbLayout.Controls.Add(this.panel1, 0, 0);
            this.tbLayout.Name = "tbLayout";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.SlateGray;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // rteLetter
            // 
            this.rteLetter.DefaultRTFFont = new System.Drawing.Font("Segoe UI", 10F);
            resources.ApplyResources(this.rteLetter, "rteLetter");
            this.rteLetter.FileName = "";
            this.rteLetter.Modified = false;
            this.rteLetter.Name = "rteLetter";
            this.rteLetter.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("rteLetter.PageSettings")));
            this.rteLetter.ToolStripLayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.rteLetter.OnPrinting += new Brividor.RichEditorControls.SabPrintEventHandler(this.rteLetter_OnPrinting);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pgHeading);
            this.panel1.Controls.Add(this.lblDatePlacePage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pgHeading
            // 
            this.pgHeading.AvailableSize = new System.Drawing.Size(10000, 10000);
            this.pgHeading.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pgHeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pgHeading.ComponentsMargin = 20;
            this.pgHeading.Image = null;
            this.pgHeading.ImageSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.pgHeading, "pgHeading");
            this.pgHeading.Name = "pgHeading";
            this.pgHeading.RtfText = "";
            this.pgHeading.RtfTextSize = new System.Drawing.Size(0, 0);
            this.pgHeading.TextBackground = System.Drawing.Color.WhiteSmoke;
            this.pgHeading.TextColour = System.Drawing.SystemColors.WindowText;
            this.pgHeading.OnHeadingModified += new System.EventHandler(this.pgHeading_OnHeadingModified);
            // 
            // lblDatePlacePage
            // 
            resources.ApplyResources(this.lblDatePlacePage, "lblDatePlacePage");
            this.lblDatePlacePage.Name = "lblDatePlacePage";
            // 
            // prnDialog
            // 
            this.prnDialog.UseEXDialog = true;
            // 
            // LetterWithHeadingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbLayout);
            this.Name = "LetterWithHeadingControl";
            this.SizeChanged += new System.EventHandler(this.LetterWithHeadingControl_SizeChanged);
            this.tbLayout.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }

}
