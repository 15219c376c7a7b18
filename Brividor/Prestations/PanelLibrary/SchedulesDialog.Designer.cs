namespace Brividor.Prestations.PanelLibrary
{
    partial class SchedulesDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulesDialog));
            this.m_lv_SchedulesList = new System.Windows.Forms.ListView();
            this.m_colName = new System.Windows.Forms.ColumnHeader();
            this.m_colDescription = new System.Windows.Forms.ColumnHeader();
            this.m_Toolbar = new System.Windows.Forms.ToolStrip();
            this.m_addSchedule = new System.Windows.Forms.ToolStripButton();
            this.m_editSchedule = new System.Windows.Forms.ToolStripButton();
            this.m_removeSchedule = new System.Windows.Forms.ToolStripButton();
            this.m_Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lv_SchedulesList
            // 
            resources.ApplyResources(this.m_lv_SchedulesList, "m_lv_SchedulesList");
            this.m_lv_SchedulesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colName,
            this.m_colDescription});
            this.m_lv_SchedulesList.FullRowSelect = true;
            this.m_lv_SchedulesList.GridLines = true;
            this.m_lv_SchedulesList.HideSelection = false;
            this.m_lv_SchedulesList.Name = "m_lv_SchedulesList";
            this.m_lv_SchedulesList.UseCompatibleStateImageBehavior = false;
            this.m_lv_SchedulesList.View = System.Windows.Forms.View.Details;
            this.m_lv_SchedulesList.SelectedIndexChanged += new System.EventHandler(this.m_lv_SchedulesList_SelectedIndexChanged);
            this.m_lv_SchedulesList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lv_SchedulesList_MouseDoubleClick);
            // 
            // m_colName
            // 
            resources.ApplyResources(this.m_colName, "m_colName");
            // 
            // m_colDescription
            // 
            resources.ApplyResources(this.m_colDescription, "m_colDescription");
            // 
            // m_Toolbar
            // 
            resources.ApplyResources(this.m_Toolbar, "m_Toolbar");
            this.m_Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_addSchedule,
            this.m_editSchedule,
            this.m_removeSchedule});
            this.m_Toolbar.Name = "m_Toolbar";
            // 
            // m_addSchedule
            // 
            resources.ApplyResources(this.m_addSchedule, "m_addSchedule");
            this.m_addSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_addSchedule.Image = global::App.Resources2.add2;
            this.m_addSchedule.Name = "m_addSchedule";
            this.m_addSchedule.Click += new System.EventHandler(this.m_addSchedule_Click);
            // 
            // m_editSchedule
            // 
            resources.ApplyResources(this.m_editSchedule, "m_editSchedule");
            this.m_editSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_editSchedule.Image = global::App.Resources2.pencil2;
            this.m_editSchedule.Name = "m_editSchedule";
            this.m_editSchedule.Click += new System.EventHandler(this.m_editSchedule_Click);
            // 
            // m_removeSchedule
            // 
            resources.ApplyResources(this.m_removeSchedule, "m_removeSchedule");
            this.m_removeSchedule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_removeSchedule.Image = global::App.Resources2.delete2;
            this.m_removeSchedule.Name = "m_removeSchedule";
            this.m_removeSchedule.Click += new System.EventHandler(this.m_removeSchedule_Click);
            // 
            // SchedulesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Toolbar);
            this.Controls.Add(this.m_lv_SchedulesList);
            this.Name = "SchedulesDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SchedulesDialog_FormClosing);
            this.m_Toolbar.ResumeLayout(false);
            this.m_Toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView m_lv_SchedulesList;
        private System.Windows.Forms.ColumnHeader m_colName;
        private System.Windows.Forms.ColumnHeader m_colDescription;
        private System.Windows.Forms.ToolStrip m_Toolbar;
        private System.Windows.Forms.ToolStripButton m_addSchedule;
        private System.Windows.Forms.ToolStripButton m_editSchedule;
        private System.Windows.Forms.ToolStripButton m_removeSchedule;
    }
}
