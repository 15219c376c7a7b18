/*
 * Shows one medical visit in a local report, with check boxes that switch report sections on or
 * off. The constructor wraps the visit, options and visit list in a PrintableMedicalVisit and
 * binds it, and its PrintableValues, to the two binding sources that the designer code registers
 * as the report's "dsMedicalVisitValues" and "tblVisitValue" data sources. On Load and on every
 * refresh, the box states are sent as five report parameters. Subreport requests are answered from
 * the same printable visit.
 */
using Microsoft.Reporting.WinForms ;

using Brividor.AppointmentClassLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
    public class VisitReportDialog : Form
    {
        public VisitReportDialog(MedicalVisit visit, VisitControlOptions options, List<MedicalVisit> allVisits)
        {
            InitializeComponent();
            // Hooked after InitializeComponent, because reportViewer and the check boxes only
            // exist once it has run.
            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // This order fixes the parameter numbering: chkShowSection1 is alerts, 2 attachments,
            // 3 values, 4 history, 5 sessions.
            sectionCheckBoxes = new CheckBox[]{chkAlerts, chkAttachments,
                chkValues, chkHistory, chkSessions};
            // Only the first four boxes take caller names, so detailsSectionNames needs at least
            // four entries or this throws.
            for (int a = 0; a < 4; a++)
            {
                sectionCheckBoxes[a].Text = options.detailsSectionNames[a];
            }
            // The fifth box always gets this fixed text, whatever the options hold.
            chkSessions.Text = "Sessions";
            // Kept in a field so the subreport handler can index PrintableValues later.
            printableVisit = new PrintableMedicalVisit(visit, options, allVisits);

            // Assigning instances here replaces the type-only data sources set in the designer
            // code, so the report reads this visit's data.
            medicalVisitBindingSource.DataSource = printableVisit;
            printableVisitValueBindingSource.DataSource = printableVisit.PrintableValues;
        }
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The match is a substring test, so any subreport path containing "VisitValue" takes
            // this branch.
            if (e.ReportPath.Contains("VisitValue"))
            {
                // When history is unticked, no data source is added and the history subreport
                // gets no rows.
                if (!chkHistory.Checked)
                {
                    return;
                }
                // The subreport's first parameter is read as an index into PrintableValues; a
                // non-integer value or an index out of range throws here.
                int a = int.Parse(e.Parameters[0].Values[0]);
                // For example, a parameter of "2" supplies the History of the third printable
                // value.
                e.DataSources.Add(new ReportDataSource("tblVisitValue", printableVisit.PrintableValues[a].History));
                return;
            }
            // Every other subreport is fed the whole visit.
            e.DataSources.Add(new ReportDataSource("dsMedicalVisitValues", medicalVisitBindingSource));
        }
        private void VisitReportDialog_Load(object sender, EventArgs e)
        {
            // Runs before the first render, so the initial report follows the designer defaults:
            // four boxes ticked and Sessions unticked.
            SetReportParameters();
            reportViewer.RefreshReport();
        }
        private void SetReportParameters()
        {
            List<ReportParameter> a = new List<ReportParameter>();
            for (int b = 0; b < 5; b++)
            {
                // Names run from chkShowSection1 to chkShowSection5, one per box in the array
                // order; renaming or reordering must match the report's parameters.
                a.Add(new ReportParameter("chkShowSection" + (b + 1).ToString(), sectionCheckBoxes[b].Checked.ToString()));
            }
            reportViewer.LocalReport.SetParameters(a.ToArray());
        }
        /// <summary>
        /// Re-reading the boxes on each refresh is what makes ticking a box take effect in the
        /// report.
        /// </summary>
        private void reportViewer_ReportRefresh(object sender, CancelEventArgs e)
        {
            SetReportParameters();
        }

        /// <summary>
        /// The components container owns the two binding sources, so they are disposed with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitReportDialog));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.medicalVisitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.printableVisitValueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.grpSections = new System.Windows.Forms.GroupBox();
            this.chkSessions = new System.Windows.Forms.CheckBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.chkValues = new System.Windows.Forms.CheckBox();
            this.chkAttachments = new System.Windows.Forms.CheckBox();
            this.chkAlerts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.medicalVisitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableVisitValueBindingSource)).BeginInit();
            this.grpSections.SuspendLayout();
            this.SuspendLayout();
            // 
            // medicalVisitBindingSource
            // 
            this.medicalVisitBindingSource.DataSource = typeof(PrintableMedicalVisit);
            // 
            // printableVisitValueBindingSource
            // 
            this.printableVisitValueBindingSource.DataSource = typeof(PrintableVisitValue);
            // 
            // reportViewer
            // 
            resources.ApplyResources(this.reportViewer, "reportViewer");
            reportDataSource1.Name = "dsMedicalVisitValues";
            reportDataSource1.Value = this.medicalVisitBindingSource;
            reportDataSource2.Name = "tblVisitValue";
            reportDataSource2.Value = this.printableVisitValueBindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.MedicalVisitControl.VisitReport.rdlc";
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.reportViewer_ReportRefresh);
            // 
            // grpSections
            // 
            this.grpSections.Controls.Add(this.chkSessions);
            this.grpSections.Controls.Add(this.chkHistory);
            this.grpSections.Controls.Add(this.chkValues);
            this.grpSections.Controls.Add(this.chkAttachments);
            this.grpSections.Controls.Add(this.chkAlerts);
            resources.ApplyResources(this.grpSections, "grpSections");
            this.grpSections.Name = "grpSections";
            this.grpSections.TabStop = false;
            // 
            // chkSessions
            // 
            this.chkSessions.AutoEllipsis = true;
            resources.ApplyResources(this.chkSessions, "chkSessions");
            this.chkSessions.Name = "chkSessions";
            this.chkSessions.UseVisualStyleBackColor = true;
            // 
            // chkHistory
            // 
            this.chkHistory.AutoEllipsis = true;
            this.chkHistory.Checked = true;
            this.chkHistory.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkHistory, "chkHistory");
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.UseVisualStyleBackColor = true;
            // 
            // chkValues
            // 
            this.chkValues.AutoEllipsis = true;
            this.chkValues.Checked = true;
            this.chkValues.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkValues, "chkValues");
            this.chkValues.Name = "chkValues";
            this.chkValues.UseVisualStyleBackColor = true;
            // 
            // chkAttachments
            // 
            this.chkAttachments.AutoEllipsis = true;
            this.chkAttachments.Checked = true;
            this.chkAttachments.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkAttachments, "chkAttachments");
            this.chkAttachments.Name = "chkAttachments";
            this.chkAttachments.UseVisualStyleBackColor = true;
            // 
            // chkAlerts
            // 
            this.chkAlerts.AutoEllipsis = true;
            this.chkAlerts.Checked = true;
            this.chkAlerts.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkAlerts, "chkAlerts");
            this.chkAlerts.Name = "chkAlerts";
            this.chkAlerts.UseVisualStyleBackColor = true;
            // 
            // VisitReportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSections);
            this.Controls.Add(this.reportViewer);
            this.Name = "VisitReportDialog";
            this.Load += new System.EventHandler(this.VisitReportDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.medicalVisitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableVisitValueBindingSource)).EndInit();
            this.grpSections.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The five boxes in report-parameter order; the constructor fills this array.
        /// </summary>
        private System.Windows.Forms.CheckBox[] sectionCheckBoxes;
        private PrintableMedicalVisit printableVisit;
        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.GroupBox grpSections;
        private System.Windows.Forms.CheckBox chkSessions;
        private System.Windows.Forms.CheckBox chkHistory;
        private System.Windows.Forms.CheckBox chkValues;
        private System.Windows.Forms.CheckBox chkAttachments;
        private System.Windows.Forms.CheckBox chkAlerts;
        private BindingSource medicalVisitBindingSource;
        private BindingSource printableVisitValueBindingSource;
    }
}
