/*
 * A modal Windows Forms dialog lays out one image with a text caption on a single printed page and
 * lets the user preview it, set up the page and print it. CheckImage parses the typed size and
 * offset into picRectangle in page units, and onPrintPage draws from that rectangle, so the
 * preview and print paths call CheckImage first. One PageSettings and one PrinterSettings instance
 * are shared by the PrintDocument, the page setup and print dialogs, and the SavedPageSettings
 * property. The bSetting flag is cleared while code writes into the text boxes so that their
 * change handlers do not recompute.
 */
#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Management;
#endregion

namespace Brividor.ImageToolsLibrary {
	/// <summary>
	/// Dialog that places an image with its description on a page and prints it.
	/// </summary>
	public class ImagePrinter : System.Windows.Forms.Form {
		// special VS designer properties ---------------------//
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// txtMarginY supplies the horizontal offset (picRectangle.X, left and right margins) and
		/// txtMarginX the vertical one, as GetImagePosition reads them.
		/// </summary>
		private System.Windows.Forms.TextBox txtMarginY;
		private System.Windows.Forms.TextBox txtMarginX;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkCenterX;
		private System.Windows.Forms.CheckBox chkCenterY;
		private System.Windows.Forms.CheckBox chkStretch;
		private System.Windows.Forms.TextBox txtPicW;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPicH;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpPosition;
		private System.Windows.Forms.GroupBox grpImage;
		private System.Windows.Forms.CheckBox chkRatio;
		private System.Windows.Forms.GroupBox grpDescription;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button prevBtn;
		private System.Windows.Forms.Button pageSetupButton;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button printOKBtn;
		private System.Windows.Forms.TextBox txtDescription;
		// ------ special VS designer properties //
		/// <summary>
		/// variables
		/// </summary>
		Image img;
		// picture position
		Rectangle picRectangle;
		/// <summary>
		/// Width divided by height of img, set only in InitializeSettings; for example, 800x600
		/// gives 1.333. The size text boxes use it to derive one side from the other.
		/// </summary>
		double imgRatio;
		// size in cm
		Size imageSize;
		// coordinates in cm
		Point imageP;
		// fonts for printing text
		Font printFont;
		// helpers
		PrintDocument 	printDocument =new PrintDocument();
		// printer settings
		PageSettings 	pageSettings 	=new PageSettings();
		PrinterSettings printerSettings =new PrinterSettings();
		bool bSetting=true; // intercept events to TextBox or CheckBox controls : if not setting values from code

		// convert measures
		const double	cmToInch=0.254;
		/// <summary>
		/// Factor between the numbers typed in the boxes and page units: it multiplies in
		/// GetImageSize and GetImagePosition and divides when filling the boxes from
		/// pageSettings.Bounds.
		/// </summary>
		const double	inchTocm=3.937008;
		SavedPageSettings		savedPageSettings=new SavedPageSettings();
		// constructor
		public ImagePrinter(Image image, string description) {
			// A null image leaves the dialog with Cancel before any control is created.
			if(image==null) {
				this.DialogResult=DialogResult.Cancel;
				return;
			}
			printFont=new System.Drawing.Font("Arial",10);
			this.img =image;
			//-------- required by VS Designer --------//
			InitializeComponent();
			//------ end of required by VS Designer -----//

			// initial settings
			try {
				// Reading pageSettings.Bounds here can throw InvalidPrinterException; the dialog
				// then reports it and ends with Abort.
				InitializeSettings();
			} catch(InvalidPrinterException ex) {
				System.Windows.Forms.DialogResult res=System.Windows.Forms.MessageBox.Show(ex.Message,App.Lookup.DisplayResources.PrinterErrorString,MessageBoxButtons.OK,MessageBoxIcon.Error );
				this.DialogResult=DialogResult.Abort;
				return ;
			}
			// set text
			txtDescription.Text=description;
			// assign printing variables
			printDocument.DefaultPageSettings = pageSettings;
			// The PrintDocument keeps references to the same settings objects that the dialogs
			// later edit, so changes made in page setup reach preview and print.
			printDocument.PrinterSettings = printerSettings;
			// add event handler
			printDocument.PrintPage+=new PrintPageEventHandler(onPrintPage);
			// active buttons
			printOKBtn.Enabled=prevBtn.Enabled=pageSetupButton.Enabled=HasPrinters();
		}

