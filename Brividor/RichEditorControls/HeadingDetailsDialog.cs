/*
 * Edits one heading in a dialog: its rich text, an optional picture with a chosen display size,
 * and a margin value. The constructor clones the given HeadingInfo and loads its fields into the
 * editor, picture box, size boxes and margin control. OK copies them back into that private clone,
 * and callers read it through the HeadingInfo property as a further clone. Picture size is held in
 * newImageSize, which the size-box handler, the resize handler and SaveInfo share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	public class HeadingDetailsDialog : Form
	{
		/// <summary>
		/// Subtracted from the stored text width on load and added back on save, so the stored
		/// width is always the editor width plus 12.
		/// </summary>
		private const int TEXT_X_PADDING = 12;

		private HeadingInfo headingInfo = null;
		private TableLayoutPanel mainTableLayoutPanel;
		private RichEditorControl RichEditor;
		private TableLayoutPanel imageTableLayoutPanel;
		private Panel imageControlsPanel;
		private TextBox imageHeightTextBox;
		private Label heightLabel;
		private TextBox imageWidthTextBox;
		private Label widthLabel;
		private Button loadImageButton;
		private Panel buttonsPanel;
		private Button cancelButton;
		private Button okButton;
		private OpenFileDialog openFileDialog;
		private Panel imagePanel;
		private PictureBox imageBox;
		private Button removeImageButton;
		private Label marginLabel;
		private NumericUpDown componentsMarginUpDown;
		private ErrorProvider imageErrorProvider;
		/// <summary>
		/// True while the user is typing. It is set false around the code's own writes to both size
		/// boxes, so OnTextBoxTextChanged returns at once instead of recomputing and re-entering
		/// itself.
		/// </summary>
		private bool dontResetTextboxes = true;
		/// <summary>
		/// The size the picture is shown at and saved at. It can differ from the picture's own
		/// pixel size.
		/// </summary>
		private Size newImageSize = new Size();
		private List<HeadingInfo> savedInfos = new List<HeadingInfo>();
		private ToolStripSplitButton loadSaveButton = null;
		private IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the HeadingDetailsDialog class.
		/// </summary>
		public HeadingDetailsDialog(HeadingInfo info, string title) : this(info, title, 0)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HeadingDetailsDialog class.
		/// </summary>
		public HeadingDetailsDialog(HeadingInfo info, string title, int pageBoundsWidth)
		{
			InitializeComponent();
			this.Text = title;
			LoadHeadingInfo(info);
		}

		private void LoadHeadingInfo(HeadingInfo info)
		{
			if (info == null) info = new HeadingInfo();
			// The dialog works on a copy, so the caller's object is never changed.
			this.headingInfo = (HeadingInfo)info.Clone();
			RichEditor.RTFText = headingInfo.rtfText;
			componentsMarginUpDown.Value = headingInfo.componentsMargin;
			LoadNewImageAndSize(headingInfo.image, headingInfo.imageSize);
			// An empty stored size, as in a fresh HeadingInfo, keeps the designer width.
			if (!headingInfo.rtfTextSize.IsEmpty) ResizeDialogBasedOnRTFTextSize();
		}

		/// <summary>
		/// Only the width is adjusted. For a stored width of 412 and an editor width of 300, dif is
		/// 412 - 12 - 300 = 100, so the form grows by 100.
		/// </summary>
		private void ResizeDialogBasedOnRTFTextSize()
		{
			Size newSize = headingInfo.rtfTextSize;
			newSize.Width -= TEXT_X_PADDING;
			int dif = newSize.Width - RichEditor.Width;
			Width += dif;
		}

		private void LoadNewImageAndSize(Image newImage, Size newSize)
		{
			// A heading without a picture clears the one shown and the size boxes, and keeps its
			// own stored size.
			if (newImage == null)
			{
				imageBox.Image = null;
				imageWidthTextBox.Text = imageHeightTextBox.Text = "";
				newImageSize = newSize;
				return;
			}
			imageBox.Image = newImage;
			// The guard makes the TextChanged events raised below skip the aspect-ratio logic.
			dontResetTextboxes = false;
			imageWidthTextBox.Text = newSize.Width.ToString();
			imageHeightTextBox.Text = newSize.Height.ToString();
			dontResetTextboxes = true;
			SizeAllControlsBasedOnNewSize(newSize);
		}

		/// <summary>
		/// A size that fits strictly inside the panel in both directions is centred. For a 200x150
		/// panel and an 80x60 size, that gives left 60 and top 45. Otherwise the picture fills the
		/// panel.
		/// </summary>
		private void SizeAllControlsBasedOnNewSize(Size newSize)
		{
			newImageSize = newSize;
			int newWidth = newSize.Width;
			int newHeight = newSize.Height;
			if (newWidth < imagePanel.Width && newHeight < imagePanel.Height)
			{
				imageBox.Dock = DockStyle.None;
				imageBox.Width = newWidth;
				imageBox.Height = newHeight;
				imageBox.Left = (imagePanel.Width - imageBox.Width) / 2;
				imageBox.Top = (imagePanel.Height - imageBox.Height) / 2;
			}
			else
			{
				imageBox.Left = imageBox.Top = 0;
				imageBox.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// Get the heading information.
		/// </summary>
		public HeadingInfo HeadingInfo { get { return (HeadingInfo)headingInfo.Clone(); } }

		private void OnLoadImageButtonClick(object sender,
			System.EventArgs e)
		{
			Image img = null;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try {
					img = Image.FromFile(openFileDialog.FileName);
				} catch (Exception ex) {
					// On failure img stays null, so nothing changes. The same holds when the file
					// dialog is cancelled.
					DialogResult result = MessageBox.Show(global::Brividor.RichEditorControls.Properties.Resources.ErrorLoadingImageString + ex.Message);
				}
			}
			if (img == null) return;
			LoadNewImageAndSize(img, img.Size);
		}

		/// <summary>
		/// Keeps the picture's aspect ratio. With a 400x200 picture, typing width 100 gives height
		/// (int)(200*0.25) = 50. Text that fails to parse leaves the value at 0. A result truncated
		/// to 0, such as width 1 here, also ends the method at the zero check.
		/// </summary>
		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			int newWidth = 0;
			int newHeight = 0;
			Image image = imageBox.Image;
			if ((image == null) || (!dontResetTextboxes)) return;
			if (sender == imageWidthTextBox)
			{
				try {
					newWidth = int.Parse(imageWidthTextBox.Text);
				} catch (Exception) {
				}
				newHeight = (int)(image.Height * (newWidth / (double)image.Width));
			}
			else if (sender == imageHeightTextBox)
			{
				try {
					newHeight = int.Parse(imageHeightTextBox.Text);
				} catch (Exception) {
				}
				newWidth = (int)(image.Width * (newHeight / (double)image.Height));
			}
			if ((newWidth == 0) || (newHeight == 0)) return;
			newImageSize.Width = newWidth;
			newImageSize.Height = newHeight;
			dontResetTextboxes = false;
			imageWidthTextBox.Text = newWidth.ToString();
			imageHeightTextBox.Text = newHeight.ToString();
			dontResetTextboxes = true;
			SizeAllControlsBasedOnNewSize(newImageSize);
			// The error message is set after every accepted resize.
			imageErrorProvider.SetError(imageWidthTextBox,global::Brividor.RichEditorControls.Properties.Resources.PleaseResizeImageString);
		}

		/// <summary>
		/// Centring depends on the panel size, so the picture is repositioned after every form
		/// resize.
		/// </summary>
		private void DialogSizeChanged(object sender, EventArgs e)
		{
			SizeAllControlsBasedOnNewSize(newImageSize);
		}

		private void OnOkButtonClick(object sender, EventArgs e)
		{
			SaveInfo();
			this.DialogResult = DialogResult.OK;
		}

		private void SaveInfo()
		{
			headingInfo.rtfText = RichEditor.RTFText;
			headingInfo.rtfTextSize = RichEditor.Size;
			// Matches the subtraction in ResizeDialogBasedOnRTFTextSize.
			headingInfo.rtfTextSize.Width += TEXT_X_PADDING;
			headingInfo.imageSize = newImageSize;
			if (imageBox.Image != null)
			{
				// The picture is redrawn into a new Bitmap at newImageSize when the sizes differ.
				// Otherwise it is copied at its own size.
				if (imageBox.Image.Size != newImageSize) headingInfo.image = new Bitmap(imageBox.Image,	newImageSize);
				else headingInfo.image = new Bitmap(imageBox.Image);
			}
			else
			{
				headingInfo.image = null;
			}
			headingInfo.componentsMargin = (int)componentsMarginUpDown.Value;
		}

		private void RemoveImageOnClick(object sender, EventArgs e)
		{
			// Only the picture is cleared. SaveInfo then stores a null image, and the size boxes
			// stop reacting because the handler needs a picture.
			imageBox.Image = null;
		}
		/// <summary>
		/// A list of saved heading infos.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility
		 (DesignerSerializationVisibility.Hidden)]
		public List<HeadingInfo> SavedHeadingInfos
		{
			get { if (savedInfos == null) savedInfos = new List<HeadingInfo>();
				return savedInfos; }
			// The first assignment creates the split button and appends it to the editor's tool
			// strip. Later assignments only clear its drop-down. Each saved heading then gets a
			// drop-down item that carries the heading in Tag.
			set { savedInfos = value;
				if (loadSaveButton == null)
				{
					loadSaveButton = new ToolStripSplitButton();
					loadSaveButton.Image = Properties.Resources.disk_blue_edit;
					loadSaveButton.Text = Properties.Resources.SaveSelectString;
					loadSaveButton.Visible = true;
					loadSaveButton.ButtonClick += OnLoadSaveButtonClick;
					int i = RichEditor.ButtonToolStrip.Items.Add(loadSaveButton);
				}
				else
				{
					loadSaveButton.DropDown.Items.Clear();
				}
				foreach (HeadingInfo info in savedInfos)
				{
					ToolStripItem item = loadSaveButton.DropDown.Items.Add(info.headingName);
					item.Tag = info;
					item.Click += OnLoadSaveItemClick;
				}
			}
		}

		private void OnLoadSaveButtonClick(object sender, EventArgs e)
		{
			// Saving first passes the current edits to the load/save dialog.
			SaveInfo();
			LoadSaveHeadingDialog loadSaveDialog = new LoadSaveHeadingDialog(savedInfos, headingInfo);
			if (loadSaveDialog.ShowDialog() == DialogResult.OK)
			{
				LoadHeadingInfo(loadSaveDialog.SelectedHeadingInfo);
			}
			// The returned list is taken whether or not OK was pressed. Reassigning it through the
			// property rebuilds the drop-down.
			savedInfos = loadSaveDialog.SavedHeadingInfo;
			loadSaveDialog.Dispose();
			SavedHeadingInfos = savedInfos;			
		}

		private void OnLoadSaveItemClick(object sender, EventArgs e)
		{
			ToolStripItem item = (ToolStripItem)sender;
			HeadingInfo info = (HeadingInfo)item.Tag;
			// LoadHeadingInfo clones the heading, so later edits leave the saved entry unchanged.
			LoadHeadingInfo(info);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				// The private clone is disposed only when disposing is true and components exists.
				if (headingInfo != null) headingInfo.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Most layout and text come from resources. Both size boxes share one TextChanged handler.
		/// OK sets DialogResult in code after SaveInfo runs, while Cancel relies on the button's
		/// DialogResult property.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HeadingDetailsDialog));
			this.mainTableLayoutPanel = new TableLayoutPanel();
			this.RichEditor = new RichEditorControl();
			this.imageTableLayoutPanel = new TableLayoutPanel();
			this.imageControlsPanel = new Panel();
			this.removeImageButton = new Button();
			this.imageHeightTextBox = new TextBox();
			this.heightLabel = new Label();
			this.imageWidthTextBox = new TextBox();
			this.widthLabel = new Label();
			this.loadImageButton = new Button();
			this.imagePanel = new Panel();
			this.imageBox = new PictureBox();
			this.buttonsPanel = new Panel();
			this.componentsMarginUpDown = new NumericUpDown();
			this.marginLabel = new Label();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.imageErrorProvider = new ErrorProvider(this.components);
			this.mainTableLayoutPanel.SuspendLayout();
			this.imageTableLayoutPanel.SuspendLayout();
			this.imageControlsPanel.SuspendLayout();
			this.imagePanel.SuspendLayout();
			((ISupportInitialize)(this.imageBox)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((ISupportInitialize)(this.componentsMarginUpDown)).BeginInit();
			((ISupportInitialize)(this.imageErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// mainTableLayoutPanel
			// 
			resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
			this.mainTableLayoutPanel.Controls.Add(this.RichEditor, 1, 0);
			this.mainTableLayoutPanel.Controls.Add(this.imageTableLayoutPanel, 0, 0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			// 
			// RichEditor
			// 
			this.RichEditor.DefaultRTFFont = new Font("Microsoft Sans Serif", 10F);
			resources.ApplyResources(this.RichEditor, "RichEditor");
			this.RichEditor.FileName = "";
			this.RichEditor.Modified = false;
			this.RichEditor.Name = "RichEditor";
			this.RichEditor.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("RichEditor.PageSettings")));
			this.RichEditor.ToolStripLayoutStyle = ToolStripLayoutStyle.Flow;
			// 
			// imageTableLayoutPanel
			// 
			resources.ApplyResources(this.imageTableLayoutPanel, "imageTableLayoutPanel");
			this.imageTableLayoutPanel.Controls.Add(this.imageControlsPanel, 0, 1);
			this.imageTableLayoutPanel.Controls.Add(this.imagePanel, 0, 0);
			this.imageTableLayoutPanel.Name = "imageTableLayoutPanel";
			// 
			// imageControlsPanel
			// 
			this.imageControlsPanel.Controls.Add(this.removeImageButton);
			this.imageControlsPanel.Controls.Add(this.imageHeightTextBox);
			this.imageControlsPanel.Controls.Add(this.heightLabel);
			this.imageControlsPanel.Controls.Add(this.imageWidthTextBox);
			this.imageControlsPanel.Controls.Add(this.widthLabel);
			this.imageControlsPanel.Controls.Add(this.loadImageButton);
			resources.ApplyResources(this.imageControlsPanel, "imageControlsPanel");
			this.imageControlsPanel.Name = "imageControlsPanel";
			// 
			// removeImageButton
			// 
			this.removeImageButton.BackColor = Color.Gainsboro;
			this.removeImageButton.Image = global::Brividor.RichEditorControls.Properties.Presentation.delete2medium;
			resources.ApplyResources(this.removeImageButton, "removeImageButton");
			this.removeImageButton.Name = "removeImageButton";
			this.removeImageButton.UseVisualStyleBackColor = false;
			this.removeImageButton.Click += new EventHandler(this.RemoveImageOnClick);
			// 
			// imageHeightTextBox
			// 
			resources.ApplyResources(this.imageHeightTextBox, "imageHeightTextBox");
			this.imageHeightTextBox.Name = "imageHeightTextBox";
			this.imageHeightTextBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
			// 
			// heightLabel
			// 
			resources.ApplyResources(this.heightLabel, "heightLabel");
			this.heightLabel.Name = "heightLabel";
			// 
			// imageWidthTextBox
			// 
			resources.ApplyResources(this.imageWidthTextBox, "imageWidthTextBox");
			this.imageWidthTextBox.Name = "imageWidthTextBox";
			this.imageWidthTextBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
			// 
			// widthLabel
			// 
			resources.ApplyResources(this.widthLabel, "widthLabel");
			this.widthLabel.Name = "widthLabel";
			// 
			// loadImageButton
			// 
			resources.ApplyResources(this.loadImageButton, "loadImageButton");
			this.loadImageButton.ForeColor = Color.DarkBlue;
			this.loadImageButton.Name = "loadImageButton";
			this.loadImageButton.UseVisualStyleBackColor = true;
			this.loadImageButton.Click += new EventHandler(this.OnLoadImageButtonClick);
			// 
			// imagePanel
			// 
			this.imagePanel.BackColor = Color.WhiteSmoke;
			this.imagePanel.Controls.Add(this.imageBox);
			resources.ApplyResources(this.imagePanel, "imagePanel");
			this.imagePanel.Name = "imagePanel";
			// 
			// imageBox
			// 
			this.imageBox.BackColor = Color.WhiteSmoke;
			resources.ApplyResources(this.imageBox, "imageBox");
			this.imageBox.Name = "imageBox";
			this.imageBox.TabStop = false;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.componentsMarginUpDown);
			this.buttonsPanel.Controls.Add(this.marginLabel);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Controls.Add(this.okButton);
			resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
			this.buttonsPanel.Name = "buttonsPanel";
			// 
			// componentsMarginUpDown
			// 
			resources.ApplyResources(this.componentsMarginUpDown, "componentsMarginUpDown");
			this.componentsMarginUpDown.Name = "componentsMarginUpDown";
			// 
			// marginLabel
			// 
			resources.ApplyResources(this.marginLabel, "marginLabel");
			this.marginLabel.Name = "marginLabel";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.OnOkButtonClick);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog";
			// 
			// imageErrorProvider
			// 
			this.imageErrorProvider.ContainerControl = this;
			resources.ApplyResources(this.imageErrorProvider, "imageErrorProvider");
			// 
			// HeadingDetailsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Controls.Add(this.buttonsPanel);
			this.Name = "HeadingDetailsDialog";
			this.SizeChanged += new EventHandler(this.DialogSizeChanged);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.imageTableLayoutPanel.ResumeLayout(false);
			this.imageControlsPanel.ResumeLayout(false);
			this.imageControlsPanel.PerformLayout();
			this.imagePanel.ResumeLayout(false);
			((ISupportInitialize)(this.imageBox)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			this.buttonsPanel.PerformLayout();
			((ISupportInitialize)(this.componentsMarginUpDown)).EndInit();
			((ISupportInitialize)(this.imageErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
