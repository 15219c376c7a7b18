namespace Brividor.DorriVio
{
    partial class CodeAndTextQuickSelectionDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeAndTextQuickSelectionDialog));
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._csvToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._exportImportToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._importImportToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._panel = new System.Windows.Forms.Panel();
            this._entriesListView = new System.Windows.Forms.ListView();
            this.columnHeaderCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderText = new System.Windows.Forms.ColumnHeader();
            this._setupSelectionButton = new System.Windows.Forms.ToolStripButton();
            this._insertButton = new System.Windows.Forms.ToolStripButton();
            this._cancelButton = new System.Windows.Forms.ToolStripButton();
            this._addButton = new System.Windows.Forms.ToolStripButton();
            this._editEntryButton = new System.Windows.Forms.ToolStripButton();
            this._deleteEntrySelectedButton = new System.Windows.Forms.ToolStripSplitButton();
            this._deleteAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._importDatasButton = new System.Windows.Forms.ToolStripDropDownButton();
            this._importFromExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._importFromCSVMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._exportDatas = new System.Windows.Forms.ToolStripDropDownButton();
            this._entriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._csvMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._menuButton = new System.Windows.Forms.ToolStripButton();
            this._menuToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._toolStrip.SuspendLayout();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._setupSelectionButton,
            this._insertButton,
            this._cancelButton,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this._menuButton,
            this._menuToolStripSeparator,
            this._addButton,
            this._editEntryButton,
            this._deleteEntrySelectedButton,
            this._csvToolStripSeparator,
            this._exportImportToolStripSeparator,
            this._importImportToolStripSeparator,
            this._importDatasButton,
            this._exportDatas,
            this.toolStripSeparator4});
            this._toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this._toolStrip.Name = "_toolStrip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // _csvToolStripSeparator
            // 
            this._csvToolStripSeparator.Name = "_csvToolStripSeparator";
            resources.ApplyResources(this._csvToolStripSeparator, "_csvToolStripSeparator");
            // 
            // _exportImportToolStripSeparator
            // 
            this._exportImportToolStripSeparator.Name = "_exportImportToolStripSeparator";
            resources.ApplyResources(this._exportImportToolStripSeparator, "_exportImportToolStripSeparator");
            // 
            // _importImportToolStripSeparator
            // 
            this._importImportToolStripSeparator.Name = "_importImportToolStripSeparator";
            resources.ApplyResources(this._importImportToolStripSeparator, "_importImportToolStripSeparator");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._entriesListView);
            resources.ApplyResources(this._panel, "_panel");
            this._panel.Name = "_panel";
            // 
            // _entriesListView
            // 
            this._entriesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCode,
            this.columnHeaderText});
            resources.ApplyResources(this._entriesListView, "_entriesListView");
            this._entriesListView.FullRowSelect = true;
            this._entriesListView.GridLines = true;
            this._entriesListView.HideSelection = false;
            this._entriesListView.Name = "_entriesListView";
            this._entriesListView.ShowItemToolTips = true;
            this._entriesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._entriesListView.UseCompatibleStateImageBehavior = false;
            this._entriesListView.View = System.Windows.Forms.View.Details;
            this._entriesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._entriesListView_MouseDoubleClick);
            // 
            // columnHeaderCode
            // 
            resources.ApplyResources(this.columnHeaderCode, "columnHeaderCode");
            // 
            // columnHeaderText
            // 
            resources.ApplyResources(this.columnHeaderText, "columnHeaderText");
            // 
            // _setupSelectionButton
            // 
            this._setupSelectionButton.Image = Resources.ResourcesLibrary.document_into;
            resources.ApplyResources(this._setupSelectionButton, "_setupSelectionButton");
            this._setupSelectionButton.Name = "_setupSelectionButton";
            this._setupSelectionButton.Click += new System.EventHandler(this.setupSelectionButton_Click);
            // 
            // _insertButton
            // 
            this._insertButton.Image = Resources.ResourcesLibrary.document_add;
            resources.ApplyResources(this._insertButton, "_insertButton");
            this._insertButton.Name = "_insertButton";
            this._insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Image = Resources.ResourcesLibrary.navigate_cross;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // _addButton
            // 
            this._addButton.Image = Resources.ResourcesLibrary.add2;
            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.Name = "_addButton";
            this._addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // _editEntryButton
            // 
            this._editEntryButton.Image = Resources.ResourcesLibrary.edit;
            resources.ApplyResources(this._editEntryButton, "_editEntryButton");
            this._editEntryButton.Name = "_editEntryButton";
            this._editEntryButton.Click += new System.EventHandler(this.editEntryButton_Click);
            // 
            // _deleteEntrySelectedButton
            // 
            this._deleteEntrySelectedButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._deleteAllMenuItem});
            this._deleteEntrySelectedButton.Image = Resources.ResourcesLibrary.delete;
            resources.ApplyResources(this._deleteEntrySelectedButton, "_deleteEntrySelectedButton");
            this._deleteEntrySelectedButton.Name = "_deleteEntrySelectedButton";
            this._deleteEntrySelectedButton.ButtonClick += new System.EventHandler(this.removeEntrySelectedButton_Click);
            // 
            // _deleteAllMenuItem
            // 
            this._deleteAllMenuItem.Image = Resources.ResourcesLibrary.delete2;
            this._deleteAllMenuItem.Name = "_deleteAllMenuItem";
            resources.ApplyResources(this._deleteAllMenuItem, "_deleteAllMenuItem");
            this._deleteAllMenuItem.Click += new System.EventHandler(this._deleteAllMenuItem_Click);
            // 
            // _importDatasButton
            // 
            this._importDatasButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._importFromExcelMenuItem,
            this._importFromCSVMenuItem});
            this._importDatasButton.Image = Resources.ResourcesLibrary.import2;
            resources.ApplyResources(this._importDatasButton, "_importDatasButton");
            this._importDatasButton.Name = "_importDatasButton";
            // 
            // _importFromExcelMenuItem
            // 
            this._importFromExcelMenuItem.Name = "_importFromExcelMenuItem";
            resources.ApplyResources(this._importFromExcelMenuItem, "_importFromExcelMenuItem");
            this._importFromExcelMenuItem.Click += new System.EventHandler(this._importFromExcelMenuItem_Click);
            // 
            // _importFromCSVMenuItem
            // 
            this._importFromCSVMenuItem.Name = "_importFromCSVMenuItem";
            resources.ApplyResources(this._importFromCSVMenuItem, "_importFromCSVMenuItem");
            this._importFromCSVMenuItem.Click += new System.EventHandler(this._importFromCSVMenuItem_Click);
            // 
            // _exportDatas
            // 
            this._exportDatas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._entriesMenuItem,
            this._csvMenuItem});
            this._exportDatas.Image = Resources.ResourcesLibrary.export2;
            resources.ApplyResources(this._exportDatas, "_exportDatas");
            this._exportDatas.Name = "_exportDatas";
            // 
            // _entriesMenuItem
            // 
            this._entriesMenuItem.Name = "_entriesMenuItem";
            resources.ApplyResources(this._entriesMenuItem, "_entriesMenuItem");
            this._entriesMenuItem.Click += new System.EventHandler(this._entriesMenuItem_Click);
            // 
            // _csvMenuItem
            // 
            this._csvMenuItem.Name = "_csvMenuItem";
            resources.ApplyResources(this._csvMenuItem, "_csvMenuItem");
            this._csvMenuItem.Click += new System.EventHandler(this._csvMenuItem_Click);
            // 
            // _menuButton
            // 
            this._menuButton.Image = Properties.Resources.gear;
            resources.ApplyResources(this._menuButton, "_menuButton");
            this._menuButton.Name = "_menuButton";
            this._menuButton.Click += new System.EventHandler(this._toggleMenuButton_Click);
            // 
            // _menuToolStripSeparator
            // 
            this._menuToolStripSeparator.Name = "_menuToolStripSeparator";
            resources.ApplyResources(this._menuToolStripSeparator, "_menuToolStripSeparator");
            // 
            // CodeAndTextQuickSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "CodeAndTextQuickSelectionDialog";
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.Panel _panel;
        private System.Windows.Forms.ListView _entriesListView;
        private System.Windows.Forms.ToolStripButton _setupSelectionButton;
        private System.Windows.Forms.ToolStripButton _addButton;
        private System.Windows.Forms.ToolStripButton _insertButton;
        private System.Windows.Forms.ToolStripButton _editEntryButton;
        private System.Windows.Forms.ToolStripButton _cancelButton;
        private System.Windows.Forms.ColumnHeader columnHeaderCode;
        private System.Windows.Forms.ColumnHeader columnHeaderText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator _csvToolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator _exportImportToolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator _importImportToolStripSeparator;
        private System.Windows.Forms.ToolStripDropDownButton _importDatasButton;
        private System.Windows.Forms.ToolStripMenuItem _importFromExcelMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton _exportDatas;
        private System.Windows.Forms.ToolStripMenuItem _entriesMenuItem;
        private System.Windows.Forms.ToolStripSplitButton _deleteEntrySelectedButton;
        private System.Windows.Forms.ToolStripMenuItem _deleteAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem _csvMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _importFromCSVMenuItem;
        private System.Windows.Forms.ToolStripButton _menuButton;
        private System.Windows.Forms.ToolStripSeparator _menuToolStripSeparator;
    }
}
