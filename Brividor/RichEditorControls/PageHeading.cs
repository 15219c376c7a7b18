/*
 * Presents an editable page heading, an optional image beside RTF text, as a user control, and
 * also prints or measures it for paged output. HeadingInfo holds the content and sizes. The
 * setters of PageHeading write into it and call FormatHeading, which loads the RTF into the inner
 * AdvRichTextBox, measures it and resizes the control, while the Paint handler draws the image
 * beside the text. Clicking the control or its text box opens HeadingDetailsDialog; an accepted
 * edit replaces headingInfo, reformats and raises OnHeadingModified. The printing methods convert
 * screen pixels and hundredths of an inch into the twips that the text box's Print and
 * MeasureRtfTextPrinting take, and HeadingInfo serializes itself, shrinking large images, and
 * clones with its own image copy.
 */
namespace Brividor.RichEditorControls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
	using System.Runtime.Serialization;
	using System.Collections.Generic;

	/// <summary>
	/// Summary description for PageHeading.
	/// </summary>
	public class PageHeading : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the heading that is shown and printed. The constructor creates a default one and
		/// the HeadingInfo setter replaces null with a new one, so the members here dereference it
		/// without checking for null.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private HeadingInfo headingInfo;
		private AdvRichTextBox textBox;
		/// <summary>
		/// A 1x1 panel that the click handlers give focus to, taking focus off the text box.
		/// </summary>
		private System.Windows.Forms.Panel viewHider;
		/// <summary>
		/// Only its Height is used: FormatHeading caps the measured text height with it, while the
		/// width comes from headingInfo.rtfTextSize.
		/// </summary>
		private System.Drawing.Size availableSize = new Size(10000,10000);
		private string headingTitle = "";
		/// <summary>
		/// Set by the PageWidth property, or by the RequestPageWidth handler just before the
		/// details dialog opens, and handed to that dialog.
		/// </summary>
		private int pageWidth = 0;

		/// <summary>
		/// Kept across dialog sessions: the dialog receives this list and it is read back after the
		/// dialog closes, whether or not the dialog was accepted.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private List<HeadingInfo> savedHeadingInfos = new List<HeadingInfo>();

		/// <summary>
		/// When handled, its returned value replaces pageWidth each time the details dialog is
		/// about to open.
		/// </summary>
		public event PageWidthRequestHandler RequestPageWidth;

		/// <summary>
		/// Raised with null event args before the details dialog is built, and only after the
		/// printer check passes.
		/// </summary>
		public event EventHandler OpeningDialog;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PageHeading()
		{
			InitializeComponent();
			headingInfo = new HeadingInfo();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.viewHider = new System.Windows.Forms.Panel();
			this.textBox = new AdvRichTextBox();
			this.SuspendLayout();
			// 
			// viewHider
			// 
			this.viewHider.Location = new System.Drawing.Point(3, 173);
			this.viewHider.Name = "viewHider";
			this.viewHider.Size = new System.Drawing.Size(1, 1);
			this.viewHider.TabIndex = 1;
			// 
			// textBox
			// 
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox.Location = new System.Drawing.Point(10, 10);
			this.textBox.Name = "textBox";
			this.textBox.SelectionAlignment = TextAlign.Left;
			this.textBox.Size = new System.Drawing.Size(395, 164);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";
			this.textBox.Click += new System.EventHandler(this.textBox_Click);
			// 
			// PageHeading
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.viewHider);
			this.Name = "PageHeading";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Size = new System.Drawing.Size(415, 184);
			this.Click += new System.EventHandler(this.PageHeading_Click);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PageHeading_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public List<HeadingInfo> SavedHeadingInfos
		{
			get
			{
				return this.savedHeadingInfos;
			}
			set
			{
				this.savedHeadingInfos = value;
			}
		}
		/// <summary>
		/// Changing it does not reformat; the next FormatHeading call uses the new height.
		/// </summary>
		public Size AvailableSize
		{
			get
			{
				return availableSize;
			}
			set
			{
				availableSize = value;
			}
		}
		/// <summary>
		/// control's text background material design
		/// </summary>
		public Color TextBackground
		{
			set
			{
				this.textBox.BackColor = value;
			}
			get
			{
				return this.textBox.BackColor;
			}
		}
		/// <summary>
		/// control's text colour material design
		/// </summary>
		public Color TextColour
		{
			set
			{
				this.textBox.ForeColor = value;
			}
			get
			{
				return this.textBox.ForeColor;
			}
		}
		/// <summary>
		/// control's components margin material design
		/// </summary>
		public int ComponentsMargin
		{
			set
			{
				// Each content setter writes into headingInfo and reformats at once, so setting
				// several properties in a row re-measures the RTF each time.
				this.headingInfo.componentsMargin = value;
				this.FormatHeading();
			}
			get
			{
				return this.headingInfo.componentsMargin;
			}
		}
		/// <summary>
		/// control's image material design
		/// </summary>
		public Image Image
		{
			set
			{
				this.headingInfo.image = value;
				this.FormatHeading();
			}
			get
			{
				return this.headingInfo.image;
			}
		}
		/// <summary>
		/// control's rtf text text material design
		/// </summary>
		public string RtfText
		{
			set
			{
				this.headingInfo.rtfText = value;
				this.FormatHeading();
			}
			get
			{
				return this.headingInfo.rtfText;
			}
		}
		public int PageWidth
		{
			set
			{
				this.pageWidth = value;
			}
			get 
			{
				return this.pageWidth;
			}
		}
		/// <summary>
		/// control's rtf text size material design
		/// </summary>
		public Size RtfTextSize
		{
			set
			{
				// The width written here bounds the text measure; FormatHeading then overwrites
				// rtfTextSize with the measured size.
				this.headingInfo.rtfTextSize = value;
				this.FormatHeading();
			}
			get
			{
				return this.headingInfo.rtfTextSize;
			}
		}

		/// <summary>
		/// control's image size material design
		/// </summary>
		public Size ImageSize
		{
			set
			{
				this.headingInfo.imageSize = value;
				this.FormatHeading();
			}
			get
			{
				return this.headingInfo.imageSize;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeadingInfo HeadingInfo
		{
			set
			{
				// A null value is replaced with a fresh default HeadingInfo; if creating it
				// throws, the message is shown and no reformat happens.
				this.headingInfo = value;
				if(this.headingInfo == null)
				{
					try
					{
						this.headingInfo = new HeadingInfo();
					}
					catch(Exception e)
					{
						// message the user "Couldn't create a new heading info: e.Message"
						MessageBox.Show(e.Message, "Couldn't create a new heading info");
						return;
					}
				}
				this.FormatHeading();
			}
			get
			{
				return this.headingInfo;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AdvRichTextBox TextBox
		{
			get
			{
				return textBox;
			}
		}
		/// <summary>
		/// Write-only; the value is only passed to the details dialog.
		/// </summary>
		public string HeadingTitle
		{
			set
			{
				this.headingTitle = value;
			}
		}
		/// <summary>
		/// to update control's look according to heading info design
		/// </summary>
		public void FormatHeading()
		{
			Size newSize = new Size();
			// updating rtf text box
			textBox.Rtf = this.headingInfo.rtfText;
			// dealing with text box's size
			Size availableTextSize = new Size(this.headingInfo.rtfTextSize.Width, availableSize.Height);
			this.headingInfo.rtfTextSize = textBox.MeasureRtfTextRendering(this, availableTextSize);
			// A non-empty measure gets 12 extra pixels of height; an empty one stays 0x0.
			if(!this.headingInfo.rtfTextSize.IsEmpty)
				this.headingInfo.rtfTextSize.Height += 12;			
			
			// calculating available size
			newSize.Height = this.headingInfo.rtfTextSize.Height + this.Padding.Vertical + 4;
			newSize.Width = this.Padding.Horizontal + this.headingInfo.rtfTextSize.Width + 4;


			textBox.Left = this.Padding.Left;
			textBox.Top = this.Padding.Top;
			textBox.Size = this.headingInfo.rtfTextSize;

			// dealing with image size
			if(this.headingInfo.image != null)
			{
				// positioning rtf text box
				this.textBox.Size = this.headingInfo.rtfTextSize;
				// With an image, the text moves right past the image and margin. For example, an
				// 80x100 image with margin 20 puts the text at 10 + 80 + 20 = 110 and widens the
				// control to 424, and since 100 + 20 + 4 = 124 exceeds 86, the control becomes 124
				// tall.
				textBox.Left = this.Padding.Left + this.headingInfo.imageSize.Width + this.headingInfo.componentsMargin;
				// measuring window size
				newSize.Width += (this.headingInfo.imageSize.Width + this.headingInfo.componentsMargin);
				int newHeight = this.headingInfo.imageSize.Height + this.Padding.Vertical + 4;
				if(newHeight > newSize.Height)
					newSize.Height = newHeight;
			}
			
			this.Size = newSize;

            this.Invalidate(); // Force redrawing
		}
		/// <summary>
		/// To print the heading
		/// </summary>
		/// <param name="printArgs">PrintPageEventArgs</param>
		/// <param name="location">Point location</param>
		public void PrintHeading(PrintPageEventArgs printArgs, Point location, SizeF availableSize)
		{
			// Forwards the page's graphics and bounds; MarginBounds and PageBounds are in
			// hundredths of an inch.
			this.PrintHeading(printArgs.Graphics, printArgs.MarginBounds, printArgs.PageBounds, location, availableSize);
		}
		/// <summary>
		/// To print the heading
		/// </summary>
		/// <param name="printG">Graphics printG</param>
		/// <param name="marginBounds">RectangleF marginBounds</param>
		/// <param name="pageBounds">RectangleF pageBounds</param>
		/// <param name="location">PointF location</param>
		public void PrintHeading(Graphics printG, RectangleF marginBounds, RectangleF pageBounds, PointF location, SizeF availableSize)
		{
			// The control's screen DPI gives two factors: unitsFactor turns pixels into twips
			// (1440 per inch) and pixelsFactor turns pixels into hundredths of an inch. At 96 DPI
			// these are 15 and about 1.04.
			Graphics g = this.CreateGraphics();
			double unitsFactor = 1440.0f/g.DpiX;
			double pixelsFactor = 100.0f/g.DpiX;
			g.Dispose();
			// setting up a rectangle with text bounds
			RectangleF rectText = new RectangleF();
			// location is in hundredths of an inch, so multiplying by 14.4 gives twips for the
			// text rectangle, while DrawImage below takes location unconverted.
			rectText.X = (float)(location.X * 14.4);
			rectText.Y = (float)(location.Y * 14.4);
			// With no available size, the text spans the margin width and the on-screen text box
			// height, both converted to twips; otherwise the given size, in hundredths, is
			// converted.
			if(availableSize.IsEmpty)
			{
				rectText.Width = (float)(marginBounds.Width * 14.4);
				rectText.Height = (float)(this.textBox.Height * unitsFactor);
			}
			else
			{
				rectText.Width = (float)(availableSize.Width * 14.4);
				rectText.Height = (float)(availableSize.Height * 14.4);
			}

			// drawing the heading image
			if(this.headingInfo.image != null)
			{
				// The image prints at its on-screen pixel size converted to hundredths, so a
				// 96-pixel-wide image at 96 DPI prints 100 hundredths, one inch, wide.
				SizeF imageSize = new SizeF((float)(this.headingInfo.imageSize.Width * pixelsFactor), (float)(this.headingInfo.imageSize.Height * pixelsFactor));
				printG.DrawImage(this.headingInfo.image, location.X, location.Y, imageSize.Width, imageSize.Height);
				float cMargin = (float)(this.headingInfo.componentsMargin *  pixelsFactor);
				// The image width plus margin, in hundredths, is turned into twips and taken off
				// the left of the text rectangle, keeping its right edge where it was.
				float deltaX = (float)((imageSize.Width + cMargin) * 14.4);
				rectText.X += deltaX;
				rectText.Width -= deltaX;

			}
			// now we display the rtf
			int numPrinted = textBox.Print(0, textBox.TextLength, rectText, printG, pageBounds);
		}
		
		/// <summary>
		/// Renders the heading into a new bitmap of the given size on a white fill, using the
		/// bitmap's full area as both margin and page bounds. The text background is forced to
		/// white during the print and restored afterwards, and disposing the returned bitmap is
		/// left to the caller.
		/// </summary>
		public Bitmap PrintToImage(int width, int height)
		{
			Color bckBuffer = this.TextBackground;
			this.TextBackground = Color.White;
						
			Bitmap image = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(image);
			RectangleF bounds = new RectangleF(0,0, width, height);
			g.FillRectangle(Brushes.White, bounds);
			this.PrintHeading(g, bounds, bounds, PointF.Empty, SizeF.Empty);
			g.Dispose();

			this.TextBackground = bckBuffer;
			return image;
		}

		public SizeF MeasureHeadingPrinting(PrintPageEventArgs printArgs, SizeF availableSize)
		{
			return this.MeasureHeadingPrinting(printArgs.Graphics, printArgs.MarginBounds, availableSize);
		}
		public SizeF MeasureHeadingPrinting(Graphics printG, Rectangle marginBounds, SizeF availableSize)
		{
			// Widens the integer margin rectangle to RectangleF so that the overload below does
			// the work.
			return this.MeasureHeadingPrinting(printG, (RectangleF)marginBounds, availableSize);
		}
		/// <summary>
		/// Returns the printed size in hundredths of an inch: the text is measured in twips and
		/// divided back by 14.4, then the image width and margin are added, and the height is the
		/// larger of the text and image heights.
		/// </summary>
		public SizeF MeasureHeadingPrinting(Graphics printG, RectangleF marginBounds, SizeF availableSize)
		{
			Graphics g = this.CreateGraphics();
			double unitsFactor = 1440.0f/g.DpiX;
			double pixelsFactor = 100.0f/g.DpiX;
			g.Dispose();
			
			// Unlike PrintHeading, the image size and margin are added here whether or not image
			// is null.
			SizeF imageSize = new SizeF((float)(this.headingInfo.imageSize.Width * pixelsFactor), (float)(this.headingInfo.imageSize.Height * pixelsFactor));
			SizeF textSize = new SizeF();
			if(availableSize.IsEmpty)
			{
				// As in PrintHeading, the margin width is scaled by 14.4 into twips.
				textSize.Width = (float)(marginBounds.Width * 14.4);
				textSize.Height = (float)(this.textBox.Height * unitsFactor);
			}
			else
			{
				textSize.Width = (float)(availableSize.Width * 14.4);
				textSize.Height = (float)(availableSize.Height * 14.4);
			}
			// Measures from the margin's top-left corner within the twips bounds, and the result
			// is also in twips.
			textSize = this.textBox.MeasureRtfTextPrinting(printG, marginBounds.Location, textSize);
			textSize.Width = textSize.Width / 14.4f;
			textSize.Height = textSize.Height / 14.4f;

			float cMargin = (float)(this.headingInfo.componentsMargin * pixelsFactor);
			// Text shorter than the image takes the image's height, since the two sit side by
			// side.
			if(textSize.Height < imageSize.Height)
				textSize.Height = imageSize.Height;
			
			SizeF headingSize = new SizeF(textSize.Width + imageSize.Width + cMargin, textSize.Height);

			return headingSize;
		}
		
		#region User Interface
		/// <summary>
		/// user can modify the page heading throuhg a dialog
		/// </summary>
		public void PopHeadingsDetails()
		{
			// If the printer check fails, an error is shown and nothing else runs, neither
			// OpeningDialog nor the dialog.
			if(!PrintingHelper.CheckForPrinters())
			{
				DialogResult diaRes = MessageBox.Show("The print system is not configured correctly on this computer. Please contact Technical Support", "Error - No Recognised Printers Configured", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// let the owner get ready
			this.OpeningDialog?.Invoke(this,null);
			// and we set the right page width if a handler was there
			if(this.RequestPageWidth != null)
				this.pageWidth = RequestPageWidth();

			// The dialog receives a reference to the current headingInfo object.
			HeadingDetailsDialog headingDetailsDialog = new HeadingDetailsDialog(this.headingInfo, this.headingTitle, this.pageWidth);
			if(this.savedHeadingInfos != null)
				headingDetailsDialog.SavedHeadingInfos = this.savedHeadingInfos;
			if(headingDetailsDialog.ShowDialog() == DialogResult.OK)
			{
				// On OK, the dialog's HeadingInfo replaces the current one, the control is
				// reformatted and OnHeadingModified fires with null args.
				this.headingInfo = headingDetailsDialog.HeadingInfo;
				this.FormatHeading();
                this.OnHeadingModified?.Invoke(this,null);
			}
			// The saved list is taken from the dialog even when the dialog was cancelled.
			this.savedHeadingInfos = headingDetailsDialog.SavedHeadingInfos;
			headingDetailsDialog.Dispose();
		}

		#endregion
        public event EventHandler OnHeadingModified;

        #region Draw and Click Events
        private void textBox_Click(object sender, System.EventArgs e)
		{
			// Focus goes to the 1-pixel viewHider panel both before and after the dialog, moving
			// it off the text box.
			bool bFocusedOk = this.viewHider.Focus();
			PopHeadingsDetails();
			bFocusedOk = this.viewHider.Focus();
		}

		private void PageHeading_Click(object sender, System.EventArgs e)
		{
			PopHeadingsDetails();
			bool bFocusedOk = this.viewHider.Focus();
		}

		/// <summary>
		/// Draws only the image, at the padding corner and at imageSize; the text box draws the RTF
		/// itself, and FormatHeading places it to the right of the image.
		/// </summary>
		private void PageHeading_Paint(object sender, PaintEventArgs e)
		{
			// drawing the heading image
			if(this.headingInfo.image != null)
				e.Graphics.DrawImage(this.headingInfo.image, 
					this.Padding.Left, 
					this.Padding.Top, 
					this.headingInfo.imageSize.Width, 
					this.headingInfo.imageSize.Height);
		}

		#endregion
	}

	/// <summary>
	/// Summary description for HeadingInfo.
	/// </summary>
	[Serializable]
	public class HeadingInfo : ISerializable, ICloneable, IDisposable
	{
		/// <summary>
		/// name of the page heading info
		/// </summary>
		public string headingName;
		/// <summary>
		/// aside image
		/// </summary>
		public Image image;
		/// <summary>
		/// rtf text
		/// </summary>
		public string rtfText;
		/// <summary>
		/// rctf text size
		/// </summary>
		public Size rtfTextSize;
		/// <summary>
		/// image size
		/// </summary>
		public Size imageSize;
		/// <summary>
		/// margin in between the image and the rtf text (horizontal)
		/// </summary>
		public int componentsMargin;
		/// <summary>
		/// constructor
		/// </summary>
		public HeadingInfo()
		{
			// A new heading has no image, empty text, empty sizes and a 20-pixel margin;
			// headingName stays null.
			rtfTextSize = new Size();
			imageSize = new Size();

			image = null;
			rtfText = "";
			componentsMargin = 20;
		}

		#region Serialisation
		public HeadingInfo(SerializationInfo info, StreamingContext ctxt)
		{
			image = (Image)info.GetValue("image", typeof(Image));
			imageSize = (Size)info.GetValue("imageSize", typeof(Size));
			rtfText = (string)info.GetValue("rtfText", typeof(string));
			rtfTextSize = (Size)info.GetValue("rtfTextSize", typeof(Size));
			componentsMargin = (int)info.GetValue("componentsMargin", typeof(int));
			// Every field except headingName is required; a missing headingName throws, and the
			// catch leaves an empty name.
			try
			{
				headingName = (string)info.GetValue("headingName", typeof(string));
			}
			catch
			{
				this.headingName = "";
			}
		}
		
		public Size TotalSize
		{
			get
			{
				// Adds the text and image widths without componentsMargin; for example, 300x62
				// text beside an 80x100 image gives 380x100.
				return new Size(rtfTextSize.Width + imageSize.Width, Math.Max(rtfTextSize.Height, imageSize.Height));
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// we don't need to save the full image
			if(image != null)
			{
				// Images whose pixel area exceeds 100000 and also exceeds the target area are
				// resampled to imageSize before saving. For example, a 1000x800 image (800000)
				// with an 80x100 target (8000) is shrunk. The field itself is replaced, so the
				// live object keeps the smaller bitmap afterwards.
				int oldImageSize = image.Size.Width * image.Size.Height;
				int newImageSize = imageSize.Width * imageSize.Height;
				if((oldImageSize > 100000) && (oldImageSize > newImageSize))
					this.image = new Bitmap(image,imageSize);
			}

			info.AddValue("image", image);
			info.AddValue("rtfText", rtfText);
			info.AddValue("rtfTextSize", rtfTextSize);
			info.AddValue("imageSize", imageSize);
			info.AddValue("componentsMargin", componentsMargin);
			info.AddValue("headingName", headingName);
		}

		#endregion 

		#region ICloneable Members

		/// <summary>
		/// Returns a new HeadingInfo with its own Bitmap copy of the image; the text, sizes, margin
		/// and name are assigned directly.
		/// </summary>
		public object Clone()
		{
			// to deep copy headningInfo
			HeadingInfo theClone = new HeadingInfo();
			theClone.componentsMargin = componentsMargin;
			theClone.headingName = headingName;
			try
			{
				// A null image makes the Bitmap constructor throw. The clone then keeps a null
				// image and an empty imageSize, because the size copy is skipped.
				theClone.image = new Bitmap(image);
				theClone.imageSize = imageSize;
			}
			catch
			{
				theClone.image = null;
			}
			theClone.rtfText = rtfText;
			theClone.rtfTextSize = rtfTextSize;
			
			return theClone;
		}


		#endregion
	
		#region IDisposable Members

        public void Dispose()
		{
			// Disposes the image and clears the field, so a second call does nothing.
			if(this.image != null)
			{
				this.image.Dispose();
				this.image = null;
			}
		}

		#endregion
	}
}
