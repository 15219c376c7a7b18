/*
 * Sends the checked thumbnails either into a PowerPoint presentation, one blank slide per image
 * with a caption text box, or as raw files into a chosen folder. Image bytes come from the
 * IMediaSupplier given to the constructor, keyed by the integer that SetImagesThumbnails stores in
 * each list item's Tag. The PowerPoint path starts or reuses the application, switches the thread
 * culture to PowerPoint's UI language, picks or creates a presentation, adds the slides and then
 * sets the culture back. The COM objects live in fields, so later exports reuse the same
 * application and slides collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using Microsoft.Office.Interop.PowerPoint;

namespace Brividor.ImageToolsLibrary
{
public partial class PowerpointExporterForm : Form
{
	/// <summary>
	/// Parsed again from the text boxes at the start of each PowerPoint export. TryParse leaves 0
	/// on bad input, and a limit of 0 turns that size limit off because the scaling code checks for
	/// values above 0.
	/// </summary>
	int _exportWidth;
	int _exportHeight;
	int _exportOffsetX;
	int _exportOffsetY;
	List<int> _imageIDs = new List<int>();
	IMediaSupplier _imageSupplier = null;
	System.Globalization.CultureInfo _savedCultInfo;
	/// <summary>
	/// Slide size in points, copied from PageSetup by RinniSetPresentation and used for centering.
	/// </summary>
	SizeF _pbSizeF = SizeF.Empty;
	
	/// <summary>
	/// Cached across exports; RinniStartPowerpoint clears the presentation and slides fields
	/// whenever it creates a new application.
	/// </summary>
	Microsoft.Office.Interop.PowerPoint.Application _objPowerpntApp;
	Presentations _objPresSet;
	Microsoft.Office.Interop.PowerPoint._Presentation _objPres;
	Slides _objSlides;
	Microsoft.Office.Interop.PowerPoint._Slide _objSlide;
	TextRange _objTextRng;

	public PowerpointExporterForm(IMediaSupplier imageSupplier)
	{
		_imageSupplier = imageSupplier;
		InitializeComponent();
		
		//-- syncronize fonts
		_fontDialog.Font = _btnFont.Font;
		_btnFont.Font = _fontDialog.Font;
	}

	/// <summary>
	/// Item i gets ids[i] as its Tag, so both lists must be in the same order. A count mismatch
	/// throws before the list is cleared.
	/// </summary>
	public void SetImagesThumbnails(ImageList largeImageList, List<ListViewItem> items, List<int> ids)
	{
		if (ids.Count != items.Count) throw new Exception("Images and ID's does not match");
	
		_listView.LargeImageList = largeImageList;
		_listView.Items.Clear();
		int cnt = 0;
		foreach (ListViewItem lvi in items)
		{
			ListViewItem lvitem = _listView.Items.Add(lvi.Text, lvi.ImageIndex);
			lvitem.Tag = ids[cnt++];
		}
	}
	
	void ExportImagesToPowerpoint()
	{
		bool w_valid = Int32.TryParse(_tbWidth.Text, out _exportWidth);
		bool h_valid = Int32.TryParse(_tbHeight.Text, out _exportHeight);
		Int32.TryParse(_tbOffsetX.Text, out _exportOffsetX);
		bool y_valid = Int32.TryParse(_tbOffsetY.Text, out _exportOffsetY);

		try
		{
			RinniStartPowerpoint();
			SetThreadCultureInfo();

			Microsoft.Office.Interop.PowerPoint.Presentation active_presentation = null;
			// The Presentations collection is 1-based, so index 1 is the first open presentation.
			// Any error here leaves active_presentation null.
			try { if (_objPowerpntApp.Presentations.Count > 0) active_presentation = _objPowerpntApp.Presentations[1]; }
			catch { }
			
			// A new presentation is made unless "use active" is checked and one is open. If
			// _objSlides is still set from an earlier export, the current slides are kept.
			if (!_cbxUseActive.Checked)CreateNewPresentation();
			else if (active_presentation == null) CreateNewPresentation();
			else if (_objSlides == null)
			{
				_objPres = active_presentation;
				RinniSetPresentation();
			}
			
			foreach (ListViewItem item in _listView.Items)
			{
				if (item.Checked)
				{			
					try
					{	
						// The decoded image is copied into a Bitmap so it can be disposed at once.
						// A failure on one item shows a message and the loop goes on.
						MediaContainer container = _imageSupplier.SupplyMedia((int)item.Tag);
						Image img = ImageToolsHelper.ByteArrayToImage(container.data);
						Bitmap bmp = new Bitmap(img);
						img.Dispose();
						
						RinniAddSlide(bmp, item.Text);
						bmp.Dispose();
					}
					catch { MessageBox.Show("Can't build or open document for exporting item: " + item.Text); }
				}
			}
			
			SetBackThreadCulture();
		}
		catch(Exception ex)	{ MessageBox.Show(ex.Message, "ERROR: Can't create powerpoint document. "); } 
	}
	
	void ExportImagesToFolder()
	{
		// Cancel ends the export. Each checked item is written under the container's file name, so
		// a file of the same name in that folder is replaced.
		FolderBrowserDialog dlg = new FolderBrowserDialog();
	
		if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) 
		{ 
			dlg.Dispose(); 
			return; 
		}
		
		string folder = dlg.SelectedPath;
		dlg.Dispose();		
		
		foreach (ListViewItem item in _listView.Items)
		{
			if (item.Checked)
			{			
				try
				{	
					MediaContainer container = _imageSupplier.SupplyMedia((int)item.Tag);
					byte[] data = container.data;
					string file_name = container.fileNameWithExtension;
					File.WriteAllBytes(folder + "\\" + file_name, data);
				}
				catch { DialogResult dr = MessageBox.Show("Can't export image: " + item.Text); }
			}
		}
	}
	
	void RinniStartPowerpoint()
	{
		// An HWND of 0 is taken as a closed application, which forces a new instance and the reset
		// of the cached objects.
		if (_objPowerpntApp == null || _objPowerpntApp.HWND == 0)
		{
			_objPowerpntApp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
			_objPresSet = null;
			_objPres = null;
			_objSlides = null;
		}		
	}
	
	void SetBackThreadCulture()
	{
		System.Threading.Thread.CurrentThread.CurrentCulture = _savedCultInfo;
	}
		
	void SetThreadCultureInfo()
	{
		// Must run after RinniStartPowerpoint because it reads the application. The old culture is
		// stored for SetBackThreadCulture.
		int cul_id = _objPowerpntApp.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI);
		_savedCultInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
		System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cul_id);
	}
					
	void CreateNewPresentation()
	{
		_objPowerpntApp.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
		_objPresSet = _objPowerpntApp.Presentations;
		_objPres = _objPresSet.Add(Microsoft.Office.Core.MsoTriState.msoTrue);
		RinniSetPresentation();
	}
		
	void RinniSetPresentation()
	{
		// int.Parse throws on a bad slide size, and the outer handler in ExportImagesToPowerpoint
		// shows that error.
		_objPres.PageSetup.SlideWidth = int.Parse(_tbPptWidth.Text);
		_objPres.PageSetup.SlideHeight = int.Parse(_tbPptHeight.Text);
		_pbSizeF.Width = _objPres.PageSetup.SlideWidth;
		_pbSizeF.Height = _objPres.PageSetup.SlideHeight;
	
		_objSlides = _objPres.Slides;
	}
	
	/// <summary>
	/// RinniAddImage must run first because it creates the slide and sets _objSlide.
	/// </summary>
	void RinniAddSlide(Image image, string item_name)
	{
		RinniAddImage(item_name);
	
		PointF pbLocationF = new PointF(Single.Parse(_tbTextX.Text), Single.Parse(_tbTextY.Text));
		RectangleF rectF = RectangleF.Empty;
	
		rectF.Size = image.Size;

		//-- maximizeToRight
		if (_cbxMaximizeWidth.Checked)
		{
			// This block only enlarges and the next two only shrink. For example, 400x300 with
			// width 800 and height 500 grows to 800x600, then the height limit gives factor 1.2
			// and 666x500.
			if (_exportWidth > 0  &&  rectF.Width < _exportWidth)
			{
				double factor = rectF.Width / (double)_exportWidth;
				rectF.Width = _exportWidth;
				rectF.Height = (int)(rectF.Height / factor);
			}
				
			if (_exportHeight > 0  &&  rectF.Height < _exportHeight)
			{
				double factor = rectF.Height / (double)_exportHeight;
				rectF.Width = (int)(rectF.Width / factor);
				rectF.Height = _exportHeight;
			}
		}
		
		//-- scale to maximal width/height
		if (_exportWidth > 0  &&  rectF.Width > _exportWidth)
		{
			double factor = rectF.Width / (double)_exportWidth;
			rectF.Width = _exportWidth;
			rectF.Height = (int)(rectF.Height / factor);
		}
		
		if (_exportHeight > 0  &&  rectF.Height > _exportHeight)
		{
			double factor = rectF.Height / (double)_exportHeight;
			rectF.Width = (int)(rectF.Width / factor);
			rectF.Height = _exportHeight;
		}
		
		//-- centerVertical
		if (_cbxCenterVertical.Checked)
		{
			// Centers in the space below the caption. With slide height 540, text Y 40 and image
			// height 300: 40 + (540 - 300 - 40) / 2 = 140.
			rectF.Y = pbLocationF.Y + (_pbSizeF.Height - rectF.Height - pbLocationF.Y) / 2;
		}
		else
		{
			rectF.Y = Single.Parse(_tbOffsetY.Text);
		}
		
		//-- centerHorizontal
		if (_cbxCenterHorizontal.Checked)
		{
			// Uses the full slide width and ignores the caption's X.
			rectF.X = (_pbSizeF.Width - rectF.Width) / 2;
		}
		else
		{
			rectF.X = Single.Parse(_tbOffsetX.Text);
		}
	
		// The image goes through a PNG in the current directory named by the clock time.
		// AddPicture embeds it, with no link to the file, so the file can be deleted right away.
		string filename = Directory.GetCurrentDirectory() + "\\" + DateTime.Now.ToString("HH_mm_ss") + ".png";
		image.Save(filename, ImageFormat.Png);
		
		Microsoft.Office.Interop.PowerPoint.Shape oShape = _objSlide.Shapes.AddPicture(filename , Microsoft.Office.Core.MsoTriState.msoFalse , Microsoft.Office.Core.MsoTriState.msoTrue, rectF.Left, rectF.Top, rectF.Width, rectF.Height);
		
		File.Delete(filename);
	}
	
	void RinniAddImage(string image_name)
	{
		PointF pbLocationF = new PointF(Single.Parse(_tbTextX.Text), Single.Parse(_tbTextY.Text));
	
        // Appended after the last slide with a blank layout, and the slide stops following the
        // master background.
        _objSlide = _objSlides.Add(_objSlides.Count + 1, Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutBlank);
        _objSlide.FollowMasterBackground = Microsoft.Office.Core.MsoTriState.msoFalse;
        // PowerPoint's RGB keeps red in the low byte. R=255, G=128, B=0 gives 0 + 32768 + 255 =
        // 33023.
        _objSlide.Background.Fill.ForeColor.RGB = (_btnBackgroundColor.BackColor.B << 16) + (_btnBackgroundColor.BackColor.G << 8) + _btnBackgroundColor.BackColor.R;

		// The 1000x1000-point caption box sits at the text X/Y fields.
		Microsoft.Office.Interop.PowerPoint.Shape oShape = _objSlide.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, pbLocationF.X, pbLocationF.Y , 1000f, 1000f);
		
        _objTextRng = oShape.TextFrame.TextRange;
        _objTextRng.Text = image_name;
        // The bold, italic and underline flags of the button font are mapped to tri-state values.
        if (_btnFont.Font.Bold) _objTextRng.Font.Bold = Microsoft.Office.Core.MsoTriState.msoTrue; else _objTextRng.Font.Bold = Microsoft.Office.Core.MsoTriState.msoFalse;
        if (_btnFont.Font.Italic) _objTextRng.Font.Italic = Microsoft.Office.Core.MsoTriState.msoTrue; else _objTextRng.Font.Italic = Microsoft.Office.Core.MsoTriState.msoFalse;
        _objTextRng.Font.Name = _btnFont.Font.Name;
        _objTextRng.Font.Size = _btnFont.Font.Size;
        if (_btnFont.Font.Underline) _objTextRng.Font.Underline = Microsoft.Office.Core.MsoTriState.msoTrue; else _objTextRng.Font.Underline = Microsoft.Office.Core.MsoTriState.msoFalse;
	}

//-- events -------------------------------------------------------------
	void _btnBackgroundColor_Click(object sender, EventArgs e)
	{
		ColorDialog dlg = new ColorDialog();
		dlg.Color = _btnBackgroundColor.BackColor;
		// The button's BackColor is the store for the slide background that RinniAddImage reads.
		if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) _btnBackgroundColor.BackColor = dlg.Color;
		dlg.Dispose();
	}
	
	void _btnExport_Click(object sender, EventArgs e)
	{
		ExportImagesToPowerpoint();
	}
	
	void _btnToFolder_Click(object sender, EventArgs e)
	{
		ExportImagesToFolder();
	}
	
	void _btnFont_Click(object sender, EventArgs e)
	{
		// The dialog starts from the button font, which holds the caption font.
		_fontDialog.Font = _btnFont.Font;
		if (_fontDialog.ShowDialog() == DialogResult.OK)
		{
			_btnFont.Font = _fontDialog.Font;
		}
	}
	
}


}
