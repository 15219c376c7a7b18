namespace Brividor.LabInterfaceLibrary
{
    partial class LabInterface
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabInterface));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newNewFileButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.previousFileButton = new System.Windows.Forms.ToolStripButton();
            this.nextFileButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.findFilesButton = new System.Windows.Forms.ToolStripSplitButton();
            this.reloadFindFilesButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.previousSearchResultsButton = new System.Windows.Forms.ToolStripButton();
            this.previousInSearchButton = new System.Windows.Forms.ToolStripButton();
            this.nextInSearchButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.manageTestListButton = new System.Windows.Forms.ToolStripMenuItem();
            this.manageMaterialsButton = new System.Windows.Forms.ToolStripMenuItem();
            this.manageCompanyPriceListsButton = new System.Windows.Forms.ToolStripMenuItem();
            this.manageWorkingCalendarButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshStateButton = new System.Windows.Forms.ToolStripButton();
            this.searchForTestsButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.infoLabel = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNewFileButton,
            this.toolStripSeparator1,
            this.previousFileButton,
            this.nextFileButton,
            this.toolStripSeparator2,
            this.findFilesButton,
            this.previousSearchResultsButton,
            this.previousInSearchButton,
            this.nextInSearchButton,
            this.toolStripSeparator4,
            this.toolsDropDownButton,
            this.toolStripSeparator6,
            this.toolStripSeparator7,
            this.refreshStateButton,
            this.searchForTestsButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(954, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // newNewFileButton
            // 
            this.newNewFileButton.Image = global::A.Resources.new_document;
            this.newNewFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newNewFileButton.Name = "newNewFileButton";
            this.newNewFileButton.Size = new System.Drawing.Size(67, 22);
            this.newNewFileButton.Text = global::A.Resources.NewFile;
            this.newNewFileButton.Click += new System.EventHandler(this.newNewFileButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // previousFileButton
            // 
            this.previousFileButton.Image = global::A.Resources.nav_left_blue;
            this.previousFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousFileButton.Name = "previousFileButton";
            this.previousFileButton.Size = new System.Drawing.Size(68, 22);
            this.previousFileButton.Text = global::A.Resources.Previous;
            this.previousFileButton.Click += new System.EventHandler(this.previousFileButton_Click);
            // 
            // nextFileButton
            // 
            this.nextFileButton.Image = global::A.Resources.nav_right_blue;
            this.nextFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextFileButton.Name = "nextFileButton";
            this.nextFileButton.Size = new System.Drawing.Size(50, 22);
            this.nextFileButton.Text = global::A.Resources.Next;
            this.nextFileButton.Click += new System.EventHandler(this.nextFileButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // findFilesButton
            // 
            this.findFilesButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadFindFilesButton,
            this.toolStripSeparator3});
            this.findFilesButton.Image = global::A.Resources.view;
            this.findFilesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findFilesButton.Name = "findFilesButton";
            this.findFilesButton.Size = new System.Drawing.Size(72, 22);
            this.findFilesButton.Text = global::A.Resources.Search;
            this.findFilesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.findFilesButton.ButtonClick += new System.EventHandler(this.findFilesButton_ButtonClick);
            // 
            // reloadFindFilesButton
            // 
            this.reloadFindFilesButton.Image = global::A.Resources.reload;
            this.reloadFindFilesButton.Name = "reloadFindFilesButton";
            this.reloadFindFilesButton.Size = new System.Drawing.Size(248, 22);
            this.reloadFindFilesButton.Text = global::A.Resources.ReopenPreviousSearchParameters;
            this.reloadFindFilesButton.Click += new System.EventHandler(this.reloadFindFilesButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(245, 6);
            // 
            // previousSearchResultsButton
            // 
            this.previousSearchResultsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousSearchResultsButton.Image = global::A.Resources.scientist_view;
            this.previousSearchResultsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousSearchResultsButton.Name = "previousSearchResultsButton";
            this.previousSearchResultsButton.Size = new System.Drawing.Size(23, 22);
            this.previousSearchResultsButton.Text = global::A.Resources.PreviousSearchResults;
            this.previousSearchResultsButton.Click += new System.EventHandler(this.previousSearchResultsButton_Click);
            // 
            // previousInSearchButton
            // 
            this.previousInSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousInSearchButton.Image = global::A.Resources.view_previous;
            this.previousInSearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousInSearchButton.Name = "previousInSearchButton";
            this.previousInSearchButton.Size = new System.Drawing.Size(23, 22);
            this.previousInSearchButton.Text = global::A.Resources.PreviousInSearch;
            this.previousInSearchButton.Click += new System.EventHandler(this.previousInSearchButton_Click);
            // 
            // nextInSearchButton
            // 
            this.nextInSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextInSearchButton.Image = global::A.Resources.view_next;
            this.nextInSearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextInSearchButton.Name = "nextInSearchButton";
            this.nextInSearchButton.Size = new System.Drawing.Size(23, 22);
            this.nextInSearchButton.Text = global::A.Resources.NextInSearch;
            this.nextInSearchButton.Click += new System.EventHandler(this.nextInSearchButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolsDropDownButton
            // 
            this.toolsDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageTestListButton,
            this.manageMaterialsButton,
            this.manageCompanyPriceListsButton,
            this.manageWorkingCalendarButton,
            this.toolStripSeparator5,
            this.optionsToolStripMenuItem});
            this.toolsDropDownButton.Image = global::A.Resources.gear;
            this.toolsDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolsDropDownButton.Name = "toolsDropDownButton";
            this.toolsDropDownButton.Size = new System.Drawing.Size(61, 22);
            this.toolsDropDownButton.Text = global::A.Resources.Tools;
            // 
            // manageTestListButton
            // 
            this.manageTestListButton.Image = global::A.Resources.potion_blue;
            this.manageTestListButton.Name = "manageTestListButton";
            this.manageTestListButton.Size = new System.Drawing.Size(210, 22);
            this.manageTestListButton.Text = global::A.Resources.ManageLabTestList;
            this.manageTestListButton.Click += new System.EventHandler(this.manageTestListButton_Click);
            // 
            // manageMaterialsButton
            // 
            this.manageMaterialsButton.Image = global::A.Resources.ticket_blue;
            this.manageMaterialsButton.Name = "manageMaterialsButton";
            this.manageMaterialsButton.Size = new System.Drawing.Size(210, 22);
            this.manageMaterialsButton.Text = global::A.Resources.ManageLabMaterials;
            this.manageMaterialsButton.Click += new System.EventHandler(this.manageMaterialsButton_Click);
            // 
            // manageCompanyPriceListsButton
            // 
            this.manageCompanyPriceListsButton.Image = global::A.Resources.officebuilding1;
            this.manageCompanyPriceListsButton.Name = "manageCompanyPriceListsButton";
            this.manageCompanyPriceListsButton.Size = new System.Drawing.Size(210, 22);
            this.manageCompanyPriceListsButton.Text = global::A.Resources.ManageCompanyPriceLists;
            this.manageCompanyPriceListsButton.Click += new System.EventHandler(this.manageCompanyPriceListsButton_Click);
            // 
            // manageWorkingCalendarButton
            // 
            this.manageWorkingCalendarButton.Image = global::A.Resources.calendar;
            this.manageWorkingCalendarButton.Name = "manageWorkingCalendarButton";
            this.manageWorkingCalendarButton.Size = new System.Drawing.Size(210, 22);
            this.manageWorkingCalendarButton.Text = global::A.Resources.ManageWorkingCalendar;
            this.manageWorkingCalendarButton.Click += new System.EventHandler(this.manageWorkingCalendarButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::A.Resources.preferences;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.optionsToolStripMenuItem.Text = global::A.Resources.Options;
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // refreshStateButton
            // 
            this.refreshStateButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.refreshStateButton.Image = global::A.Resources.refresh;
            this.refreshStateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshStateButton.Name = "refreshStateButton";
            this.refreshStateButton.Size = new System.Drawing.Size(65, 22);
            this.refreshStateButton.Text = global::A.Resources.Refresh2;
            this.refreshStateButton.Click += new System.EventHandler(this.refreshState_Click);
            // 
            // searchForTestsButton
            // 
            this.searchForTestsButton.Image = global::A.Resources.view;
            this.searchForTestsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchForTestsButton.Name = "searchForTestsButton";
            this.searchForTestsButton.Size = new System.Drawing.Size(126, 22);
            this.searchForTestsButton.Text = global::A.Resources.SearchForLabTests;
            this.searchForTestsButton.Click += new System.EventHandler(this.searchForTestsButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 566);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(954, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip";
            // 
            // contentPanel
            // 
            this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.contentPanel.Controls.Add(this.infoLabel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 25);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(954, 541);
            this.contentPanel.TabIndex = 3;
            // 
            // infoLabel
            // 
            this.infoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(372, 262);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(206, 13);
            this.infoLabel.TabIndex = 4;
            this.infoLabel.Text = global::A.Resources.PleaseSearchForOrCreateANewLabFile;
            // 
            // LabInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 588);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(global::A.Resources.ThisIcon)));
            this.Name = "LabInterface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::A.Resources.MedicalLaboratory;
            this.Load += new System.EventHandler(this.LabInterface_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton newNewFileButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton previousInSearchButton;
        private System.Windows.Forms.ToolStripButton nextInSearchButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSplitButton findFilesButton;
        private System.Windows.Forms.ToolStripMenuItem reloadFindFilesButton;
        private System.Windows.Forms.ToolStripButton previousSearchResultsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.ToolStripButton previousFileButton;
        private System.Windows.Forms.ToolStripButton nextFileButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton refreshStateButton;
        private System.Windows.Forms.ToolStripDropDownButton toolsDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageTestListButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem manageCompanyPriceListsButton;
        private System.Windows.Forms.ToolStripMenuItem manageWorkingCalendarButton;
        private System.Windows.Forms.ToolStripMenuItem manageMaterialsButton;
        private System.Windows.Forms.ToolStripButton searchForTestsButton;
    }
}
