namespace Brividor.Prestations.PanelLibrary
{
	partial class CategoriesDialog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesDialog));
			this.lvCategories = new System.Windows.Forms.ListView();
			this.chCategoryNameCol = new System.Windows.Forms.ColumnHeader();
			this.chCategoryNotesCol = new System.Windows.Forms.ColumnHeader();
			this.btnCategoriesOk = new System.Windows.Forms.Button();
			this.grpCategoryDetails = new System.Windows.Forms.GroupBox();
			this.txtCategoryNotes = new System.Windows.Forms.TextBox();
			this.txtCategoryName = new System.Windows.Forms.TextBox();
			this.lblCategoryNotes = new System.Windows.Forms.Label();
			this.lblCategoryName = new System.Windows.Forms.Label();
			this.btnCategoriesCancel = new System.Windows.Forms.Button();
			this.tsCommands = new System.Windows.Forms.ToolStrip();
			this.tsAddCategory = new System.Windows.Forms.ToolStripButton();
			this.tsDelCategory = new System.Windows.Forms.ToolStripButton();
			this.grpCategoryDetails.SuspendLayout();
			this.tsCommands.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvCategories
			// 
			this.lvCategories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.chCategoryNameCol,
									this.chCategoryNotesCol});
			this.lvCategories.FullRowSelect = true;
			this.lvCategories.GridLines = true;
			this.lvCategories.HideSelection = false;
			resources.ApplyResources(this.lvCategories, "lvCategories");
			this.lvCategories.MultiSelect = false;
			this.lvCategories.Name = "lvCategories";
			this.lvCategories.UseCompatibleStateImageBehavior = false;
			this.lvCategories.View = System.Windows.Forms.View.Details;
			this.lvCategories.SelectedIndexChanged += new System.EventHandler(this.lvCategories_SelectedIndexChanged);
			// 
			// chCategoryNameCol
			// 
			resources.ApplyResources(this.chCategoryNameCol, "chCategoryNameCol");
			// 
			// chCategoryNotesCol
			// 
			resources.ApplyResources(this.chCategoryNotesCol, "chCategoryNotesCol");
			// 
			// btnCategoriesOk
			// 
			this.btnCategoriesOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnCategoriesOk, "btnCategoriesOk");
			this.btnCategoriesOk.Name = "btnCategoriesOk";
			this.btnCategoriesOk.UseVisualStyleBackColor = true;
			this.btnCategoriesOk.Click += new System.EventHandler(this.btnCategoriesOk_Click);
			// 
			// grpCategoryDetails
			// 
			this.grpCategoryDetails.Controls.Add(this.txtCategoryNotes);
			this.grpCategoryDetails.Controls.Add(this.txtCategoryName);
			this.grpCategoryDetails.Controls.Add(this.lblCategoryNotes);
			this.grpCategoryDetails.Controls.Add(this.lblCategoryName);
			resources.ApplyResources(this.grpCategoryDetails, "grpCategoryDetails");
			this.grpCategoryDetails.Name = "grpCategoryDetails";
			this.grpCategoryDetails.TabStop = false;
			// 
			// txtCategoryNotes
			// 
			this.txtCategoryNotes.AcceptsReturn = true;
			resources.ApplyResources(this.txtCategoryNotes, "txtCategoryNotes");
			this.txtCategoryNotes.Name = "txtCategoryNotes";
			// 
			// txtCategoryName
			// 
			resources.ApplyResources(this.txtCategoryName, "txtCategoryName");
			this.txtCategoryName.Name = "txtCategoryName";
			// 
			// lblCategoryNotes
			// 
			resources.ApplyResources(this.lblCategoryNotes, "lblCategoryNotes");
			this.lblCategoryNotes.Name = "lblCategoryNotes";
			// 
			// lblCategoryName
			// 
			resources.ApplyResources(this.lblCategoryName, "lblCategoryName");
			this.lblCategoryName.Name = "lblCategoryName";
			// 
			// btnCategoriesCancel
			// 
			this.btnCategoriesCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCategoriesCancel, "btnCategoriesCancel");
			this.btnCategoriesCancel.Name = "btnCategoriesCancel";
			this.btnCategoriesCancel.UseVisualStyleBackColor = true;
			this.btnCategoriesCancel.Click += new System.EventHandler(this.BtnCategoriesCancelClick);
			// 
			// tsCommands
			// 
			resources.ApplyResources(this.tsCommands, "tsCommands");
			this.tsCommands.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsAddCategory,
									this.tsDelCategory});
			this.tsCommands.Name = "tsCommands";
			this.tsCommands.Stretch = true;
			// 
			// tsAddCategory
			// 
			this.tsAddCategory.Image = global::App.UiResources.add21;
			resources.ApplyResources(this.tsAddCategory, "tsAddCategory");
			this.tsAddCategory.Name = "tsAddCategory";
			this.tsAddCategory.Click += new System.EventHandler(this.tsAddCategory_Click);
			// 
			// tsDelCategory
			// 
			this.tsDelCategory.Image = global::App.UiResources.navigate_minus;
			resources.ApplyResources(this.tsDelCategory, "tsDelCategory");
			this.tsDelCategory.Name = "tsDelCategory";
			this.tsDelCategory.Click += new System.EventHandler(this.tsDelCategory_Click);
			// 
			// CategoriesDialog
			// 
			this.AcceptButton = this.btnCategoriesOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCategoriesCancel;
			this.Controls.Add(this.tsCommands);
			this.Controls.Add(this.btnCategoriesCancel);
			this.Controls.Add(this.grpCategoryDetails);
			this.Controls.Add(this.btnCategoriesOk);
			this.Controls.Add(this.lvCategories);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "CategoriesDialog";
			this.grpCategoryDetails.ResumeLayout(false);
			this.grpCategoryDetails.PerformLayout();
			this.tsCommands.ResumeLayout(false);
			this.tsCommands.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.ToolStripButton tsDelCategory;
		private System.Windows.Forms.ToolStripButton tsAddCategory;
		private System.Windows.Forms.ToolStrip tsCommands;
		private System.Windows.Forms.Button btnCategoriesCancel;
		private System.Windows.Forms.Label lblCategoryName;
		private System.Windows.Forms.Label lblCategoryNotes;
		private System.Windows.Forms.TextBox txtCategoryName;
		private System.Windows.Forms.TextBox txtCategoryNotes;
		private System.Windows.Forms.GroupBox grpCategoryDetails;
		private System.Windows.Forms.Button btnCategoriesOk;
		private System.Windows.Forms.ColumnHeader chCategoryNotesCol;
		private System.Windows.Forms.ColumnHeader chCategoryNameCol;
		private System.Windows.Forms.ListView lvCategories;
	}
}
