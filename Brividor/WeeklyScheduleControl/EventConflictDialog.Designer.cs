namespace Brividor.WeeklyScheduleControl
{
	partial class EventConflictDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnFirst;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button btnSecond;
		private System.Windows.Forms.Button btnOverride;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventConflictDialog));
			this.btnFirst = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.btnSecond = new System.Windows.Forms.Button();
			this.btnOverride = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnFirst
			// 
			this.btnFirst.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnFirst, "btnFirst");
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.UseVisualStyleBackColor = true;
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader4,
			this.columnHeader5});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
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
			// btnSecond
			// 
			this.btnSecond.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnSecond, "btnSecond");
			this.btnSecond.Name = "btnSecond";
			this.btnSecond.UseVisualStyleBackColor = true;
			this.btnSecond.Click += new System.EventHandler(this.btnSecond_Click);
			// 
			// btnOverride
			// 
			this.btnOverride.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOverride, "btnOverride");
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.UseVisualStyleBackColor = true;
			this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
			// 
			// EventConflictDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOverride);
			this.Controls.Add(this.btnSecond);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.btnFirst);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "EventConflictDialog";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
