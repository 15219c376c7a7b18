using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.LabClassLibrary;
using Microsoft.Reporting.WinForms;

namespace Brividor.LabInterfaceLibrary.Reports
{
    /// <summary>
    /// Shows the first page of one lab file's report (the file, its patient and its tests, under
    /// the options' director name and default row text) in the report viewer. With
    /// AutoPrintAndClose set, showing the dialog prints the page and closes it; Printed tells
    /// whether the printing was confirmed. The report definition LabFileFirstPage.rdlc is not in
    /// the sources.
    /// </summary>
    public class LabFileFirstPageReportDialog : Form
    {
        private ReportViewer reportViewer;

        public LabFileFirstPageReportDialog(LabFile labFile, LabOptions options)
        {
            InitializeComponent();
            reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.LabInterfaceLibrary.Reports.LabFileFirstPage.rdlc";
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("LabFile", new List<LabFile> { labFile }));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("LabFileTest", labFile.LabFileTests ?? new List<LabFileTest>()));
            reportViewer.LocalReport.SetParameters(new[]
                {
                    new ReportParameter("DirectorName", options.DirectorName),
                    new ReportParameter("DefaultReportRowText", options.DefaultReportRowText)
                });
        }

        /// <summary>
        /// When set, the page is printed as soon as the dialog is shown, then the dialog closes.
        /// </summary>
        public bool AutoPrintAndClose { get; set; }

        /// <summary>
        /// True once the page went to the printer.
        /// </summary>
        public bool Printed { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            reportViewer.RefreshReport();
            if (AutoPrintAndClose)
            {
                try
                {
                    Printed = reportViewer.PrintDialog() == DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, A.Resources.FirstPageOfReport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.reportViewer = new ReportViewer();
            this.SuspendLayout();
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportViewer);
            this.Name = "LabFileFirstPageReportDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.Resources.FirstPageOfReport;
            this.ResumeLayout(false);
        }
    }
}
