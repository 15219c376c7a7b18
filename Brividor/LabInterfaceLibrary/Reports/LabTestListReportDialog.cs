using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Microsoft.Reporting.WinForms;

namespace Brividor.LabInterfaceLibrary.Reports
{
    /// <summary>
    /// Shows the lab test price list in the report viewer: the whole list of the lab database, or
    /// the discounted prices of one company. The report definition LabTestList.rdlc is not in the
    /// sources.
    /// </summary>
    public class LabTestListReportDialog : Form
    {
        private ReportViewer reportViewer;

        /// <summary>
        /// The lab tests of the database's cache, at their private price.
        /// </summary>
        public LabTestListReportDialog(LabDatabase labDatabase)
        {
            InitializeComponent();
            reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.LabInterfaceLibrary.Reports.LabTestList.rdlc";
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("LabTest", labDatabase.LabTestCache));
        }

        /// <summary>
        /// The prices given to one company (or agreement), named in the report's title.
        /// </summary>
        public LabTestListReportDialog(List<LabTestCompanyPrice> companyPrices, string companyName)
        {
            InitializeComponent();
            reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.LabInterfaceLibrary.Reports.LabTestCompanyPriceList.rdlc";
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("LabTestCompanyPrice", companyPrices));
            reportViewer.LocalReport.SetParameters(new ReportParameter("CompanyName", companyName));
            Text = A.Resources.CompanyPriceList + " - " + companyName;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            reportViewer.RefreshReport();
        }

        private void InitializeComponent()
        {
            this.reportViewer = new ReportViewer();
            this.SuspendLayout();
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportViewer);
            this.Name = "LabTestListReportDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.Resources.LabTestsReport;
            this.ResumeLayout(false);
        }
    }
}
