/*
 * Shows media search results in a modal list, one row per item with its title, description, date,
 * patient and tags, so the user can pick one item to import or export the whole list. The
 * constructor stores the list and the owning visits control, then fills the list view. Each row
 * keeps its media object in Tag, which is how SelectedMedia returns the chosen item. Selection
 * state drives the import button, the double-click path and the OK result. The toolbar button
 * cycles through list view modes, and export passes copies of every row, plus the large image
 * list, to the visits control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using App.Appointments;

using Brividor.AppointmentClassLibrary;
using Brividor.VelriTra;
using App;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Shown modally: the caller reads DialogResult, then SelectedMedia once the result is OK.
    /// </summary>
    public class MediaSearchResultsDialog : Form
    {
        /// <summary>
        /// PopulateList reads this list, and each entry becomes the Tag of exactly one row.
        /// </summary>
        List<VisitMediaPlusPatient> mediaList;
        /// <summary>
        /// This is the owner that performs the export; the dialog only calls its ExportToPowerpoint
        /// method.
        /// </summary>
        MedicalVisitControl visitsControl;

        private System.ComponentModel.IContainer components;
        private Button btnImport;
        private Button btnCancel;
        private GroupBox groupResults;
        private ListView listResults;
        private ColumnHeader columnDescription;
        private ColumnHeader columnPatient;
        private ColumnHeader columnDate;
        private ColumnHeader columnTitle;
        private ColumnHeader columnTags;
        private ImageList smallImages;
        private ImageList largeImages;
        private ToolStrip toolStrip;
        private ToolStripButton btnViewAs;
        private Button btnExport;

        public MediaSearchResultsDialog( MedicalVisitControl visitsControl, List<VisitMediaPlusPatient> mediaList)
        {
            InitializeComponent();

            this.mediaList = mediaList;
            this.visitsControl = visitsControl;

            // Must run after InitializeComponent, which creates the list view and loads the stock
            // icons into both image lists.
            PopulateList();
        }

        private void PopulateList()
        {
            // Clearing first keeps a repeat call from duplicating rows, but thumbnails already
            // appended to the image lists stay there.
            listResults.Items.Clear();
            foreach (VisitMediaPlusPatient media in mediaList)
            {
                // Title is the row text in the first column, and the four subitems below must
                // follow the column order Description, Date, Patient, Tags.
                ListViewItem item = new ListViewItem(media.Title);
                item.Tag = media;
                ListViewItem lvItem = listResults.Items.Add(item);

                item.SubItems.Add(media.LongDescription);
                // With English month names, 14:30 on 5 March shows as "05/Mar - 02:30", because hh
                // is the 12-hour clock and the format has no AM/PM marker.
                item.SubItems.Add(media.DateTime.ToString(@"dd/MMM - hh:mm"));
                item.SubItems.Add(media.PatientFullName);
                item.SubItems.Add(media.TagsStringCSV);

                // A thumbnail is appended to smallImages, so its index is the last one. Without a
                // thumbnail, MediaType is cast to an index into the six stock icons (0 to 5).
                // ImageIndex applies to both image lists, so keep their stock order in step.
                if (media.Thumbnail != null)
                {
                    this.smallImages.Images.Add(media.Thumbnail);
                    this.largeImages.Images.Add(media.Thumbnail);
                    // Both lists start with six stock images and receive every thumbnail together,
                    // so the first thumbnail gets index 6 in both lists, the second gets 7, and so
                    // on.
                    item.ImageIndex = this.smallImages.Images.Count - 1;
                }
                else
                {
                    item.ImageIndex = (int)media.MediaType;
                }

            }
        }

        public VisitMediaPlusPatient SelectedMedia
        {
            get
            {
                // Null when nothing is selected. Otherwise only the first selected item is
                // returned.
                if (listResults.SelectedIndices.Count == 0) return null;
                // The cast holds because PopulateList stores a VisitMediaPlusPatient in every
                // row's Tag.
                return (VisitMediaPlusPatient)listResults.SelectedItems[0].Tag;
            }
        }

        #region EVENTS
        private void listResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click that leaves nothing selected keeps the dialog open, while setting
            // DialogResult on a modal form closes it.
            if (listResults.SelectedIndices.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The button's DialogResult is preset to OK, so this handler turns it into Cancel when
        /// nothing is selected.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (listResults.SelectedIndices.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else this.DialogResult = DialogResult.Cancel;
        }

        private void listResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, so the button follows whether any row is selected.
            btnImport.Enabled = (listResults.SelectedIndices.Count > 0);
        }

        private void btnViewAs_Click(object sender, EventArgs e)
        {
            // Steps through the View enum in order: LargeIcon, Details, SmallIcon, List, Tile.
            // Tile is the last value, so it wraps back to LargeIcon.
            if (listResults.View == View.Tile)
            {
                listResults.View = View.LargeIcon;
            }
            else
            {
                listResults.View++;
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<ListViewItem> lvitems = new List<ListViewItem>();
            // Clones are passed because a ListViewItem can belong to only one ListView at a time.
            foreach (ListViewItem item in listResults.Items) lvitems.Add((ListViewItem)item.Clone());
            // Exporting leaves DialogResult untouched, so the dialog stays open afterwards.
            visitsControl.ExportToPowerpoint(lvitems, largeImages);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container owns both image lists, so disposing it also releases the thumbnails
            // appended to them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter is mapped to the import button, which is the AcceptButton, and Esc to the cancel
        /// button, which is the CancelButton. Each control's text and layout come from resources
        /// looked up by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSearchResultsDialog));
            this.btnImport = new Button();
            this.btnCancel = new Button();
            this.groupResults = new GroupBox();
            this.listResults = new ListView();
            this.columnTitle = new ColumnHeader();
            this.columnDescription = new ColumnHeader();
            this.columnDate = new ColumnHeader();
            this.columnPatient = new ColumnHeader();
            this.columnTags = new ColumnHeader();
            this.largeImages = new ImageList(this.components);
            this.smallImages = new ImageList(this.components);
            this.toolStrip = new ToolStrip();
            this.btnViewAs = new ToolStripButton();
            this.btnExport = new Button();
            this.groupResults.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImport
            // 
            this.btnImport.AccessibleDescription = null;
            this.btnImport.AccessibleName = null;
            resources.ApplyResources(this.btnImport, EncodedStringTable.ReadString(1802));
            this.btnImport.BackgroundImage = null;
            this.btnImport.DialogResult = DialogResult.OK;
            this.btnImport.Font = null;
            this.btnImport.Name = EncodedStringTable.ReadString(1802);
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, EncodedStringTable.ReadString(4867));
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = EncodedStringTable.ReadString(4867);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupResults
            // 
            this.groupResults.AccessibleDescription = null;
            this.groupResults.AccessibleName = null;
            resources.ApplyResources(this.groupResults, EncodedStringTable.ReadString(381));
            this.groupResults.BackgroundImage = null;
            this.groupResults.Controls.Add(this.listResults);
            this.groupResults.Font = null;
            this.groupResults.Name = EncodedStringTable.ReadString(381);
            this.groupResults.TabStop = false;
            // 
            // listResults
            // 
            this.listResults.AccessibleDescription = null;
            this.listResults.AccessibleName = null;
            resources.ApplyResources(this.listResults, EncodedStringTable.ReadString(8877));
            this.listResults.BackgroundImage = null;
            this.listResults.Columns.AddRange(new ColumnHeader[] {
                this.columnTitle,
                this.columnDescription,
                this.columnDate,
                this.columnPatient,
                this.columnTags});
            this.listResults.Font = null;
            this.listResults.FullRowSelect = true;
            this.listResults.GridLines = true;
            this.listResults.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listResults.LargeImageList = this.largeImages;
            this.listResults.Name = EncodedStringTable.ReadString(8877);
            this.listResults.SmallImageList = this.smallImages;
            this.listResults.UseCompatibleStateImageBehavior = false;
            this.listResults.View = View.Details;
            this.listResults.MouseDoubleClick += new MouseEventHandler(this.listResults_MouseDoubleClick);
            this.listResults.SelectedIndexChanged += new EventHandler(this.listResults_SelectedIndexChanged);
            // 
            // columns
            // 
            resources.ApplyResources(this.columnTitle, EncodedStringTable.ReadString(8896));
            resources.ApplyResources(this.columnDescription, EncodedStringTable.ReadString(8923));
            resources.ApplyResources(this.columnDate, EncodedStringTable.ReadString(8411));
            resources.ApplyResources(this.columnPatient, EncodedStringTable.ReadString(8950));
            resources.ApplyResources(this.columnTags, EncodedStringTable.ReadString(8977));
            // 
            // largeImages
            // 
            this.largeImages.ImageStream = (ImageListStreamer)resources.GetObject(EncodedStringTable.ReadString(9004));
            this.largeImages.TransparentColor = Color.Transparent;
            this.largeImages.Images.SetKeyName(0, EncodedStringTable.ReadString(9053));
            this.largeImages.Images.SetKeyName(1, EncodedStringTable.ReadString(9088));
            this.largeImages.Images.SetKeyName(2, EncodedStringTable.ReadString(9105));
            this.largeImages.Images.SetKeyName(3, EncodedStringTable.ReadString(9122));
            this.largeImages.Images.SetKeyName(4, EncodedStringTable.ReadString(9141));
            this.largeImages.Images.SetKeyName(5, EncodedStringTable.ReadString(9158));
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = (ImageListStreamer)resources.GetObject(EncodedStringTable.ReadString(9177));
            this.smallImages.TransparentColor = Color.Transparent;
            this.smallImages.Images.SetKeyName(0, EncodedStringTable.ReadString(9053));
            this.smallImages.Images.SetKeyName(1, EncodedStringTable.ReadString(9088));
            this.smallImages.Images.SetKeyName(2, EncodedStringTable.ReadString(9105));
            this.smallImages.Images.SetKeyName(3, EncodedStringTable.ReadString(9141));
            this.smallImages.Images.SetKeyName(4, EncodedStringTable.ReadString(9122));
            this.smallImages.Images.SetKeyName(5, EncodedStringTable.ReadString(9158));
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleDescription = null;
            this.toolStrip.AccessibleName = null;
            resources.ApplyResources(this.toolStrip, EncodedStringTable.ReadString(2610));
            this.toolStrip.BackgroundImage = null;
            this.toolStrip.Font = null;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.btnViewAs});
            this.toolStrip.Name = EncodedStringTable.ReadString(2610);
            // 
            // btnViewAs
            // 
            this.btnViewAs.AccessibleDescription = null;
            this.btnViewAs.AccessibleName = null;
            resources.ApplyResources(this.btnViewAs, EncodedStringTable.ReadString(9230));
            this.btnViewAs.BackgroundImage = null;
            this.btnViewAs.Image = LocalizedResources.information2;
            this.btnViewAs.Name = EncodedStringTable.ReadString(9230);
            this.btnViewAs.Click += new EventHandler(this.btnViewAs_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleDescription = null;
            this.btnExport.AccessibleName = null;
            resources.ApplyResources(this.btnExport, EncodedStringTable.ReadString(9281));
            this.btnExport.BackgroundImage = null;
            this.btnExport.Font = null;
            this.btnExport.Image = LocalizedResources.export11;
            this.btnExport.Name = EncodedStringTable.ReadString(9281);
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // MediaSearchResultsDialog
            // 
            this.AcceptButton = this.btnImport;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, EncodedStringTable.ReadString(774));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.groupResults);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Font = null;
            this.Name = EncodedStringTable.ReadString(9306);
            this.groupResults.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
