using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace Brividor.ClientListingControlLibrary
{
	partial class FindPatientsNotComingBackForTasksDialog : Form
	{
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPatientsNotComingBackForTasksDialog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lvTasks = new System.Windows.Forms.ListView();
			this.columnCode = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnCategory = new System.Windows.Forms.ColumnHeader();
			this.columnDoctor = new System.Windows.Forms.ColumnHeader();
			this.btnSelectPerformer = new System.Windows.Forms.Button();
			this.btnSelectCategory = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numNotComebackMonthsYears = new System.Windows.Forms.NumericUpDown();
			this.numLookbackMonthsYears = new System.Windows.Forms.NumericUpDown();
			this.numNotComebackMonths = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numLookbackMonths = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.btnFind = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lvPatientsDue = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.btnExportToExcel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNotComebackMonthsYears)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLookbackMonthsYears)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNotComebackMonths)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLookbackMonths)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.lvTasks);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lvTasks
			// 
			resources.ApplyResources(this.lvTasks, "lvTasks");
			this.lvTasks.CheckBoxes = true;
			this.lvTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCode,
            this.columnName,
            this.columnCategory,
            this.columnDoctor});
			this.lvTasks.FullRowSelect = true;
			this.lvTasks.GridLines = true;
			this.lvTasks.HideSelection = false;
			this.lvTasks.Name = "lvTasks";
			this.lvTasks.UseCompatibleStateImageBehavior = false;
			this.lvTasks.View = System.Windows.Forms.View.Details;
			// 
			// columnCode
			// 
			resources.ApplyResources(this.columnCode, "columnCode");
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			// 
			// columnCategory
			// 
			resources.ApplyResources(this.columnCategory, "columnCategory");
			// 
			// columnDoctor
			// 
			resources.ApplyResources(this.columnDoctor, "columnDoctor");
			// 
			// btnSelectPerformer
			// 
			resources.ApplyResources(this.btnSelectPerformer, "btnSelectPerformer");
			this.btnSelectPerformer.Name = "btnSelectPerformer";
			this.btnSelectPerformer.UseVisualStyleBackColor = true;
			this.btnSelectPerformer.Click += new System.EventHandler(this.btnSelectPerformer_Click);
			// 
			// btnSelectCategory
			// 
			resources.ApplyResources(this.btnSelectCategory, "btnSelectCategory");
			this.btnSelectCategory.Name = "btnSelectCategory";
			this.btnSelectCategory.UseVisualStyleBackColor = true;
			this.btnSelectCategory.Click += new System.EventHandler(this.btnSelectCategory_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.numNotComebackMonthsYears);
			this.groupBox2.Controls.Add(this.numLookbackMonthsYears);
			this.groupBox2.Controls.Add(this.numNotComebackMonths);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.numLookbackMonths);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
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
			// numNotComebackMonthsYears
			// 
			resources.ApplyResources(this.numNotComebackMonthsYears, "numNotComebackMonthsYears");
			this.numNotComebackMonthsYears.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
			this.numNotComebackMonthsYears.Name = "numNotComebackMonthsYears";
			this.numNotComebackMonthsYears.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numLookbackMonthsYears
			// 
			resources.ApplyResources(this.numLookbackMonthsYears, "numLookbackMonthsYears");
			this.numLookbackMonthsYears.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
			this.numLookbackMonthsYears.Name = "numLookbackMonthsYears";
			this.numLookbackMonthsYears.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numNotComebackMonths
			// 
			resources.ApplyResources(this.numNotComebackMonths, "numNotComebackMonths");
			this.numNotComebackMonths.Name = "numNotComebackMonths";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numLookbackMonths
			// 
			resources.ApplyResources(this.numLookbackMonths, "numLookbackMonths");
			this.numLookbackMonths.Name = "numLookbackMonths";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnFind
			// 
			resources.ApplyResources(this.btnFind, "btnFind");
			this.btnFind.Name = "btnFind";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.lvPatientsDue);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// lvPatientsDue
			// 
			resources.ApplyResources(this.lvPatientsDue, "lvPatientsDue");
			this.lvPatientsDue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
			this.lvPatientsDue.FullRowSelect = true;
			this.lvPatientsDue.GridLines = true;
			this.lvPatientsDue.HideSelection = false;
			this.lvPatientsDue.Name = "lvPatientsDue";
			this.lvPatientsDue.UseCompatibleStateImageBehavior = false;
			this.lvPatientsDue.View = System.Windows.Forms.View.Details;
			this.lvPatientsDue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPatientsDue_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// btnExportToExcel
			// 
			resources.ApplyResources(this.btnExportToExcel, "btnExportToExcel");
			this.btnExportToExcel.Name = "btnExportToExcel";
			this.btnExportToExcel.UseVisualStyleBackColor = true;
			this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
			// 
			// FindPatientsNotComingBackForTasksDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnExportToExcel);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.btnSelectPerformer);
			this.Controls.Add(this.btnSelectCategory);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "FindPatientsNotComingBackForTasksDialog";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNotComebackMonthsYears)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLookbackMonthsYears)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNotComebackMonths)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLookbackMonths)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private GroupBox groupBox1;
        private ListView lvTasks;
        private ColumnHeader columnCode;
        private ColumnHeader columnName;
        private ColumnHeader columnCategory;
        private Button btnSelectCategory;
        private GroupBox groupBox2;
        private Button btnFind;
        private NumericUpDown numLookbackMonthsYears;
        private Label label2;
        private NumericUpDown numLookbackMonths;
        private Label label1;
        private GroupBox groupBox3;
        private ListView lvPatientsDue;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Button btnExportToExcel;
        private Button btnSelectPerformer;
        private ColumnHeader columnDoctor;
        private ColumnHeader columnHeader6;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private NumericUpDown numNotComebackMonthsYears;
        private NumericUpDown numNotComebackMonths;
	}
}
