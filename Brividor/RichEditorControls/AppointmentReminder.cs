/*
 * A Windows Forms dialog that collects a client name, a free-text note, up to three appointment
 * slots and a memo size, then lays them out on one printed page. Each slot has a date, a time and
 * two note lines, and is printed only while its checkbox is ticked. The constructor creates a
 * PrintDocument and wires its PrintPage handler, and the print, preview and page setup buttons all
 * pass that one document to the standard dialogs, so settings chosen in setup feed the layout. On
 * each page, CalculateMemoSize refreshes the shared memoPageSize field from the paper size or from
 * the two size boxes. The page handler converts that size to hundredths of an inch and uses it to
 * place the heading, border, captions and slot columns.
 */
namespace Brividor.RichEditorControls {
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Globalization; //We require this for the Regioninfo class
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for appointmentreminder.
    /// </summary>
    public class AppointmentReminder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by the print, preview and page setup dialogs; its DefaultPageSettings also supply
        /// the paper size when the memo size is automatic. The PrintDocument property can replace
        /// it.
        /// </summary>
        private System.Drawing.Printing.PrintDocument ReminderPrintDocument;
        private PageHeading HeaderPanel;
        private System.Windows.Forms.Button btnPrint2;
        private System.Windows.Forms.Button btnPrintPreview2;
        private System.Windows.Forms.Button btnPageSetup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ClientNameTextbox;
        private System.Windows.Forms.TextBox NoteTextbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker DatePicker1;
        private System.Windows.Forms.DateTimePicker TimePicker1;
        private System.Windows.Forms.DateTimePicker TimePicker2;
        private System.Windows.Forms.DateTimePicker DatePicker2;
        private System.Windows.Forms.DateTimePicker TimePicker3;
        private System.Windows.Forms.DateTimePicker DatePicker3;
        private System.Windows.Forms.CheckBox CheckBox1;
        private System.Windows.Forms.CheckBox CheckBox2;
        private System.Windows.Forms.CheckBox CheckBox3;
        private System.Windows.Forms.TextBox MemoWidthTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox MemoHeightTextBox;
        private System.Windows.Forms.GroupBox grpPageSize;
        private System.Windows.Forms.GroupBox grpClientInfo;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox chkAutoMemoSize;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox22;
        /// <summary>
        /// Memo size in centimetres, width by height. CalculateMemoSize overwrites it before the
        /// MemoPageSizeCM getter or the page handler reads it.
        /// </summary>
        private System.Drawing.SizeF memoPageSize = new System.Drawing.SizeF(10f, 8f);
        private System.ComponentModel.IContainer components = null;

        //---------------------------------------------------------

