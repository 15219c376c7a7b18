namespace Brividor.Billing.BillingControlLibrary
{
	partial class TotalRowsDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalRowsDialog));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxFooterHeading = new System.Windows.Forms.GroupBox();
			this.buttonCustomFooterHeading = new System.Windows.Forms.Button();
			this.radioButtonCustomFooterHeading = new System.Windows.Forms.RadioButton();
			this.radioButtonDefaultFooterHeading = new System.Windows.Forms.RadioButton();
			this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.groupBoxNotesHeading = new System.Windows.Forms.GroupBox();
			this.buttonCustomNotesHeading = new System.Windows.Forms.Button();
			this.radioButtonCustomNotesHeading = new System.Windows.Forms.RadioButton();
			this.radioButtonDefaultNotesHeading = new System.Windows.Forms.RadioButton();
			this.groupBoxColumns = new System.Windows.Forms.GroupBox();
			this.labelColumnsToPrint = new System.Windows.Forms.Label();
			this.labelColumnsToShow = new System.Windows.Forms.Label();
			this.checkedListBoxColumnsToPrint = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxColumnsToShow = new System.Windows.Forms.CheckedListBox();
			this.radioButtonSelectColumns = new System.Windows.Forms.RadioButton();
			this.radioButtonAllColumns = new System.Windows.Forms.RadioButton();
			this.textBoxFirstTotalRow = new System.Windows.Forms.TextBox();
			this.labelFirstTotalRow = new System.Windows.Forms.Label();
			this.comboBoxFirstTotalByType = new System.Windows.Forms.ComboBox();
			this.labelFirstTotalByType = new System.Windows.Forms.Label();
			this.totalRowsControl = new TotalRowsControl();
			this.groupBoxFirstTotal = new System.Windows.Forms.GroupBox();
			this.buttonFirstTotalHint = new System.Windows.Forms.Button();
			this.groupBoxFooterHeading.SuspendLayout();
			this.groupBoxGeneral.SuspendLayout();
			this.groupBoxNotesHeading.SuspendLayout();
			this.groupBoxColumns.SuspendLayout();
			this.groupBoxFirstTotal.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, BillPrinting.ResourceStrings.GetString(268));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = BillPrinting.ResourceStrings.GetString(268);
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, BillPrinting.ResourceStrings.GetString(283));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = BillPrinting.ResourceStrings.GetString(283);
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// groupBoxFooterHeading
			// 
			resources.ApplyResources(this.groupBoxFooterHeading, BillPrinting.ResourceStrings.GetString(220));
			this.groupBoxFooterHeading.Controls.Add(this.buttonCustomFooterHeading);
			this.groupBoxFooterHeading.Controls.Add(this.radioButtonCustomFooterHeading);
			this.groupBoxFooterHeading.Controls.Add(this.radioButtonDefaultFooterHeading);
			this.groupBoxFooterHeading.Name = BillPrinting.ResourceStrings.GetString(220);
			this.groupBoxFooterHeading.TabStop = false;
			// 
			// buttonCustomFooterHeading
			// 
			resources.ApplyResources(this.buttonCustomFooterHeading, BillPrinting.ResourceStrings.GetString(2571));
			this.buttonCustomFooterHeading.Name = BillPrinting.ResourceStrings.GetString(2571);
			this.buttonCustomFooterHeading.UseVisualStyleBackColor = true;
			this.buttonCustomFooterHeading.Click += new System.EventHandler(this.buttonCustomFooterHeading_Click);
			// 
			// radioButtonCustomFooterHeading
			// 
			resources.ApplyResources(this.radioButtonCustomFooterHeading, BillPrinting.ResourceStrings.GetString(58194));
			this.radioButtonCustomFooterHeading.Name = BillPrinting.ResourceStrings.GetString(58194);
			this.radioButtonCustomFooterHeading.UseVisualStyleBackColor = true;
			this.radioButtonCustomFooterHeading.CheckedChanged += new System.EventHandler(this.radioButtonDefaultFooterHeading_CheckedChanged);
			// 
			// radioButtonDefaultFooterHeading
			// 
			resources.ApplyResources(this.radioButtonDefaultFooterHeading, BillPrinting.ResourceStrings.GetString(58128));
			this.radioButtonDefaultFooterHeading.Checked = true;
			this.radioButtonDefaultFooterHeading.Name = BillPrinting.ResourceStrings.GetString(58128);
			this.radioButtonDefaultFooterHeading.TabStop = true;
			this.radioButtonDefaultFooterHeading.UseVisualStyleBackColor = true;
			// 
			// groupBoxGeneral
			// 
			resources.ApplyResources(this.groupBoxGeneral, BillPrinting.ResourceStrings.GetString(2050));
			this.groupBoxGeneral.Controls.Add(this.textBoxNotes);
			this.groupBoxGeneral.Controls.Add(this.labelNotes);
			this.groupBoxGeneral.Controls.Add(this.textBoxName);
			this.groupBoxGeneral.Controls.Add(this.labelName);
			this.groupBoxGeneral.Name = BillPrinting.ResourceStrings.GetString(2050);
			this.groupBoxGeneral.TabStop = false;
			// 
			// textBoxNotes
			// 
			resources.ApplyResources(this.textBoxNotes, BillPrinting.ResourceStrings.GetString(32498));
			this.textBoxNotes.Name = BillPrinting.ResourceStrings.GetString(32498);
			// 
			// labelNotes
			// 
			resources.ApplyResources(this.labelNotes, BillPrinting.ResourceStrings.GetString(1115));
			this.labelNotes.Name = BillPrinting.ResourceStrings.GetString(1115);
			// 
			// textBoxName
			// 
			resources.ApplyResources(this.textBoxName, BillPrinting.ResourceStrings.GetString(32556));
			this.textBoxName.Name = BillPrinting.ResourceStrings.GetString(32556);
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, BillPrinting.ResourceStrings.GetString(1983));
			this.labelName.Name = BillPrinting.ResourceStrings.GetString(1983);
			// 
			// groupBoxNotesHeading
			// 
			resources.ApplyResources(this.groupBoxNotesHeading, BillPrinting.ResourceStrings.GetString(317));
			this.groupBoxNotesHeading.Controls.Add(this.buttonCustomNotesHeading);
			this.groupBoxNotesHeading.Controls.Add(this.radioButtonCustomNotesHeading);
			this.groupBoxNotesHeading.Controls.Add(this.radioButtonDefaultNotesHeading);
			this.groupBoxNotesHeading.Name = BillPrinting.ResourceStrings.GetString(317);
			this.groupBoxNotesHeading.TabStop = false;
			// 
			// buttonCustomNotesHeading
			// 
			resources.ApplyResources(this.buttonCustomNotesHeading, BillPrinting.ResourceStrings.GetString(2556));
			this.buttonCustomNotesHeading.Name = BillPrinting.ResourceStrings.GetString(2556);
			this.buttonCustomNotesHeading.UseVisualStyleBackColor = true;
			this.buttonCustomNotesHeading.Click += new System.EventHandler(this.buttonCustomNotesHeading_Click);
			// 
			// radioButtonCustomNotesHeading
			// 
			resources.ApplyResources(this.radioButtonCustomNotesHeading, BillPrinting.ResourceStrings.GetString(58298));
			this.radioButtonCustomNotesHeading.Name = BillPrinting.ResourceStrings.GetString(58298);
			this.radioButtonCustomNotesHeading.UseVisualStyleBackColor = true;
			this.radioButtonCustomNotesHeading.CheckedChanged += new System.EventHandler(this.radioButtonSelectColumns_CheckedChanged);
			// 
			// radioButtonDefaultNotesHeading
			// 
			resources.ApplyResources(this.radioButtonDefaultNotesHeading, BillPrinting.ResourceStrings.GetString(58007));
			this.radioButtonDefaultNotesHeading.Checked = true;
			this.radioButtonDefaultNotesHeading.Name = BillPrinting.ResourceStrings.GetString(58007);
			this.radioButtonDefaultNotesHeading.TabStop = true;
			this.radioButtonDefaultNotesHeading.UseVisualStyleBackColor = true;
			// 
			// groupBoxColumns
			// 
			resources.ApplyResources(this.groupBoxColumns, BillPrinting.ResourceStrings.GetString(2082));
			this.groupBoxColumns.Controls.Add(this.labelColumnsToPrint);
			this.groupBoxColumns.Controls.Add(this.labelColumnsToShow);
			this.groupBoxColumns.Controls.Add(this.checkedListBoxColumnsToPrint);
			this.groupBoxColumns.Controls.Add(this.checkedListBoxColumnsToShow);
			this.groupBoxColumns.Controls.Add(this.radioButtonSelectColumns);
			this.groupBoxColumns.Controls.Add(this.radioButtonAllColumns);
			this.groupBoxColumns.Name = BillPrinting.ResourceStrings.GetString(2082);
			this.groupBoxColumns.TabStop = false;
			// 
			// labelColumnsToPrint
			// 
			resources.ApplyResources(this.labelColumnsToPrint, BillPrinting.ResourceStrings.GetString(1306));
			this.labelColumnsToPrint.Name = BillPrinting.ResourceStrings.GetString(1306);
			// 
			// labelColumnsToShow
			// 
			resources.ApplyResources(this.labelColumnsToShow, BillPrinting.ResourceStrings.GetString(1666));
			this.labelColumnsToShow.Name = BillPrinting.ResourceStrings.GetString(1666);
			// 
			// checkedListBoxColumnsToPrint
			// 
			resources.ApplyResources(this.checkedListBoxColumnsToPrint, BillPrinting.ResourceStrings.GetString(60287));
			this.checkedListBoxColumnsToPrint.CheckOnClick = true;
			this.checkedListBoxColumnsToPrint.FormattingEnabled = true;
			this.checkedListBoxColumnsToPrint.Items.AddRange(new object[] {
				resources.GetString(BillPrinting.ResourceStrings.GetString(60318)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60361)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60406)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60451)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60496)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60541)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60586))});
			this.checkedListBoxColumnsToPrint.MultiColumn = true;
			this.checkedListBoxColumnsToPrint.Name = BillPrinting.ResourceStrings.GetString(60287);
			// 
			// checkedListBoxColumnsToShow
			// 
			resources.ApplyResources(this.checkedListBoxColumnsToShow, BillPrinting.ResourceStrings.GetString(60631));
			this.checkedListBoxColumnsToShow.CheckOnClick = true;
			this.checkedListBoxColumnsToShow.FormattingEnabled = true;
			this.checkedListBoxColumnsToShow.Items.AddRange(new object[] {
				resources.GetString(BillPrinting.ResourceStrings.GetString(60662)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60705)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60750)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60795)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60840)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60885)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(60930))});
			this.checkedListBoxColumnsToShow.MultiColumn = true;
			this.checkedListBoxColumnsToShow.Name = BillPrinting.ResourceStrings.GetString(60631);
			// 
			// radioButtonSelectColumns
			// 
			resources.ApplyResources(this.radioButtonSelectColumns, BillPrinting.ResourceStrings.GetString(60975));
			this.radioButtonSelectColumns.Name = BillPrinting.ResourceStrings.GetString(60975);
			this.radioButtonSelectColumns.UseVisualStyleBackColor = true;
			this.radioButtonSelectColumns.CheckedChanged += new System.EventHandler(this.radioButtonAllColumns_CheckedChanged);
			// 
			// radioButtonAllColumns
			// 
			resources.ApplyResources(this.radioButtonAllColumns, BillPrinting.ResourceStrings.GetString(61000));
			this.radioButtonAllColumns.Checked = true;
			this.radioButtonAllColumns.Name = BillPrinting.ResourceStrings.GetString(61000);
			this.radioButtonAllColumns.TabStop = true;
			this.radioButtonAllColumns.UseVisualStyleBackColor = true;
			// 
			// textBoxFirstTotalRow
			// 
			resources.ApplyResources(this.textBoxFirstTotalRow, BillPrinting.ResourceStrings.GetString(32442));
			this.textBoxFirstTotalRow.Name = BillPrinting.ResourceStrings.GetString(32442);
			// 
			// labelFirstTotalRow
			// 
			resources.ApplyResources(this.labelFirstTotalRow, BillPrinting.ResourceStrings.GetString(2069));
			this.labelFirstTotalRow.Name = BillPrinting.ResourceStrings.GetString(2069);
			// 
			// comboBoxFirstTotalByType
			// 
			resources.ApplyResources(this.comboBoxFirstTotalByType, BillPrinting.ResourceStrings.GetString(34695));
			this.comboBoxFirstTotalByType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFirstTotalByType.FormattingEnabled = true;
			this.comboBoxFirstTotalByType.Items.AddRange(new object[] {
				resources.GetString(BillPrinting.ResourceStrings.GetString(61025)),
				resources.GetString(BillPrinting.ResourceStrings.GetString(61056))});
			this.comboBoxFirstTotalByType.Name = BillPrinting.ResourceStrings.GetString(34695);
			// 
			// labelFirstTotalByType
			// 
			resources.ApplyResources(this.labelFirstTotalByType, BillPrinting.ResourceStrings.GetString(1614));
			this.labelFirstTotalByType.Name = BillPrinting.ResourceStrings.GetString(1614);
			// 
			// totalRowsControl
			// 
			resources.ApplyResources(this.totalRowsControl, BillPrinting.ResourceStrings.GetString(61089));
			this.totalRowsControl.Name = BillPrinting.ResourceStrings.GetString(61089);
			// 
			// groupBoxFirstTotal
			// 
			resources.ApplyResources(this.groupBoxFirstTotal, BillPrinting.ResourceStrings.GetString(34107));
			this.groupBoxFirstTotal.Controls.Add(this.buttonFirstTotalHint);
			this.groupBoxFirstTotal.Controls.Add(this.comboBoxFirstTotalByType);
			this.groupBoxFirstTotal.Controls.Add(this.textBoxFirstTotalRow);
			this.groupBoxFirstTotal.Controls.Add(this.labelFirstTotalByType);
			this.groupBoxFirstTotal.Controls.Add(this.labelFirstTotalRow);
			this.groupBoxFirstTotal.Name = BillPrinting.ResourceStrings.GetString(34107);
			this.groupBoxFirstTotal.TabStop = false;
			// 
			// buttonFirstTotalHint
			// 
			resources.ApplyResources(this.buttonFirstTotalHint, BillPrinting.ResourceStrings.GetString(32251));
			this.buttonFirstTotalHint.Image = BillPrinting.ImageResources.information2;
			this.buttonFirstTotalHint.Name = BillPrinting.ResourceStrings.GetString(32251);
			this.buttonFirstTotalHint.UseVisualStyleBackColor = true;
			this.buttonFirstTotalHint.Click += new System.EventHandler(this.buttonFirstTotalHint_Click);
			// 
			// TotalRowsDialog
			// 
			resources.ApplyResources(this, BillPrinting.ResourceStrings.GetString(719));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxFirstTotal);
			this.Controls.Add(this.groupBoxColumns);
			this.Controls.Add(this.groupBoxNotesHeading);
			this.Controls.Add(this.groupBoxGeneral);
			this.Controls.Add(this.groupBoxFooterHeading);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.totalRowsControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = BillPrinting.ResourceStrings.GetString(61124);
			this.groupBoxFooterHeading.ResumeLayout(false);
			this.groupBoxFooterHeading.PerformLayout();
			this.groupBoxGeneral.ResumeLayout(false);
			this.groupBoxGeneral.PerformLayout();
			this.groupBoxNotesHeading.ResumeLayout(false);
			this.groupBoxNotesHeading.PerformLayout();
			this.groupBoxColumns.ResumeLayout(false);
			this.groupBoxColumns.PerformLayout();
			this.groupBoxFirstTotal.ResumeLayout(false);
			this.groupBoxFirstTotal.PerformLayout();
			this.ResumeLayout(false);
		}

		private TotalRowsControl totalRowsControl;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxFooterHeading;
		private System.Windows.Forms.GroupBox groupBoxGeneral;
		private System.Windows.Forms.TextBox textBoxNotes;
		private System.Windows.Forms.Label labelNotes;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button buttonCustomFooterHeading;
		private System.Windows.Forms.RadioButton radioButtonCustomFooterHeading;
		private System.Windows.Forms.RadioButton radioButtonDefaultFooterHeading;
		private System.Windows.Forms.GroupBox groupBoxNotesHeading;
		private System.Windows.Forms.Button buttonCustomNotesHeading;
		private System.Windows.Forms.RadioButton radioButtonCustomNotesHeading;
		private System.Windows.Forms.RadioButton radioButtonDefaultNotesHeading;
		private System.Windows.Forms.GroupBox groupBoxColumns;
		private System.Windows.Forms.CheckedListBox checkedListBoxColumnsToShow;
		private System.Windows.Forms.RadioButton radioButtonSelectColumns;
		private System.Windows.Forms.RadioButton radioButtonAllColumns;
		private System.Windows.Forms.Label labelColumnsToPrint;
		private System.Windows.Forms.Label labelColumnsToShow;
		private System.Windows.Forms.CheckedListBox checkedListBoxColumnsToPrint;
		private System.Windows.Forms.TextBox textBoxFirstTotalRow;
		private System.Windows.Forms.Label labelFirstTotalRow;
		private System.Windows.Forms.ComboBox comboBoxFirstTotalByType;
		private System.Windows.Forms.Label labelFirstTotalByType;
		private System.Windows.Forms.GroupBox groupBoxFirstTotal;
		private System.Windows.Forms.Button buttonFirstTotalHint;
	}
}
