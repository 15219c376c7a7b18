using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Microsoft.Reporting.WinForms;

namespace Brividor.LabInterfaceLibrary.Reports
{
    /// <summary>
    /// Shows lab file tests in the report viewer, grouped by one field of their lab file (date,
    /// location, company...). The report definition LabFileTestList.rdlc is not in the sources.
    /// </summary>
    public class LabFileTestReportDialog : Form
    {
        private ReportViewer reportViewer;

        /// <param name="title">Title over the report; null leaves the report's own.</param>
        public LabFileTestReportDialog(List<LabFileTest> labFileTests, LabFile.LabFileField groupField, string title)
        {
            InitializeComponent();
            reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.LabInterfaceLibrary.Reports.LabFileTestList.rdlc";
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("LabFileTest", labFileTests));
            reportViewer.LocalReport.SetParameters(new ReportParameter("GroupField", groupField.ToString()));
            if (title != null)
            {
                reportViewer.LocalReport.SetParameters(new ReportParameter("Title", title));
                Text = title;
            }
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
            this.Name = "LabFileTestReportDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.Resources.LabTestsReport;
            this.ResumeLayout(false);
        }
    }
}
