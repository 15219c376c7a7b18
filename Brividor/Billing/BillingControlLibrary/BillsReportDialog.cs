using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Brividor.Billing;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using System.Diagnostics;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary 
{
    /// <summary>
    /// Finestra di dialogo per la gestione dei report delle fatture.
    /// </summary>
    public partial class BillsReportDialog : Form
    {
        #region impl
        private ToolStripButton m_ButtonExpand;

        private BillConfigurationOptions m_Options;

        /// <summary>
        /// Tipo di report attualmente visualizzato.
        /// </summary>
        private ReportType m_SelectedReport;

        /// <summary>
        /// Enumeratore delle tipologie di report disponibili.
        /// </summary>
        public enum ReportType
        {
            /// <summary>
            /// Report semplice: solo intestazione e un riepilogo dei totali fattura.
            /// </summary>
            Simple,
            /// <summary>
            /// Report con dettaglio di tutte le voci fattura.
            /// </summary>
            BillItems,
            /// <summary>
            /// Report dettagliato per contabili (intestazione + righe fattura).
            /// </summary>
            DetailedAccountant,
            /// <summary>
            /// Report dettagliato per contabili, con gestione sconti (inizio stampa righe fattura ad ascisse diverse).
            /// </summary>
            DetailedAccountantDiscounts,
            /// <summary>
            /// Report dettagliato per preventivi (intestazione + righe fattura).
            /// </summary>
            EstimatesBills,
            /// <summary>
            /// Report dettagliato per preventivi, con gestione sconti (inizio stampa righe fattura ad ascisse diverse).
            /// </summary>
            EstimatesBillsItems
        }

        /// <summary>
        /// Array delle descrizioni dei tipi di report.
        /// </summary>
        public static string[] ReportTypeNames { get; private set; }
        /// <summary>
        /// ReportTypeNames is indexed by the integer value of ReportType, so its order must match
        /// the enum declaration order one for one; adding a report type without adding a name here
        /// makes SwitchToNextReport(ReportType) throw IndexOutOfRangeException.
        /// </summary>
        static BillsReportDialog()
        {
            ReportTypeNames = new string[] { 
                "Elenco delle fatture", 
                "Elenco dettagliato delle fatture", 
                "Report per contabili", 
                "Report per contabili (con gestione sconti)",
                "Elenco dei preventivi",
                "Elenco dei preventivi (con gestione sconti)" 
            };
        }

        /// <summary>
        /// Lista delle voci fattura delle fatture contenute nel report.
        /// </summary>
        private List<Brividor.Billing.BillItem> m_Items = new List<Brividor.Billing.BillItem>();

        /// <summary>
        /// Fatture contenute nel report.
        /// </summary>
        private List<Brividor.Billing.Bill> m_Bills = new List<Bill>();

        /// <summary>
        /// Crea una nuova istanza di <b>BillsReportDialog</b>.
        /// </summary>
        /// <param name="bills">Fatture da mostrare nel report.</param>
        /// <param name="options">Opzioni di configurazione.</param>
        /// <param name="reportType">Tipologia di report da utilizzare inizialmente.</param>
        public BillsReportDialog(List<Bill> bills, BillConfigurationOptions options, ReportType reportType)
        {
            this.InitializeComponent();
            m_Options = options;
            this.m_Bills = bills;
            this.m_BillsBindingSource.DataSource = bills;

            foreach (Bill b in bills)
			{
                // m_Items is filled once at construction, so bills or items changed afterwards are
                // not reflected in the Items data source.
                m_Items.AddRange(b.Items.ToArray());
			}

            this.m_ItemsBindingSource.DataSource = m_Items;


            try
            {
                // The expand and view buttons are added to ReportViewer's internal tool strip,
                // found by name; if the control's layout differs, Find returns an empty array and
                // the catch only shows a message, leaving m_ButtonExpand null.
                ToolStrip toolStrip = (ToolStrip)reportViewer1.Controls.Find("printToolStrip", true)[0];

                m_ButtonExpand = new ToolStripButton("Mostra espansi");
				m_ButtonExpand.CheckOnClick = true;
				m_ButtonExpand.Checked = options.LastReportExpandAllUsed;

                m_ButtonExpand.Image = BillingStrings.navigate_plus;
                m_ButtonExpand.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                m_ButtonExpand.Alignment = ToolStripItemAlignment.Right;

                m_ButtonExpand.Click += new EventHandler(m_ButtonExpand_Click);

                int i = toolStrip.Items.Add(m_ButtonExpand);

                ToolStripButton printButton = new ToolStripButton("Visualizza fatture");
                printButton.Image = BillingStrings.currency_euro;
                printButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                printButton.Alignment = ToolStripItemAlignment.Right;
                printButton.Click += new EventHandler(printButton_Click);
                int j = toolStrip.Items.Add(printButton);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Impossibile modificare la barra \"espandi\". "+ex.Message);
			}
            reportViewer1.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // Simple is not passed through SetReportType because the designer already loads
            // BillReport1 with the Bills source; only the labels need setting.
            if (reportType != ReportType.Simple)
            {
                SetReportType(reportType);
            }
            else
			{
				SwitchToNextReport( ReportType.Simple );
			}

            int showMessage = 0;
            try
            {
                // A missing key or a non-integer value falls back to 0, which shows the font
                // prompt; nothing shown here ever writes the key, so the prompt appears each time
                // the dialog opens.
                showMessage = (int)Registry.GetValue(ClientClassLibrary.ClientCReportSettings.ReportsKeyName, "ShowInstallPrevicusFontDialog", 0);
            }
            catch { }

            if (showMessage == 0)
            {
                if (MessageBox.Show("Per ottimizzare la visualizzazione dei codici fiscali, nelle prossime finestre di dialogo verrà chiesto di installare il font previsto.\nSi consiglia di accettare, altrimenti ogni volta che apparirà questa finestra bisognerà installarlo manualmente.\n\nVolete installarlo adesso?",
                    "Installazione font codice fiscale", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // The installer is started from the program folder, independent of the
                    // process working directory.
                    Process p = Process.Start(System.IO.Path.Combine(Application.StartupPath, "CodeFiscaleInstall.msi"));
                }
            }
        }

    
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            BillType t;

            // The subreport must pass AndBillType as the integer value of a BillType; a missing or
            // non-numeric parameter throws here, inside the report rendering.
            t = (BillType)int.Parse(e.Parameters["AndBillType"].Values[0]);

            List<BillItem> items = new List<BillItem>();
            // The subreport receives only the items of bills whose Type matches, collected fresh
            // on each call, rather than the full m_Items list.
            foreach (Bill b in m_Bills.FindAll(delegate(Bill bill) { return bill.Type == t; }))
			{
                items.AddRange(b.Items);
			}
            e.DataSources.Add(new ReportDataSource("Items", items));
        }

        /// <summary>
        /// Passa al report successivo.
        /// </summary>
        private void SwitchToNextReport()
        {
            Array reportTypeValues = Enum.GetValues(typeof(ReportType));
            // The last enum value wraps back to Simple, so repeated clicks cycle through every
            // layout in declaration order; the increment assumes the enum values are contiguous
            // from zero.
            if (m_SelectedReport == (ReportType)reportTypeValues.GetValue(reportTypeValues.Length - 1))
            {
                m_SelectedReport = ReportType.Simple;
            }
            else
            {
                m_SelectedReport = (ReportType)((int)m_SelectedReport + 1);
            }

            SetReportType(m_SelectedReport);
        }

        /// <summary>
        /// Imposta il tipo di report da visualizzare.
        /// </summary>
        /// <param name="reportType">Tipo di report da visualizzare.</param>
        private void SetReportType(ReportType reportType)
        {
            m_SelectedReport = reportType;

            // The resource number is the enum value plus one, so Simple loads BillReport1.rdlc and
            // EstimatesBillsItems loads BillReport6.rdlc; reordering the enum silently swaps which
            // layout each type shows.
            string embeddedResource = string.Format("Brividor.Billing.BillingControl.BillReport{0}.rdlc", ((int)reportType + 1));
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Brividor.Billing.BillingControlLibrary." + embeddedResource;
            this.reportViewer1.LocalReport.DataSources.Clear();

            ReportDataSource reportDataSource = new ReportDataSource();

            switch (reportType)
            {
                case ReportType.Simple:
                case ReportType.DetailedAccountant:
                case ReportType.EstimatesBills:
                    reportDataSource.Name = "Bills";
                    reportDataSource.Value = this.m_BillsBindingSource;
                    break;
                case ReportType.BillItems:
                case ReportType.EstimatesBillsItems:
                    reportDataSource.Name = "Items";
                    reportDataSource.Value = this.m_ItemsBindingSource;
                    break;
                case ReportType.DetailedAccountantDiscounts:
                    reportDataSource.Name = "Items";
                    reportDataSource.Value = this.m_ItemsBindingSource;
                    // This report needs two data sources: the Items source is added here
                    // immediately, and the variable is then reused for Bills, which the common Add
                    // after the switch registers.
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource);

                    reportDataSource = new ReportDataSource();
                    reportDataSource.Name = "Bills";
                    reportDataSource.Value = this.m_BillsBindingSource;
                    break;
            }

            // This overload only updates the status-bar labels; it does not advance to another
            // report, unlike the parameterless overload.
            SwitchToNextReport(reportType);

            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource);

            // Aggiorna gli altri parametri di report (come tutte
            // le impostazioni legata al fatto di utilizzare 
            // il parametro ExpandAll).
            SetReportParameters();
        }

        /// <summary>
        /// Passa al report del tipo specificato, cambiando le intestazioni utilizzate.
        /// </summary>
        /// <param name="reportType">Tipo di report da visualizzare.</param>
        private void SwitchToNextReport(ReportType reportType)
        {
            m_ReportTypeLabel.Text = ReportTypeNames[(int)reportType];
            switch (reportType)
            {
                case ReportType.Simple:
                case ReportType.BillItems:
                case ReportType.EstimatesBills:
                case ReportType.EstimatesBillsItems:
                    this.m_AppliedDiscountLabel.Text = "";
                    break;
                case ReportType.DetailedAccountant:
                    this.m_AppliedDiscountLabel.Text = "Applicazione degli sconti sulle liste:";
                    break;
                case ReportType.DetailedAccountantDiscounts:
                    this.m_AppliedDiscountLabel.Text = "Applicazione degli sconti sulle liste:";
                    // The note about all involved doctors is appended only when more than one
                    // doctor exists.
                    if (GenericDatabaseLibrary.Doctor.DoctorCount > 1)
                    {
                        this.m_AppliedDiscountLabel.Text += "  (*) prestazioni di tutti i medici coinvolti";
                    }
                    break;
            }
        }

        /// <summary>
        /// Imposta i parametri sul report per aggiornarlo.
        /// </summary>
        private void SetReportParameters()
        {
            bool expandAll = false;

            // m_ButtonExpand is null when the toolbar change failed, and ExpandAll is then always
            // sent as False.
            if (m_ButtonExpand != null)
            {
                expandAll = m_ButtonExpand.Checked;
            }

            // ExpandAll is passed as the text "True" or "False"; every report layout must declare
            // this parameter, otherwise SetParameters throws.
            this.reportViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
				new Microsoft.Reporting.WinForms.ReportParameter("ExpandAll", expandAll.ToString())
			});
            this.reportViewer1.RefreshReport();
        }

        private void m_ButtonExpand_Click(object sender, EventArgs e)
        {
            // The choice is saved into the shared options object so the next dialog starts with
            // the same expand state.
            m_Options.LastReportExpandAllUsed = m_ButtonExpand.Checked;
            SetReportParameters();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            SwitchToNextReport();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            SetReportParameters();

        }
        #endregion


    }
}
