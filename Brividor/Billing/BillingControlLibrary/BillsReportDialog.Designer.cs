namespace Brividor.Billing.BillingControlLibrary
{
    partial class BillsReportDialog
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se è necessario eliminare le risorse gestite.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillsReportDialog));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.m_BillsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.m_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_ReportTypeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_AppliedDiscountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_BillsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ItemsBindingSource)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_BillsBindingSource
            // 
            this.m_BillsBindingSource.DataSource = typeof(Brividor.Billing.Bill);
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "Bills";
            reportDataSource1.Value = this.m_BillsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Brividor.Billing.BillingControlLibrary.Brividor.Billing.BillingControl.BillReport1.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowBackButton = false;
            this.reportViewer1.ShowCredentialPrompts = false;
            this.reportViewer1.ShowParameterPrompts = false;
            // 
            // m_ItemsBindingSource
            // 
            this.m_ItemsBindingSource.DataSource = typeof(Brividor.Billing.BillItem);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.m_ReportTypeLabel,
            this.m_AppliedDiscountLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // m_ReportTypeLabel
            // 
            this.m_ReportTypeLabel.Name = "m_ReportTypeLabel";
            resources.ApplyResources(this.m_ReportTypeLabel, "m_ReportTypeLabel");
            // 
            // m_AppliedDiscountLabel
            // 
            this.m_AppliedDiscountLabel.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
            this.m_AppliedDiscountLabel.Name = "m_AppliedDiscountLabel";
            resources.ApplyResources(this.m_AppliedDiscountLabel, "m_AppliedDiscountLabel");
            // 
            // BillsReportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.reportViewer1);
            this.Name = "BillsReportDialog";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_BillsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ItemsBindingSource)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource m_BillsBindingSource;
        private System.Windows.Forms.BindingSource m_ItemsBindingSource;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel m_ReportTypeLabel;
        private System.Windows.Forms.ToolStripStatusLabel m_AppliedDiscountLabel;
    }
}
