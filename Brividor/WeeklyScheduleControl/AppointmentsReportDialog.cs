/*
 * Shows a list of appointments in a ReportViewer local report, and adds a check button to the
 * viewer's toolbar whose state is sent to the report as the "CheckedState" parameter. The
 * constructor stores the list, and InitializeComponent binds the binding source to the embedded
 * report as "AppointmentDataSet". On Load the button is inserted, the binding source receives the
 * list, and the report is rendered. Each click of the button resends the parameter and refreshes
 * the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;

using Microsoft.Reporting.WinForms;


namespace Brividor.WeeklyScheduleControl
{
    public class AppointmentsReportDialog : Form
    {
        #region Variables

        List<Appointment> appointments;

        ToolStripButton nextButton = null;
        #endregion

        public AppointmentsReportDialog(List<Appointment> appointments)
        {
            this.appointments = appointments;
            
            InitializeComponent();
        }

        private void AppointmentsReportDialog_Load(Object sender, EventArgs e)
        {
            try
            {
                // If no "toolStrip1" child is found, indexing [0] throws and the catch shows a
                // message; nextButton then stays null, so RefreshReport sends "False".
                ToolStrip toolStrip1 = (ToolStrip)this.reportViewer1.Controls.Find("toolStrip1", true)[0];

                nextButton = new ToolStripButton("Mostrar nombre completo");
                // CheckOnClick flips Checked before Click is raised, so nextButton_Click already
                // reads the new state.
                nextButton.CheckOnClick = true;
                nextButton.Image = global::Scheduling.SchedulerResources.navigate_plus;
                nextButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                nextButton.Alignment = ToolStripItemAlignment.Right;
                nextButton.Click += new EventHandler(nextButton_Click);


                Int32 index = toolStrip1.Items.Add(nextButton);
            }
            catch (Exception)
            {
                System.Windows.Forms.DialogResult res = MessageBox.Show("Por favor, presionar el botón de actualizar.");
            }

            // Bound outside the try so the data is shown even when the toolbar step failed.
            this.appointmentBindingSource.DataSource = appointments;

            RefreshReport();
        }

        void nextButton_Click(object sender, EventArgs e)
        {
            RefreshReport();
        }

        private void RefreshReport()
        {
            Boolean checkedEx = false;
            if (nextButton != null) 
                checkedEx = nextButton.Checked;

            // The parameter must be set before RefreshReport so the new render uses it;
            // bool.ToString gives "True" or "False".
            this.reportViewer1.LocalReport.SetParameters(
                new Microsoft.Reporting.WinForms.ReportParameter[] {
                    new Microsoft.Reporting.WinForms.ReportParameter("CheckedState", checkedEx.ToString())
                }
            );
            this.reportViewer1.RefreshReport();
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentsReportDialog));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.appointmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.appointmentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "AppointmentDataSet";
            reportDataSource1.Value = this.appointmentBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WeeklyScheduleControl.Reports.DailyAppointments.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowBackButton = false;
            this.reportViewer1.ShowCredentialPrompts = false;
            this.reportViewer1.ShowParameterPrompts = false;
            // 
            // appointmentBindingSource
            // 
            this.appointmentBindingSource.DataSource = typeof(Brividor.AppointmentClassLibrary.Appointment);
            // 
            // AppointmentsReportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportViewer1);
            this.Name = "AppointmentsReportDialog";
            this.Load += new System.EventHandler(this.AppointmentsReportDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.appointmentBindingSource)).EndInit();
            this.ResumeLayout(false);
            
        }

        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource appointmentBindingSource;
    }
}
