/*
 * Shows a list of lab files in the report viewer. The constructor picks the embedded report
 * definition and binds the list as the LabFile data source, and the report is drawn only when the
 * form loads.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Microsoft.Reporting.WinForms;

namespace Brividor.LabInterfaceLibrary.Reports
{
    /// <summary>
    /// Shows the given lab files, one row each, in the report viewer. The report definition
    /// LabFileList.rdlc is not in the sources.
    /// </summary>
    public class LabFileListReportDialog : Form
    {
        private ReportViewer reportViewer;

        public LabFileListReportDialog(List<LabFile> labFiles)
        {
            InitializeComponent();
            reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.LabInterfaceLibrary.Reports.LabFileList.rdlc";
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("LabFile", labFiles));
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Draws the report from the definition and data source set in the constructor; without
            // this call the viewer stays empty.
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
            this.Name = "LabFileListReportDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.Resources.LabFilesReport;
            this.ResumeLayout(false);
        }
    }
}
