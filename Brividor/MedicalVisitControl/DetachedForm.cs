/*
 * Shows a visit's media in a separate window, in one of three layouts: two images side by side,
 * one blended picture made from both, or RTF text in a rich editor. The constructors choose image
 * or text mode. RedrawControl and RedrawControl2 turn raw bytes (DICOM through a temporary file,
 * or ordinary image bytes) into img1 and img2 on the left and right picture panels. Thread_Load
 * draws img1 and img2 into picturePanelStrethed, with opacity taken from the track bar, and it is
 * rerun whenever viewMode is Third. Toolbar handlers switch layouts, fetch media through the
 * parent MedicalVisitControl in GetVisitMedia, and step the maximized form across monitors using
 * the sorted screens list.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.ImageToolsLibrary.Dicom;
using Brividor.RichEditorControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Appointments;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using App;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Detached window showing visit media on two panels
    /// </summary>
    public class DetachedForm : Form
    {
        /// <summary>
        /// DetachedForm constructor
        /// </summary>
        /// <param name="control">The father control</param>
        /// <param name="firstVisitMedia">Image resource</param>
        public DetachedForm(MedicalVisitControl control, VisitMediaPlusContent firstVisitMedia)
        {
            // Kept for GetVisitMedia, which asks this parent control for media and for its
            // database.
            this.medicalVisitControl = control;
            InitializeComponent();

            // Image mode: the right panel starts collapsed and is opened by RedrawControl2 once an
            // ordinary image is loaded there.
            picturePanel1.Visible = picturePanel2.Visible = true;
            richEditorControl1.Visible = richEditorControl2.Visible = false;
            splitContainer2.Panel2Collapsed = true;

            RedrawControl(firstVisitMedia);
            picturePanelStrethed.FitImageToSize =
            picturePanel1.FitImageToSize =
            picturePanel2.FitImageToSize = true;

            // These two menu items are hidden in both constructors; the panel toggles run through
            // leftPanelToolStripMenuItem and rightPanelToolStripMenuItem instead.
            screenToolStripMenuItem.Visible = fullToolStripMenuItem.Visible = false;
            // Fills screens and sets currentScreen from the form's Location as it stands while the
            // constructor runs.
            FindCurrentScreen();
        }

        /// <summary>
        /// RichEditorControl
        /// </summary>
        /// <param name="control">The MedicalVisitControl reference</param>
        /// <param name="rtf">Content to populate the rich editor control</param>
        public DetachedForm(MedicalVisitControl control, string rtf)
        {
            this.medicalVisitControl = control;
            InitializeComponent();

            //RichEditor
            picturePanel1.Visible = picturePanel2.Visible = false;
            richEditorControl1.Visible = richEditorControl2.Visible = true;
            splitContainer2.Panel2Collapsed = true;
            // Only the left editor receives the text; the right panel stays collapsed.
            richEditorControl1.RTFText = rtf;

            screenToolStripMenuItem.Visible = fullToolStripMenuItem.Visible = false;

            // Hides the split-view button, which has no images to show in text mode.
            originalToolStripSplitButton.Visible = false;

            FindCurrentScreen();
        }

        /// <summary>
        /// Index into the sorted screens list; it stays 0 when no screen rectangle contains the
        /// form's location.
        /// </summary>
        private int currentScreen;
        //Needed for changing display
        private List<Rectangle> screens = new List<Rectangle>();

        private MedicalVisitControl medicalVisitControl;

        /// <summary>
        /// It holds an image reference
        /// </summary>
        private Image img1, img2;

        /// <summary>
        /// Media last passed to RedrawControl and RedrawControl2.
        /// </summary>
        private VisitMediaPlusContent visitMedia1;
        private VisitMediaPlusContent visitMedia2;

        /// <summary>
        /// Set to First by the RTF button, Second by the split-view button and Third by the blend
        /// button; only Third makes a newly loaded image refresh the blend.
        /// </summary>
        private OptionChoice viewMode;

        /// <summary>
        /// Tempfile name is used for Dicom
        /// </summary>
        static string tempFileName = Path.GetTempFileName();
        /// <summary>
        /// Replaces img1 and the left panel's picture. A media type other than Dicom or Image is
        /// still stored in visitMedia1 but leaves the panel unchanged.
        /// </summary>
        private void RedrawControl(VisitMediaPlusContent med1)
        {
            visitMedia1 = med1;
            switch (med1.MediaType)
            {
                case MediaType.Dicom:
                    {
                        #region// Dicom
                        if (img1 != null) { img1.Dispose(); }
                        // DDecoder reads from a file name, so the bytes go to the shared temp path
                        // first and are deleted after decoding; if decoding throws, the exception
                        // reaches the caller.
                        File.WriteAllBytes(tempFileName, med1.Content);
                        DDecoder dDecoder = new DDecoder();
                        dDecoder.DicomFileName = tempFileName;
                        img1 = dDecoder.GetImage();
                        picturePanel1.Image = img1;
                        // Converts the decoder's pixel width into its reciprocal, for example a
                        // pixelWidth of 0.2 gives 5; because 1d forces double division, a width of
                        // 0 gives infinity instead of throwing.
                        picturePanel1.DotsPerMm = 1d / dDecoder.pixelWidth;
                        picturePanel1.Description = med1.Title;
                        picturePanel1.SetImageProperties(dDecoder.properties);
                        File.Delete(tempFileName);
                        #endregion
                    }
                    break;
                case MediaType.Image:
                    {
                        #region// jpeg, png, etc
                        if (img1 != null) { img1.Dispose(); }
                        img1 = ImageToolsHelper.ByteArrayToImage(med1.Content);
                        picturePanel1.Image = img1;
                        picturePanel1.Description = med1.Title;
                        var d = picturePanel1.SetImagePropertiesFromMetadata();
                        // Reopens the left panel in case it had been collapsed with the left-panel
                        // toggle.
                        splitContainer2.Panel1Collapsed = false;
                        #endregion
                    }
                    break;
            }
			
			// In blend mode, a new image must be redrawn into the blended panel, or that panel
			// would keep showing the old pair.
			if(viewMode==OptionChoice.Third)
			{
				Thread_Load();
			}
        }
        /// <summary>
        /// Mirrors RedrawControl for img2 and the right panel; for an ordinary image it opens
        /// Panel2, which the image constructor had collapsed.
        /// </summary>
        private void RedrawControl2(VisitMediaPlusContent med2)
        {
            visitMedia2 = med2;
            switch (med2.MediaType)
            {
                case MediaType.Dicom:
                    {
                        #region// Dicom
                        if (img2 != null) { img2.Dispose(); }
                        File.WriteAllBytes(tempFileName, med2.Content);
                        DDecoder dDecoder = new DDecoder();
                        dDecoder.DicomFileName = tempFileName;
                        img2 = dDecoder.GetImage();
                        picturePanel2.Image = img2;
                        picturePanel2.DotsPerMm = 1d / dDecoder.pixelWidth;
                        picturePanel2.Description = med2.Title;
                        picturePanel2.SetImageProperties(dDecoder.properties);
                        File.Delete(tempFileName);
                        #endregion
                    }
                    break;
                case MediaType.Image:
                    {
                        #region// jpeg, png, etc
                        if (img2 != null) { img2.Dispose(); }
                        img2 = ImageToolsHelper.ByteArrayToImage(med2.Content);
                        picturePanel2.Image = img2;
                        picturePanel2.Description = med2.Title;
                        var d = picturePanel2.SetImagePropertiesFromMetadata();
                        splitContainer2.Panel2Collapsed = false;
                        #endregion
                    }
                    break;
            }
			
			if(viewMode==OptionChoice.Third)
			{
				Thread_Load();
			}
        }
        
        //Needed for changing display
        /// <summary>
        /// Call this method to update the various screens.
        /// </summary>
        private void FindCurrentScreen()
        {          
        	// Foreach screen found store rectangle Bounds
        	foreach (Screen s in Screen.AllScreens)
        	{
        		// Bounds include every monitor in virtual-screen coordinates, so a monitor to the
        		// left of the primary has a negative Left.
        		screens.Add(s.Bounds);
        	}
        	
        	// Sort the list, basically Left 0 should come before Left 2000, probably NOT always true
        	screens.Sort(ScreenComparer);
        	
        	// Find current screen by finding rectangle location
        	// when found first time store position in currentScreen
        	for (int i = 0; i < screens.Count; i++)
        	{
        		Rectangle r = screens[i];
        		
        		// Rectangle.Contains counts the left and top edges but not the right and bottom
        		// ones; the loop does not break, so with several matches the last one wins.
        		if (r.Contains(this.Location))
        		{
        			currentScreen = i;
        		}
        	}
        }
        
        //Needed for changing display
        private void MoveToPrevScreen()
        {
        	// Stops at the first screen; there is no wrap-around.
        	if (currentScreen > 0)
        	{
        		currentScreen--;
        		MoveFormToScreen();
        	}
        }
        
        //Needed for changing display
        private void MoveToNextScreen()
        {
        	// Stops at the last screen; there is no wrap-around.
        	if (currentScreen < screens.Count - 1)
        	{
        		currentScreen++;
        		MoveFormToScreen();
        	}
        }
        
        //Needed for changing display
        private void MoveFormToScreen()
        {
            // The form is hidden while it moves and shown again once it is maximized on the target
            // screen.
            Hide();
        	// Seemingly if I don't change WindowState to Normal the form will not follow
        	// to another screen, then set the top left corner to screens[i] top left corner.
        	// Done this way form follows smoothly. If location is set on a Maximized form
        	this.WindowState = FormWindowState.Normal;
        	// The top-left corner of the target bounds puts the form on that monitor, so
        	// maximizing fills that monitor.
        	this.Location = screens[currentScreen].Location;
        	this.WindowState = FormWindowState.Maximized;
            Show();
        }
        
        //Needed for changing display
        /// <summary>
        /// Compares two rectangles x and y and returns 
        /// -1 if x is before y
        /// * 0 if x equals y
        /// * 1 if x is after y
        /// </summary>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <returns></returns>
        public int ScreenComparer(Rectangle r1, Rectangle r2)
        {
        	// Sorts by Left, then by Top. For bounds at (0,0) and (-1920,0), -1920 minus 0 is
        	// negative, so the left monitor comes first. Two stacked monitors with equal Left are
        	// ordered top to bottom.
        	if (r1.Left == r2.Left)
        	{
        		return r1.Top - r2.Top;
        	} else {
        		return r1.Left - r2.Left;
        	}
        }
        
        void screenLeftToolStripButton_Click(object sender, EventArgs e)
        {
        	MoveToPrevScreen();
        }
        
        void screenRightToolStripButton_Click(object sender, EventArgs e)
        {
        	MoveToNextScreen();
        }

        /// <summary>
        /// Gets a visit media from the database
        /// </summary>
        /// <param name="first"></param>
        /// <returns></returns>
        private VisitMediaPlusContent GetVisitMedia(bool first)
        {
            // Returns null when the parent finds no media, or when fetching the bytes throws; in
            // that case the error message is shown first. Every caller checks for null and leaves
            // the view as it was.
            VisitMedia visitMedia = null;
            //Bring the first avaibale media
            if (first)
            {
                // true asks the parent for the first available media; false asks FindMediaById.
                visitMedia = medicalVisitControl.SelectMediaFromVisits(true);
            }
            else
            {
                visitMedia = medicalVisitControl.FindMediaById();
            }
            
            if (visitMedia == null) { return null; }

            VisitMediaPlusContent visitMedia2 = null;
            try
            {
                // Only metadata comes from the parent's selection; the image bytes are loaded
                // separately by ID.
                byte[] b = medicalVisitControl.VisitsDB.GetMediaRaw(visitMedia.ID);
                visitMedia2 = new VisitMediaPlusContent(visitMedia, b);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            return visitMedia2;
        }
        
        //Needed for changing display
        private void screenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	// Runs from leftPanelToolStripMenuItem and toggles the left half of the split view.
        	splitContainer2.Panel1Collapsed = !splitContainer2.Panel1Collapsed;
        }
        void fullToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	// Runs from rightPanelToolStripMenuItem and toggles the right half of the split view.
        	splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
        }
        #region Color and brightness

        /// <summary>
        /// Split view: hides the blend panel and track bar and opens the right panel. Nothing is
        /// loaded here, so the right panel may be empty.
        /// </summary>
        void originalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
            splitContainer2.Visible = true;
            trackBarContrast.Visible = false;
            splitContainer2.Panel2Collapsed = false;
            viewMode = OptionChoice.Second;
            fullToolStripMenuItem.Enabled = true;
        }

        void colorAndBrightnessToolStripButton_Click(object sender, EventArgs e)
        {
            // viewMode is set before RedrawControl2 so that loading a missing second image already
            // rebuilds the blend.
            viewMode = OptionChoice.Third;
            panel1.Visible = true;
            splitContainer2.Visible = false;
            fullToolStripMenuItem.Enabled = true;

            // With no second image, the first available media is loaded on the right. If there is
            // none, the method returns before blending and panel1 keeps whatever picture it held.
            if (img2 == null)
            {
                VisitMediaPlusContent med = GetVisitMedia(true);
                if (med == null) { return; }
                RedrawControl2(med);
            }
            
            Thread_Load();
        }

        /// <summary>
        /// Blends the two images with the opacity of the track bar
        /// </summary>
        private void Thread_Load()
        {
            // img1 is required because the blended canvas copies its size; img2 is optional.
            if (img1 == null) { return; }

            // The track bar runs from 0 to the Maximum of 100, so this gives 0.0 to 1.0.
            float opacity = trackBarContrast.Value / 100f;
            // Identity matrix except Matrix33, which scales alpha and so sets each layer's
            // opacity.
            ColorMatrix colorMatrix = new ColorMatrix(new float[][]
            {
                new float[] { 1f, 0f, 0f, 0f, 0f },
                new float[] { 0f, 1f, 0f, 0f, 0f },
                new float[] { 0f, 0f, 1f, 0f, 0f },
                new float[] { 0f, 0f, 0f, opacity, 0f },
                new float[] { 0f, 0f, 0f, 0f, 1f }
            });
            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            // The canvas takes img1's pixel size; img2 is later drawn from the top-left at its own
            // size, so any part beyond this canvas is cut off.
            Image blended = new Bitmap(img1);
            Graphics graphics = Graphics.FromImage(blended);
            graphics.Clear(picturePanelStrethed.BackColor);

            Image layer = new Bitmap(img1);
            graphics.DrawImage(layer, new Rectangle(0, 0, layer.Width, layer.Height), 0, 0, layer.Width, layer.Height, GraphicsUnit.Pixel, attributes);
            layer.Dispose();

            if (img2 != null)
            {
                // img2 is drawn over img1 with the remaining opacity. For opaque pixels at value
                // 80, the result is 0.64·img1 + 0.16·background + 0.2·img2; at 50 it is 0.25·img1
                // + 0.25·background + 0.5·img2.
                colorMatrix.Matrix33 = 1f - opacity;
                layer = new Bitmap(img2);
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(layer, new Rectangle(0, 0, layer.Width, layer.Height), 0, 0, layer.Width, layer.Height, GraphicsUnit.Pixel, attributes);
                layer.Dispose();
            }

            // The old blended bitmap is disposed only after the panel already points at the new
            // one.
            if (picturePanelStrethed.Image != null)
            {
                Image swap = picturePanelStrethed.Image;
                picturePanelStrethed.Image = blended;
                swap.Dispose();
            }
            else
            {
                picturePanelStrethed.Image = blended;
            }
            graphics.Dispose();
        }

        private void trackBarContrast_Scroll(object sender, EventArgs e)
        {
            // Rebuilds the whole blend at each scroll step.
            Thread_Load();
        }
        void AvailableScreensToolStripButtonClick(object sender, EventArgs e)
        {
            // Runs from trackBarToolStripMenuItem and shows or hides the opacity slider.
            trackBarContrast.Visible = !trackBarContrast.Visible;
        }
        #endregion

        #region Change control
        void rtfToolStripSplitButtonButtonClick(object sender, EventArgs e)
        {
            // Text/single view: fullToolStripMenuItem is disabled, the right panel collapsed and
            // the blend panel hidden.
            viewMode = OptionChoice.First;
            fullToolStripMenuItem.Enabled = false;
            splitContainer2.Visible = true;
        	panel1.Visible = false;
            splitContainer2.Panel2Collapsed = true;
            trackBarContrast.Visible = false;
        }

        /// <summary>
        /// The four handlers below choose first or other media from the parent and load it into the
        /// left panel (RedrawControl) or the right panel (RedrawControl2).
        /// </summary>
        void firstMediaToScreen1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VisitMediaPlusContent med = GetVisitMedia(true);
            if (med == null) { return; }
            RedrawControl(med);
        }

        void secondMediaToScreen1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VisitMediaPlusContent med = GetVisitMedia(false);
            if (med == null) { return; }
            RedrawControl(med);
        }

        void firstMediaToScreen2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VisitMediaPlusContent med = GetVisitMedia(true);
            if (med == null) { return; }
            RedrawControl2(med);
        }

        void secondMediaToScreen2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VisitMediaPlusContent med = GetVisitMedia(false);
            if (med == null) { return; }
            RedrawControl2(med);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used, images included.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only when disposing; the images below are
            // released on either path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Each panel's Image is cleared before its bitmap is disposed.
            Image image = picturePanel1.Image;
            if (image != null)
            {
                picturePanel1.Image = null;
                image.Dispose();
            }
            image = picturePanel2.Image;
            if (image != null)
            {
                picturePanel2.Image = null;
                image.Dispose();
            }
            if (img1 != null)
            {
                img1.Dispose();
            }
            if (img2 != null)
            {
                img2.Dispose();
            }
            // Also releases the last blended bitmap built by Thread_Load.
            if (picturePanelStrethed.Image != null)
            {
                picturePanelStrethed.Image.Dispose();
                picturePanelStrethed.Image = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private PicturePanel picturePanel1;
        private ToolStrip toolStrip1;
        private ToolStripButton screenRightToolStripButton;
        private ToolStripButton screenLeftToolStripButton;
        private RichEditorControl richEditorControl1;
        /// <summary>
        /// Holds the left picture panel and editor in Panel1 and the right ones in Panel2.
        /// </summary>
        private SplitContainer splitContainer2;
        private RichEditorControl richEditorControl2;
        private PicturePanel picturePanel2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSplitButton originalToolStripSplitButton;
        private ToolStripMenuItem screenToolStripMenuItem;
        private ToolStripMenuItem fullToolStripMenuItem;
        private ToolStripSeparator toolStripMenuSeparator;
        private ToolStripMenuItem leftPanelToolStripMenuItem;
        private ToolStripMenuItem rightPanelToolStripMenuItem;
        /// <summary>
        /// Container shown instead of splitContainer2 in blend mode; it holds the track bar and
        /// picturePanelStrethed.
        /// </summary>
        private Panel panel1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSplitButton colorAndBrightnessToolStripSplitButton;
        /// <summary>
        /// Target of Thread_Load; its BackColor is the background the blend starts from.
        /// </summary>
        private PicturePanel picturePanelStrethed;
        private TrackBar trackBarContrast;
        private ToolStripMenuItem trackBarToolStripMenuItem;
        private ToolStripDropDownButton firstScreenToolStripDropDownButton;
        private ToolStripMenuItem firstMediaToScreen1ToolStripMenuItem;
        private ToolStripMenuItem secondMediaToScreen1ToolStripMenuItem;
        private ToolStripDropDownButton secondScreenToolStripDropDownButton;
        private ToolStripMenuItem firstMediaToScreen2ToolStripMenuItem;
        private ToolStripMenuItem secondMediaToScreen2ToolStripMenuItem;
        private ToolStripButton rtfToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;

        /// <summary>
        /// Builds the controls and wires toolbar and menu clicks to the handlers above. It sets the
        /// track bar to 0..100 starting at 50, so the first blend uses an opacity of 0.5. Control
        /// names and resource keys are read from EncodedStringTable.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetachedForm));
            this.splitContainer2 = new SplitContainer();
            this.richEditorControl1 = new RichEditorControl();
            this.picturePanel1 = new PicturePanel();
            this.richEditorControl2 = new RichEditorControl();
            this.picturePanel2 = new PicturePanel();
            this.toolStrip1 = new ToolStrip();
            this.screenRightToolStripButton = new ToolStripButton();
            this.screenLeftToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.rtfToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.originalToolStripSplitButton = new ToolStripSplitButton();
            this.screenToolStripMenuItem = new ToolStripMenuItem();
            this.fullToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuSeparator = new ToolStripSeparator();
            this.leftPanelToolStripMenuItem = new ToolStripMenuItem();
            this.rightPanelToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.colorAndBrightnessToolStripSplitButton = new ToolStripSplitButton();
            this.trackBarToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.firstScreenToolStripDropDownButton = new ToolStripDropDownButton();
            this.firstMediaToScreen1ToolStripMenuItem = new ToolStripMenuItem();
            this.secondMediaToScreen1ToolStripMenuItem = new ToolStripMenuItem();
            this.secondScreenToolStripDropDownButton = new ToolStripDropDownButton();
            this.firstMediaToScreen2ToolStripMenuItem = new ToolStripMenuItem();
            this.secondMediaToScreen2ToolStripMenuItem = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.trackBarContrast = new TrackBar();
            this.picturePanelStrethed = new PicturePanel();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, EncodedStringTable.ReadString(2269));
            this.splitContainer2.Name = EncodedStringTable.ReadString(2269);
            this.splitContainer2.Panel1.Controls.Add(this.richEditorControl1);
            this.splitContainer2.Panel1.Controls.Add(this.picturePanel1);
            this.splitContainer2.Panel2.Controls.Add(this.richEditorControl2);
            this.splitContainer2.Panel2.Controls.Add(this.picturePanel2);
            // 
            // richEditorControl1
            // 
            resources.ApplyResources(this.richEditorControl1, EncodedStringTable.ReadString(2300));
            this.richEditorControl1.DefaultRTFFont = new Font(EncodedStringTable.ReadString(2337), 10F);
            this.richEditorControl1.FileName = EncodedStringTable.ReadString(2368);
            this.richEditorControl1.Modified = true;
            this.richEditorControl1.Name = EncodedStringTable.ReadString(2300);
            this.richEditorControl1.PageSettings = ((PageSettings)(resources.GetObject(EncodedStringTable.ReadString(2393))));
            this.richEditorControl1.ToolStripLayoutStyle = ToolStripLayoutStyle.Flow;
            // 
            // picturePanel1
            // 
            resources.ApplyResources(this.picturePanel1, EncodedStringTable.ReadString(2456));
            this.picturePanel1.BackColor = Color.LightGray;
            this.picturePanel1.BorderStyle = BorderStyle.FixedSingle;
            this.picturePanel1.EditorCommandEnabled = true;
            this.picturePanel1.Name = EncodedStringTable.ReadString(2456);
            // 
            // richEditorControl2
            // 
            resources.ApplyResources(this.richEditorControl2, EncodedStringTable.ReadString(2483));
            this.richEditorControl2.DefaultRTFFont = new Font(EncodedStringTable.ReadString(2337), 10F);
            this.richEditorControl2.FileName = EncodedStringTable.ReadString(2368);
            this.richEditorControl2.Modified = true;
            this.richEditorControl2.Name = EncodedStringTable.ReadString(2483);
            this.richEditorControl2.PageSettings = ((PageSettings)(resources.GetObject(EncodedStringTable.ReadString(2520))));
            this.richEditorControl2.ToolStripLayoutStyle = ToolStripLayoutStyle.Flow;
            // 
            // picturePanel2
            // 
            resources.ApplyResources(this.picturePanel2, EncodedStringTable.ReadString(2583));
            this.picturePanel2.BackColor = Color.LightGray;
            this.picturePanel2.BorderStyle = BorderStyle.FixedSingle;
            this.picturePanel2.EditorCommandEnabled = true;
            this.picturePanel2.Name = EncodedStringTable.ReadString(2583);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.screenRightToolStripButton,
            this.screenLeftToolStripButton,
            this.toolStripSeparator1,
            this.rtfToolStripButton,
            this.toolStripSeparator2,
            this.originalToolStripSplitButton,
            this.toolStripSeparator3,
            this.colorAndBrightnessToolStripSplitButton,
            this.toolStripSeparator4,
            this.toolStripSeparator5,
            this.toolStripSeparator6,
            this.firstScreenToolStripDropDownButton,
            this.secondScreenToolStripDropDownButton});
            resources.ApplyResources(this.toolStrip1, EncodedStringTable.ReadString(2610));
            this.toolStrip1.Name = EncodedStringTable.ReadString(2610);
            // 
            // screenRightToolStripButton
            // 
            this.screenRightToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.screenRightToolStripButton.Image = LocalizedResources.nav_right_red1;
            resources.ApplyResources(this.screenRightToolStripButton, EncodedStringTable.ReadString(2631));
            this.screenRightToolStripButton.Name = EncodedStringTable.ReadString(2631);
            this.screenRightToolStripButton.Click += new EventHandler(this.screenRightToolStripButton_Click);
            // 
            // screenLeftToolStripButton
            // 
            this.screenLeftToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.screenLeftToolStripButton.Image = LocalizedResources.nav_left_red1;
            resources.ApplyResources(this.screenLeftToolStripButton, EncodedStringTable.ReadString(2664));
            this.screenLeftToolStripButton.Name = EncodedStringTable.ReadString(2664);
            this.screenLeftToolStripButton.Click += new EventHandler(this.screenLeftToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = EncodedStringTable.ReadString(2697);
            resources.ApplyResources(this.toolStripSeparator1, EncodedStringTable.ReadString(2697));
            // 
            // rtfToolStripButton
            // 
            this.rtfToolStripButton.Image = LocalizedResources.InsertPictureHS;
            resources.ApplyResources(this.rtfToolStripButton, EncodedStringTable.ReadString(2736));
            this.rtfToolStripButton.Name = EncodedStringTable.ReadString(2736);
            this.rtfToolStripButton.Click += new EventHandler(this.rtfToolStripSplitButtonButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = EncodedStringTable.ReadString(2797);
            resources.ApplyResources(this.toolStripSeparator2, EncodedStringTable.ReadString(2797));
            // 
            // originalToolStripSplitButton
            // 
            this.originalToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.screenToolStripMenuItem,
            this.fullToolStripMenuItem,
            this.toolStripMenuSeparator,
            this.leftPanelToolStripMenuItem,
            this.rightPanelToolStripMenuItem});
            this.originalToolStripSplitButton.Image = LocalizedResources.documents;
            resources.ApplyResources(this.originalToolStripSplitButton, EncodedStringTable.ReadString(2836));
            this.originalToolStripSplitButton.Name = EncodedStringTable.ReadString(2836);
            this.originalToolStripSplitButton.ButtonClick += new EventHandler(this.originalToolStripMenuItem_Click);
            // 
            // screenToolStripMenuItem
            // 
            resources.ApplyResources(this.screenToolStripMenuItem, EncodedStringTable.ReadString(2869));
            this.screenToolStripMenuItem.Image = LocalizedResources.text1;
            this.screenToolStripMenuItem.Name = EncodedStringTable.ReadString(2869);
            // 
            // fullToolStripMenuItem
            // 
            resources.ApplyResources(this.fullToolStripMenuItem, EncodedStringTable.ReadString(2926));
            this.fullToolStripMenuItem.Image = LocalizedResources.text1;
            this.fullToolStripMenuItem.Name = EncodedStringTable.ReadString(2926);
            // 
            // toolStripMenuSeparator
            // 
            this.toolStripMenuSeparator.Name = EncodedStringTable.ReadString(2983);
            resources.ApplyResources(this.toolStripMenuSeparator, EncodedStringTable.ReadString(2983));
            // 
            // leftPanelToolStripMenuItem
            // 
            this.leftPanelToolStripMenuItem.Image = LocalizedResources.arrow_left_green;
            this.leftPanelToolStripMenuItem.Name = EncodedStringTable.ReadString(3022);
            resources.ApplyResources(this.leftPanelToolStripMenuItem, EncodedStringTable.ReadString(3022));
            this.leftPanelToolStripMenuItem.Click += new EventHandler(this.screenToolStripMenuItem_Click);
            // 
            // rightPanelToolStripMenuItem
            // 
            this.rightPanelToolStripMenuItem.Image = LocalizedResources.arrow_right_green;
            this.rightPanelToolStripMenuItem.Name = EncodedStringTable.ReadString(3089);
            resources.ApplyResources(this.rightPanelToolStripMenuItem, EncodedStringTable.ReadString(3089));
            this.rightPanelToolStripMenuItem.Click += new EventHandler(this.fullToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = EncodedStringTable.ReadString(3156);
            resources.ApplyResources(this.toolStripSeparator3, EncodedStringTable.ReadString(3156));
            // 
            // colorAndBrightnessToolStripSplitButton
            // 
            this.colorAndBrightnessToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.trackBarToolStripMenuItem});
            this.colorAndBrightnessToolStripSplitButton.Image = LocalizedResources.CopyIcon;
            resources.ApplyResources(this.colorAndBrightnessToolStripSplitButton, EncodedStringTable.ReadString(3195));
            this.colorAndBrightnessToolStripSplitButton.Name = EncodedStringTable.ReadString(3195);
            this.colorAndBrightnessToolStripSplitButton.ButtonClick += new EventHandler(this.colorAndBrightnessToolStripButton_Click);
            // 
            // trackBarToolStripMenuItem
            // 
            this.trackBarToolStripMenuItem.Image = LocalizedResources.selection_down;
            this.trackBarToolStripMenuItem.Name = EncodedStringTable.ReadString(3250);
            resources.ApplyResources(this.trackBarToolStripMenuItem, EncodedStringTable.ReadString(3250));
            this.trackBarToolStripMenuItem.Click += new EventHandler(this.AvailableScreensToolStripButtonClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = EncodedStringTable.ReadString(3337);
            resources.ApplyResources(this.toolStripSeparator4, EncodedStringTable.ReadString(3337));
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = EncodedStringTable.ReadString(3376);
            resources.ApplyResources(this.toolStripSeparator5, EncodedStringTable.ReadString(3376));
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = EncodedStringTable.ReadString(3415);
            resources.ApplyResources(this.toolStripSeparator6, EncodedStringTable.ReadString(3415));
            // 
            // firstScreenToolStripDropDownButton
            // 
            this.firstScreenToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.firstMediaToScreen1ToolStripMenuItem,
            this.secondMediaToScreen1ToolStripMenuItem});
            this.firstScreenToolStripDropDownButton.Image = LocalizedResources.InsertPictureHS;
            resources.ApplyResources(this.firstScreenToolStripDropDownButton, EncodedStringTable.ReadString(3454));
            this.firstScreenToolStripDropDownButton.Name = EncodedStringTable.ReadString(3454);
            // 
            // firstMediaToScreen1ToolStripMenuItem
            // 
            this.firstMediaToScreen1ToolStripMenuItem.Image = LocalizedResources.user11;
            this.firstMediaToScreen1ToolStripMenuItem.Name = EncodedStringTable.ReadString(3521);
            resources.ApplyResources(this.firstMediaToScreen1ToolStripMenuItem, EncodedStringTable.ReadString(3521));
            this.firstMediaToScreen1ToolStripMenuItem.Click += new EventHandler(this.firstMediaToScreen1ToolStripMenuItem_Click);
            // 
            // secondMediaToScreen1ToolStripMenuItem
            // 
            this.secondMediaToScreen1ToolStripMenuItem.Image = LocalizedResources.ViewIcon;
            this.secondMediaToScreen1ToolStripMenuItem.Name = EncodedStringTable.ReadString(3600);
            resources.ApplyResources(this.secondMediaToScreen1ToolStripMenuItem, EncodedStringTable.ReadString(3600));
            this.secondMediaToScreen1ToolStripMenuItem.Click += new EventHandler(this.secondMediaToScreen1ToolStripMenuItem_Click);
            // 
            // secondScreenToolStripDropDownButton
            // 
            this.secondScreenToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.firstMediaToScreen2ToolStripMenuItem,
            this.secondMediaToScreen2ToolStripMenuItem});
            this.secondScreenToolStripDropDownButton.Image = LocalizedResources.InsertPictureHS;
            resources.ApplyResources(this.secondScreenToolStripDropDownButton, EncodedStringTable.ReadString(3663));
            this.secondScreenToolStripDropDownButton.Name = EncodedStringTable.ReadString(3663);
            // 
            // firstMediaToScreen2ToolStripMenuItem
            // 
            this.firstMediaToScreen2ToolStripMenuItem.Image = LocalizedResources.user11;
            this.firstMediaToScreen2ToolStripMenuItem.Name = EncodedStringTable.ReadString(3732);
            resources.ApplyResources(this.firstMediaToScreen2ToolStripMenuItem, EncodedStringTable.ReadString(3732));
            this.firstMediaToScreen2ToolStripMenuItem.Click += new EventHandler(this.firstMediaToScreen2ToolStripMenuItem_Click);
            // 
            // secondMediaToScreen2ToolStripMenuItem
            // 
            this.secondMediaToScreen2ToolStripMenuItem.Image = LocalizedResources.ViewIcon;
            this.secondMediaToScreen2ToolStripMenuItem.Name = EncodedStringTable.ReadString(3769);
            resources.ApplyResources(this.secondMediaToScreen2ToolStripMenuItem, EncodedStringTable.ReadString(3769));
            this.secondMediaToScreen2ToolStripMenuItem.Click += new EventHandler(this.secondMediaToScreen2ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, EncodedStringTable.ReadString(3806));
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.trackBarContrast);
            this.panel1.Controls.Add(this.picturePanelStrethed);
            this.panel1.Name = EncodedStringTable.ReadString(3806);
            // 
            // trackBarContrast
            // 
            resources.ApplyResources(this.trackBarContrast, EncodedStringTable.ReadString(3831));
            this.trackBarContrast.BackColor = Color.White;
            this.trackBarContrast.LargeChange = 10;
            this.trackBarContrast.Maximum = 100;
            this.trackBarContrast.Name = EncodedStringTable.ReadString(3831);
            this.trackBarContrast.SmallChange = 5;
            this.trackBarContrast.TickFrequency = 5;
            this.trackBarContrast.TickStyle = TickStyle.Both;
            this.trackBarContrast.Value = 50;
            this.trackBarContrast.Scroll += new EventHandler(this.trackBarContrast_Scroll);
            // 
            // picturePanelStrethed
            // 
            this.picturePanelStrethed.BackColor = Color.White;
            resources.ApplyResources(this.picturePanelStrethed, EncodedStringTable.ReadString(3862));
            this.picturePanelStrethed.EditorCommandEnabled = true;
            this.picturePanelStrethed.Name = EncodedStringTable.ReadString(3862);
            // 
            // DetachedForm
            // 
            resources.ApplyResources(this, EncodedStringTable.ReadString(774));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.toolStrip1);
            this.Name = EncodedStringTable.ReadString(3901);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarContrast)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
