using App;

namespace Brividor.Prestations.PanelLibrary {
    partial class DayOfTheWeekPricesManagementDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayOfTheWeekPricesManagementDialog));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.lstDowPerct = new System.Windows.Forms.ListView();
            this.colDay = new System.Windows.Forms.ColumnHeader();
            this.colPrestation = new System.Windows.Forms.ColumnHeader();
            this.colPriceVariation = new System.Windows.Forms.ColumnHeader();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.colDoctorFeeVariation = new System.Windows.Forms.ColumnHeader();
            this.groupBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.lstDowPerct);
            resources.ApplyResources(this.groupBox, EncodedStringTable.DecodeString(1400));
            this.groupBox.Name = EncodedStringTable.DecodeString(1400);
            this.groupBox.TabStop = false;
            // 
            // lstDowPerct
            // 
            this.lstDowPerct.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDay,
            this.colPrestation,
            this.colPriceVariation,
            this.colDoctorFeeVariation});
            resources.ApplyResources(this.lstDowPerct, EncodedStringTable.DecodeString(1381));
            this.lstDowPerct.FullRowSelect = true;
            this.lstDowPerct.GridLines = true;
            this.lstDowPerct.HideSelection = false;
            this.lstDowPerct.Name = EncodedStringTable.DecodeString(1381);
            this.lstDowPerct.UseCompatibleStateImageBehavior = false;
            this.lstDowPerct.View = System.Windows.Forms.View.Details;
            // 
            // colDay
            // 
            resources.ApplyResources(this.colDay, EncodedStringTable.DecodeString(460));
            // 
            // colPrestation
            // 
            resources.ApplyResources(this.colPrestation, EncodedStringTable.DecodeString(487));
            // 
            // colPriceVariation
            // 
            resources.ApplyResources(this.colPriceVariation, EncodedStringTable.DecodeString(514));
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, EncodedStringTable.DecodeString(1198));
            this.btnOk.Name = EncodedStringTable.DecodeString(1198);
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbRemove});
            resources.ApplyResources(this.toolStrip, EncodedStringTable.DecodeString(1453));
            this.toolStrip.Name = EncodedStringTable.DecodeString(1453);
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = Resources2.calendar_7;
            resources.ApplyResources(this.tsbAdd, EncodedStringTable.DecodeString(1507));
            this.tsbAdd.Name = EncodedStringTable.DecodeString(1507);
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = Resources2.delete2;
            resources.ApplyResources(this.tsbRemove, EncodedStringTable.DecodeString(1474));
            this.tsbRemove.Name = EncodedStringTable.DecodeString(1474);
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // colDoctorFeeVariation
            // 
            resources.ApplyResources(this.colDoctorFeeVariation, EncodedStringTable.DecodeString(541));
            // 
            // DayOfTheWeekPricesManagementDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, EncodedStringTable.DecodeString(690));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = EncodedStringTable.DecodeString(1644);
            this.groupBox.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.ListView lstDowPerct;
        private System.Windows.Forms.ColumnHeader colDay;
        private System.Windows.Forms.ColumnHeader colPrestation;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ColumnHeader colPriceVariation;
        private System.Windows.Forms.ColumnHeader colDoctorFeeVariation;
    }
}
