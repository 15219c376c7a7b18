/*
 * Shows a task list as a local RDLC report inside a form, reading rows from a data table the
 * caller passes in. The constructor binds that table and adds two check buttons to the report
 * viewer's own toolbar. When the form loads, and on every click of either button, loadReport sends
 * the two button states and the billing flag to the report as parameters and renders it again.
 * loadReport reads both buttons, so it relies on the constructor having created them.
 */
using Brividor.Prestations.PanelLibrary.TasksDataSetTableAdapters;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Prestations.PanelLibrary
{
    public class TaskListReportDialog : Form
    {

        public TaskListReportDialog(System.Data.DataTable table, bool overviewMode, bool billingPermission)
        {
            InitializeComponent();
            this.billingPermission = billingPermission;
            this.overviewMode = overviewMode;
            //change reportviewer source
            this.taskListBindingSource.DataSource = table;           
            try
            {
                // Find with true searches the viewer's nested controls by name. If nothing
                // matches, [0] throws and the catch below handles it.
                ToolStrip ts = (ToolStrip)reportViewer1.Controls.Find(App.EncodedStringTable.DecodeString(1453), true)[0];
                toolStripButtonSetDoctorMoney = new ToolStripButton(App.UiResources.DoctorFeeString);
                toolStripButtonSetDoctorMoney.Image = App.UiResources.currency_euro;
                toolStripButtonSetDoctorMoney.CheckOnClick = true;
                // The fee button starts checked and the disabled button unchecked, so the first
                // render gets "True" and "False" for these two parameters.
                toolStripButtonSetDoctorMoney.Checked = true;
                toolStripButtonSetDoctorMoney.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                // Right alignment places the added buttons at the far end of the viewer's toolbar.
                toolStripButtonSetDoctorMoney.Alignment = ToolStripItemAlignment.Right;
                toolStripButtonSetDoctorMoney.Click += ToolStripButtonSetDoctorMoney_OnClick;
                int pos1 = ts.Items.Add(toolStripButtonSetDoctorMoney);
                toolStripButtonSetDisabled = new ToolStripButton(App.UiResources.DisabledString);
                toolStripButtonSetDisabled.Image = App.UiResources.ghost;
                toolStripButtonSetDisabled.CheckOnClick = true;
                toolStripButtonSetDisabled.Checked = false;
                toolStripButtonSetDisabled.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolStripButtonSetDisabled.Alignment = ToolStripItemAlignment.Right;
                toolStripButtonSetDisabled.Click += ToolStripButtonSetDisabled_OnClick;
                int pos = ts.Items.Add(toolStripButtonSetDisabled);

            }
            catch (Exception ex)
            {
                // The error is only shown, and the dialog stays open without the extra buttons.
                DialogResult result = MessageBox.Show("Error(b): " + ex.Message);
            }
        }

        private void ToolStripButtonSetDisabled_OnClick(object sender, EventArgs e)
        {
            loadReport();
        }

        private void ToolStripButtonSetDoctorMoney_OnClick(object sender, EventArgs e)
        {
            loadReport();
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, this gives the report its first
        /// render.
        /// </summary>
        private void TaskListReport(object sender, EventArgs e)
        {
            loadReport();
        }

        /// <summary>
        /// Each flag is sent as bool.ToString(), for example "True". Parameters are set before
        /// RefreshReport, so the new render uses the current button states.
        /// </summary>
        private void loadReport()
        {
            //create report parameters
            this.reportViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                new Microsoft.Reporting.WinForms.ReportParameter(App.EncodedStringTable.DecodeString(14579),this.toolStripButtonSetDoctorMoney.Checked.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter(App.EncodedStringTable.DecodeString(14606),this.billingPermission.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter(App.EncodedStringTable.DecodeString(14641),this.toolStripButtonSetDisabled.Checked.ToString())
            });

            this.reportViewer1.RefreshReport();
        }
        bool overviewMode;

        bool billingPermission;
        ToolStripButton toolStripButtonSetDoctorMoney;
        ToolStripButton toolStripButtonSetDisabled;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private TasksDataSet tasksDataSet;
        private BindingSource taskListBindingSource;
        private TaskListTableAdapter taskListTableAdapter;
        /// <summary>
        /// Sets the report's embedded RDLC definition and its single data source, named
        /// "TasksDataSet".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskListReportDialog));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.taskListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tasksDataSet = new Brividor.Prestations.PanelLibrary.TasksDataSet();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.taskListTableAdapter = new Brividor.Prestations.PanelLibrary.TasksDataSetTableAdapters.TaskListTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.taskListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tasksDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // taskListBindingSource
            // 
            this.taskListBindingSource.DataMember = "TaskList";
            this.taskListBindingSource.DataSource = this.tasksDataSet;
            // 
            // tasksDataSet
            // 
            this.tasksDataSet.DataSetName = "TasksDataSet";
            this.tasksDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "TasksDataSet";
            reportDataSource1.Value = this.taskListBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Brividor.Prestations.PanelLibrary.TaskList.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.taskListTableAdapter.ClearBeforeFill = true;
            // 
            // TaskListReportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportViewer1);
            this.Name = "TaskListReportDialog";
            this.Load += new System.EventHandler(this.TaskListReport);
            ((System.ComponentModel.ISupportInitialize)(this.taskListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tasksDataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
