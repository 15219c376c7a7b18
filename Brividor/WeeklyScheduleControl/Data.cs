/*
 * Builds a billing preview from appointments and shows it as a local report in a dialog. The
 * dialog flattens every prestation of the given appointments into TaskInAppointmentDetail rows and
 * binds them to the report's "TasksOrders" data source. Toolbar buttons then re-render the report:
 * one toggles the ShowTaskClientName parameter, one alternates between the summary and detailed
 * report resources, and one rewrites matching header text in the report XML through ReportHelpers.
 * The dialog's checkboxes and payment combo are exposed as read-only properties for the caller to
 * use after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Reflection;
using Brividor.AppointmentClassLibrary;
using Scheduling;
using Brividor.Prestations;
using System.Xml;
using Brividor.Billing;

namespace Brividor.WeeklyScheduleControl
{
    public static class ReportHelpers
    {
        /// <summary>
        /// Rewrites the viewer's embedded report definition in memory: it loads the resource XML,
        /// replaces text through ChangeNodeValues, and reloads the edited XML as the report
        /// definition. It returns without change if no embedded resource is set or the XML cannot
        /// be parsed. stringsToReplace is indexed in parallel with stringsToFind, so it needs at
        /// least as many entries.
        /// </summary>
        internal static void ApplyXmlReplacements(ReportViewer viewer, string[] stringsToFind, string[] stringsToReplace)
        {
            LocalReport report = viewer.LocalReport;

            XmlDocument xmlDoc = new XmlDocument();
            // With a null resolver, no external resources referenced by the report XML are fetched
            // while loading.
            xmlDoc.XmlResolver = null;

            Stream reportDefinition;

            if (string.IsNullOrEmpty(report.ReportEmbeddedResource))
                return;

            try
            {
                // The resource is looked up in the assembly running this code, so the name must
                // match a manifest resource name there.
                reportDefinition = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(report.ReportEmbeddedResource);
                xmlDoc.Load(reportDefinition);

                reportDefinition.Close();
            }
            catch (XmlException)
            {
                return;
            }

            XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
            ns.AddNamespace("rd", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
            ns.AddNamespace("rsrd", "http://schemas.microsoft.com/SQLServer/reporting/report/reportdesigner");

            ChangeNodeValues(xmlDoc.ChildNodes, stringsToFind, stringsToReplace);

            // Clearing the resource name means a second call finds it empty and returns early, so
            // the replacement takes effect once per loaded resource.
            report.ReportEmbeddedResource = string.Empty;

            System.IO.StringReader xx = new System.IO.StringReader(xmlDoc.DocumentElement.OuterXml);

            using (xx)
                report.LoadReportDefinition(xx);
        }

        /// <summary>
        /// Walks the whole tree depth first. A node is changed only when its entire InnerXml equals
        /// a search string exactly. The first matching entry wins, and the walk then continues into
        /// the node's new children.
        /// </summary>
        static void ChangeNodeValues(XmlNodeList nodes, string[] stringsToFind, string[] stringsToReplace)
        {
            foreach (XmlNode node in nodes)
            {
                for (int i = 0; i < stringsToFind.Length; i++)
                {
                    if (node.InnerXml == stringsToFind[i])
                    {
                        node.InnerXml = stringsToReplace[i];
                        break;
                    }
                }

                if (node.HasChildNodes)
                {
                    ChangeNodeValues(node.ChildNodes, stringsToFind, stringsToReplace);
                }
            }
        }
    }

    /// <summary>
    /// Holds two appointment lists: m_appointments supplies the billed rows, and
    /// m_realAppointments, when given, is only searched to fill each row's TaskClientName.
    /// </summary>
    public class TasksToBillDialog : Form
    {
        private ToolStripButton printButton;
        private List<Appointment> m_appointments;
        private List<Appointment> m_realAppointments;
        /// <summary>
        /// Counts report-format toggles modulo 2: 0 selects the detailed report and 1 selects the
        /// summary report.
        /// </summary>
        private int m_switcher;

        private string[] reportStringHeaderFind = { "Contacto: 000 000 000", "Email: geral@empresa.example", "Site: www.empresa.example", "NIF 000 000 000", "EMPRESA DE SERVIÇOS LDA" };
        private string[] reportStringHeaderReplace = { "Contacto: 000 000 001", "Email: info@empresa.example", "Site: www.empresa.example", "NIF 000 000 001", "EMPRESA DE SERVIÇOS LDA" };
        private IContainer components;
        private ReportViewer reportViewer1;
        private BindingSource taskInAppointmentDetailBindingSource;
        private Button buttonOK;
        private Button buttonCancel;
        private CheckBox checkBoxEmailPDF;
        private CheckBox checkBoxOnePerBill;
        private CheckBox checkBoxLeaveBillsOpen;
        private CheckBox checkBoxMarkAsPaid;
        private ComboBox comboBoxPayment;

        /// <summary>
        /// The payment combo gets one entry per PaymentMethodType value, so a combo index equals
        /// the integer passed to Bill.GetPaymentMethodString.
        /// </summary>
        public TasksToBillDialog(List<Appointment> appointments, List<Appointment> realAppointments = null)
        {
            m_appointments = appointments;
            m_realAppointments = realAppointments;
            InitializeComponent();

            for (int i = 0; i < Enum.GetValues(typeof(PaymentMethodType)).Length; i++)
            {
                comboBoxPayment.Items.Add(Bill.GetPaymentMethodString(i));
            }
        }

        /// <summary>
        /// The extra toolbar buttons are added to the viewer's own toolbar, which is found by
        /// control name. If that lookup fails, the exception is caught, a message is shown,
        /// printButton stays null, and the report still loads with the client column hidden.
        /// </summary>
        private void TasksToBillDialog_Load(object sender, EventArgs e)
        {
            try
            {
                var toolStrip = (ToolStrip)this.reportViewer1.Controls.Find("toolBarToolStrip", true)[0];

                printButton = new ToolStripButton("Detalhado");
                printButton.CheckOnClick = true;
                printButton.Image = SchedulerResources.navigate_plus;
                printButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                printButton.Alignment = ToolStripItemAlignment.Right;
                printButton.Click += new System.EventHandler(this.printButton_Click);

                int printButtonIndex = toolStrip.Items.Add(printButton);

                ToolStripButton printButton2 = new ToolStripButton("Escolher moeda");
                printButton2.Image = SchedulerResources.form_blue;
                printButton2.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                printButton2.Alignment = ToolStripItemAlignment.Right;
                printButton2.Click += new System.EventHandler(this.printButton2_Click);
                toolStrip.Items.Add(printButton2);

                ToolStripButton printButton3 = new ToolStripButton("Mudar modo de faturação");
                printButton3.Image = SchedulerResources.printer2;
                printButton3.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                printButton3.Alignment = ToolStripItemAlignment.Right;
                printButton3.Click += new System.EventHandler(this.printButton3_Click);

                int printButtonIndex3 = toolStrip.Items.Add(printButton3);
            }
            catch (Exception ex)
            { 
                var result = MessageBox.Show("Erro em inicializar o controlo de relatorio existente");
            }

            var taskList = new List<TaskInAppointmentDetail>();

            foreach (Appointment appointment in m_appointments)
            {
                // Each prestation becomes one row with quantity 1.
                foreach(PrestationInApp p in appointment.Prestations)
                {
                    // The VAT amount comes from a percentage rate. For example, a cost of 50 at
                    // rate 23 gives 50 * 23 / 100 = 11.5 VAT and a final cost of 61.5.
                    double VAT = p.Cost * p.VAT / 100;

                    var task = new TaskInAppointmentDetail()
                    {
                        TaskID = p.PrestationID,
                        TaskName = p.Name,
                        TaskCode = p.Code,
                        TaskQuantity = 1,
                        TaskUnitCost = p.Cost,
                        TaskUnitVAT = VAT,
                        TaskFinalCost = p.Cost + VAT,
                        BillingClientID = appointment.ClientID,
                        BillingClientName = appointment.Client.FullName
                    };

                    if (m_realAppointments != null)
                    {
                        // TaskClientName comes from the first real appointment whose Prestations
                        // contain this prestation. With no match, or with no real list, it stays
                        // null.
                        foreach (var app in m_realAppointments)
                        {
                            if (app.Prestations.Contains(p))
                            {
                                task.TaskClientName = app.ClientFullName;
                                break;
                            }
                        }
                    }

                    taskList.Add(task);
                }
            }

            taskInAppointmentDetailBindingSource.DataSource = taskList;

            refreshInfo();
        }

        void printButton3_Click(object sender, EventArgs e)
        {
            ChangeReportHeader();
        }

        private void printButton2_Click(object sender, EventArgs e)
        {
            changeReportViewerFormat();
        }

        private void ChangeReportHeader()
        {
            ReportHelpers.ApplyXmlReplacements(reportViewer1, reportStringHeaderFind, reportStringHeaderReplace);
            refreshInfo();
        }

        /// <summary>
        /// The report starts on the summary resource with m_switcher at 0. The first click gives 1,
        /// which is still "Summary", and the second gives 0, which is "Detailed". Loading a
        /// resource again drops any header replacements made earlier.
        /// </summary>
        private void changeReportViewerFormat()
        {
            m_switcher++;
            m_switcher %= 2;

            string reportTypeString;
            if (m_switcher == 0)
            {
                reportTypeString = "Detailed";
            }
            else
            {
                reportTypeString = "Summary";
            }

            reportViewer1.LocalReport.ReportEmbeddedResource = "WeeklyScheduleControl.Reports.Task_" + reportTypeString + ".rdlc";
            refreshInfo();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            refreshInfo();
        }

        /// <summary>
        /// Called after every change because the report is only re-rendered by RefreshReport. The
        /// parameter is sent as "True" or "False".
        /// </summary>
        private void refreshInfo()
        {
            bool showTaskClientName = false;

            if (printButton != null)
            {
                showTaskClientName = printButton.Checked;
            }

            reportViewer1.LocalReport.SetParameters(new[] //all parameters must be present here
            {
                new ReportParameter("ShowTaskClientName", showTaskClientName.ToString())
            }
            );

            reportViewer1.RefreshReport();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

        }

        public bool EmailPDF { get { return checkBoxEmailPDF.Checked; } }
        public bool OneAtATime { get { return checkBoxOnePerBill.Checked; } }
        public bool LeaveBillsOpen { get { return checkBoxLeaveBillsOpen.Checked; } }
        public bool MarkPaid { get { return checkBoxMarkAsPaid.Checked; } }

        /// <summary>
        /// This is the combo's selected index, or -1 when nothing is selected. It matches the index
        /// used to fill the combo.
        /// </summary>
        public int PaymentMethod { get { return comboBoxPayment.SelectedIndex; } }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TasksToBillDialog));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.taskInAppointmentDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxEmailPDF = new System.Windows.Forms.CheckBox();
            this.checkBoxOnePerBill = new System.Windows.Forms.CheckBox();
            this.checkBoxLeaveBillsOpen = new System.Windows.Forms.CheckBox();
            this.checkBoxMarkAsPaid = new System.Windows.Forms.CheckBox();
            this.comboBoxPayment = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.taskInAppointmentDetailBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // taskInAppointmentDetailBindingSource
            // 
            this.taskInAppointmentDetailBindingSource.DataSource = typeof(Brividor.WeeklyScheduleControl.TaskInAppointmentDetail);
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "TasksOrders";
            reportDataSource1.Value = this.taskInAppointmentDetailBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "WeeklyScheduleControl.Reports.Task_Summary.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.ShowBackButton = false;
            this.reportViewer1.ShowCredentialPrompts = false;
            this.reportViewer1.ShowParameterPrompts = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Image = SchedulerResources.currency_euro1;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxEmailPDF
            // 
            resources.ApplyResources(this.checkBoxEmailPDF, "checkBoxEmailPDF");
            this.checkBoxEmailPDF.Name = "checkBoxEmailPDF";
            this.checkBoxEmailPDF.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnePerBill
            // 
            resources.ApplyResources(this.checkBoxOnePerBill, "checkBoxOnePerBill");
            this.checkBoxOnePerBill.Name = "checkBoxOnePerBill";
            this.checkBoxOnePerBill.UseVisualStyleBackColor = true;
            // 
            // checkBoxLeaveBillsOpen
            // 
            resources.ApplyResources(this.checkBoxLeaveBillsOpen, "checkBoxLeaveBillsOpen");
            this.checkBoxLeaveBillsOpen.Name = "checkBoxLeaveBillsOpen";
            this.checkBoxLeaveBillsOpen.UseVisualStyleBackColor = true;
            // 
            // checkBoxMarkAsPaid
            // 
            resources.ApplyResources(this.checkBoxMarkAsPaid, "checkBoxMarkAsPaid");
            this.checkBoxMarkAsPaid.Name = "checkBoxMarkAsPaid";
            this.checkBoxMarkAsPaid.UseVisualStyleBackColor = true;
            // 
            // comboBoxPayment
            // 
            resources.ApplyResources(this.comboBoxPayment, "comboBoxPayment");
            this.comboBoxPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPayment.FormattingEnabled = true;
            this.comboBoxPayment.Name = "comboBoxPayment";
            // 
            // TasksToBillDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.comboBoxPayment);
            this.Controls.Add(this.checkBoxMarkAsPaid);
            this.Controls.Add(this.checkBoxLeaveBillsOpen);
            this.Controls.Add(this.checkBoxOnePerBill);
            this.Controls.Add(this.checkBoxEmailPDF);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.reportViewer1);
            this.Name = "TasksToBillDialog";
            this.Load += new System.EventHandler(this.TasksToBillDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.taskInAppointmentDetailBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }     

    /// <summary>
    /// One flattened report row. The property names are what the report's data source binds to.
    /// </summary>
    [Serializable]
    public class TaskInAppointmentDetail
    {
        public TaskInAppointmentDetail() { }

        public int TaskID { get; set; }

        public string TaskCode { get; set; }

        public string TaskName { get; set; }

        public double TaskUnitCost { get; set; }

        public double TaskUnitVAT { get; set; }

        public float TaskQuantity { get; set; }

        public double TaskFinalCost { get; set; }

        public string BillingClientName { get; set; }

        public int BillingClientID { get; set; }

        public string TaskClientName { get; set; }

        /// <summary>
        /// Compares seven fields: billing client ID and name, task code, task name, unit cost, unit
        /// VAT and final cost. TaskID, TaskQuantity and TaskClientName are ignored. The doubles are
        /// compared exactly. other must not be null.
        /// </summary>
        public bool IsTheSame(TaskInAppointmentDetail other)
        {
            if (other.BillingClientID != this.BillingClientID) 
                return false;

            if (other.BillingClientName != this.BillingClientName) 
                return false;

            if (other.TaskCode != this.TaskCode) 
                return false;

            if (other.TaskFinalCost != this.TaskFinalCost) 
                return false;

            if (other.TaskName != this.TaskName) 
                return false;

            if (other.TaskUnitCost != this.TaskUnitCost) 
                return false;

            if (other.TaskUnitVAT != this.TaskUnitVAT) 
                return false;

            return true;
        }

        /// <summary>
        /// Returns the first entry in list order that IsTheSame matches, or null if there is no
        /// match or the list is empty.
        /// </summary>
        public static TaskInAppointmentDetail FindSimilar(List<TaskInAppointmentDetail> list, TaskInAppointmentDetail other)
        {
            foreach (var t in list)
            {
                if (t.IsTheSame(other))
                    return t;
            }

            return null;
        }
    }

}
