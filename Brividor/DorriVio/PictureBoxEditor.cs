/*
 * Provides a WinForms user control that shows an image and lets the user draw straight into it
 * with a 1-pixel pen, a wider round brush, straight lines, stamped bullet images or text, with
 * single-step undo and reset to a stored copy. Mouse handlers on the picture box pick the action
 * from whichever radio button is checked, clone the current image into a backup first, then draw
 * into the image object in place and raise the edit events. Tool, colour, brush width, font and
 * bullet choice live in one options object. That object is read from a file under the application
 * data folder when the control loads, and written back when it is disposed. InitializeOptions
 * needs the control to have a Parent, and saving happens only after Load has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Brividor.ExtendedElleliaControls;

namespace Brividor.DorriVio
{
    /// <summary>
    /// Control to edit images with simple editing features (pen, brush, line, text)
    /// </summary>
    public class PictureBoxEditor : UserControl
    {
        #region private variables

        /// <summary>
        /// Folder of the executing assembly's file; it stays the full location if that path holds
        /// no backslash.
        /// </summary>
        private string basePath;

        private const Int32 thumbSize = 8;

        /// <summary>
        /// The object that edits are drawn into; it is the same instance shown in the picture box.
        /// </summary>
        private Image imageToEdit;

        /// <summary>
        /// Bullet image stamped by the bullet tool; null until a bullet is chosen or restored from
        /// options.
        /// </summary>
        private Image imageFromButtons;

        /// <summary>
        /// Private clone that reset copies from; edits never touch it.
        /// </summary>
        private Image originalImageCopy;

        /// <summary>
        /// Set by the first edit and cleared by reset, so FirstTimeImageEdited fires once per reset
        /// cycle.
        /// </summary>
        private bool imageChanged = false;
        /// <summary>
        /// True from a pen, brush or line press until release; bullet and text presses clear it at
        /// once.
        /// </summary>
        private Boolean drawingLine;
        /// <summary>
        /// Everything persisted between sessions: tool, colour, brush width, font and bullet
        /// indices.
        /// </summary>
        private PictureBoxEditorOptions savedOptions = new PictureBoxEditorOptions();

        /// <summary>
        /// Set in the Load handler; Dispose saves options only when this is true.
        /// </summary>
        private Boolean userControlInitialized = false;

        /// <summary>
        /// Both paths stay empty until InitializeOptions builds them.
        /// </summary>
        private string appDataFolder = "";
        private string appDataFilePath = "";

        #endregion

        #region events

        /// <summary>
        /// Event raised when the image is edited by the user
        /// </summary>
        public event EventHandler ImageEdited;
        /// <summary>
        /// Event raised when the user edited the image for the first time
        /// </summary>
        public event EventHandler FirstTimeImageEdited;
        /// <summary>
        /// Event raised when the user clicked the reset button
        /// </summary>
        public event EventHandler ImageReset;
        /// <summary>
        /// Event raised when the Image property has been changed using the SetImageWithoutChangingOriginal method
        /// </summary>
        public event EventHandler ImageChangedWithoutChangingTheOriginal;
        /// <summary>
        /// Event raised when the original image has been changed using the SetNewOriginalImage method
        /// </summary>
        public event EventHandler OriginalImageChanged;
        #endregion

        #region variables


        /// <summary>
        /// 1-pixel pen shared by the pen tool, the line tool and text drawing; SelectColour
        /// replaces it.
        /// </summary>
        private Pen lightPen = Pens.Black;
        private Pen brushPen = new Pen(Brushes.Black, 4);
        /// <summary>
        /// Previous mouse position for pen and brush segments, and the start point of a line.
        /// </summary>
        private Point lastPoint = Point.Empty;
        /// <summary>
        /// Single-level undo: the image as it was before the latest press or DrawText call.
        /// </summary>
        private Image backupImage = null;
        private ToolTip toolSelectedToolTip = new ToolTip();
        /// <summary>
        /// Set when the bullet or text button becomes checked, so the click that checked it skips
        /// the chooser dialog.
        /// </summary>
        private bool bulletDialogClosed = false;
        private bool textFontDialogClosed = false;
        private bool smallButtons = false;

        #endregion

        #region ctor
        /// <summary>
        /// Ctor.
        /// </summary>
        public PictureBoxEditor()
        {
            // Must run first, because the tooltip calls below use the buttons it creates.
            InitializeComponent();

            try
            {
                // Example: a location of C:\app\lib.dll becomes C:\app; with no backslash
                // Remove(-1) throws and the full location is kept.
                basePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                basePath = basePath.Remove(basePath.LastIndexOf('\\'));
            }
            catch { }

            toolTip.SetToolTip(penButton, Resources.ResourcesLibrary.String1);
            toolTip.SetToolTip(brushButton, Resources.ResourcesLibrary.String2);
            toolTip.SetToolTip(lineButton, Resources.ResourcesLibrary.String3);
            toolTip.SetToolTip(bulletButton, Resources.ResourcesLibrary.String4);
            toolTip.SetToolTip(colorButton, Resources.ResourcesLibrary.String5);
            toolTip.SetToolTip(undoButton, Resources.ResourcesLibrary.String6);
            toolTip.SetToolTip(eraseButton, Resources.ResourcesLibrary.String7);
            toolTip.SetToolTip(textButton, Resources.ResourcesLibrary.String8);

            // Options are read on Load rather than here because the file path uses Parent and
            // Name, which are set after construction.
            this.Load += new EventHandler(EditablePictureBox_Load);
        }

        #endregion

        #region private methods

        private void EditablePictureBox_Load(Object sender, System.EventArgs e)
        {
            // Set before reading options so that Dispose will write them back.
            userControlInitialized = true;
            InitializeOptions();
        }

        /// <summary>
        /// Method to initialize the options from the appdata savings file (if there's one) or with some defaults.
        /// Useful to call this after you added all the controls required by the editor on a form, since its icon loading method
        /// could change some of the options (like the pen and brush width).
        /// </summary>
        public void InitializeOptions()
        {
            // The path joins the application data folder, the parent's type name and this
            // control's Name with other string pieces. Two editors with the same Name on forms of
            // the same type therefore share one file. Parent is dereferenced outside the try, so a
            // parentless control throws here.
            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5367);
            appDataFilePath = appDataFolder + A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5432) + Parent.GetType().Name + A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5435) + Name + A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5438);

            try
            {
                // Any failure, such as a missing file, unreadable data or a type refused by the
                // binder, lands in the catch and gives default options.
                using (System.IO.FileStream fs = System.IO.File.OpenRead(appDataFilePath))
                {
                    var f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    f.Binder = new OptionsSerializationBinder();
                    savedOptions = (PictureBoxEditorOptions)f.Deserialize(fs);
                }
            }
            catch
            {
                savedOptions = new PictureBoxEditorOptions();
            }

            if (savedOptions == null) savedOptions = new PictureBoxEditorOptions();

            // Fill gaps left by default or old data: the control's own font and black.
            if (savedOptions.selectedFont == null) savedOptions.selectedFont = Font;
            if (savedOptions.selectedColour == Color.Empty) savedOptions.selectedColour = Color.Black;
            // Checking a radio button runs its CheckedChanged handler, which writes the same tool
            // back. For bullet and text it also sets the skip-dialog flag and shows the tooltip.
            // The buttons share one panel, so this unchecks the pen that the designer checked.
            switch (savedOptions.selectedTool)
            {
                case DrawingTool.Pen: penButton.Checked = true; break;
                case DrawingTool.Brush: brushButton.Checked = true; break;
                case DrawingTool.Line: lineButton.Checked = true; break;
                case DrawingTool.Bullet: bulletButton.Checked = true; break;
                case DrawingTool.Text: textButton.Checked = true; break;
            }

            // Builds both pens from the stored colour and brush width.
            SelectColour(savedOptions.selectedColour);

            // The dialog is never shown; it only turns the stored indices into the bullet image.
            BulletChoiceDialog cbcd = new BulletChoiceDialog();
            cbcd.SelectedBulletIndex = savedOptions.bulletIndex;
            cbcd.SelectedBulletSizeIndex = savedOptions.bulletSizeIndex;
            imageFromButtons = cbcd.SelectedBullet;
            cbcd.Dispose();
        }

        /// <summary>
        /// Restricts the types read from the options file to this library, the drawing types and simple system types.
        /// </summary>
        private sealed class OptionsSerializationBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes an unknown type return null instead of throwing, so the
                // check below can reject it.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null)
                    throw new System.Runtime.Serialization.SerializationException();

                System.Reflection.Assembly assembly = type.Assembly;
                // Accepts any type from this control's assembly or from the assembly that defines
                // Font.
                if (assembly == typeof(PictureBoxEditor).Assembly || assembly == typeof(Font).Assembly)
                    return type;
                // From the core library only primitives, enums and string pass, so for example a
                // generic collection type from there is rejected.
                if (assembly == typeof(object).Assembly && (type.IsPrimitive || type.IsEnum || type == typeof(string)))
                    return type;

                // This exception escapes Deserialize and is caught in InitializeOptions, which
                // falls back to defaults.
                throw new System.Runtime.Serialization.SerializationException();
            }
        }

        private void SaveToAppData()
        {
            // Before Load the paths are empty, so there is nowhere to write.
            if (!userControlInitialized)
                return;

            System.IO.FileStream fs1 = null;
            try
            {
                // CreateDirectory does nothing if the folder already exists.
                System.IO.DirectoryInfo appDataFolderDirectoryInfo = System.IO.Directory.CreateDirectory(appDataFolder);
                // File.Create truncates an existing options file.
                fs1 = System.IO.File.Create(appDataFilePath);
                var f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                f.Serialize(fs1, savedOptions);
            }
            catch { }
            finally
            {
                // If Create threw, fs1 is still null and this Dispose call throws; the inner catch
                // swallows it.
                try { fs1.Dispose(); }
                catch { }
            }
        }

        /// <summary>
        /// Raises the ControlRemoved event.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
        }

        #endregion

        #region editing values properties

        /// <summary>
        /// Pen and brush thickness
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Int32 BrushWidth
        {
            get { return savedOptions.brushWidth; }
            set
            {
                // Hidden from the designer because the value comes from the options file; setting
                // it rebuilds the brush pen at once.
                savedOptions.brushWidth = value;
                UpdateBrushWidth();
            }
        }

        private void UpdateBrushWidth()
        {
            // The old pen is released before it is replaced; a failing Dispose is ignored.
            try { brushPen.Dispose(); }
            catch { }
            // Colour and width both come from the options, e.g. width 4 gives a 4-unit stroke.
            brushPen = new Pen(savedOptions.selectedColour, (Single)savedOptions.brushWidth);
            // Round caps let the zero-length segment drawn on a click appear as a round dot of the
            // brush width.
            brushPen.StartCap = brushPen.EndCap = LineCap.Round;
            brushPen.LineJoin = LineJoin.Round;
        }
        #endregion

        #region Appearance Properties
        /// <summary>
        /// Width of the right panel where the colours and tools buttons are placed.
        /// </summary>
        public Int32 ButtonsPanelWidth
        {
            // Example: Width 400, SplitterWidth 4, SplitterDistance 336 gives 60; setting 60 puts
            // the splitter back at 336.
            get { return (imageEditorSplitContainer.Width - imageEditorSplitContainer.SplitterWidth - imageEditorSplitContainer.SplitterDistance); }
            set { imageEditorSplitContainer.SplitterDistance = (imageEditorSplitContainer.Width - imageEditorSplitContainer.SplitterWidth - value); }
        }
        #endregion

        #region public methods relative to the PictureBox image property
        /// <summary>
        /// The image shown and edited in the control. Setting it also makes a copy of it as the original image.
        /// </summary>
        public Image Image
        {
            get { return imageToEdit; }
            set
            {
                try
                {
                    // Stores the caller's object itself, so every later edit changes the caller's
                    // image; the clone is the only untouched copy.
                    imageToEdit = value;
                    if (imageToEdit != null)
                        originalImageCopy = (Image)imageToEdit.Clone();
                    else
                        originalImageCopy = null;
                    imagePanel.Image = value;
                }
                catch { }
            }
        }
        /// <summary>
        /// Sets a new original image for the internal reset system.
        /// </summary>
        /// <param name="originalImage">The original, undeleteable image</param>
        public void SetNewOriginalImage(Image originalImage)
        {
            try
            {
                // Cloning keeps later edits to the caller's image out of the reset copy.
                if (originalImage != null)
                    originalImageCopy = (Image)originalImage.Clone();
                else
                    originalImageCopy = null;
                // Handlers receive null instead of EventArgs, as with every event raised here.
                if (OriginalImageChanged != null)
                    OriginalImageChanged(this, null);

            }
            catch { }
        }

        /// <summary>
        /// Sets the Image property to the given image, without assigning that to the internal original image copy (for if the user resets the editing).
        /// </summary>
        /// <param name="imageToWorkOn">The image that will be shown in the picture box and edited.</param>
        public void SetImageWithoutChangingOriginal(Image imageToWorkOn)
        {
            try
            {
                // No clone is taken, so reset still returns to the previously stored original.
                imageToEdit = imageToWorkOn;
                imagePanel.Image = imageToWorkOn;
                if (ImageChangedWithoutChangingTheOriginal != null)
                    ImageChangedWithoutChangingTheOriginal(this, null);
            }
            catch { }
        }
        /// <summary>
        /// Resets the internal original image (default is not set) and the content of the picture box to the original image.
        /// Works even if the Image property has been changed with the SetImageWithoutChangingOriginal method.
        /// </summary>
        /// <remarks>The internal original image will remain the same when the Image property is changed with the SetImageWithoutChangingOriginal method. It can be updated with the SetNewOriginalImage method.
        /// If you use this method without first setting the internal original image, you might get a NullReferenceException.
        /// </remarks>
        public void ResetContentToOriginalImage()
        {
            // Cloning again leaves the stored copy untouched, so reset can be repeated any number
            // of times.
            imageToEdit = (Image)originalImageCopy.Clone();
            imagePanel.Image = imageToEdit;
            // Clearing the flag makes the next edit raise FirstTimeImageEdited again.
            imageChanged = false;
            if (ImageReset != null)
                ImageReset(this, null);
        }
        #endregion

        #region size-related methods

        /// <summary>
        /// Actual size of the edited image.
        /// </summary>
        public Size PictureBoxSize
        { get { return imagePanel.Size; } }

        /// <summary>
        /// Sets the .Width and .Height control properties to the one of the selected image, plus margins to avoid cuts on the sides,
        /// So that it will fit without scrollbars and within the margins of the image box.
        /// If the image is small, it will make the height of the control at least 90, or 166 with small buttons.
        /// </summary>
        public void ResetImageSize()
        {
            // Throws if no image is set. Example: a 300 px wide image, 4 px splitter and 60 px
            // button panel gives Width 364.
            this.Width = imageToEdit.Width + imageEditorSplitContainer.SplitterWidth + imageEditorSplitContainer.Panel2.Width;
            Int32 minimumHeight = smallButtons ? 166 : 90;
            // Example: a 50 px tall image with small buttons gives 166; a 200 px image gives 200.
            this.Height = imageToEdit.Height > minimumHeight ? imageToEdit.Height : minimumHeight;
        }
        #endregion

        #region events of the ImageEditingPictureBox

        private void imagePanelImage_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // With no image a press does nothing and raises no events.
            if (imageToEdit == null)
                return;
            drawingLine = true;
            lastPoint = e.Location;

            // The previous backup is disposed before being replaced, so undo reaches back one step
            // only.
            if (backupImage != null)
            {
                backupImage.Dispose();
            }

            backupImage = (Image)imageToEdit.Clone();

            if (penButton.Checked || brushButton.Checked)
            {
                Graphics g = Graphics.FromImage(imageToEdit);
                // A one-pixel segment upward makes a click without movement leave a mark.
                if (penButton.Checked)
                    g.DrawLine(lightPen, e.Location.X, e.Location.Y, e.Location.X, e.Location.Y - 1);
                else if (brushButton.Checked)
                    g.DrawLine(brushPen, e.Location.X, e.Location.Y, e.Location.X, e.Location.Y - 1);
                g.Dispose();
                imagePanel.Image = imageToEdit;
            }
            else if (bulletButton.Checked)
            {
                // Bullet and text act only on the press, so clearing the flag keeps move and
                // release from drawing.
                drawingLine = false;
                if (imageFromButtons != null)
                {
                    Graphics g = Graphics.FromImage(imageToEdit);
                    // Offsets by a third of the bullet's size, e.g. a 30x30 bullet clicked at
                    // (100,100) has its top-left corner at (90,90).
                    g.DrawImage(imageFromButtons, e.Location.X - imageFromButtons.Width / 3, e.Location.Y - imageFromButtons.Height / 3);
                    g.Dispose();
                    imagePanel.Image = imageToEdit;
                }
            }
            else if (textButton.Checked)
            {
                drawingLine = false;
                // Starts from the last used font; a new font is stored only when the dialog
                // returns OK.
                SimpleTextDialog stdlg = new SimpleTextDialog(savedOptions.selectedFont);
                if (stdlg.ShowDialog() == DialogResult.OK)
                {
                    savedOptions.selectedFont = stdlg.TextFont;
                    // DrawText takes another backup, but of the still-unchanged image, so undo
                    // gives the same result.
                    DrawText(stdlg.ContainedText, e.Location);
                }
                stdlg.Dispose();
            }

            if (!imageChanged)
            {
                imageChanged = true;
                if (FirstTimeImageEdited != null)
                    FirstTimeImageEdited(this, null);
            }
            // Raised on every handled press, including a line press before the line exists, a
            // cancelled text dialog or a bullet press with no bullet image.
            if (ImageEdited != null)
                ImageEdited(this, null);
        }

        private void imagePanelImage_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            drawingLine = false;
            // The line is written into the image only on release, from the press point to the
            // release point.
            if (lineButton.Checked && imageToEdit != null)
            {
                Graphics g = Graphics.FromImage(imageToEdit);
                g.DrawLine(lightPen, lastPoint, e.Location);
                g.Dispose();
                imagePanel.Image = imageToEdit;
            }
        }

        private void imagePanelImage_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Bullet moves do nothing; text moves fall into the else branch and only update
            // lastPoint, since neither pen nor brush is checked.
            if (!bulletButton.Checked)
                if (lineButton.Checked)
                {
                    if (drawingLine)
                    {
                        // Invalidate wipes earlier previews when the box repaints; the preview
                        // below goes to the screen only, never into the image.
                        imagePanel.Invalidate();

                        Graphics g = imagePanel.CreateGraphics();
                        g.DrawLine(lightPen, lastPoint, e.Location);
                        g.Dispose();
                    }
                }
                else
                {
                    // Point.Empty, i.e. (0,0), is treated as having no previous point, so no
                    // segment starts there.
                    if (drawingLine && lastPoint != Point.Empty)
                    {
                        Graphics g = Graphics.FromImage(imageToEdit);
                        if (penButton.Checked) g.DrawLine(lightPen, lastPoint, e.Location);
                        else if (brushButton.Checked) g.DrawLine(brushPen, lastPoint, e.Location);
                        g.Dispose();
                        imagePanel.Image = imageToEdit;
                    }
                    // Tracked even while the button is up, so a later segment starts where the
                    // cursor last was.
                    lastPoint = e.Location;
                }
        }
        #endregion

        #region events of the drawing tool buttons

        /// <summary>
        /// Resets to the stored original and raises ImageReset.
        /// </summary>
        private void eraseButton_Click(Object sender, EventArgs e) { ResetContentToOriginalImage(); }

        private void undoButton_Click(Object sender, EventArgs e)
        {
            if (backupImage != null)
            {
                // Cloning keeps the backup intact, so repeated undo gives the same image; undo
                // raises no events and leaves imageChanged as it is.
                imageToEdit = (Image)backupImage.Clone();
                imagePanel.Image = imageToEdit;
            }
        }

        private void colorButton_Click(Object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // The dialog opens on the current colour, and SelectColour runs only on OK.
            cd.Color = savedOptions.selectedColour;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                SelectColour(cd.Color);
            }
        }

        #endregion

        #region events of the checkboxes

        private void textButton_CheckedChanged(Object sender, EventArgs e)
        {
            if (textButton.Checked)
            {
                // Read by textButton_Click, which follows this handler on the same click.
                textFontDialogClosed = true;
                savedOptions.selectedTool = DrawingTool.Text;
                ShowToolTip(sender);
            }
        }

        private void penButton_CheckedChanged(Object sender, EventArgs e)
        {
            // Each tool handler records the tool in the options so it is restored on the next
            // load.
            if (penButton.Checked)
                savedOptions.selectedTool = DrawingTool.Pen;
        }

        private void brushButton_CheckedChanged(Object sender, EventArgs e)
        {
            if (brushButton.Checked)
                savedOptions.selectedTool = DrawingTool.Brush;
        }

        private void lineButton_CheckedChanged(Object sender, EventArgs e)
        {
            if (lineButton.Checked)
                savedOptions.selectedTool = DrawingTool.Line;
        }

        private void bulletButton_CheckedChanged(Object sender, EventArgs e)
        {
            if (bulletButton.Checked)
            {
                // The Checked change from a click is raised before MouseClick, so
                // bulletButton_Click sees this flag set on the click that selected the tool.
                bulletDialogClosed = true;
                savedOptions.selectedTool = DrawingTool.Bullet;
                ShowToolTip(sender);
            }
        }

        private void ShowToolTip(Object sender)
        {
            // The sender must be a RadioButton; only the bullet and text handlers call this.
            RadioButton rb = (RadioButton)sender;
            // Shown at the button's bottom-right corner in panel coordinates for 1500 ms.
            toolSelectedToolTip.Show(A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5447), buttonsOnRightPanel, rb.Right, rb.Bottom, 1500);
        }

        #endregion

        #region methods related to properties

        private void SelectColour(Color newColour)
        {
            savedOptions.selectedColour = newColour;
            // The 1-pixel pen is rebuilt, and the brush pen through UpdateBrushWidth, so every
            // tool and the button colour follow the new colour.
            lightPen = new Pen(savedOptions.selectedColour, 1.0f);
            UpdateBrushWidth();
            colorButton.BackColor = savedOptions.selectedColour;
        }
        #endregion

        #region events of bullet and text buttons

        private void bulletButton_Click(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A click that just checked the button only clears the flag; a click on the
            // already-checked button, or any click while no bullet image exists, opens the
            // chooser.
            if (!bulletDialogClosed || imageFromButtons == null)
            {
                BulletChoiceDialog cbcd = new BulletChoiceDialog();
                cbcd.SelectedBulletSizeIndex = savedOptions.bulletSizeIndex;
                cbcd.SelectedBulletIndex = savedOptions.bulletIndex;
                if (cbcd.ShowDialog() == DialogResult.OK)
                {
                    imageFromButtons = cbcd.SelectedBullet;
                    // Indices are stored only on OK, so cancelling keeps the previous bullet.
                    savedOptions.bulletIndex = cbcd.SelectedBulletIndex;
                    savedOptions.bulletSizeIndex = cbcd.SelectedBulletSizeIndex;
                }
                cbcd.Dispose();
            }
            else
                bulletDialogClosed = false;
        }

        private void textButton_Click(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same pattern as the bullet button: the selecting click is skipped, and a second
            // click opens the font dialog.
            if (!textFontDialogClosed || savedOptions.selectedFont == null)
            {
                FontDialog dlg = new FontDialog();
                dlg.Font = savedOptions.selectedFont;
                if (dlg.ShowDialog() == DialogResult.OK)
                    savedOptions.selectedFont = dlg.Font;
                dlg.Dispose();

            }
            else
                textFontDialogClosed = false;
        }
        #endregion

        #region DrawText

        /// <summary>
        /// Draws the given text on the current image, in the given point, with the given font.
        /// </summary>
        /// <param name="text">The text to write.</param>
        /// <param name="point">The point of the image where to write the text from.</param>
        public void DrawText(String text, Point point)
        {
            if (backupImage != null)
            {
                backupImage.Dispose();
            }
            // The image must already be set; the clone makes the text undoable.
            backupImage = (Image)imageToEdit.Clone();
            Graphics g = Graphics.FromImage(imageToEdit);

            // The pen's brush carries the selected colour; the point is the top-left of the text.
            g.DrawString(text, savedOptions.selectedFont, lightPen.Brush, (PointF)point);
            g.Dispose();
            imagePanel.Image = imageToEdit;

        }
        #endregion

        /// <summary>
        /// Value indicating whether the buttons on the tool panel will be small or not.
        /// </summary>
        public Boolean SmallButtons
        {
            get { return smallButtons; }
            set
            {
                smallButtons = value;
                if (smallButtons)
                {
                    // Small mode uses 20x20 buttons with icons from imageListSmall; ResetImageSize
                    // also uses a taller minimum height in this mode.
                    penButton.Size = brushButton.Size = lineButton.Size = bulletButton.Size = textButton.Size = eraseButton.Size = undoButton.Size = colorButton.Size = new Size(20, 20);
                    // Image list positions follow the button order: pen, brush, line, bullet,
                    // text, erase, undo, colour.
                    penButton.Image = imageListSmall.Images[0];
                    brushButton.Image = imageListSmall.Images[1];
                    lineButton.Image = imageListSmall.Images[2];
                    bulletButton.Image = imageListSmall.Images[3];
                    textButton.Image = imageListSmall.Images[4];
                    eraseButton.Image = imageListSmall.Images[5];
                    undoButton.Image = imageListSmall.Images[6];
                    colorButton.Image = imageListSmall.Images[7];
                }
                else
                {
                    // Normal mode uses 30x30 buttons with the same icons the designer assigns.
                    penButton.Size = brushButton.Size = lineButton.Size = bulletButton.Size = textButton.Size = eraseButton.Size = undoButton.Size = colorButton.Size = new Size(30, 30);
                    penButton.Image = Properties.Resources.pencil;
                    brushButton.Image = Properties.Resources.brush3;
                    lineButton.Image = Properties.Resources.drawing_utensils;
                    bulletButton.Image = Properties.Resources.bullet_ball_red;
                    textButton.Image = Properties.Resources.text_normal;
                    eraseButton.Image = Properties.Resources.eraser1;
                    undoButton.Image = Properties.Resources.undo1;
                    colorButton.Image = Properties.Resources.colors;
                }
            }
        }
        /// <summary>
        /// Disposes the control and, once it has been loaded, saves the saveable options.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Options are written only after Load, when the file path is known.
                if (userControlInitialized)
                    SaveToAppData();
                try
                {
                    brushPen.Dispose();
                    // The edited image may be the object passed to the Image property, so
                    // disposing the control disposes the caller's image; exceptions from these
                    // calls are swallowed.
                    imageToEdit.Dispose();
                    originalImageCopy.Dispose();
                    imageToEdit.Dispose();
                    lightPen.Dispose();
                }
                catch { }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for the image list and tooltip, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox imagePanel;
        private System.Windows.Forms.Button eraseButton;
        private System.Windows.Forms.Button undoButton;
        private System.Windows.Forms.RadioButton penButton;
        private System.Windows.Forms.RadioButton brushButton;
        private System.Windows.Forms.RadioButton lineButton;
        private System.Windows.Forms.Button colorButton;
        private System.Windows.Forms.RadioButton bulletButton;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.SplitContainer imageEditorSplitContainer;
        private System.Windows.Forms.FlowLayoutPanel buttonsOnRightPanel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.RadioButton textButton;

        /// <summary>
        /// Builds the split layout: the picture box on the left and a flow panel of tool buttons on
        /// the fixed right panel. Mouse events of the picture box go to the drawing handlers.
        /// Bullet and text buttons get both CheckedChanged and MouseClick, which work together
        /// through the skip-dialog flags. The pen button starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureBoxEditor));
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imageEditorSplitContainer = new System.Windows.Forms.SplitContainer();
            this.imagePanel = new System.Windows.Forms.PictureBox();
            this.buttonsOnRightPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.penButton = new System.Windows.Forms.RadioButton();
            this.brushButton = new System.Windows.Forms.RadioButton();
            this.lineButton = new System.Windows.Forms.RadioButton();
            this.bulletButton = new System.Windows.Forms.RadioButton();
            this.textButton = new System.Windows.Forms.RadioButton();
            this.colorButton = new System.Windows.Forms.Button();
            this.undoButton = new System.Windows.Forms.Button();
            this.eraseButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageEditorSplitContainer.Panel1.SuspendLayout();
            this.imageEditorSplitContainer.Panel2.SuspendLayout();
            this.imageEditorSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePanel)).BeginInit();
            this.buttonsOnRightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5520))));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5587));
            this.imageListSmall.Images.SetKeyName(1, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5608));
            this.imageListSmall.Images.SetKeyName(2, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5629));
            this.imageListSmall.Images.SetKeyName(3, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(800));
            this.imageListSmall.Images.SetKeyName(4, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5670));
            this.imageListSmall.Images.SetKeyName(5, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5701));
            this.imageListSmall.Images.SetKeyName(6, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5722));
            this.imageListSmall.Images.SetKeyName(7, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5739));
            // 
            // imageEditorSplitContainer
            // 
            resources.ApplyResources(this.imageEditorSplitContainer, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5760));
            this.imageEditorSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.imageEditorSplitContainer.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5760);
            this.imageEditorSplitContainer.Panel1.Controls.Add(this.imagePanel);
            this.imageEditorSplitContainer.Panel2.Controls.Add(this.buttonsOnRightPanel);
            // 
            // imagePanel
            // 
            this.imagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.imagePanel, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5791));
            this.imagePanel.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5791);
            this.imagePanel.TabStop = false;
            this.imagePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imagePanelImage_MouseDown);
            this.imagePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imagePanelImage_MouseMove);
            this.imagePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imagePanelImage_MouseUp);
            // 
            // buttonsOnRightPanel
            // 
            this.buttonsOnRightPanel.Controls.Add(this.penButton);
            this.buttonsOnRightPanel.Controls.Add(this.brushButton);
            this.buttonsOnRightPanel.Controls.Add(this.lineButton);
            this.buttonsOnRightPanel.Controls.Add(this.bulletButton);
            this.buttonsOnRightPanel.Controls.Add(this.textButton);
            this.buttonsOnRightPanel.Controls.Add(this.colorButton);
            this.buttonsOnRightPanel.Controls.Add(this.undoButton);
            this.buttonsOnRightPanel.Controls.Add(this.eraseButton);
            resources.ApplyResources(this.buttonsOnRightPanel, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5814));
            this.buttonsOnRightPanel.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5814);
            // 
            // penButton
            // 
            resources.ApplyResources(this.penButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5847));
            this.penButton.Checked = true;
            this.penButton.Image = Properties.Resources.pencil;
            this.penButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5847);
            this.penButton.TabStop = true;
            this.penButton.UseVisualStyleBackColor = true;
            this.penButton.CheckedChanged += new System.EventHandler(this.penButton_CheckedChanged);
            // 
            // brushButton
            // 
            resources.ApplyResources(this.brushButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5878));
            this.brushButton.Image = Properties.Resources.brush3;
            this.brushButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5878);
            this.brushButton.UseVisualStyleBackColor = true;
            this.brushButton.CheckedChanged += new System.EventHandler(this.brushButton_CheckedChanged);
            // 
            // lineButton
            // 
            resources.ApplyResources(this.lineButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5911));
            this.lineButton.Image = Properties.Resources.drawing_utensils;
            this.lineButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5911);
            this.lineButton.UseVisualStyleBackColor = true;
            this.lineButton.CheckedChanged += new System.EventHandler(this.lineButton_CheckedChanged);
            // 
            // bulletButton
            // 
            resources.ApplyResources(this.bulletButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5942));
            this.bulletButton.Image = Properties.Resources.bullet_ball_red;
            this.bulletButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5942);
            this.bulletButton.UseVisualStyleBackColor = true;
            this.bulletButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bulletButton_Click);
            this.bulletButton.CheckedChanged += new System.EventHandler(this.bulletButton_CheckedChanged);
            // 
            // textButton
            // 
            resources.ApplyResources(this.textButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5977));
            this.textButton.Image = Properties.Resources.text_normal;
            this.textButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5977);
            this.textButton.UseVisualStyleBackColor = true;
            this.textButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textButton_Click);
            this.textButton.CheckedChanged += new System.EventHandler(this.textButton_CheckedChanged);
            // 
            // colorButton
            // 
            this.colorButton.Image = Properties.Resources.colors;
            resources.ApplyResources(this.colorButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6008));
            this.colorButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6008);
            this.colorButton.UseVisualStyleBackColor = true;
            this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // undoButton
            // 
            this.undoButton.Image = Properties.Resources.undo1;
            resources.ApplyResources(this.undoButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6033));
            this.undoButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6033);
            this.undoButton.UseVisualStyleBackColor = true;
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // eraseButton
            // 
            this.eraseButton.Image = Properties.Resources.eraser1;
            resources.ApplyResources(this.eraseButton, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6054));
            this.eraseButton.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6054);
            this.eraseButton.UseVisualStyleBackColor = true;
            this.eraseButton.Click += new System.EventHandler(this.eraseButton_Click);
            // 
            // PictureBoxEditor
            // 
            resources.ApplyResources(this, A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(148));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageEditorSplitContainer);
            this.Name = A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6079);
            this.imageEditorSplitContainer.Panel1.ResumeLayout(false);
            this.imageEditorSplitContainer.Panel2.ResumeLayout(false);
            this.imageEditorSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePanel)).EndInit();
            this.buttonsOnRightPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