        public AppointmentReminder()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Gives the heading panel its own HeadingInfo before anything reads ReminderHeading.
            HeaderPanel.HeadingInfo = new HeadingInfo();
            ReminderPrintDocument = new PrintDocument();
            // PageSettings margins are in hundredths of an inch, so each margin is 0.1 inch. The
            // page handler uses the resulting margin bounds to place every rectangle.
            ReminderPrintDocument.DefaultPageSettings.Margins.Left =
            ReminderPrintDocument.DefaultPageSettings.Margins.Right =
            ReminderPrintDocument.DefaultPageSettings.Margins.Top =
            ReminderPrintDocument.DefaultPageSettings.Margins.Bottom = 10;
            // The time pickers show 24-hour hours and minutes with spin buttons instead of a
            // drop-down calendar, and the date pickers use the short date format.
            TimePicker1.Format = TimePicker2.Format = TimePicker3.Format =
                DateTimePickerFormat.Custom;
            TimePicker1.CustomFormat = TimePicker2.CustomFormat = TimePicker3.CustomFormat = "HH:mm";
            TimePicker1.ShowUpDown = TimePicker2.ShowUpDown = TimePicker3.ShowUpDown = true;
            DatePicker1.Format = DatePicker2.Format = DatePicker3.Format = DateTimePickerFormat.Short;
            // All slots start hidden and unticked. CheckBox_CheckedChanged shows a slot's panel
            // once its box is ticked.
            panel1.Visible = panel2.Visible = panel3.Visible = false;
            CheckBox1.Checked = CheckBox2.Checked = CheckBox3.Checked = false;
            CheckBox1.BackColor = CheckBox2.BackColor = CheckBox3.BackColor =
                SystemColors.ButtonHighlight;
            btnPageSetup.BackColor = btnPrintPreview2.BackColor = btnPrint2.BackColor = btnCancel.BackColor =
                Color.White;
            btnPageSetup.ForeColor = btnPrintPreview2.ForeColor = btnPrint2.ForeColor = btnCancel.ForeColor = Color.DarkRed;
            HeaderPanel.BackColor = Color.White;
            // Lets the Cancel button close the form and return Cancel from ShowDialog without a
            // click handler.
            btnCancel.DialogResult = DialogResult.Cancel;
            ReminderPrintDocument.BeginPrint += new PrintEventHandler(ReminderPrintDocument_BeginPrint);
            ReminderPrintDocument.PrintPage += new PrintPageEventHandler(ReminderPrintDocument_PrintPage);
            // The print, preview and setup buttons are enabled only when
            // PrintingHelper.CheckForPrinters returns true.
            btnPrintPreview2.Enabled = btnPrint2.Enabled = btnPageSetup.Enabled = PrintingHelper.CheckForPrinters();
        }

        //---------------------------------------------------------

        [Category("Appearance"),
        Description("Reminder date and time")]
        public System.DateTime AppointmentDateTime1
        {
            get
            {
                // Joins the date part of the date picker with the time of day of the time picker,
                // so a picked day with 14:30 set on the time picker yields that day at 14:30. The
                // value is returned whether or not the slot is ticked.
                return DatePicker1.Value.Date.Add(TimePicker1.Value.TimeOfDay);
            }
            set
            {
                // Ticking the box comes first so the slot's panel is shown and the slot is
                // included in printing. Both pickers get the full value, and each displays only
                // its own part.
                CheckBox1.Checked = true;
                DatePicker1.Value = value;
                TimePicker1.Value = value;
            }
        }
        [Category("Appearance"),
        Description("Reminder date and time")]
        public System.DateTime AppointmentDateTime2
        {
            get
            {
                // Same combination of date and time as slot 1, for the second slot.
                return DatePicker2.Value.Date.Add(TimePicker2.Value.TimeOfDay);
            }
            set
            {
                // As in slot 1, ticking the box shows this slot's panel and includes it in
                // printing.
                CheckBox2.Checked = true;
                DatePicker2.Value = value;
                TimePicker2.Value = value;
            }
        }
        [Category("Appearance"),
        Description("Reminder date and time")]
        public System.DateTime AppointmentDateTime3
        {
            get
            {
                // Same combination of date and time, for the third slot.
                return DatePicker3.Value.Date.Add(TimePicker3.Value.TimeOfDay);
            }
            set
            {
                // Ticking the box shows the third slot's panel and includes it in printing.
                CheckBox3.Checked = true;
                DatePicker3.Value = value;
                TimePicker3.Value = value;
            }
        }

        //---------------------------------------------------------

        [Category("Appearance"),
        Description("Reminder client notes")]
        public string[] AppointmentNotes1
        {
            set
            {
                // Element 0 is the slot's first note line and element 1 is its second. The array
                // needs at least two elements, and a shorter array throws
                // IndexOutOfRangeException.
                textBox19.Text = value[0];
                textBox20.Text = value[1];
            }
        }

        [Category("Appearance"),
        Description("Reminder client notes")]
        public string[] AppointmentNotes2
        {
            set
            {
                // Same two-line rule as slot 1, filling the second slot's note boxes.
                textBox22.Text = value[0];
                textBox23.Text = value[1];
            }
        }

        [Category("Appearance"),
        Description("Reminder client notes")]
        public string[] AppointmentNotes3
        {
            set
            {
                // Same two-line rule, filling the third slot's note boxes.
                textBox4.Text = value[0];
                textBox5.Text = value[1];
            }
        }

        //---------------------------------------------------------

        /// <summary>
        /// Name of Client for whom this reminder has been created
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Description("Name of Client for whom this reminder has been created")]
        public string ClientFullName
        {
            get { return ClientNameTextbox.Text; }
            set { ClientNameTextbox.Text = value; }
        }

        /// <summary>
        /// History Item Notes. Details of the interview/conversation
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Description("History Item Notes")]
        public string Notes
        {
            get { return NoteTextbox.Text; }
            set { NoteTextbox.Text = value; }
        }

        //---------------------------------------------------------

        [Category("Behavior"),
        DefaultValue("Appointment Reminder"),
        Description("Page Heading")]
        public HeadingInfo ReminderHeading
        {
            // The heading object lives on HeaderPanel, which uses it when printing the top of the
            // memo.
            get { return HeaderPanel.HeadingInfo; }
            set { HeaderPanel.HeadingInfo = value; }
        }

        //---------------------------------------------------------

        [Category("Behavior"),
        DefaultValue(null),
        Description("Print settings")]
        public System.Drawing.Printing.PageSettings PageSettings
        {
            get
            {
                // Returns the document's live settings object, so changes made through it apply to
                // the next print or preview.
                return ReminderPrintDocument.DefaultPageSettings;
            }
            set
            {
                // Copies the values into the existing settings instead of replacing the object, so
                // the document stays the same instance.
                SetPageSettings(value, ReminderPrintDocument.DefaultPageSettings);
            }
        }

        /// <summary>
        /// Copies margins, colour and orientation first. The paper size, paper source and
        /// resolution are then copied inside the try, and any exception there is swallowed. Fields
        /// assigned before the failing one keep the new values, and the rest keep their old ones.
        /// </summary>
        public static void SetPageSettings(PageSettings pageSettingsSource, PageSettings pageSettingsDestination)
        {
            pageSettingsDestination.Margins = pageSettingsSource.Margins;
            pageSettingsDestination.Color = pageSettingsSource.Color;
            pageSettingsDestination.Landscape = pageSettingsSource.Landscape;
            try
            {
                pageSettingsDestination.PaperSize = pageSettingsSource.PaperSize;
                pageSettingsDestination.PaperSource = pageSettingsSource.PaperSource;
                pageSettingsDestination.PrinterResolution = pageSettingsSource.PrinterResolution;
            }
            catch { }
        }

        //---------------------------------------------------------

        [Category("Behavior"),
        DefaultValue(""),
        Description("The page to preview and print")]
        public System.Drawing.Printing.PrintDocument PrintDocument
        {
            get
            {
                return ReminderPrintDocument;
            }
            set
            {
                // Removes the handlers from the old document before switching, so that document no
                // longer draws through this form. The value must not be null, because subscribing
                // to it would throw.
                ReminderPrintDocument.BeginPrint -= new PrintEventHandler(ReminderPrintDocument_BeginPrint);
                ReminderPrintDocument.PrintPage -= new PrintPageEventHandler(ReminderPrintDocument_PrintPage);
                ReminderPrintDocument = value;
                ReminderPrintDocument.BeginPrint += new PrintEventHandler(ReminderPrintDocument_BeginPrint);
                ReminderPrintDocument.PrintPage += new PrintPageEventHandler(ReminderPrintDocument_PrintPage);
            }
        }

        //---------------------------------------------------------

        /// <summary>
        /// Actual printed size of the client memo page
        /// </summary>
        [Category("Appearance"),
        DefaultValue("W 17.07cm,H 12.91cm"),
        Description("Size of the client memo that is printed")]
        public System.Drawing.SizeF MemoPageSizeCM
        {
            get
            {
                //This is so that we know that the size has indeed been set,
                //assuming the user hasn't manually fiddled with the text boxes!
                CalculateMemoSize();
                return memoPageSize;
            }
            set
            {
                // Writes the size into both text boxes using the current culture, and
                // CalculateMemoSize parses them back with the same culture. While AutoMemoSize is
                // on, the next read replaces the value with the paper size.
                memoPageSize = value;
                MemoWidthTextBox.Text = memoPageSize.Width.ToString();
                MemoHeightTextBox.Text = memoPageSize.Height.ToString();
            }
        }

        [Category("Function"),
        DefaultValue(true),
        Description("Is the size of the client memo based on the printer page")]
        public bool AutoMemoSize
        {
            get
            {
                return chkAutoMemoSize.Checked;
            }
            set
            {
                // When the value changes, chkAutoMemoSize_CheckedChanged enables or disables the
                // manual size boxes.
                chkAutoMemoSize.Checked = value;
            }
        }

        //--------------------------------------------------------- Print

        /// <summary>
        /// This method is called each time a page needs printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ReminderPrintDocument_PrintPage(object sender, PrintPageEventArgs args)
        {
            //how much room do we have to print?
            Graphics graphics = args.Graphics;

            //Set the memo size
            CalculateMemoSize();

            //Check values entered
            if (memoPageSize.Width == 0)
            {
                // A zero width means the manual box was empty or unparsable. The box is flagged
                // and the job ends with nothing drawn, and MemoSizeTextBox_TextChanged clears the
                // flag once the user edits the box. Negative values are not checked here.
                errorProvider1.SetError(MemoWidthTextBox, "Must not be 0");
                args.HasMorePages = false;
                return;
            }
            if (memoPageSize.Height == 0)
            {
                errorProvider1.SetError(MemoHeightTextBox, "Must not be 0");
                args.HasMorePages = false;
                return;
            }
            //We are capable of printing data, so get on with it...
            SizeF memoSpace = new SizeF();

            // Centimetres to hundredths of an inch, the units of the print graphics: divide by
            // 2.54 for inches, then multiply by 100. A 21.0 cm width gives about 826.8.
            memoSpace.Width = memoPageSize.Width / 2.54f * 100f;
            memoSpace.Height = memoPageSize.Height / 2.54f * 100f;

            //The smallest size results in huge 30 pixel spaces, so we need to scale this
            double scale = memoSpace.Width / 827d;
            // Spacing and font size scale against a width of 827, about 21 cm. At 827 the scale is
            // 1, bigSpace is 30 and smallSpace is 10. At half that width the scale is 0.5, giving
            // 15 and 5, both truncated to whole units.
            int bigSpace = (int)(30 * scale);
            int smallSpace = (int)(10 * scale);

            //Work out the remaining margins
            int rightMargin = args.PageBounds.Right - args.MarginBounds.Right;
            // The right and bottom margins are the gaps between the page edge and the margin
            // bounds. They are subtracted from the memo size so the memo keeps the same margins as
            // the page, measured from the top-left corner.
            int bottomMargin = args.PageBounds.Bottom - args.MarginBounds.Bottom;
            // The working rectangle is the margin area of the memo, inset by bigSpace on every
            // side. With an 827 by 1169 memo and 10-unit margins, it starts at 40,40 and is 747
            // wide.
            Rectangle workingMargin =
                new Rectangle(
                    args.MarginBounds.Left + bigSpace,
                    args.MarginBounds.Top + bigSpace,
                    (int)(memoSpace.Width - args.MarginBounds.Left - rightMargin - (bigSpace * 2)),
                    (int)(memoSpace.Height - args.MarginBounds.Top - bottomMargin - (bigSpace * 2))
                    );

            // The inner rectangle is inset only by smallSpace, so it encloses the working area
            // with a 20-unit gap at full scale. It is drawn as the memo's border.
            Rectangle innerMargin =
                new Rectangle(
                    args.MarginBounds.Left + smallSpace,
                    args.MarginBounds.Top + smallSpace,
                    (int)(memoSpace.Width - args.MarginBounds.Left - rightMargin - (smallSpace * 2)),
                    (int)(memoSpace.Height - args.MarginBounds.Top - bottomMargin - (smallSpace * 2))
                    );

            // The heading is drawn first at the top of the working area. Its height is measured
            // afterwards so the body can start below it.
            HeaderPanel.PrintHeading(args, workingMargin.Location, workingMargin.Size);

            //Draw the heavy border - innermargin
            graphics.DrawRectangle(System.Drawing.Pens.Black, innerMargin);

            //Establish a font
            Font printFont1 = new Font("Lucida Console", (int)(14 * scale));

            //Work out how much vertical room the heading has used
            //This is so that we know how much more is left
            SizeF panelSize = HeaderPanel.MeasureHeadingPrinting(args, workingMargin.Size);

            // The body starts at the working area's left edge, directly under the measured heading
            // height.
            Point printHere = new Point(
                workingMargin.Left,
                (int)panelSize.Height + workingMargin.Top);

            // The separator sits bigSpace below the heading. It is a dark line with two light
            // lines smallSpace above and below it, each shortened by smallSpace at both ends.
            printHere.Y += bigSpace;
            //We need to wait to draw the line until after we've got the spacing
            //including the bigSpace at the bottom
            graphics.DrawLine(Pens.DarkGray, printHere.X, printHere.Y, workingMargin.Right, printHere.Y);
            graphics.DrawLine(Pens.LightGray, printHere.X + smallSpace, printHere.Y - smallSpace, workingMargin.Right - smallSpace, printHere.Y - smallSpace);
            graphics.DrawLine(Pens.LightGray, printHere.X + smallSpace, printHere.Y + smallSpace, workingMargin.Right - smallSpace, printHere.Y + smallSpace);

            // Leaves another bigSpace below the separator before the first caption.
            printHere.Y += bigSpace;

            // Captions go one bigSpace apart: client, date, time and place. Only the client row
            // carries its value here, and the date and time values are drawn later in the slot
            // columns.
            graphics.DrawString(
                global::Brividor.RichEditorControls.Properties.Resources.MrString + ": " + ClientNameTextbox.Text,
                printFont1, Brushes.Black, printHere);

            printHere.Y += bigSpace;
            graphics.DrawString(
                global::Brividor.RichEditorControls.Properties.Resources.DateString + ": ",
                printFont1, Brushes.Black, printHere);

            printHere.Y += bigSpace;
            graphics.DrawString(
                global::Brividor.RichEditorControls.Properties.Resources.TimeString + ": ",
                printFont1, Brushes.Black, printHere);

            printHere.Y += bigSpace;
            graphics.DrawString(
                global::Brividor.RichEditorControls.Properties.Resources.PlaceString + ": ",
                printFont1, Brushes.Black, printHere);

            //Back up a little
            printHere.Y -= bigSpace;

            //Measure the length of each string - to make sure that they all start in the same place
            //Then add a smallspace so that it doesn't cut it too close
            SizeF size1 = graphics.MeasureString(global::Brividor.RichEditorControls.Properties.Resources.DateString, printFont1);
            // The widest of the three captions, plus smallSpace, sets where the slot columns
            // start, so values never overlap a caption.
            SizeF size2 = graphics.MeasureString(global::Brividor.RichEditorControls.Properties.Resources.TimeString, printFont1);
            SizeF size3 = graphics.MeasureString(global::Brividor.RichEditorControls.Properties.Resources.PlaceString, printFont1);
            if (size2.Width > size1.Width) size1.Width = size2.Width;
            if (size3.Width > size1.Width) size1.Width = size3.Width;

            size1.Width += smallSpace;
            // The box is as tall as the date caption plus the time caption, about two text rows.
            // Note lines drawn further down can extend past it.
            size1.Height += size2.Height; //Just add the 'Time' - it should be enough

            // After the back-up, printHere is on the time row, so subtracting bigSpace puts the
            // box top on the date row. The box runs to the border's right edge and is split into
            // thirds. For example, left 40, caption width 100 and border right 807 give a width of
            // 667 and columns of 222.
            Rectangle appointmentDetails = new Rectangle(
                (int)(printHere.X + size1.Width),
                printHere.Y - bigSpace,
                (int)(innerMargin.Right - printHere.X - size1.Width),
                (int)size1.Height);

            //Date/time/duration/location box. This does the calculations to fill it
            if (CheckBox1.Checked)
            {
                // Slot 1 fills the first column: the date with the month name in the current
                // culture, then hours and two-digit minutes such as 9:05. Each non-empty note line
                // follows one bigSpace lower.
                int newY = appointmentDetails.Top;
                graphics.DrawString(string.Format("{0:dd MMMM yyyy}", DatePicker1.Value), printFont1, Brushes.Black, appointmentDetails.Left, newY);
                newY += bigSpace;
                graphics.DrawString(string.Format("{0}:{1:D02}", TimePicker1.Value.TimeOfDay.Hours, TimePicker1.Value.TimeOfDay.Minutes), printFont1, Brushes.Black, appointmentDetails.Left, newY);
                newY += bigSpace;
                if (!string.IsNullOrEmpty(textBox19.Text))
                {
                    graphics.DrawString(textBox19.Text, printFont1, Brushes.Black, appointmentDetails.Left, newY);
                    newY += bigSpace;
                }
                if (!string.IsNullOrEmpty(textBox20.Text))
                {
                    graphics.DrawString(textBox20.Text, printFont1, Brushes.Black, appointmentDetails.Left, newY);
                    newY += bigSpace;
                }
            }

            if (CheckBox2.Checked)
            {
                int newY = appointmentDetails.Top;
                // Slot 2 fills the second column, starting a third of the box width from its left
                // edge.
                graphics.DrawString(string.Format("{0:dd MMMM yyyy}", DatePicker2.Value), printFont1, Brushes.Black, appointmentDetails.Left + appointmentDetails.Width / 3, newY);
                newY += bigSpace;
                graphics.DrawString(string.Format("{0}:{1:D02}", TimePicker2.Value.TimeOfDay.Hours, TimePicker2.Value.TimeOfDay.Minutes), printFont1, Brushes.Black, appointmentDetails.Left + appointmentDetails.Width / 3, newY);
                newY += bigSpace;
                if (!string.IsNullOrEmpty(textBox22.Text))
                {
                    graphics.DrawString(textBox22.Text, printFont1, Brushes.Black, appointmentDetails.Left + appointmentDetails.Width / 3, newY);
                    newY += bigSpace;
                }
                if (!string.IsNullOrEmpty(textBox23.Text))
                {
                    graphics.DrawString(textBox23.Text, printFont1, Brushes.Black, appointmentDetails.Left + appointmentDetails.Width / 3, newY);
                    newY += bigSpace;
                }

                // Outlines for the first and second columns are drawn only when slot 2 is ticked.
                graphics.DrawRectangle(Pens.Black,
                    appointmentDetails.Left,
                    appointmentDetails.Top,
                    appointmentDetails.Width / 3,
                    appointmentDetails.Height);

                graphics.DrawRectangle(Pens.Black,
                    appointmentDetails.Left + appointmentDetails.Width / 3,
                    appointmentDetails.Top,
                    appointmentDetails.Width / 3,
                    appointmentDetails.Height);
            }

            if (CheckBox3.Checked)
            {
                int newY = appointmentDetails.Top;
                // The multiplication comes before the integer division, so a width of 667 gives an
                // offset of 444 rather than 2 × 222.
                graphics.DrawString(string.Format("{0:dd MMMM yyyy}", DatePicker3.Value), printFont1, Brushes.Black, (appointmentDetails.Left + (appointmentDetails.Width) * 2 / 3), newY);
                newY += bigSpace;
                graphics.DrawString(string.Format("{0}:{1:D02}", TimePicker3.Value.TimeOfDay.Hours, TimePicker3.Value.TimeOfDay.Minutes), printFont1, Brushes.Black, (appointmentDetails.Left + (appointmentDetails.Width) * 2 / 3), newY);
                newY += bigSpace;
                if (!string.IsNullOrEmpty(textBox4.Text))
                {
                    graphics.DrawString(textBox4.Text, printFont1, Brushes.Black, (appointmentDetails.Left + (appointmentDetails.Width) * 2 / 3), newY);
                    newY += bigSpace;
                }
                if (!string.IsNullOrEmpty(textBox5.Text))
                {
                    graphics.DrawString(textBox5.Text, printFont1, Brushes.Black, (appointmentDetails.Left + (appointmentDetails.Width) * 2 / 3), newY);
                    newY += bigSpace;
                }

                // Outlines only the third column.
                graphics.DrawRectangle(Pens.Black,
                    appointmentDetails.Left + (appointmentDetails.Width) * 2 / 3,
                    appointmentDetails.Top,
                    appointmentDetails.Width / 3,
                    appointmentDetails.Height);
            }
            //Text Note
            printHere.Y += bigSpace * 3;

            // The note goes two rows below the place caption: the time row plus three bigSpace
            // steps. It is printed only when it has non-whitespace text, and drawing at a point
            // wraps only at explicit line breaks.
            if (NoteTextbox.Text.Trim().Length > 0)
            {
                graphics.DrawString(
                global::Brividor.RichEditorControls.Properties.Resources.NotesString + ": " + NoteTextbox.Text,
                printFont1, Brushes.Black, printHere);
            }
            // HasMorePages is never set to true, so each print or preview produces exactly one
            // page.
            printFont1.Dispose();
        }

        //--------------------------------------------------------- Print

        /// <summary>
        /// This method is called when the page is initialised for printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ReminderPrintDocument_BeginPrint(object sender, PrintEventArgs args)
        {
        }

        //---------------------------------------------------------

        /// <summary>
        /// Page setup button. Opens a dialog box that shows inofmation on the
        /// current printer settings and allows the printer and settings to be changed.
        /// Adds a metric option to the dialog for Metric regions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageSetup_Click(object sender, System.EventArgs e)
        {
            PageSetupDialog psd = new PageSetupDialog();
            // The dialog edits the shared document's settings in place, so margins, paper size and
            // orientation chosen here feed CalculateMemoSize and the margin bounds at the next
            // print.
            psd.Document = ReminderPrintDocument;

            //Set the use metric flag based on the country
            try
            {
                // In metric regions the dialog shows margins in metric units. Reading the region
                // and showing the dialog share one try, so a printer error skips the dialog and
                // shows its message instead.
                psd.EnableMetric = RegionInfo.CurrentRegion.IsMetric;

                //Show the default print dialog
                psd.ShowDialog();
            }
            catch (System.Drawing.Printing.InvalidPrinterException ex)
            {
                DialogResult result = MessageBox.Show(ex.Message, global::Brividor.RichEditorControls.Properties.Resources.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // The dialog is disposed on both the success and the error path.
            psd.Dispose();
        }

        /// <summary>
        /// Shows a form to display print preview of the output page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintPreview_Click(object sender, System.EventArgs e)
        {
            PrintPreviewDialog previewDlg = new PrintPreviewDialog();
            previewDlg.TopMost = true;
            // The preview renders through the same PrintPage handler, so it shows exactly what
            // Print would send.
            previewDlg.Document = ReminderPrintDocument;

            DialogResult result;
            try
            {
                // Only an invalid printer is caught here. The error message then takes the place
                // of the preview.
                result = previewDlg.ShowDialog();
            }
            catch (System.Drawing.Printing.InvalidPrinterException ex)
            {
                result = MessageBox.Show(ex.Message, global::Brividor.RichEditorControls.Properties.Resources.PrinterErrorString, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            previewDlg.Dispose();
        }

        /// <summary>
        /// Prints the selected data queries to an attached printer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrintDialog printDlg = new PrintDialog();
            // The dialog works on the shared document's printer settings, so the printer chosen
            // here is the one Print uses.
            printDlg.Document = ReminderPrintDocument;

            System.Windows.Forms.DialogResult result = printDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Printing starts only after OK, and each print runs the PrintPage handler again
                // with the current form values.
                ReminderPrintDocument.Print();
            }
            printDlg.Dispose();
        }

        /// <summary>
        /// Figures out the size of the client memo page in cm (until we repeat this code for mm -_- ).
        /// The size is taken from the paper size of the Print Document, or from the size
        /// entered manually so that several memos can be printed on one sheet.
        /// </summary>
        private void CalculateMemoSize()
        {
            // In automatic mode PaperSize is in hundredths of an inch, and multiplying by 0.0254
            // gives centimetres. A width of 827 becomes about 21.0 cm and a height of 1169 about
            // 29.7 cm.
            if (chkAutoMemoSize.Checked)
            {
                memoPageSize.Width = ReminderPrintDocument.DefaultPageSettings.PaperSize.Width * 0.0254f;
                memoPageSize.Height = ReminderPrintDocument.DefaultPageSettings.PaperSize.Height * 0.0254f;

                //If Landscape, hen switch the memo size over
                if (ReminderPrintDocument.DefaultPageSettings.Landscape)
                {
                    // PaperSize is reported in portrait orientation, so landscape swaps width and
                    // height to match the page as printed.
                    float temp = memoPageSize.Width;
                    memoPageSize.Width = memoPageSize.Height;
                    memoPageSize.Height = temp;
                }
            }
            else
            {
                float result;
                // A failed parse leaves result at 0, so empty or unparsable text gives a zero
                // size, which the page handler rejects. The current culture's decimal separator
                // applies.
                float.TryParse(MemoWidthTextBox.Text, out result);
                memoPageSize.Width = result;

                float.TryParse(MemoHeightTextBox.Text, out result);
                memoPageSize.Height = result;
            }
        }

        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // All three checkboxes share this handler through CheckStateChanged, and the sender
            // picks which slot's panel to show or hide.
            if (sender == CheckBox1)
            {
                panel1.Visible = CheckBox1.Checked;
            }
            else if (sender == CheckBox2)
            {
                panel2.Visible = CheckBox2.Checked;
            }
            else if (sender == CheckBox3)
            {
                panel3.Visible = CheckBox3.Checked;
            }
        }

        private void MemoSizeTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Clears every error on the provider, so editing either size box removes both size
            // warnings.
            errorProvider1.Clear();
        }

        private void chkAutoMemoSize_CheckedChanged(object sender, System.EventArgs e)
        {
            // The manual size boxes are editable only while the automatic size is off.
            MemoWidthTextBox.Enabled = MemoHeightTextBox.Enabled = !chkAutoMemoSize.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, which InitializeComponent registers with it, so
            // disposing the form releases it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the form's resource file. Each slot's date picker, time picker
        /// and two note boxes go into its own panel, the client name and note go into grpPageSize,
        /// and the heading panel goes into grpClientInfo. Layout stays suspended until every
        /// control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentReminder));
            btnPrint2 = new System.Windows.Forms.Button();
            btnPrintPreview2 = new System.Windows.Forms.Button();
            btnPageSetup = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            ClientNameTextbox = new System.Windows.Forms.TextBox();
            NoteTextbox = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            DatePicker1 = new System.Windows.Forms.DateTimePicker();
            TimePicker1 = new System.Windows.Forms.DateTimePicker();
            TimePicker2 = new System.Windows.Forms.DateTimePicker();
            DatePicker2 = new System.Windows.Forms.DateTimePicker();
            TimePicker3 = new System.Windows.Forms.DateTimePicker();
            DatePicker3 = new System.Windows.Forms.DateTimePicker();
            CheckBox1 = new System.Windows.Forms.CheckBox();
            CheckBox2 = new System.Windows.Forms.CheckBox();
            CheckBox3 = new System.Windows.Forms.CheckBox();
            MemoWidthTextBox = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            grpOptions = new System.Windows.Forms.GroupBox();
            chkAutoMemoSize = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            MemoHeightTextBox = new System.Windows.Forms.TextBox();
            grpPageSize = new System.Windows.Forms.GroupBox();
            grpClientInfo = new System.Windows.Forms.GroupBox();
            HeaderPanel = new PageHeading();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            textBox19 = new System.Windows.Forms.TextBox();
            textBox20 = new System.Windows.Forms.TextBox();
            textBox22 = new System.Windows.Forms.TextBox();
            textBox23 = new System.Windows.Forms.TextBox();
            textBox4 = new System.Windows.Forms.TextBox();
            textBox5 = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            grpOptions.SuspendLayout();
            grpPageSize.SuspendLayout();
            grpClientInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // btnPrint2
            // 
            resources.ApplyResources(btnPrint2, "btnPrint2");
            btnPrint2.BackColor = System.Drawing.Color.White;
            errorProvider1.SetError(btnPrint2, resources.GetString("btnPrint2.Error"));
            btnPrint2.ForeColor = System.Drawing.Color.DarkRed;
            errorProvider1.SetIconAlignment(btnPrint2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPrint2.IconAlignment"))));
            errorProvider1.SetIconPadding(btnPrint2, ((int)(resources.GetObject("btnPrint2.IconPadding"))));
            btnPrint2.Image = global::Brividor.RichEditorControls.Properties.Resources.printer2;
            btnPrint2.Name = "btnPrint2";
            btnPrint2.UseVisualStyleBackColor = false;
            btnPrint2.Click += new System.EventHandler(btnPrint_Click);
            // 
            // btnPrintPreview2
            // 
            resources.ApplyResources(btnPrintPreview2, "btnPrintPreview2");
            btnPrintPreview2.BackColor = System.Drawing.Color.White;
            errorProvider1.SetError(btnPrintPreview2, resources.GetString("btnPrintPreview2.Error"));
            btnPrintPreview2.ForeColor = System.Drawing.Color.DarkRed;
            errorProvider1.SetIconAlignment(btnPrintPreview2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPrintPreview2.IconAlignment"))));
            errorProvider1.SetIconPadding(btnPrintPreview2, ((int)(resources.GetObject("btnPrintPreview2.IconPadding"))));
            btnPrintPreview2.Name = "btnPrintPreview2";
            btnPrintPreview2.UseVisualStyleBackColor = false;
            btnPrintPreview2.Click += new System.EventHandler(btnPrintPreview_Click);
            // 
            // btnPageSetup
            // 
            resources.ApplyResources(btnPageSetup, "btnPageSetup");
            btnPageSetup.BackColor = System.Drawing.Color.White;
            errorProvider1.SetError(btnPageSetup, resources.GetString("btnPageSetup.Error"));
            btnPageSetup.ForeColor = System.Drawing.Color.DarkRed;
            errorProvider1.SetIconAlignment(btnPageSetup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPageSetup.IconAlignment"))));
            errorProvider1.SetIconPadding(btnPageSetup, ((int)(resources.GetObject("btnPageSetup.IconPadding"))));
            btnPageSetup.Name = "btnPageSetup";
            btnPageSetup.UseVisualStyleBackColor = false;
            btnPageSetup.Click += new System.EventHandler(btnPageSetup_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.BackColor = System.Drawing.Color.White;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            errorProvider1.SetError(btnCancel, resources.GetString("btnCancel.Error"));
            btnCancel.ForeColor = System.Drawing.Color.DarkRed;
            errorProvider1.SetIconAlignment(btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            errorProvider1.SetIconPadding(btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            errorProvider1.SetError(label1, resources.GetString("label1.Error"));
            label1.ForeColor = System.Drawing.Color.Blue;
            errorProvider1.SetIconAlignment(label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            errorProvider1.SetIconPadding(label1, ((int)(resources.GetObject("label1.IconPadding"))));
            label1.Name = "label1";
            // 
            // ClientNameTextbox
            // 
            resources.ApplyResources(ClientNameTextbox, "ClientNameTextbox");
            errorProvider1.SetError(ClientNameTextbox, resources.GetString("ClientNameTextbox.Error"));
            errorProvider1.SetIconAlignment(ClientNameTextbox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ClientNameTextbox.IconAlignment"))));
            errorProvider1.SetIconPadding(ClientNameTextbox, ((int)(resources.GetObject("ClientNameTextbox.IconPadding"))));
            ClientNameTextbox.Name = "ClientNameTextbox";
            // 
            // NoteTextbox
            // 
            resources.ApplyResources(NoteTextbox, "NoteTextbox");
            errorProvider1.SetError(NoteTextbox, resources.GetString("NoteTextbox.Error"));
            errorProvider1.SetIconAlignment(NoteTextbox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NoteTextbox.IconAlignment"))));
            errorProvider1.SetIconPadding(NoteTextbox, ((int)(resources.GetObject("NoteTextbox.IconPadding"))));
            NoteTextbox.Name = "NoteTextbox";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            errorProvider1.SetError(label2, resources.GetString("label2.Error"));
            label2.ForeColor = System.Drawing.Color.Blue;
            errorProvider1.SetIconAlignment(label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            errorProvider1.SetIconPadding(label2, ((int)(resources.GetObject("label2.IconPadding"))));
            label2.Name = "label2";
            // 
            // DatePicker1
            // 
            resources.ApplyResources(DatePicker1, "DatePicker1");
            errorProvider1.SetError(DatePicker1, resources.GetString("DatePicker1.Error"));
            errorProvider1.SetIconAlignment(DatePicker1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DatePicker1.IconAlignment"))));
            errorProvider1.SetIconPadding(DatePicker1, ((int)(resources.GetObject("DatePicker1.IconPadding"))));
            DatePicker1.Name = "DatePicker1";
            // 
            // TimePicker1
            // 
            resources.ApplyResources(TimePicker1, "TimePicker1");
            errorProvider1.SetError(TimePicker1, resources.GetString("TimePicker1.Error"));
            errorProvider1.SetIconAlignment(TimePicker1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TimePicker1.IconAlignment"))));
            errorProvider1.SetIconPadding(TimePicker1, ((int)(resources.GetObject("TimePicker1.IconPadding"))));
            TimePicker1.Name = "TimePicker1";
            // 
            // TimePicker2
            // 
            resources.ApplyResources(TimePicker2, "TimePicker2");
            errorProvider1.SetError(TimePicker2, resources.GetString("TimePicker2.Error"));
            errorProvider1.SetIconAlignment(TimePicker2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TimePicker2.IconAlignment"))));
            errorProvider1.SetIconPadding(TimePicker2, ((int)(resources.GetObject("TimePicker2.IconPadding"))));
            TimePicker2.Name = "TimePicker2";
            // 
            // DatePicker2
            // 
            resources.ApplyResources(DatePicker2, "DatePicker2");
            errorProvider1.SetError(DatePicker2, resources.GetString("DatePicker2.Error"));
            errorProvider1.SetIconAlignment(DatePicker2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DatePicker2.IconAlignment"))));
            errorProvider1.SetIconPadding(DatePicker2, ((int)(resources.GetObject("DatePicker2.IconPadding"))));
            DatePicker2.Name = "DatePicker2";
            // 
            // TimePicker3
            // 
            resources.ApplyResources(TimePicker3, "TimePicker3");
            errorProvider1.SetError(TimePicker3, resources.GetString("TimePicker3.Error"));
            errorProvider1.SetIconAlignment(TimePicker3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TimePicker3.IconAlignment"))));
            errorProvider1.SetIconPadding(TimePicker3, ((int)(resources.GetObject("TimePicker3.IconPadding"))));
            TimePicker3.Name = "TimePicker3";
            // 
            // DatePicker3
            // 
            resources.ApplyResources(DatePicker3, "DatePicker3");
            errorProvider1.SetError(DatePicker3, resources.GetString("DatePicker3.Error"));
            errorProvider1.SetIconAlignment(DatePicker3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DatePicker3.IconAlignment"))));
            errorProvider1.SetIconPadding(DatePicker3, ((int)(resources.GetObject("DatePicker3.IconPadding"))));
            DatePicker3.Name = "DatePicker3";
            // 
            // CheckBox1
            // 
            resources.ApplyResources(CheckBox1, "CheckBox1");
            CheckBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            errorProvider1.SetError(CheckBox1, resources.GetString("CheckBox1.Error"));
            errorProvider1.SetIconAlignment(CheckBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CheckBox1.IconAlignment"))));
            errorProvider1.SetIconPadding(CheckBox1, ((int)(resources.GetObject("CheckBox1.IconPadding"))));
            CheckBox1.Name = "CheckBox1";
            CheckBox1.UseVisualStyleBackColor = false;
            CheckBox1.CheckStateChanged += new System.EventHandler(CheckBox_CheckedChanged);
            // 
            // CheckBox2
            // 
            resources.ApplyResources(CheckBox2, "CheckBox2");
            CheckBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            errorProvider1.SetError(CheckBox2, resources.GetString("CheckBox2.Error"));
            errorProvider1.SetIconAlignment(CheckBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CheckBox2.IconAlignment"))));
            errorProvider1.SetIconPadding(CheckBox2, ((int)(resources.GetObject("CheckBox2.IconPadding"))));
            CheckBox2.Name = "CheckBox2";
            CheckBox2.UseVisualStyleBackColor = false;
            CheckBox2.CheckStateChanged += new System.EventHandler(CheckBox_CheckedChanged);
            // 
            // CheckBox3
            // 
            resources.ApplyResources(CheckBox3, "CheckBox3");
            CheckBox3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            errorProvider1.SetError(CheckBox3, resources.GetString("CheckBox3.Error"));
            errorProvider1.SetIconAlignment(CheckBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CheckBox3.IconAlignment"))));
            errorProvider1.SetIconPadding(CheckBox3, ((int)(resources.GetObject("CheckBox3.IconPadding"))));
            CheckBox3.Name = "CheckBox3";
            CheckBox3.UseVisualStyleBackColor = false;
            CheckBox3.CheckStateChanged += new System.EventHandler(CheckBox_CheckedChanged);
            // 
            // MemoWidthTextBox
            // 
            resources.ApplyResources(MemoWidthTextBox, "MemoWidthTextBox");
            errorProvider1.SetError(MemoWidthTextBox, resources.GetString("MemoWidthTextBox.Error"));
            errorProvider1.SetIconAlignment(MemoWidthTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("MemoWidthTextBox.IconAlignment"))));
            errorProvider1.SetIconPadding(MemoWidthTextBox, ((int)(resources.GetObject("MemoWidthTextBox.IconPadding"))));
            MemoWidthTextBox.Name = "MemoWidthTextBox";
            MemoWidthTextBox.TextChanged += new System.EventHandler(MemoSizeTextBox_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            errorProvider1.SetError(label3, resources.GetString("label3.Error"));
            errorProvider1.SetIconAlignment(label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            errorProvider1.SetIconPadding(label3, ((int)(resources.GetObject("label3.IconPadding"))));
            label3.Name = "label3";
            // 
            // grpOptions
            // 
            resources.ApplyResources(grpOptions, "grpOptions");
            grpOptions.Controls.Add(chkAutoMemoSize);
            grpOptions.Controls.Add(label4);
            grpOptions.Controls.Add(MemoHeightTextBox);
            grpOptions.Controls.Add(label3);
            grpOptions.Controls.Add(MemoWidthTextBox);
            errorProvider1.SetError(grpOptions, resources.GetString("grpOptions.Error"));
            errorProvider1.SetIconAlignment(grpOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpOptions.IconAlignment"))));
            errorProvider1.SetIconPadding(grpOptions, ((int)(resources.GetObject("grpOptions.IconPadding"))));
            grpOptions.Name = "grpOptions";
            grpOptions.TabStop = false;
            // 
            // chkAutoMemoSize
            // 
            resources.ApplyResources(chkAutoMemoSize, "chkAutoMemoSize");
            errorProvider1.SetError(chkAutoMemoSize, resources.GetString("chkAutoMemoSize.Error"));
            errorProvider1.SetIconAlignment(chkAutoMemoSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkAutoMemoSize.IconAlignment"))));
            errorProvider1.SetIconPadding(chkAutoMemoSize, ((int)(resources.GetObject("chkAutoMemoSize.IconPadding"))));
            chkAutoMemoSize.Name = "chkAutoMemoSize";
            chkAutoMemoSize.UseVisualStyleBackColor = true;
            chkAutoMemoSize.CheckedChanged += new System.EventHandler(chkAutoMemoSize_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            errorProvider1.SetError(label4, resources.GetString("label4.Error"));
            errorProvider1.SetIconAlignment(label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            errorProvider1.SetIconPadding(label4, ((int)(resources.GetObject("label4.IconPadding"))));
            label4.Name = "label4";
            // 
            // MemoHeightTextBox
            // 
            resources.ApplyResources(MemoHeightTextBox, "MemoHeightTextBox");
            errorProvider1.SetError(MemoHeightTextBox, resources.GetString("MemoHeightTextBox.Error"));
            errorProvider1.SetIconAlignment(MemoHeightTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("MemoHeightTextBox.IconAlignment"))));
            errorProvider1.SetIconPadding(MemoHeightTextBox, ((int)(resources.GetObject("MemoHeightTextBox.IconPadding"))));
            MemoHeightTextBox.Name = "MemoHeightTextBox";
            MemoHeightTextBox.TextChanged += new System.EventHandler(MemoSizeTextBox_TextChanged);
            // 
            // grpPageSize
            // 
            resources.ApplyResources(grpPageSize, "grpPageSize");
            grpPageSize.Controls.Add(ClientNameTextbox);
            grpPageSize.Controls.Add(label1);
            grpPageSize.Controls.Add(NoteTextbox);
            grpPageSize.Controls.Add(label2);
            errorProvider1.SetError(grpPageSize, resources.GetString("grpPageSize.Error"));
            errorProvider1.SetIconAlignment(grpPageSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPageSize.IconAlignment"))));
            errorProvider1.SetIconPadding(grpPageSize, ((int)(resources.GetObject("grpPageSize.IconPadding"))));
            grpPageSize.Name = "grpPageSize";
            grpPageSize.TabStop = false;
            // 
            // grpClientInfo
            // 
            resources.ApplyResources(grpClientInfo, "grpClientInfo");
            grpClientInfo.Controls.Add(HeaderPanel);
            errorProvider1.SetError(grpClientInfo, resources.GetString("grpClientInfo.Error"));
            errorProvider1.SetIconAlignment(grpClientInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpClientInfo.IconAlignment"))));
            errorProvider1.SetIconPadding(grpClientInfo, ((int)(resources.GetObject("grpClientInfo.IconPadding"))));
            grpClientInfo.Name = "grpClientInfo";
            grpClientInfo.TabStop = false;
            // 
            // HeaderPanel
            // 
            resources.ApplyResources(HeaderPanel, "HeaderPanel");
            HeaderPanel.AvailableSize = new System.Drawing.Size(10000, 10000);
            HeaderPanel.BackColor = System.Drawing.Color.White;
            HeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            HeaderPanel.ComponentsMargin = 20;
            errorProvider1.SetError(HeaderPanel, resources.GetString("HeaderPanel.Error"));
            errorProvider1.SetIconAlignment(HeaderPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HeaderPanel.IconAlignment"))));
            errorProvider1.SetIconPadding(HeaderPanel, ((int)(resources.GetObject("HeaderPanel.IconPadding"))));
            HeaderPanel.Image = null;
            HeaderPanel.ImageSize = new System.Drawing.Size(0, 0);
            HeaderPanel.Name = "HeaderPanel";
            HeaderPanel.PageWidth = 0;
            HeaderPanel.RtfText = "";
            HeaderPanel.RtfTextSize = new System.Drawing.Size(0, 0);
            HeaderPanel.TextBackground = System.Drawing.SystemColors.Window;
            HeaderPanel.TextColour = System.Drawing.SystemColors.WindowText;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            resources.ApplyResources(errorProvider1, "errorProvider1");
            // 
            // textBox19
            // 
            resources.ApplyResources(textBox19, "textBox19");
            errorProvider1.SetError(textBox19, resources.GetString("textBox19.Error"));
            errorProvider1.SetIconAlignment(textBox19, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox19.IconAlignment"))));
            errorProvider1.SetIconPadding(textBox19, ((int)(resources.GetObject("textBox19.IconPadding"))));
            textBox19.Name = "textBox19";
            // 
            // textBox20
            // 
            resources.ApplyResources(textBox20, "textBox20");
            errorProvider1.SetError(textBox20, resources.GetString("textBox20.Error"));
            errorProvider1.SetIconAlignment(textBox20, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox20.IconAlignment"))));
            errorProvider1.SetIconPadding(textBox20, ((int)(resources.GetObject("textBox20.IconPadding"))));
            textBox20.Name = "textBox20";
            // 
            // textBox22
            // 
            resources.ApplyResources(textBox22, "textBox22");
            errorProvider1.SetError(textBox22, resources.GetString("textBox22.Error"));
            errorProvider1.SetIconAlignment(textBox22, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox22.IconAlignment"))));
            errorProvider1.SetIconPadding(textBox22, ((int)(resources.GetObject("textBox22.IconPadding"))));
            textBox22.Name = "textBox22";
            // 
            // textBox23
            // 
            resources.ApplyResources(textBox23, "textBox23");
            errorProvider1.SetError(textBox23, resources.GetString("textBox23.Error"));
            errorProvider1.SetIconAlignment(textBox23, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox23.IconAlignment"))));
            errorProvider1.SetIconPadding(textBox23, ((int)(resources.GetObject("textBox23.IconPadding"))));
            textBox23.Name = "textBox23";
            // 
            // textBox4
            // 
            resources.ApplyResources(textBox4, "textBox4");
            errorProvider1.SetError(textBox4, resources.GetString("textBox4.Error"));
            errorProvider1.SetIconAlignment(textBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox4.IconAlignment"))));
            errorProvider1.SetIconPadding(textBox4, ((int)(resources.GetObject("textBox4.IconPadding"))));
            textBox4.Name = "textBox4";
            // 
            // textBox5
            // 
            resources.ApplyResources(textBox5, "textBox5");
            errorProvider1.SetError(textBox5, resources.GetString("textBox5.Error"));
            errorProvider1.SetIconAlignment(textBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox5.IconAlignment"))));
            errorProvider1.SetIconPadding(textBox5, ((int)(resources.GetObject("textBox5.IconPadding"))));
            textBox5.Name = "textBox5";
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(DatePicker1);
            panel1.Controls.Add(TimePicker1);
            panel1.Controls.Add(textBox19);
            panel1.Controls.Add(textBox20);
            errorProvider1.SetError(panel1, resources.GetString("panel1.Error"));
            errorProvider1.SetIconAlignment(panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            errorProvider1.SetIconPadding(panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
            panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.Controls.Add(DatePicker2);
            panel2.Controls.Add(TimePicker2);
            panel2.Controls.Add(textBox22);
            panel2.Controls.Add(textBox23);
            errorProvider1.SetError(panel2, resources.GetString("panel2.Error"));
            errorProvider1.SetIconAlignment(panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
            errorProvider1.SetIconPadding(panel2, ((int)(resources.GetObject("panel2.IconPadding"))));
            panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.Controls.Add(DatePicker3);
            panel3.Controls.Add(TimePicker3);
            panel3.Controls.Add(textBox4);
            panel3.Controls.Add(textBox5);
            errorProvider1.SetError(panel3, resources.GetString("panel3.Error"));
            errorProvider1.SetIconAlignment(panel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel3.IconAlignment"))));
            errorProvider1.SetIconPadding(panel3, ((int)(resources.GetObject("panel3.IconPadding"))));
            panel3.Name = "panel3";
            // 
            // AppointmentReminder
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(grpClientInfo);
            Controls.Add(grpPageSize);
            Controls.Add(grpOptions);
            Controls.Add(CheckBox3);
            Controls.Add(CheckBox2);
            Controls.Add(CheckBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnPageSetup);
            Controls.Add(btnPrintPreview2);
            Controls.Add(btnPrint2);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "AppointmentReminder";
            grpOptions.ResumeLayout(false);
            grpOptions.PerformLayout();
            grpPageSize.ResumeLayout(false);
            grpPageSize.PerformLayout();
            grpClientInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);

        }
    }
}
