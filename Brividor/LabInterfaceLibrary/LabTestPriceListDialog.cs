/*
 * Builds the dialog's controls: a toolbar holding the test labels, the percentage menu, the toggle
 * and reset buttons and the filter box, above a detail-view list. Each interactive control is
 * wired here to a handler in the other part of the class, and FormClosing triggers the save. The
 * constructor calls InitializeComponent before anything else, because it then writes into these
 * labels and this list and adds its own price editor to Controls.
 */
namespace Brividor.LabInterfaceLibrary {
    partial class LabTestPriceListDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes only what was registered in components; priceEditor and the ImageList built
            // in the constructor are not registered there.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Base disposal runs even when components is null, so child controls added to
            // Controls, priceEditor included, are still released with the form.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabTestPriceListDialog));
            this.commandsToolStrip = new System.Windows.Forms.ToolStrip();
            this.accessoryCodeToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.separator5ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.percentageToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.setPercentage0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPercentage1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPercentage2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPercentage3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPercentage4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPercentage5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setCustomDescountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCustomAdditionPercentageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleEnabledToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.resetToDefaultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rightToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.separator4ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testCodeLabel = new System.Windows.Forms.ToolStripLabel();
            this.separator6ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testCodeStringLabel = new System.Windows.Forms.ToolStripLabel();
            this.separator7ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.descriptionLabel = new System.Windows.Forms.ToolStripLabel();
            this.itemsListView = new Brividor.DorriVio.ListViewEx();
            this.clientCodeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.clientNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.priceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.differenceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.percentageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.filterTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.findToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.commandsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandsToolStrip
            // 
            this.commandsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accessoryCodeToolStripLabel,
            this.separator5ToolStripSeparator,
            this.percentageToolStripDropDownButton,
            this.toggleEnabledToolStripButton,
            this.resetToDefaultToolStripButton,
            this.rightToolStripLabel,
            this.separator4ToolStripSeparator,
            this.testCodeLabel,
            this.separator6ToolStripSeparator,
            this.testCodeStringLabel,
            this.separator7ToolStripSeparator,
            this.descriptionLabel,
            this.filterTextBox,
            this.findToolStripLabel});
            resources.ApplyResources(this.commandsToolStrip, "commandsToolStrip");
            this.commandsToolStrip.Name = "commandsToolStrip";
            // 
            // accessoryCodeToolStripLabel
            // 
            this.accessoryCodeToolStripLabel.Name = "accessoryCodeToolStripLabel";
            resources.ApplyResources(this.accessoryCodeToolStripLabel, "accessoryCodeToolStripLabel");
            // 
            // separator5ToolStripSeparator
            // 
            this.separator5ToolStripSeparator.Name = "separator5ToolStripSeparator";
            resources.ApplyResources(this.separator5ToolStripSeparator, "separator5ToolStripSeparator");
            // 
            // percentageToolStripDropDownButton
            // 
            this.percentageToolStripDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.percentageToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setPercentage0ToolStripMenuItem,
            this.setPercentage1ToolStripMenuItem,
            this.setPercentage2ToolStripMenuItem,
            this.setPercentage3ToolStripMenuItem,
            this.setPercentage4ToolStripMenuItem,
            this.setPercentage5ToolStripMenuItem,
            this.toolStripSeparator2,
            this.setCustomDescountToolStripMenuItem,
            this.setCustomAdditionPercentageToolStripMenuItem});
            resources.ApplyResources(this.percentageToolStripDropDownButton, "percentageToolStripDropDownButton");
            this.percentageToolStripDropDownButton.Image = global::A.Resources.percent;
            this.percentageToolStripDropDownButton.Name = "percentageToolStripDropDownButton";
            // 
            // setPercentage0ToolStripMenuItem
            // 
            this.setPercentage0ToolStripMenuItem.Name = "setPercentage0ToolStripMenuItem";
            resources.ApplyResources(this.setPercentage0ToolStripMenuItem, "setPercentage0ToolStripMenuItem");
            this.setPercentage0ToolStripMenuItem.Tag = "0";
            this.setPercentage0ToolStripMenuItem.Click += new System.EventHandler(this.percentageToolStripMenuItem_Click);
            // 
            // setPercentage1ToolStripMenuItem
            // 
            this.setPercentage1ToolStripMenuItem.Name = "setPercentage1ToolStripMenuItem";
            resources.ApplyResources(this.setPercentage1ToolStripMenuItem, "setPercentage1ToolStripMenuItem");
            this.setPercentage1ToolStripMenuItem.Tag = "1";
            this.setPercentage1ToolStripMenuItem.Click += new System.EventHandler(this.percentageToolStripMenuItem_Click);
            // 
            // setPercentage2ToolStripMenuItem
            // 
            this.setPercentage2ToolStripMenuItem.Name = "setPercentage2ToolStripMenuItem";
            resources.ApplyResources(this.setPercentage2ToolStripMenuItem, "setPercentage2ToolStripMenuItem");
            this.setPercentage2ToolStripMenuItem.Tag = "2";
            this.setPercentage2ToolStripMenuItem.Click += new System.EventHandler(this.percentageToolStripMenuItem_Click);
            // 
            // setPercentage3ToolStripMenuItem
            // 
            this.setPercentage3ToolStripMenuItem.Name = "setPercentage3ToolStripMenuItem";
            resources.ApplyResources(this.setPercentage3ToolStripMenuItem, "setPercentage3ToolStripMenuItem");
            this.setPercentage3ToolStripMenuItem.Tag = "3";
            this.setPercentage3ToolStripMenuItem.Click += new System.EventHandler(this.percentageToolStripMenuItem_Click);
            // 
            // setPercentage4ToolStripMenuItem
            // 
            this.setPercentage4ToolStripMenuItem.Name = "setPercentage4ToolStripMenuItem";
            resources.ApplyResources(this.setPercentage4ToolStripMenuItem, "setPercentage4ToolStripMenuItem");
            this.setPercentage4ToolStripMenuItem.Tag = "4";
            this.setPercentage4ToolStripMenuItem.Click += new System.EventHandler(this.percentageToolStripMenuItem_Click);
            // 
            // setPercentage5ToolStripMenuItem
            // 
            this.setPercentage5ToolStripMenuItem.Name = "setPercentage5ToolStripMenuItem";
            resources.ApplyResources(this.setPercentage5ToolStripMenuItem, "setPercentage5ToolStripMenuItem");
            this.setPercentage5ToolStripMenuItem.Tag = "5";
            this.setPercentage5ToolStripMenuItem.Click += new System.EventHandler(this.percentageToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // setCustomDescountToolStripMenuItem
            // 
            this.setCustomDescountToolStripMenuItem.Name = "setCustomDescountToolStripMenuItem";
            resources.ApplyResources(this.setCustomDescountToolStripMenuItem, "setCustomDescountToolStripMenuItem");
            this.setCustomDescountToolStripMenuItem.Click += new System.EventHandler(this.customToolStripMenuItem_Click);
            // 
            // setCustomAdditionPercentageToolStripMenuItem
            // 
            this.setCustomAdditionPercentageToolStripMenuItem.Name = "setCustomAdditionPercentageToolStripMenuItem";
            resources.ApplyResources(this.setCustomAdditionPercentageToolStripMenuItem, "setCustomAdditionPercentageToolStripMenuItem");
            this.setCustomAdditionPercentageToolStripMenuItem.Click += new System.EventHandler(this.customToolStripMenuItem1_Click);
            // 
            // toggleEnabledToolStripButton
            // 
            this.toggleEnabledToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toggleEnabledToolStripButton, "toggleEnabledToolStripButton");
            this.toggleEnabledToolStripButton.Image = global::A.Resources.forbidden;
            this.toggleEnabledToolStripButton.Name = "toggleEnabledToolStripButton";
            this.toggleEnabledToolStripButton.Click += new System.EventHandler(this.toggleEnabledToolStripButton_Click);
            // 
            // resetToDefaultToolStripButton
            // 
            this.resetToDefaultToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.resetToDefaultToolStripButton, "resetToDefaultToolStripButton");
            this.resetToDefaultToolStripButton.Image = global::A.Resources._equals;
            this.resetToDefaultToolStripButton.Name = "resetToDefaultToolStripButton";
            this.resetToDefaultToolStripButton.Click += new System.EventHandler(this.resetToDefaultToolStripButton_Click);
            // 
            // rightToolStripLabel
            // 
            this.rightToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.rightToolStripLabel.Name = "rightToolStripLabel";
            resources.ApplyResources(this.rightToolStripLabel, "rightToolStripLabel");
            // 
            // separator4ToolStripSeparator
            // 
            this.separator4ToolStripSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.separator4ToolStripSeparator.Name = "separator4ToolStripSeparator";
            resources.ApplyResources(this.separator4ToolStripSeparator, "separator4ToolStripSeparator");
            // 
            // testCodeLabel
            // 
            this.testCodeLabel.Name = "testCodeLabel";
            resources.ApplyResources(this.testCodeLabel, "testCodeLabel");
            // 
            // separator6ToolStripSeparator
            // 
            this.separator6ToolStripSeparator.Name = "separator6ToolStripSeparator";
            resources.ApplyResources(this.separator6ToolStripSeparator, "separator6ToolStripSeparator");
            // 
            // testCodeStringLabel
            // 
            this.testCodeStringLabel.Name = "testCodeStringLabel";
            resources.ApplyResources(this.testCodeStringLabel, "testCodeStringLabel");
            // 
            // separator7ToolStripSeparator
            // 
            this.separator7ToolStripSeparator.Name = "separator7ToolStripSeparator";
            resources.ApplyResources(this.separator7ToolStripSeparator, "separator7ToolStripSeparator");
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Name = "descriptionLabel";
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Text = global::A.Resources.Desc;
            // 
            // itemsListView
            // 
            this.itemsListView.AllowColumnReorder = true;
            resources.ApplyResources(this.itemsListView, "itemsListView");
            this.itemsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clientCodeColumnHeader,
            this.clientNameColumnHeader,
            this.priceColumnHeader,
            this.differenceColumnHeader,
            this.percentageColumnHeader});
            this.itemsListView.DoubleClickActivation = false;
            this.itemsListView.FullRowSelect = true;
            this.itemsListView.GridLines = true;
            this.itemsListView.HideSelection = false;
            this.itemsListView.Name = "itemsListView";
            this.itemsListView.UseCompatibleStateImageBehavior = false;
            this.itemsListView.View = System.Windows.Forms.View.Details;
            this.itemsListView.SubItemClicked += new Brividor.DorriVio.SubItemEventHandler(this.itemsListView_SubItemClicked);
            this.itemsListView.SubItemEndEditing += new Brividor.DorriVio.SubItemEndEditingEventHandler(this.itemsListView_SubItemEndEditing);
            this.itemsListView.SelectedIndexChanged += new System.EventHandler(this.itemsListView_SelectedIndexChanged);
            // 
            // clientCodeColumnHeader
            // 
            resources.ApplyResources(this.clientCodeColumnHeader, "clientCodeColumnHeader");
            // 
            // clientNameColumnHeader
            // 
            resources.ApplyResources(this.clientNameColumnHeader, "clientNameColumnHeader");
            // 
            // priceColumnHeader
            // 
            resources.ApplyResources(this.priceColumnHeader, "priceColumnHeader");
            // 
            // differenceColumnHeader
            // 
            resources.ApplyResources(this.differenceColumnHeader, "differenceColumnHeader");
            // 
            // percentageColumnHeader
            // 
            resources.ApplyResources(this.percentageColumnHeader, "percentageColumnHeader");
            // 
            // filterTextBox
            // 
            this.filterTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterTextBox.Name = "filterTextBox";
            resources.ApplyResources(this.filterTextBox, "filterTextBox");
            this.filterTextBox.TextChanged += new System.EventHandler(this.filterTextBox_TextChanged);
            // 
            // findToolStripLabel
            // 
            this.findToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.findToolStripLabel.Name = "findToolStripLabel";
            resources.ApplyResources(this.findToolStripLabel, "findToolStripLabel");
            // 
            // LabTestPriceListDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemsListView);
            this.Controls.Add(this.commandsToolStrip);
            this.Name = "LabTestPriceListDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabTestPriceListDialog_FormClosing);
            this.commandsToolStrip.ResumeLayout(false);
            this.commandsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Declaration order does not matter; toolbar order comes from the AddRange in
        /// InitializeComponent, and items aligned Right are laid out from the right edge inward.
        /// </summary>
        private System.Windows.Forms.ToolStrip commandsToolStrip;
        private System.Windows.Forms.ToolStripLabel accessoryCodeToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator separator5ToolStripSeparator;
        private System.Windows.Forms.ToolStripLabel testCodeStringLabel;
        private System.Windows.Forms.ToolStripSeparator separator7ToolStripSeparator;
        /// <summary>
        /// Gets a resource text here, which the constructor then replaces with the test's
        /// Description; that works only because InitializeComponent runs first.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel descriptionLabel;
        /// <summary>
        /// The code-behind assumes five columns in this order: name, default price, custom price,
        /// difference, percentage. SubItems 2 to 4 are rewritten on toggle, and only SubItem 2
        /// opens the price editor.
        /// </summary>
        private Brividor.DorriVio.ListViewEx itemsListView;
        private System.Windows.Forms.ToolStripLabel rightToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator separator4ToolStripSeparator;
        /// <summary>
        /// Shows the test's NumericCode, while testCodeStringLabel shows its string Code; the
        /// constructor sets both once and does not refresh them.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel testCodeLabel;
        private System.Windows.Forms.ToolStripSeparator separator6ToolStripSeparator;
        /// <summary>
        /// Enabled only while at least one row is selected. A click makes every selected row custom
        /// at the default price if any of them is exempt; otherwise it makes them all exempt.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toggleEnabledToolStripButton;
        private System.Windows.Forms.ToolStripButton resetToDefaultToolStripButton;
        private System.Windows.Forms.ColumnHeader clientCodeColumnHeader;
        private System.Windows.Forms.ColumnHeader clientNameColumnHeader;
        private System.Windows.Forms.ColumnHeader priceColumnHeader;
        private System.Windows.Forms.ColumnHeader differenceColumnHeader;
        private System.Windows.Forms.ColumnHeader percentageColumnHeader;
        /// <summary>
        /// Preset entries pass their Tag as a positive percentage. The custom discount entry
        /// negates the typed value, so entering 10 applies -10, while the custom increase entry
        /// applies +10. Rows that are not custom are left unchanged.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton percentageToolStripDropDownButton;
        /// <summary>
        /// Each preset item carries its percentage as a string Tag that the click handler parses
        /// with int.Parse, so a non-numeric Tag throws on click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem setPercentage0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPercentage1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPercentage2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPercentage3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPercentage4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPercentage5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem setCustomAdditionPercentageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setCustomDescountToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel findToolStripLabel;
        /// <summary>
        /// Adds and removes rows from the visible list by case-insensitive substring match on the
        /// row text, then re-sorts. The full set stays in the items list, so hidden rows keep their
        /// edits and are still saved on closing. An empty filter shows every row.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox filterTextBox;
    }
}
