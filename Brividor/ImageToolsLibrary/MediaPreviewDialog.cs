/*
 * A Windows Forms dialog that previews either a still image or an audio/video clip and lets the
 * user edit a long description, a short description, comma-separated tags and the image's output
 * size. Callers build it, set Image or AudioVideoFileName, show it, and read Tags, the
 * descriptions and Image once it closes. Setting Image shows the picture box and hides the player,
 * while setting AudioVideoFileName does the reverse and also hides the size controls. The Image
 * setter and the shared width/height handler both rely on the stored image, its width-to-height
 * ratio and a flag that mutes the handler during programmatic writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Brividor.ImageToolsLibrary
{
  public class MediaPreviewDialog : Form
  {
    #region Fields
            
    private GroupBox tagsGroupBox;
    private TextBox tagsDescriptionTextBox;

    private GroupBox previewGroupBox;
    private PictureBox imagePictureBox;

    private Button cancelButton;
    private Button okButton;

    private CheckBox keepProportionsCheckBox;
    private TextBox imageHeightTextBox;
    private Label label2;
    private TextBox imageWidthTextBox;

    private GroupBox descriptionGroupBox;
    private TextBox descriptionTextBox;

    /// <summary>
    /// Starts at 1, so before any image is set, a width typed with keep-proportions on is copied
    /// unchanged into the height box.
    /// </summary>
    private double currentProportion = 1;
    /// <summary>
    /// The unscaled image the dialog holds; it stays null until the Image setter receives a
    /// non-null value.
    /// </summary>
    private Image imageVal = null;

    /// <summary>
    /// Shared by the Image setter and the TextChanged handler: while false, edits to the size boxes
    /// do not rescale each other.
    /// </summary>
    private bool textChangedEnabled = true;

    private IContainer components = null;

    private GroupBox imageSizeGroupBox;
    private Label label1;
    private GroupBox tagsEditGroupBox;
    private TextBox tagsTextBox;
    private ListView recentTagsListView;
    private ColumnHeader columnHeader;
    private Label label4;
    private Label label3;
    /// <summary>
    /// ActiveX player shown only for audio/video; the Image setter hides it again.
    /// </summary>
    private AxMediaPlayer.AxMediaPlayer mediaPlayer;

    #endregion Fields


    public MediaPreviewDialog()
    {
      InitializeComponent();
      // The parameterless form has no tag editing or short description: the long-description box
      // is moved up and grown to fill their space.
      tagsEditGroupBox.Visible = descriptionGroupBox.Visible = false;
      tagsGroupBox.Top = descriptionGroupBox.Top;
      tagsGroupBox.Height += descriptionGroupBox.Height + 5;
    }
    /// <summary>
    /// Either argument may be null. Unlike the parameterless form, every group box keeps its
    /// designer position and size.
    /// </summary>
    public MediaPreviewDialog(string[] tags, List<string> recentTags)
    {
      InitializeComponent();

      this.LoadTags(tags, recentTags);
    }

    #region Properties

    /// <summary>
    /// Backed by the box inside tagsGroupBox, which the parameterless constructor moves up and
    /// enlarges.
    /// </summary>
    public string LongDescription
    {
      get
      {
        return tagsDescriptionTextBox.Text;
      }
      set
      {
        tagsDescriptionTextBox.Text = value;
      }
    }
    /// <summary>
    /// Backed by descriptionGroupBox, which the parameterless constructor hides, so a value set
    /// there stays off screen.
    /// </summary>
    public string ShortDescription
    {
      get
      {
        return descriptionTextBox.Text;
      }
      set
      {
        descriptionTextBox.Text = value;
      }
    }
    /// <summary>
    /// AudioVideoFileName hides this group, so a true value set before it is overwritten.
    /// </summary>
    public bool ImageSizeVisible
    {
      set
      {
        imageSizeGroupBox.Visible = value;
      }
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      base.OnFormClosed(e);
    }

    /// <summary>
    /// Splits on commas, trims each piece and drops empty ones, so "a, ,b," yields "a" and "b".
    /// </summary>
    public string[] Tags
    {
      get
      {
        var splittedTags = this.tagsTextBox.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        List<string> res = new List<string>();
        for (int i = 0; i < splittedTags.Length; i++)
        {
          var tag = splittedTags[i].Trim();

          // Trim can turn a piece such as " " into an empty string, which RemoveEmptyEntries alone
          // would keep.
          if (string.IsNullOrEmpty(tag))
            continue;

          res.Add(tag);
        }

        return res.ToArray();
      }
    }

    #endregion Properties


    #region Non-public Methods

    /// <summary>
    /// Both controls are cleared first, so a second call replaces the content instead of adding to
    /// it. With a "," separator, tags {"x","y"} build ",x,y", which becomes "x,y" once the first
    /// character is dropped.
    /// </summary>
    private void LoadTags(string[] tags, List<string> recentTags)
    {
      this.recentTagsListView.Items.Clear();
      this.tagsTextBox.Text = "";
      if (tags != null)
      {
        // Each tag gets a leading separator; the first character is then removed, so this assumes
        // Translator.ListSeparator is one character long.
        foreach (var tag in tags)
          this.tagsTextBox.Text += Translator.ListSeparator + tag;
        if (this.tagsTextBox.Text.Length > 0)
          this.tagsTextBox.Text = this.tagsTextBox.Text.Substring(1);
      }
      if (recentTags != null)
      {
        foreach (var recentTag in recentTags)
        {
          var i = this.recentTagsListView.Items.Add(recentTag);
        }
      }
    }
    /// <summary>
    /// Appends the first selected recent tag, adding a separator only when the box already holds
    /// text.
    /// </summary>
    private void recentTagsListView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (this.recentTagsListView.SelectedItems.Count > 0)
      {
        var recentTag = this.recentTagsListView.SelectedItems[0].Text;

        if (this.tagsTextBox.Text.Length > 0)
          this.tagsTextBox.Text += Translator.ListSeparator + recentTag;
        else
          this.tagsTextBox.Text = recentTag;
      }
    }

    /// <summary>
    /// A direct pass-through; the Image and AudioVideoFileName setters also change this value.
    /// </summary>
    public bool MediaPlayerVisible
    {
      get
      {
        return this.mediaPlayer.Visible;
      }
      set
      {
        this.mediaPlayer.Visible = value;
      }
    }
    public string AudioVideoFileName
    {
      get
      {
        return this.mediaPlayer.FileName;
      }
      set
      {
        // Stopping after setting the file keeps the clip from playing until the user starts it.
        // The image preview and size controls are hidden, since resizing applies only to pictures.
        this.mediaPlayer.FileName = value;
        this.mediaPlayer.Stop();

        this.mediaPlayer.Visible = true;
        this.imagePictureBox.Visible = false;
        this.imageSizeGroupBox.Visible = false;
      }
    }
    /// <summary>
    /// Passed straight to the player, with no range check here.
    /// </summary>
    public int AudioVideoVolume
    {
      get
      {
        return this.mediaPlayer.Volume;
      }
      set
      {
        this.mediaPlayer.Volume = value;
      }
    }
    /// <summary>
    /// Returns the stored image itself when the size boxes match it, otherwise a new resized
    /// Bitmap. An unparsable or non-positive box falls back to that dimension of the stored image. Requires an
    /// image to have been set.
    /// </summary>
    public Image Image
    {
      get
      {
        int w = imageVal.Width;
        int h = imageVal.Height;
        // TryParse writes 0 on failure, replacing the starting values, so the explicit fallback
        // restores them. With a 300x200 image, width "abc" and height "100" give a new 300x100
        // Bitmap, ignoring keep-proportions.
        if (!int.TryParse(imageWidthTextBox.Text, out w) || w <= 0)
          w = imageVal.Width;
        bool heightSuccess = int.TryParse(imageHeightTextBox.Text, out h);
        if (!heightSuccess || h <= 0)
          h = imageVal.Height;

        // The stored object is returned here and is disposed by a later Image set; the resized
        // Bitmap is a new object for the caller.
        if (w == imageVal.Width && h == imageVal.Height)
        {
          return imageVal;
        }
        else //ensure the size of the image
        {
            return new Bitmap(imageVal, w, h);
        }
      }
      set
      {
        // The dialog owns the stored image: replacing it disposes the previous one, so callers
        // must not keep using an image they passed in earlier.
        if (imageVal != null)
          imageVal.Dispose();
        // A null value clears the preview but leaves the size boxes, currentProportion and the
        // player's visibility as they were.
        imageVal = value;
        imagePictureBox.Image = imageVal;

        if (value != null)
        {
          imagePictureBox.Visible = true;
          mediaPlayer.Visible = false;

          // Suppresses the proportion handler while both boxes are filled, so the width write
          // doesn't rescale the old height before the real one is set.
          textChangedEnabled = false;
          imageWidthTextBox.Text = imageVal.Width.ToString();
          imageHeightTextBox.Text = imageVal.Height.ToString();
          textChangedEnabled = true;

          // Width over height, e.g. 640x480 gives 1.333; both handler directions use it.
          currentProportion = (double)imageVal.Width / imageVal.Height;
        }
      }
    }

    /// <summary>
    /// Width and height boxes share this handler; with keep-proportions on, an edit to one
    /// recomputes the other from currentProportion. The guard flag stops the write to the other box
    /// from re-entering this handler.
    /// </summary>
    private void imageWidthHeightTextBox_TextChanged(object sender, EventArgs e)
    {
      if (!this.textChangedEnabled || !keepProportionsCheckBox.Checked)
        return;//de evitat recursia infinita

      this.textChangedEnabled = false;
      TextBox currentTextBox = sender as TextBox;
      try
      {
        if (currentTextBox == imageWidthTextBox)
        {
          // Truncates toward zero: with proportion 1.5 (300x200), a width of 100 gives height 66.
          // Text that won't parse leaves the other box unchanged.
          imageHeightTextBox.Text = ((int)(double.Parse(imageWidthTextBox.Text) / currentProportion)).ToString();
        }
        else
        {
          // Height drives width: with proportion 1.5, a height of 50 gives width 75, truncated
          // like the other direction.
          imageWidthTextBox.Text = ((int)(double.Parse(imageHeightTextBox.Text) * currentProportion)).ToString();
        }
      }
      catch
      {
      }
      // Resetting here, outside try, means the flag is restored even when parsing fails.
      this.textChangedEnabled = true;
    }

    #endregion Non-public Methods

    /// <summary>
    /// Releases the designer container before the base form disposes its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Positions, sizes and texts come from the resource file through ApplyResources. Both size
    /// boxes share one TextChanged handler. Keep-proportions starts checked, and OK and Cancel
    /// carry DialogResult values and act as AcceptButton and CancelButton, so Enter and Esc close
    /// the dialog with those results.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaPreviewDialog));
      this.tagsGroupBox = new System.Windows.Forms.GroupBox();
      this.tagsDescriptionTextBox = new System.Windows.Forms.TextBox();
      this.previewGroupBox = new System.Windows.Forms.GroupBox();
      this.mediaPlayer = new AxMediaPlayer.AxMediaPlayer();
      this.imagePictureBox = new System.Windows.Forms.PictureBox();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.keepProportionsCheckBox = new System.Windows.Forms.CheckBox();
      this.imageWidthTextBox = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.imageHeightTextBox = new System.Windows.Forms.TextBox();
      this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
      this.descriptionTextBox = new System.Windows.Forms.TextBox();
      this.imageSizeGroupBox = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tagsEditGroupBox = new System.Windows.Forms.GroupBox();
      this.tagsTextBox = new System.Windows.Forms.TextBox();
      this.recentTagsListView = new System.Windows.Forms.ListView();
      this.columnHeader = new System.Windows.Forms.ColumnHeader();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.tagsGroupBox.SuspendLayout();
      this.previewGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
      this.descriptionGroupBox.SuspendLayout();
      this.imageSizeGroupBox.SuspendLayout();
      this.tagsEditGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // tagsGroupBox
      // 
      resources.ApplyResources(this.tagsGroupBox, "tagsGroupBox");
      this.tagsGroupBox.Controls.Add(this.tagsDescriptionTextBox);
      this.tagsGroupBox.Name = "tagsGroupBox";
      this.tagsGroupBox.TabStop = false;
      // 
      // tagsDescriptionTextBox
      // 
      this.tagsDescriptionTextBox.AcceptsReturn = true;
      resources.ApplyResources(this.tagsDescriptionTextBox, "tagsDescriptionTextBox");
      this.tagsDescriptionTextBox.Name = "tagsDescriptionTextBox";
      // 
      // previewGroupBox
      // 
      resources.ApplyResources(this.previewGroupBox, "previewGroupBox");
      this.previewGroupBox.Controls.Add(this.mediaPlayer);
      this.previewGroupBox.Controls.Add(this.imagePictureBox);
      this.previewGroupBox.Name = "previewGroupBox";
      this.previewGroupBox.TabStop = false;
      // 
      // mediaPlayer
      // 
      resources.ApplyResources(this.mediaPlayer, "mediaPlayer");
      this.mediaPlayer.Name = "mediaPlayer";
      this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
      // 
      // imagePictureBox
      // 
      resources.ApplyResources(this.imagePictureBox, "imagePictureBox");
      this.imagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.imagePictureBox.Name = "imagePictureBox";
      this.imagePictureBox.TabStop = false;
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // keepProportionsCheckBox
      // 
      resources.ApplyResources(this.keepProportionsCheckBox, "keepProportionsCheckBox");
      this.keepProportionsCheckBox.Checked = true;
      this.keepProportionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.keepProportionsCheckBox.Name = "keepProportionsCheckBox";
      this.keepProportionsCheckBox.UseVisualStyleBackColor = true;
      // 
      // imageWidthTextBox
      // 
      resources.ApplyResources(this.imageWidthTextBox, "imageWidthTextBox");
      this.imageWidthTextBox.Name = "imageWidthTextBox";
      this.imageWidthTextBox.TextChanged += new System.EventHandler(this.imageWidthHeightTextBox_TextChanged);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // imageHeightTextBox
      // 
      resources.ApplyResources(this.imageHeightTextBox, "imageHeightTextBox");
      this.imageHeightTextBox.Name = "imageHeightTextBox";
      this.imageHeightTextBox.TextChanged += new System.EventHandler(this.imageWidthHeightTextBox_TextChanged);
      // 
      // descriptionGroupBox
      // 
      resources.ApplyResources(this.descriptionGroupBox, "descriptionGroupBox");
      this.descriptionGroupBox.Controls.Add(this.descriptionTextBox);
      this.descriptionGroupBox.Name = "descriptionGroupBox";
      this.descriptionGroupBox.TabStop = false;
      // 
      // descriptionTextBox
      // 
      this.descriptionTextBox.AcceptsReturn = true;
      resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
      this.descriptionTextBox.Name = "descriptionTextBox";
      // 
      // imageSizeGroupBox
      // 
      resources.ApplyResources(this.imageSizeGroupBox, "imageSizeGroupBox");
      this.imageSizeGroupBox.Controls.Add(this.label1);
      this.imageSizeGroupBox.Controls.Add(this.label2);
      this.imageSizeGroupBox.Controls.Add(this.imageWidthTextBox);
      this.imageSizeGroupBox.Controls.Add(this.imageHeightTextBox);
      this.imageSizeGroupBox.Controls.Add(this.keepProportionsCheckBox);
      this.imageSizeGroupBox.Name = "imageSizeGroupBox";
      this.imageSizeGroupBox.TabStop = false;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // tagsEditGroupBox
      // 
      resources.ApplyResources(this.tagsEditGroupBox, "tagsEditGroupBox");
      this.tagsEditGroupBox.Controls.Add(this.label3);
      this.tagsEditGroupBox.Controls.Add(this.label4);
      this.tagsEditGroupBox.Controls.Add(this.tagsTextBox);
      this.tagsEditGroupBox.Controls.Add(this.recentTagsListView);
      this.tagsEditGroupBox.Name = "tagsEditGroupBox";
      this.tagsEditGroupBox.TabStop = false;
      // 
      // tagsTextBox
      // 
      resources.ApplyResources(this.tagsTextBox, "tagsTextBox");
      this.tagsTextBox.Name = "tagsTextBox";
      // 
      // recentTagsListView
      // 
      resources.ApplyResources(this.recentTagsListView, "recentTagsListView");
      this.recentTagsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
      this.recentTagsListView.FullRowSelect = true;
      this.recentTagsListView.GridLines = true;
      this.recentTagsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.recentTagsListView.Name = "recentTagsListView";
      this.recentTagsListView.UseCompatibleStateImageBehavior = false;
      this.recentTagsListView.View = System.Windows.Forms.View.Details;
      this.recentTagsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.recentTagsListView_MouseDoubleClick);
      // 
      // columnHeader
      // 
      resources.ApplyResources(this.columnHeader, "columnHeader");
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // MediaPreviewDialog
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.tagsEditGroupBox);
      this.Controls.Add(this.imageSizeGroupBox);
      this.Controls.Add(this.descriptionGroupBox);
      this.Controls.Add(this.tagsGroupBox);
      this.Controls.Add(this.previewGroupBox);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MediaPreviewDialog";
      this.tagsGroupBox.ResumeLayout(false);
      this.tagsGroupBox.PerformLayout();
      this.previewGroupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
      this.descriptionGroupBox.ResumeLayout(false);
      this.descriptionGroupBox.PerformLayout();
      this.imageSizeGroupBox.ResumeLayout(false);
      this.imageSizeGroupBox.PerformLayout();
      this.tagsEditGroupBox.ResumeLayout(false);
      this.tagsEditGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code
  }
}