		// required by VS Designer
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePrinter));
			this.label4 = new System.Windows.Forms.Label();
			this.txtMarginY = new System.Windows.Forms.TextBox();
			this.txtMarginX = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkCenterX = new System.Windows.Forms.CheckBox();
			this.chkCenterY = new System.Windows.Forms.CheckBox();
			this.chkStretch = new System.Windows.Forms.CheckBox();
			this.txtPicW = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPicH = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpPosition = new System.Windows.Forms.GroupBox();
			this.grpImage = new System.Windows.Forms.GroupBox();
			this.chkRatio = new System.Windows.Forms.CheckBox();
			this.grpDescription = new System.Windows.Forms.GroupBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.prevBtn = new System.Windows.Forms.Button();
			this.pageSetupButton = new System.Windows.Forms.Button();
			this.printButton = new System.Windows.Forms.Button();
			this.printOKBtn = new System.Windows.Forms.Button();
			this.grpPosition.SuspendLayout();
			this.grpImage.SuspendLayout();
			this.grpDescription.SuspendLayout();
			this.SuspendLayout();
			// label4
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// txtMarginY
			this.txtMarginY.AccessibleDescription = null;
			this.txtMarginY.AccessibleName = null;
			resources.ApplyResources(this.txtMarginY, "txtMarginY");
			this.txtMarginY.BackgroundImage = null;
			this.txtMarginY.Font = null;
			this.txtMarginY.Name = "txtMarginY";
			this.txtMarginY.TextChanged += new System.EventHandler(this.txtMarginY_TextChanged);
			// txtMarginX
			this.txtMarginX.AccessibleDescription = null;
			this.txtMarginX.AccessibleName = null;
			resources.ApplyResources(this.txtMarginX, "txtMarginX");
			this.txtMarginX.BackgroundImage = null;
			this.txtMarginX.Font = null;
			this.txtMarginX.Name = "txtMarginX";
			this.txtMarginX.TextChanged += new System.EventHandler(this.txtMarginX_TextChanged);
			// label3
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// chkCenterX
			this.chkCenterX.AccessibleDescription = null;
			this.chkCenterX.AccessibleName = null;
			resources.ApplyResources(this.chkCenterX, "chkCenterX");
			this.chkCenterX.BackgroundImage = null;
			this.chkCenterX.Font = null;
			this.chkCenterX.Name = "chkCenterX";
			this.chkCenterX.UseVisualStyleBackColor = true;
			// chkCenterY
			this.chkCenterY.AccessibleDescription = null;
			this.chkCenterY.AccessibleName = null;
			resources.ApplyResources(this.chkCenterY, "chkCenterY");
			this.chkCenterY.BackgroundImage = null;
			this.chkCenterY.Font = null;
			this.chkCenterY.Name = "chkCenterY";
			this.chkCenterY.UseVisualStyleBackColor = true;
			// chkStretch
			this.chkStretch.AccessibleDescription = null;
			this.chkStretch.AccessibleName = null;
			resources.ApplyResources(this.chkStretch, "chkStretch");
			this.chkStretch.BackgroundImage = null;
			this.chkStretch.Font = null;
			this.chkStretch.Name = "chkStretch";
			this.chkStretch.UseVisualStyleBackColor = true;
			this.chkStretch.CheckedChanged += new System.EventHandler(this.chkStretch_CheckedChanged);
			// txtPicW
			this.txtPicW.AccessibleDescription = null;
			this.txtPicW.AccessibleName = null;
			resources.ApplyResources(this.txtPicW, "txtPicW");
			this.txtPicW.BackgroundImage = null;
			this.txtPicW.Font = null;
			this.txtPicW.Name = "txtPicW";
			this.txtPicW.TextChanged += new System.EventHandler(this.txtPicW_TextChanged);
			// label2
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// txtPicH
			this.txtPicH.AccessibleDescription = null;
			this.txtPicH.AccessibleName = null;
			resources.ApplyResources(this.txtPicH, "txtPicH");
			this.txtPicH.BackgroundImage = null;
			this.txtPicH.Font = null;
			this.txtPicH.Name = "txtPicH";
			this.txtPicH.TextChanged += new System.EventHandler(this.txtPicH_TextChanged);
			// label1
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// grpPosition
			this.grpPosition.AccessibleDescription = null;
			this.grpPosition.AccessibleName = null;
			resources.ApplyResources(this.grpPosition, "grpPosition");
			this.grpPosition.BackgroundImage = null;
			this.grpPosition.Controls.Add(this.label4);
			this.grpPosition.Controls.Add(this.txtMarginY);
			this.grpPosition.Controls.Add(this.label3);
			this.grpPosition.Controls.Add(this.txtMarginX);
			this.grpPosition.Controls.Add(this.chkCenterX);
			this.grpPosition.Controls.Add(this.chkCenterY);
			this.grpPosition.Font = null;
			this.grpPosition.Name = "grpPosition";
			this.grpPosition.TabStop = false;
			// grpImage
			this.grpImage.AccessibleDescription = null;
			this.grpImage.AccessibleName = null;
			resources.ApplyResources(this.grpImage, "grpImage");
			this.grpImage.BackgroundImage = null;
			this.grpImage.Controls.Add(this.chkRatio);
			this.grpImage.Controls.Add(this.label2);
			this.grpImage.Controls.Add(this.txtPicW);
			this.grpImage.Controls.Add(this.chkStretch);
			this.grpImage.Controls.Add(this.txtPicH);
			this.grpImage.Controls.Add(this.label1);
			this.grpImage.Font = null;
			this.grpImage.Name = "grpImage";
			this.grpImage.TabStop = false;
			// chkRatio
			this.chkRatio.AccessibleDescription = null;
			this.chkRatio.AccessibleName = null;
			resources.ApplyResources(this.chkRatio, "chkRatio");
			this.chkRatio.BackgroundImage = null;
			this.chkRatio.Font = null;
			this.chkRatio.Name = "chkRatio";
			this.chkRatio.UseVisualStyleBackColor = true;
			this.chkRatio.CheckedChanged += new System.EventHandler(this.chkRatio_CheckedChanged);
			// grpDescription
			this.grpDescription.AccessibleDescription = null;
			this.grpDescription.AccessibleName = null;
			resources.ApplyResources(this.grpDescription, "grpDescription");
			this.grpDescription.BackgroundImage = null;
			this.grpDescription.Controls.Add(this.txtDescription);
			this.grpDescription.Font = null;
			this.grpDescription.Name = "grpDescription";
			this.grpDescription.TabStop = false;
			// txtDescription
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.AccessibleDescription = null;
			this.txtDescription.AccessibleName = null;
			resources.ApplyResources(this.txtDescription, "txtDescription");
			this.txtDescription.BackgroundImage = null;
			this.txtDescription.Font = null;
			this.txtDescription.Name = "txtDescription";
			// cmdCancel
			this.cmdCancel.AccessibleDescription = null;
			this.cmdCancel.AccessibleName = null;
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.BackgroundImage = null;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// prevBtn
			this.prevBtn.AccessibleDescription = null;
			this.prevBtn.AccessibleName = null;
			resources.ApplyResources(this.prevBtn, "prevBtn");
			this.prevBtn.BackColor = System.Drawing.Color.White;
			this.prevBtn.BackgroundImage = null;
			this.prevBtn.ForeColor = System.Drawing.Color.Red;
			this.prevBtn.Image = App.Lookup.DisplayResources.photo_scenery1;
			this.prevBtn.Name = "prevBtn";
			this.prevBtn.UseVisualStyleBackColor = false;
			this.prevBtn.Click += new System.EventHandler(this.prevBtn_Click);
			// pageSetupButton
			this.pageSetupButton.AccessibleDescription = null;
			this.pageSetupButton.AccessibleName = null;
			resources.ApplyResources(this.pageSetupButton, "pageSetupButton");
			this.pageSetupButton.BackColor = System.Drawing.Color.White;
			this.pageSetupButton.BackgroundImage = null;
			this.pageSetupButton.ForeColor = System.Drawing.Color.Red;
			this.pageSetupButton.Image = App.Lookup.DisplayResources.photo_scenery_view;
			this.pageSetupButton.Name = "pageSetupButton";
			this.pageSetupButton.UseVisualStyleBackColor = false;
			this.pageSetupButton.Click += new System.EventHandler(this.pageSetupButton_Click);
			// printButton
			this.printButton.AccessibleDescription = null;
			this.printButton.AccessibleName = null;
			resources.ApplyResources(this.printButton, "printButton");
			this.printButton.BackColor = System.Drawing.Color.White;
			this.printButton.BackgroundImage = null;
			this.printButton.ForeColor = System.Drawing.Color.Red;
			this.printButton.Image = App.Lookup.DisplayResources.pagesettings;
			this.printButton.Name = "printButton";
			this.printButton.UseVisualStyleBackColor = false;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// printOKBtn
			this.printOKBtn.AccessibleDescription = null;
			this.printOKBtn.AccessibleName = null;
			resources.ApplyResources(this.printOKBtn, "printOKBtn");
			this.printOKBtn.BackColor = System.Drawing.Color.White;
			this.printOKBtn.BackgroundImage = null;
			this.printOKBtn.ForeColor = System.Drawing.Color.Red;
			this.printOKBtn.Image = App.Lookup.DisplayResources.printer;
			this.printOKBtn.Name = "printOKBtn";
			this.printOKBtn.UseVisualStyleBackColor = false;
			this.printOKBtn.Click += new System.EventHandler(this.printOKBtn_Click);
			// Form1
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.prevBtn);
			this.Controls.Add(this.pageSetupButton);
			this.Controls.Add(this.printButton);
			this.Controls.Add(this.printOKBtn);
			this.Controls.Add(this.grpDescription);
			this.Controls.Add(this.grpImage);
			this.Controls.Add(this.grpPosition);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.grpPosition.ResumeLayout(false);
			this.grpPosition.PerformLayout();
			this.grpImage.ResumeLayout(false);
			this.grpImage.PerformLayout();
			this.grpDescription.ResumeLayout(false);
			this.grpDescription.PerformLayout();
			this.ResumeLayout(false);
		}

		#region "Public properties"
			/// <summary>
			/// Replaces the image that onPrintPage draws; imgRatio keeps the value computed from
			/// the constructor's image.
			/// </summary>
			public System.Drawing.Image ImageToPrint {
				get {
					return img;
				}
				set {
					img=value;
				}
			}

			public string Description {
				get {
					return txtDescription.Text;
				}
				set {
					txtDescription.Text=value;
				}
			}

			/// <summary>
			/// The getter passes pageSettings to SetSavedPageSettings and then overwrites the four
			/// layout flags from the check boxes.
			/// </summary>
			public SavedPageSettings SavedPageSettings {
				get {
					// actualize
					savedPageSettings.SetSavedPageSettings(pageSettings);
					// put specifics
					savedPageSettings.centerX=chkCenterX.Checked;
					savedPageSettings.centerY=chkCenterY.Checked;
					savedPageSettings.stretch=chkStretch.Checked;
					savedPageSettings.keepRatio=chkRatio.Checked;
					return savedPageSettings;
				}
				set {
					savedPageSettings=value;
					// Setting these check boxes fires their CheckedChanged handlers, so checking
					// stretch here already recomputes the size from the current margin boxes.
					chkCenterX.Checked=savedPageSettings.centerX;
					chkCenterY.Checked=savedPageSettings.centerY;
					chkStretch.Checked=savedPageSettings.stretch;
					chkRatio.Checked=savedPageSettings.keepRatio;
					savedPageSettings.GetSavedPageSettings(pageSettings);
					// Margins were stored as ten times the typed value, so dividing by 10 restores
					// the entry; for example, Left 200 becomes 20. bSetting is cleared so the
					// margin handlers do not recompute during the write.
					bSetting=false;
					txtMarginY.Text=(savedPageSettings.margins.Left/10).ToString();
					txtMarginX.Text=(savedPageSettings.margins.Top/10).ToString();
					bSetting=true;
				}
			}

			/// <summary>
			/// The same instance is handed to every print and page setup dialog, so callers see the
			/// printer the user chose.
			/// </summary>
			public System.Drawing.Printing.PrinterSettings PrinterSettings {
				get {
					return printerSettings;
				}
			}
		#endregion


		#region "Private functions"
		/// <summary>
		/// Asks WMI for Win32_Printer entries and returns true on at least one. Any exception from
		/// the connection or the query is swallowed and yields false.
		/// </summary>
		internal static bool HasPrinters() {
			// returns true if a printer is installed otherwise false
			try {
				ManagementScope scope=new ManagementScope(@"\root\cimv2");
				scope.Connect();
				ManagementObjectSearcher oSearcher=new ManagementObjectSearcher("SELECT DefaultPrinter  FROM  Win32_Printer");
				if(oSearcher.Get().Count>0) 
					return true;
			} catch {
			}
			return false;
		}
		/// <summary>
		/// Draws only what CheckImage last stored in picRectangle, so edits made since then are not
		/// shown. The caption goes 10 units below the image's bottom edge, aligned with its left
		/// edge.
		/// </summary>
		private void onPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
			// draw image
			ev.Graphics.DrawImage(img,picRectangle);
			// print text
			RectangleF marginBounds = printDocument.DefaultPageSettings.PrintableArea;
			RectangleF textBounds = new RectangleF(marginBounds.Left,
				(float)picRectangle.Bottom + 10,
				marginBounds.Width,
				marginBounds.Height - picRectangle.Height);
			// draw the text under the picture
			ev.Graphics.DrawString(txtDescription.Text,printFont,Brushes.Black,(float)picRectangle.Left,(float)picRectangle.Bottom+10);
			// The layout always fits on one page.
			ev.HasMorePages = false;
		}
		/// <summary>
		/// Returns false and leaves picRectangle untouched if either margin box is not an integer.
		/// Centering uses picRectangle's current size, so GetImageSize must run first, as
		/// CheckImage does.
		/// </summary>
		private bool GetImagePosition() {
			// get position of image
			int x,y;
			try {
				x=int.Parse(txtMarginY.Text);
			} catch(Exception) {
				return false;
			}
			try {
				y=int.Parse(txtMarginX.Text);
			} catch(Exception) {
				return false;
			}
			// x -----
			if(chkCenterX.Checked) {
				// For example, a bounds width of 827 and an image width of 669 give X = 79.
				picRectangle.X=(pageSettings.Bounds.Width-picRectangle.Width)/2;
			}
			else
				picRectangle.X=(int)(x * inchTocm);
			// y -----
			if(chkCenterY.Checked) {
				picRectangle.Y=(pageSettings.Bounds.Height-picRectangle.Height)/2;
			}
			else
				picRectangle.Y=(int)(y * inchTocm); 

			// keep coordinates for our use
			imageP.X=x;
			imageP.Y=y;
			// set margins
			pageSettings.Margins.Left=pageSettings.Margins.Right=imageP.X * 10; // in cm
			pageSettings.Margins.Top=pageSettings.Margins.Bottom=imageP.Y* 10;
			return true;
		}
		/// <summary>
		/// Converts the typed width and height to page units; for example, 170 × 3.937008 = 669.3,
		/// which truncates to 669. Returns false on a non-integer without changing picRectangle.
		/// </summary>
		private bool GetImageSize() {
			// get size of image
			int w,h;
			try {
				w=int.Parse(txtPicW.Text);
			} catch(Exception) {
				return false;
			}
			try {
				h=int.Parse(txtPicH.Text);
			} catch(Exception) {
				return false;
			}
			picRectangle.Width =(int) (w * inchTocm);
			picRectangle.Height=(int) (h* inchTocm);
			return true;
		}
		/// <summary>
		/// Size is computed before position because centering subtracts the new width and height
		/// from the page bounds.
		/// </summary>
		bool CheckImage() {
			if(!GetImageSize())
				return false;
			if(!GetImagePosition())
				return false;
			return true;
		}
		/// <summary>
		/// Starts with an offset of 20 on both axes and an image width that fills the page between
		/// equal side margins. For example, a bounds width of 827 gives 827 / 3.937008 = 210, so
		/// the width is 210 − 40 = 170, and at a ratio of 1.333 the height is 127.
		/// </summary>
		private void InitializeSettings() {
			// set coordinates
			imageP.X=20;  // x in cm
			imageP.Y=20; // y in cm
			// size
			imgRatio=(double)img.Width / img.Height;
			imageSize.Width=(int)(pageSettings.Bounds.Width/inchTocm)-imageP.X*2;
			imageSize.Height=(int)(imageSize.Width/imgRatio);
			// set values to textzones
			txtMarginY.Text=String.Format("{0}",imageP.X);
			txtMarginX.Text=String.Format("{0}",imageP.Y);
			txtPicW   .Text=String.Format("{0}",imageSize.Width);
			txtPicH   .Text=String.Format("{0}",imageSize.Height);
			// set margin
			pageSettings.Margins.Left=pageSettings.Margins.Right=imageP.X * 10; // in cm
			pageSettings.Margins.Top=pageSettings.Margins.Bottom=imageP.Y* 10;
		}
		/// <summary>
		/// Only updates imageSize and the size boxes; picRectangle takes the new size when
		/// CheckImage next runs. bSetting stays set, so with chkRatio checked these writes also
		/// pass through the size boxes' ratio handlers.
		/// </summary>
		private void onDynamicChange() {
			// fit the picture into the page between the margins
			if(chkRatio.Checked) {
				imageSize.Width=(int)(pageSettings.Bounds.Width/inchTocm)-imageP.X*2;
				imageSize.Height=(int)(imageSize.Width/imgRatio);
				// If the width-fitted height is taller than the page, the code fits to height
				// instead. For example, at a ratio of 0.5 the width 170 gives a height of 340, and
				// 340 × 3.937 = 1338 exceeds 1169. The height then becomes 296 − 40 = 256 and the
				// width 128.
				if(imageSize.Height*inchTocm>pageSettings.Bounds.Height) {
					imageSize.Height=(int)(pageSettings.Bounds.Height/inchTocm)-imageP.Y*2;
					imageSize.Width=(int)(imageSize.Height*imgRatio);
				}
			}
			else {
				// Without kept proportions, both sides fill the page minus twice the offset,
				// ignoring imgRatio.
				imageSize.Width=(int)(pageSettings.Bounds.Width/inchTocm)-imageP.X*2;
				imageSize.Height=(int)(pageSettings.Bounds.Height/inchTocm)-imageP.Y*2;
			}
			txtPicW   .Text=String.Format("{0}",imageSize.Width);
			txtPicH   .Text=String.Format("{0}",imageSize.Height);
		}
		#endregion

		#region "Control events"
			/// <summary>
			/// Shows the print dialog on the shared document and printer settings and disposes the
			/// dialog afterwards, even when it throws.
			/// </summary>
			private void printOKBtn_Click(object sender, System.EventArgs e) {
				// set default printer settings
				printDocument.DefaultPageSettings = pageSettings;
				// print document
				PrintDialog printDialog1 = new PrintDialog();
				try {
					printDialog1.Document = printDocument;
					printDialog1.PrinterSettings=printerSettings;
					System.Windows.Forms.DialogResult res=printDialog1.ShowDialog();
				} catch(InvalidPrinterException ex) {
					System.Windows.Forms.DialogResult res=System.Windows.Forms.MessageBox.Show(ex.Message,App.Lookup.DisplayResources.PrinterErrorString,MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
				finally {
					printDialog1.Dispose();
				}
			}
			private void printButton_Click(object sender, System.EventArgs e) {
				// Invalid size or margin entries make the button do nothing.
				if(!CheckImage()) return;
				PageSetupDialog pageSetupDialog1 = new PageSetupDialog();
				try {
					// PageSetupDialog edits pageSettings in place, so an OK result already changes
					// the shared object.
					pageSetupDialog1.PageSettings = pageSettings;
					pageSetupDialog1.PrinterSettings=printerSettings;
					pageSetupDialog1.AllowOrientation=true;
					pageSetupDialog1.AllowMargins=true;
					if(pageSetupDialog1.ShowDialog()==DialogResult.OK) {
						// The margin boxes are refilled with the page margins divided by 10 while
						// their handlers are silenced, so stretch mode recomputes once,
						// explicitly, below.
						bSetting=false;
						txtMarginY.Text=String.Format("{0}",(int)(pageSettings.Margins.Left/10));
						txtMarginX.Text=String.Format("{0}",(int)(pageSettings.Margins.Top /10));
						bSetting=true;
						if(chkStretch.Checked) {
							if(GetImagePosition()) onDynamicChange();
						}
					}
				} catch(InvalidPrinterException ex) {
					System.Windows.Forms.DialogResult res=System.Windows.Forms.MessageBox.Show(ex.Message,App.Lookup.DisplayResources.PrinterErrorString,MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
				finally {
					pageSetupDialog1.Dispose();
				}
			}
			private void pageSetupButton_Click(object sender, System.EventArgs e) {
				if(!CheckImage()) return;
				// make a print preview
				PrintPreviewDialog preview=new PrintPreviewDialog();
				try {
					// The preview renders through onPrintPage using the picRectangle that
					// CheckImage has just refreshed.
					preview.Document=printDocument;
					preview.ShowDialog();
				} catch(InvalidPrinterException ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message,App.Lookup.DisplayResources.PrinterErrorString,MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
				finally {
					preview.Dispose();
				}
			}

			private void prevBtn_Click(object sender, System.EventArgs e) {
				// si impossible à mettre en place les valeurs
				// retour
				if(CheckImage()) {
					// make print dialog
					printDocument.DefaultPageSettings = pageSettings;
					PrintDialog printDialog1 = new PrintDialog();
					try {
						printDialog1.Document = printDocument;
						printDialog1.PrinterSettings=printerSettings;
						// Printing starts only when the user confirms the print dialog.
						if(printDialog1.ShowDialog()==DialogResult.OK)
							printDocument.Print();
					} catch(InvalidPrinterException ex) {
						System.Windows.Forms.MessageBox.Show(ex.Message,App.Lookup.DisplayResources.PrinterErrorString,MessageBoxButtons.OK,MessageBoxIcon.Error );
					}
					finally {
						printDialog1.Dispose();
					}
				}
			}
			private void cmdCancel_Click(object sender, System.EventArgs e) {
				// Setting DialogResult closes the modal form with OK.
				this.DialogResult=DialogResult.OK;
			}
			private void chkStretch_CheckedChanged(object sender, System.EventArgs e) {
				if(chkStretch.Checked) {
					// Stretching needs valid margin entries; otherwise the box is unchecked again,
					// which re-enters this handler and re-enables the controls.
					if(!GetImagePosition()) {
						chkStretch.Checked=false;
						return;
					}
					// The size is computed from the margins here, so the manual size and centering
					// controls are disabled.
					chkCenterX.Enabled=chkCenterY.Enabled=false;
					txtPicW.Enabled=txtPicH.Enabled=false;
					onDynamicChange();
				}
				else {
					chkCenterX.Enabled=chkCenterY.Enabled=true;
					txtPicW.Enabled=txtPicH.Enabled=true;
				}
			}
			private void txtPicW_TextChanged(object sender, System.EventArgs e) {
				int w=0;
				// This handler acts only when proportions are kept and the text was typed by the
				// user rather than written by code.
				if((!chkRatio.Checked) || !bSetting) return;
				try {
					w=int.Parse(txtPicW.Text);
				} catch(Exception) {
				}
				// An unparseable or zero width leaves the height unchanged.
				if(w==0) return;
				int h=(int)(w / imgRatio);
				// Clearing bSetting stops txtPicH_TextChanged from deriving the width back from
				// this height.
				bSetting=false;
				txtPicH.Text=String.Format("{0}",h);
				bSetting=true;
			}

			private void txtPicH_TextChanged(object sender, System.EventArgs e) {
				int w;
				int h=0;
				if((!chkRatio.Checked) || !bSetting) return;
				try {
					h=int.Parse(txtPicH.Text);
				} catch(Exception) {
				}
				if(h==0) return;
				// Truncation can drift by one; for example, a height of 127 at a ratio of 1.333
				// gives a width of 169, not 170.
				w=(int)(imgRatio * h);
				bSetting=false;
				txtPicW.Text=String.Format("{0}",w);
				bSetting=true;
			}
			private void txtMarginY_TextChanged(object sender, System.EventArgs e) {
				// Margin edits resize the image only in stretch mode; otherwise they take effect
				// at the next CheckImage.
				if(chkStretch.Checked && bSetting) {
					if(GetImagePosition()) onDynamicChange();
				}
			}

			private void txtMarginX_TextChanged(object sender, System.EventArgs e) {
				if(chkStretch.Checked && bSetting) {
					if(GetImagePosition()) onDynamicChange();
				}
			}

			private void chkRatio_CheckedChanged(object sender, System.EventArgs e) {
				int w=0;
				// Only checking the box acts, deriving the height from the current width;
				// unchecking leaves both sizes as they are.
				if(!chkRatio.Checked	|| !bSetting) return;
				try {
					w=int.Parse(txtPicW.Text);
				} catch(Exception) {
				}
				if(w==0) return;
				int h=(int)(w / imgRatio);
				bSetting=false;
				txtPicH.Text=String.Format("{0}",h);
				bSetting=true;
			}
		#endregion


	}
}
