namespace Brividor.Prestations.PanelLibrary
{
    partial class ScheduleTaskDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleTaskDialog));
            this.m_grpSelectedPrestation = new System.Windows.Forms.GroupBox();
            this.m_btnSelectPrestation = new System.Windows.Forms.Button();
            this.m_tbSelectedPrestation = new System.Windows.Forms.TextBox();
            this.m_grpVorigePrestaties = new System.Windows.Forms.GroupBox();
            this.m_lvVorigePrestaties = new System.Windows.Forms.ListView();
            this.m_chName = new System.Windows.Forms.ColumnHeader();
            this.m_chDoctor = new System.Windows.Forms.ColumnHeader();
            this.m_chCode = new System.Windows.Forms.ColumnHeader();
            this.m_chTime = new System.Windows.Forms.ColumnHeader();
            this.m_chCost = new System.Windows.Forms.ColumnHeader();
            this.m_grpInterval = new System.Windows.Forms.GroupBox();
            this.m_nudInterval = new System.Windows.Forms.NumericUpDown();
            this.m_lblInterval = new System.Windows.Forms.Label();
            this.m_nudThoroughExamination = new System.Windows.Forms.NumericUpDown();
            this.m_cbDoNotBill = new System.Windows.Forms.CheckBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_grpGebieden = new System.Windows.Forms.GroupBox();
            this.m_PnlRepeatInterval = new System.Windows.Forms.Panel();
            this.m_nudMultiple = new System.Windows.Forms.NumericUpDown();
            this.m_rbMany = new System.Windows.Forms.RadioButton();
            this.m_rbUntil = new System.Windows.Forms.RadioButton();
            this.m_lblRepeatsInDays = new System.Windows.Forms.Label();
            this.m_rbRepeat = new System.Windows.Forms.RadioButton();
            this.m_rbNoRepeat = new System.Windows.Forms.RadioButton();
            this.m_grpBilling = new System.Windows.Forms.GroupBox();
            this.m_grpNotes = new System.Windows.Forms.GroupBox();
            this.m_tbNotes = new System.Windows.Forms.TextBox();
            this.m_grpSelectedPrestation.SuspendLayout();
            this.m_grpVorigePrestaties.SuspendLayout();
            this.m_grpInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudThoroughExamination)).BeginInit();
            this.m_grpGebieden.SuspendLayout();
            this.m_PnlRepeatInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudMultiple)).BeginInit();
            this.m_grpBilling.SuspendLayout();
            this.m_grpNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpSelectedPrestation
            // 
            resources.ApplyResources(this.m_grpSelectedPrestation, App.EncodedStringTable.DecodeString(1400));
            this.m_grpSelectedPrestation.Controls.Add(this.m_btnSelectPrestation);
            this.m_grpSelectedPrestation.Controls.Add(this.m_tbSelectedPrestation);
            this.m_grpSelectedPrestation.Name = App.EncodedStringTable.DecodeString(1400);
            this.m_grpSelectedPrestation.TabStop = false;
            // 
            // m_btnSelectPrestation
            // 
            resources.ApplyResources(this.m_btnSelectPrestation, App.EncodedStringTable.DecodeString(1198));
            this.m_btnSelectPrestation.Name = App.EncodedStringTable.DecodeString(1198);
            this.m_btnSelectPrestation.UseVisualStyleBackColor = true;
            this.m_btnSelectPrestation.Click += new System.EventHandler(this.buttonSelectPrestation_Click);
            // 
            // m_tbSelectedPrestation
            // 
            resources.ApplyResources(this.m_tbSelectedPrestation, App.EncodedStringTable.DecodeString(1436));
            this.m_tbSelectedPrestation.Name = App.EncodedStringTable.DecodeString(1436);
            this.m_tbSelectedPrestation.ReadOnly = true;
            // 
            // m_grpVorigePrestaties
            // 
            resources.ApplyResources(this.m_grpVorigePrestaties, App.EncodedStringTable.DecodeString(15129));
            this.m_grpVorigePrestaties.Controls.Add(this.m_lvVorigePrestaties);
            this.m_grpVorigePrestaties.Name = App.EncodedStringTable.DecodeString(15129);
            this.m_grpVorigePrestaties.TabStop = false;
            // 
            // m_lvVorigePrestaties
            // 
            resources.ApplyResources(this.m_lvVorigePrestaties, App.EncodedStringTable.DecodeString(1381));
            this.m_lvVorigePrestaties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_chName,
            this.m_chDoctor,
            this.m_chCode,
            this.m_chTime,
            this.m_chCost});
            this.m_lvVorigePrestaties.FullRowSelect = true;
            this.m_lvVorigePrestaties.GridLines = true;
            this.m_lvVorigePrestaties.HideSelection = false;
            this.m_lvVorigePrestaties.Name = App.EncodedStringTable.DecodeString(1381);
            this.m_lvVorigePrestaties.UseCompatibleStateImageBehavior = false;
            this.m_lvVorigePrestaties.View = System.Windows.Forms.View.Details;
            // 
            // column headers
            // 
            resources.ApplyResources(this.m_chName, App.EncodedStringTable.DecodeString(460));
            resources.ApplyResources(this.m_chDoctor, App.EncodedStringTable.DecodeString(487));
            resources.ApplyResources(this.m_chCode, App.EncodedStringTable.DecodeString(514));
            resources.ApplyResources(this.m_chTime, App.EncodedStringTable.DecodeString(541));
            resources.ApplyResources(this.m_chCost, App.EncodedStringTable.DecodeString(568));
            // 
            // m_grpInterval
            // 
            resources.ApplyResources(this.m_grpInterval, App.EncodedStringTable.DecodeString(15681));
            this.m_grpInterval.Controls.Add(this.m_nudInterval);
            this.m_grpInterval.Controls.Add(this.m_lblInterval);
            this.m_grpInterval.Name = App.EncodedStringTable.DecodeString(15681);
            this.m_grpInterval.TabStop = false;
            // 
            // m_nudInterval
            // 
            resources.ApplyResources(this.m_nudInterval, App.EncodedStringTable.DecodeString(15700));
            this.m_nudInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_nudInterval.Name = App.EncodedStringTable.DecodeString(15700);
            // 
            // m_lblInterval
            // 
            resources.ApplyResources(this.m_lblInterval, App.EncodedStringTable.DecodeString(788));
            this.m_lblInterval.Name = App.EncodedStringTable.DecodeString(788);
            // 
            // m_nudThoroughExamination
            // 
            resources.ApplyResources(this.m_nudThoroughExamination, App.EncodedStringTable.DecodeString(15729));
            this.m_nudThoroughExamination.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_nudThoroughExamination.Name = App.EncodedStringTable.DecodeString(15729);
            // 
            // m_cbDoNotBill
            // 
            resources.ApplyResources(this.m_cbDoNotBill, App.EncodedStringTable.DecodeString(15758));
            this.m_cbDoNotBill.Name = App.EncodedStringTable.DecodeString(15758);
            this.m_cbDoNotBill.UseVisualStyleBackColor = true;
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, App.EncodedStringTable.DecodeString(1213));
            this.m_btnOK.Name = App.EncodedStringTable.DecodeString(1213);
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, App.EncodedStringTable.DecodeString(15777));
            this.m_btnCancel.Name = App.EncodedStringTable.DecodeString(15777);
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // m_grpGebieden
            // 
            resources.ApplyResources(this.m_grpGebieden, App.EncodedStringTable.DecodeString(15792));
            this.m_grpGebieden.Controls.Add(this.m_PnlRepeatInterval);
            this.m_grpGebieden.Controls.Add(this.m_rbRepeat);
            this.m_grpGebieden.Controls.Add(this.m_rbNoRepeat);
            this.m_grpGebieden.Name = App.EncodedStringTable.DecodeString(15792);
            this.m_grpGebieden.TabStop = false;
            // 
            // m_PnlRepeatInterval
            // 
            resources.ApplyResources(this.m_PnlRepeatInterval, App.EncodedStringTable.DecodeString(15148));
            this.m_PnlRepeatInterval.Controls.Add(this.m_nudMultiple);
            this.m_PnlRepeatInterval.Controls.Add(this.m_rbMany);
            this.m_PnlRepeatInterval.Controls.Add(this.m_rbUntil);
            this.m_PnlRepeatInterval.Controls.Add(this.m_lblRepeatsInDays);
            this.m_PnlRepeatInterval.Controls.Add(this.m_nudThoroughExamination);
            this.m_PnlRepeatInterval.Name = App.EncodedStringTable.DecodeString(15148);
            // 
            // m_nudMultiple
            // 
            resources.ApplyResources(this.m_nudMultiple, App.EncodedStringTable.DecodeString(15811));
            this.m_nudMultiple.Name = App.EncodedStringTable.DecodeString(15811);
            // 
            // m_rbMany
            // 
            resources.ApplyResources(this.m_rbMany, App.EncodedStringTable.DecodeString(15840));
            this.m_rbMany.Name = App.EncodedStringTable.DecodeString(15840);
            this.m_rbMany.TabStop = true;
            this.m_rbMany.UseVisualStyleBackColor = true;
            this.m_rbMany.CheckedChanged += new System.EventHandler(this.radioButtonRepeatMany_CheckedChanged);
            // 
            // m_rbUntil
            // 
            resources.ApplyResources(this.m_rbUntil, App.EncodedStringTable.DecodeString(15865));
            this.m_rbUntil.Checked = true;
            this.m_rbUntil.Name = App.EncodedStringTable.DecodeString(15865);
            this.m_rbUntil.TabStop = true;
            this.m_rbUntil.UseVisualStyleBackColor = true;
            this.m_rbUntil.CheckedChanged += new System.EventHandler(this.radioButtonRepeatMany_CheckedChanged);
            // 
            // m_lblRepeatsInDays
            // 
            resources.ApplyResources(this.m_lblRepeatsInDays, App.EncodedStringTable.DecodeString(853));
            this.m_lblRepeatsInDays.Name = App.EncodedStringTable.DecodeString(853);
            // 
            // m_rbRepeat
            // 
            resources.ApplyResources(this.m_rbRepeat, App.EncodedStringTable.DecodeString(15890));
            this.m_rbRepeat.Name = App.EncodedStringTable.DecodeString(15890);
            this.m_rbRepeat.TabStop = true;
            this.m_rbRepeat.UseVisualStyleBackColor = true;
            this.m_rbRepeat.CheckedChanged += new System.EventHandler(this.panelRepeatUntilPeriod_VisibleChanged);
            // 
            // m_rbNoRepeat
            // 
            resources.ApplyResources(this.m_rbNoRepeat, App.EncodedStringTable.DecodeString(15915));
            this.m_rbNoRepeat.Checked = true;
            this.m_rbNoRepeat.Name = App.EncodedStringTable.DecodeString(15915);
            this.m_rbNoRepeat.TabStop = true;
            this.m_rbNoRepeat.UseVisualStyleBackColor = true;
            this.m_rbNoRepeat.CheckedChanged += new System.EventHandler(this.panelRepeatUntilPeriod_VisibleChanged);
            // 
            // m_grpBilling
            // 
            resources.ApplyResources(this.m_grpBilling, App.EncodedStringTable.DecodeString(15940));
            this.m_grpBilling.Controls.Add(this.m_cbDoNotBill);
            this.m_grpBilling.Name = App.EncodedStringTable.DecodeString(15940);
            this.m_grpBilling.TabStop = false;
            // 
            // m_grpNotes
            // 
            resources.ApplyResources(this.m_grpNotes, App.EncodedStringTable.DecodeString(15959));
            this.m_grpNotes.Controls.Add(this.m_tbNotes);
            this.m_grpNotes.Name = App.EncodedStringTable.DecodeString(15959);
            this.m_grpNotes.TabStop = false;
            // 
            // m_tbNotes
            // 
            resources.ApplyResources(this.m_tbNotes, App.EncodedStringTable.DecodeString(1419));
            this.m_tbNotes.Name = App.EncodedStringTable.DecodeString(1419);
            // 
            // ScheduleTaskDialog
            // 
            resources.ApplyResources(this, App.EncodedStringTable.DecodeString(690));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grpNotes);
            this.Controls.Add(this.m_grpBilling);
            this.Controls.Add(this.m_grpGebieden);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_grpInterval);
            this.Controls.Add(this.m_grpVorigePrestaties);
            this.Controls.Add(this.m_grpSelectedPrestation);
            this.MaximizeBox = false;
            this.Name = App.EncodedStringTable.DecodeString(15978);
            this.m_grpSelectedPrestation.ResumeLayout(false);
            this.m_grpSelectedPrestation.PerformLayout();
            this.m_grpVorigePrestaties.ResumeLayout(false);
            this.m_grpInterval.ResumeLayout(false);
            this.m_grpInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudThoroughExamination)).EndInit();
            this.m_grpGebieden.ResumeLayout(false);
            this.m_grpGebieden.PerformLayout();
            this.m_PnlRepeatInterval.ResumeLayout(false);
            this.m_PnlRepeatInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudMultiple)).EndInit();
            this.m_grpBilling.ResumeLayout(false);
            this.m_grpBilling.PerformLayout();
            this.m_grpNotes.ResumeLayout(false);
            this.m_grpNotes.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox m_grpSelectedPrestation;
        private System.Windows.Forms.Button m_btnSelectPrestation;
        private System.Windows.Forms.TextBox m_tbSelectedPrestation;
        private System.Windows.Forms.GroupBox m_grpVorigePrestaties;
        private System.Windows.Forms.ListView m_lvVorigePrestaties;
        private System.Windows.Forms.ColumnHeader m_chName;
        private System.Windows.Forms.ColumnHeader m_chDoctor;
        private System.Windows.Forms.ColumnHeader m_chCode;
        private System.Windows.Forms.ColumnHeader m_chTime;
        private System.Windows.Forms.ColumnHeader m_chCost;
        private System.Windows.Forms.GroupBox m_grpInterval;
        private System.Windows.Forms.CheckBox m_cbDoNotBill;
        private System.Windows.Forms.NumericUpDown m_nudThoroughExamination;
        private System.Windows.Forms.NumericUpDown m_nudInterval;
        private System.Windows.Forms.Label m_lblInterval;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.GroupBox m_grpGebieden;
        private System.Windows.Forms.Panel m_PnlRepeatInterval;
        private System.Windows.Forms.NumericUpDown m_nudMultiple;
        private System.Windows.Forms.RadioButton m_rbMany;
        private System.Windows.Forms.RadioButton m_rbUntil;
        private System.Windows.Forms.Label m_lblRepeatsInDays;
        private System.Windows.Forms.RadioButton m_rbRepeat;
        private System.Windows.Forms.RadioButton m_rbNoRepeat;
        private System.Windows.Forms.GroupBox m_grpBilling;
        private System.Windows.Forms.GroupBox m_grpNotes;
        private System.Windows.Forms.TextBox m_tbNotes;
    }
}
