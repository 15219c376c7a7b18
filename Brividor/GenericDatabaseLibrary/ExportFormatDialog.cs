/*
 * A modal Windows Forms dialog that lets the user pick one export target and returns it through
 * TargetExportFormat, plus ReportIndex when a report button was chosen. The caller passes a flag
 * set of available formats and optional report and Excel labels. On first activation the dialog
 * hides the report group and each flagged button whose flag is clear, adds one button per extra
 * report name, and then refits its height to the flpGIS panel. Every click handler stores its
 * format and sets DialogResult to OK, which closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;


namespace Brividor.GenericDatabaseLibrary
{
	/// <summary>
	/// Summary description for ExportFormatDialog.
	/// </summary>
	public class ExportFormatDialog : Form
	{
		private TargetExportFormat exportedFormat;
		private const int buttonHeight = 37;
		/// <summary>
		/// Form size minus the flpGIS size, measured once in the constructor; it is the margin that
		/// DinamicoDialog adds back to the panel height.
		/// </summary>
		private Size controlSize;
		private int indexReport;
		private TargetExportFormat availableFormat;
		private string[] nomiReport;
		/// <summary>
		/// Activated fires each time the form regains focus, so this flag keeps the setup in
		/// OnActivated from running twice and adding the report buttons again.
		/// </summary>
		private bool passato;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grbOutputDevice;
		private System.Windows.Forms.Button btnScreen;
		private System.Windows.Forms.Button btnExcel2;
		private System.Windows.Forms.Button btnExcel1;
		private System.Windows.Forms.GroupBox grbFormatoInvioTS;
		private System.Windows.Forms.FlowLayoutPanel pnlFormato;
		private System.Windows.Forms.Button btnFatturaBiz;
		private System.Windows.Forms.Button btnRobot;
		private System.Windows.Forms.Button btnDosave;
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private System.Windows.Forms.Button btnEdtSaveAs;
		private System.Windows.Forms.LinkLabel btnCuteFtpInfo;
		private System.Windows.Forms.GroupBox grbListaReport;
		private System.Windows.Forms.FlowLayoutPanel pnlListaReport;
		private System.Windows.Forms.FlowLayoutPanel flpGIS;
		private System.Windows.Forms.Label lblMainInfo;
		private System.Windows.Forms.Button btnFatt730;
		private System.Windows.Forms.Button btnFatturaPA;
		private System.Windows.Forms.Button btnCompleteData;
		private System.Windows.Forms.Button btnGIS;

		public ExportFormatDialog()
		{
			InitializeComponent();
			// Example: a 400x300 form around a 380x250 panel gives a controlSize of 20x50.
			controlSize.Width =Width-flpGIS.Width;
			controlSize.Height =Height-flpGIS.Height;
		}

		/// <summary>
		/// Builds an ExportFormatDialog class given the
		/// available export format.
		/// </summary>
		/// <param name="availableExportFormat"> The available export format.</param>
		public ExportFormatDialog(TargetExportFormat availableExportFormat,string[] reportNames = null,string[] excelNames=null)
			: this()
		{
			availableFormat=availableExportFormat;
			nomiReport = reportNames;
            // When excelNames is given, it needs at least two entries: entry 0 labels btnExcel1
            // and entry 1 labels btnExcel2.
            if (excelNames != null)
            {
                btnExcel1.Text = excelNames[0];
                btnExcel2.Text = excelNames[1];
            }
			
		}

        /// <summary>
        /// Gets the index of the report selected by user.
        /// </summary>
        public int ReportIndex
        {
            // Stays 0 unless a report button was clicked, so read it only when TargetExportFormat
            // is Report.
            get { return indexReport; }
            private set { indexReport = value; }
        }

		/// <summary>
		/// Enables only buttons that correspondes to
		/// the value of the availableFormat parameter.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);
			if (passato)
				return;
			passato=true;
			// availableFormat is a flag set, and the AND result is nonzero only when the Report
			// bit is present. Convert.ToBoolean turns a nonzero value into true.
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.Report))
			{
				if (nomiReport!=null)
				{
					// Name 0 relabels the designer button, whose Tag is "0". Each later name i
					// gets a new button tagged i, so ReportIndex equals the array position. If
					// nomiReport is null, the designer button keeps its resource text.
					btnEdtSaveAs.Text= nomiReport[0];
					for (int i=1;i<nomiReport.Length;i++)
						aggiungiBottoneDinamico(nomiReport[i],i);
				}
			}
			else
				grbListaReport.Visible =false;
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.EBridge))
				btnFatturaBiz.Visible = true;
			else
				btnFatturaBiz.Visible = false;
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.DOSaveFile))
				btnDosave.Visible =true;
			else
				btnDosave.Visible =false;
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.TeamSystem))
				btnRobot.Visible =true;
			else
				btnRobot.Visible =false;
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.FatturaElettronica))
				btnFatturaPA.Visible =true;
			else
				btnFatturaPA.Visible =false;
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.Fattura730))
				btnFatt730.Visible =true;
			else
				btnFatt730.Visible =false;
			if (Convert.ToBoolean(availableFormat & TargetExportFormat.CompleteData))
				btnCompleteData.Visible =true;
			else
				btnCompleteData.Visible =false;

			flpGIS.ResumeLayout();
			// Refits the form after the visibility changes. This overwrites the height that was
			// grown while the report buttons were added.
			DinamicoDialog();
			CenterToScreen();
		}

		private void DinamicoDialog()
		{
			// Example: a 250-pixel panel plus a controlSize height of 50 gives a form height of
			// 300.
			Height = flpGIS.Height + controlSize.Height;
		}

		private void aggiungiBottoneDinamico(string name,int tag)
		{
			Button bt = new Button();
			bt.Text=name;
			bt.Image = Brividor.GenericDatabaseLibrary.Properties.Resources.form_blue;

			bt.Height=buttonHeight;
			bt.Width=btnEdtSaveAs.Width;
			bt.TextImageRelation=TextImageRelation.Overlay;
			bt.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			bt.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			bt.Font=new Font(Codifiche.GetBeaSerifNormal13,10);
			bt.Click+=new EventHandler(reportName_Click);
			// Each added button pushes the format group down and grows the form by one button
			// height (37 pixels).
			grbFormatoInvioTS.Top+=buttonHeight;
			Height+=buttonHeight;
			bt.Tag =tag;

			pnlListaReport.Controls.Add(bt);
		}
		private void btnScreen_Click(object sender,System.EventArgs e)
		{
			exportedFormat=TargetExportFormat.PlainText;
			DialogResult=DialogResult.OK;
		}

		private void btnExcel1_Click(object sender,System.EventArgs e)
		{
			exportedFormat=TargetExportFormat.Excel1;
			DialogResult=DialogResult.OK;
		}

		private void btnExcel2_Click(object sender,System.EventArgs e)
		{
			exportedFormat=TargetExportFormat.Excel2;
			DialogResult=DialogResult.OK;
		}

		private void btnDosave_Click(object sender,System.EventArgs e)
		{
			exportedFormat=TargetExportFormat.DOSaveFile;
			DialogResult=DialogResult.OK;
		}

		private void btnRobot_Click(object sender,System.EventArgs e)
		{
			exportedFormat=TargetExportFormat.TeamSystem;
			DialogResult=DialogResult.OK;
		}

		private void btnFatturaBiz_Click(object sender,System.EventArgs e)
		{
			exportedFormat=TargetExportFormat.EBridge;
			DialogResult=DialogResult.OK;
		}

		/// <summary>
		/// Gets the selected <c>TargetExportFormat</c>.
		/// </summary>
		public TargetExportFormat TargetExportFormat
		{
			// Holds the enum's default value until a button handler runs, for example when the
			// dialog is closed without a choice.
			get{return exportedFormat;}
		}

		private void reportName_Click(object sender, EventArgs e)
		{
			// Tag holds the report's position in the report name array. The designer button's Tag
			// is the string "0", so int.Parse on ToString covers both that string and the int set
			// on the added buttons.
			ReportIndex=int.Parse((sender as Button).Tag.ToString());
			exportedFormat=TargetExportFormat.Report;
			DialogResult=DialogResult.OK;

		}

		/// <summary>
		/// Handler for LinkLabel element.
		/// </summary>
		/// <param name="sender"><see cref="object"/> element that sent the event.</param>
		/// <param name="e"><see cref="LinkLabelLinkClickedEventArgs"/> element containing the arguments.</param>
		private void cuteFtpInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the page under the installation's License folder with Process.Start. The
			// returned Process is not used afterwards.
			Process daControllare = Process.Start(DatabaseHelper.InstallationDirectory+@"\License\DBBridge.asp");
		}

		private void btnFatt730_Click(object sender, EventArgs e)
		{
			exportedFormat=TargetExportFormat.Fattura730;
			DialogResult=DialogResult.OK;
		}

		private void btnFatturaPA_Click(object sender, EventArgs e)
		{
			exportedFormat=TargetExportFormat.FatturaElettronica;
			DialogResult=DialogResult.OK;
		}

		private void btnCompleteData_Click(object sender, EventArgs e)
		{
			exportedFormat=TargetExportFormat.CompleteData;
			DialogResult=DialogResult.OK;
		}

		private void btnGIS_Click(object sender, EventArgs e)
		{
			exportedFormat=TargetExportFormat.GIS;
			DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Builds the control tree: flpGIS holds the output, report-list and format group boxes,
        /// with texts and layout applied from resources. Each fixed button has DialogResult OK and
        /// a click handler, and the handler still runs before the form closes, so exportedFormat is
        /// set when ShowDialog returns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportFormatDialog));
            this.grbOutputDevice = new System.Windows.Forms.GroupBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnScreen = new System.Windows.Forms.Button();
            this.btnExcel1 = new System.Windows.Forms.Button();
            this.btnExcel2 = new System.Windows.Forms.Button();
            this.lblMainInfo = new System.Windows.Forms.Label();
            this.btnEdtSaveAs = new System.Windows.Forms.Button();
            this.grbFormatoInvioTS = new System.Windows.Forms.GroupBox();
            this.pnlFormato = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDosave = new System.Windows.Forms.Button();
            this.btnRobot = new System.Windows.Forms.Button();
            this.btnFatturaBiz = new System.Windows.Forms.Button();
            this.btnGIS = new System.Windows.Forms.Button();
            this.btnFatt730 = new System.Windows.Forms.Button();
            this.btnFatturaPA = new System.Windows.Forms.Button();
            this.btnCompleteData = new System.Windows.Forms.Button();
            this.btnCuteFtpInfo = new System.Windows.Forms.LinkLabel();
            this.grbListaReport = new System.Windows.Forms.GroupBox();
            this.pnlListaReport = new System.Windows.Forms.FlowLayoutPanel();
            this.flpGIS = new System.Windows.Forms.FlowLayoutPanel();
            this.grbOutputDevice.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grbFormatoInvioTS.SuspendLayout();
            this.pnlFormato.SuspendLayout();
            this.grbListaReport.SuspendLayout();
            this.pnlListaReport.SuspendLayout();
            this.flpGIS.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbOutputDevice
            // 
            resources.ApplyResources(this.grbOutputDevice, "grbOutputDevice");
            this.grbOutputDevice.Controls.Add(this.pnlButtons);
            this.grbOutputDevice.Name = "grbOutputDevice";
            this.grbOutputDevice.TabStop = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnScreen);
            this.pnlButtons.Controls.Add(this.btnExcel1);
            this.pnlButtons.Controls.Add(this.btnExcel2);
            this.pnlButtons.Controls.Add(this.lblMainInfo);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnScreen
            // 
            this.btnScreen.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnScreen, "btnScreen");
            this.btnScreen.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.printer2;
            this.btnScreen.Name = "btnScreen";
            this.btnScreen.UseVisualStyleBackColor = true;
            this.btnScreen.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnExcel1
            // 
            this.btnExcel1.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnExcel1, "btnExcel1");
            this.btnExcel1.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.table_add;
            this.btnExcel1.Name = "btnExcel1";
            this.btnExcel1.UseVisualStyleBackColor = true;
            this.btnExcel1.Click += new System.EventHandler(this.btnExcel1_Click);
            // 
            // btnExcel2
            // 
            this.btnExcel2.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnExcel2, "btnExcel2");
            this.btnExcel2.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.table_add;
            this.btnExcel2.Name = "btnExcel2";
            this.btnExcel2.UseVisualStyleBackColor = true;
            this.btnExcel2.Click += new System.EventHandler(this.btnExcel2_Click);
            // 
            // lblMainInfo
            // 
            resources.ApplyResources(this.lblMainInfo, "lblMainInfo");
            this.lblMainInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMainInfo.Name = "lblMainInfo";
            // 
            // btnEdtSaveAs
            // 
            this.btnEdtSaveAs.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnEdtSaveAs, "btnEdtSaveAs");
            this.btnEdtSaveAs.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.form_blue;
            this.btnEdtSaveAs.Name = "btnEdtSaveAs";
            this.btnEdtSaveAs.Tag = "0";
            this.btnEdtSaveAs.UseVisualStyleBackColor = true;
            this.btnEdtSaveAs.Click += new System.EventHandler(this.reportName_Click);
            // 
            // grbFormatoInvioTS
            // 
            this.grbFormatoInvioTS.Controls.Add(this.pnlFormato);
            resources.ApplyResources(this.grbFormatoInvioTS, "grbFormatoInvioTS");
            this.grbFormatoInvioTS.Name = "grbFormatoInvioTS";
            this.grbFormatoInvioTS.TabStop = false;
            // 
            // pnlFormato
            // 
            this.pnlFormato.Controls.Add(this.btnDosave);
            this.pnlFormato.Controls.Add(this.btnRobot);
            this.pnlFormato.Controls.Add(this.btnFatturaBiz);
            this.pnlFormato.Controls.Add(this.btnGIS);
            this.pnlFormato.Controls.Add(this.btnFatt730);
            this.pnlFormato.Controls.Add(this.btnFatturaPA);
            this.pnlFormato.Controls.Add(this.btnCompleteData);
            resources.ApplyResources(this.pnlFormato, "pnlFormato");
            this.pnlFormato.Name = "pnlFormato";
            // 
            // btnDosave
            // 
            this.btnDosave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnDosave, "btnDosave");
            this.btnDosave.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.doctor;
            this.btnDosave.Name = "btnDosave";
            this.btnDosave.UseVisualStyleBackColor = true;
            this.btnDosave.Click += new System.EventHandler(this.btnDosave_Click);
            // 
            // btnRobot
            // 
            this.btnRobot.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnRobot, "btnRobot");
            this.btnRobot.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.cashier;
            this.btnRobot.Name = "btnRobot";
            this.btnRobot.UseVisualStyleBackColor = true;
            this.btnRobot.Click += new System.EventHandler(this.btnRobot_Click);
            // 
            // btnFatturaBiz
            // 
            this.btnFatturaBiz.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnFatturaBiz, "btnFatturaBiz");
            this.btnFatturaBiz.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.robot;
            this.btnFatturaBiz.Name = "btnFatturaBiz";
            this.btnFatturaBiz.UseVisualStyleBackColor = true;
            this.btnFatturaBiz.Click += new System.EventHandler(this.btnFatturaBiz_Click);
            // 
            // btnGIS
            // 
            this.btnGIS.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnGIS, "btnGIS");
            this.btnGIS.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.cashier;
            this.btnGIS.Name = "btnGIS";
            this.btnGIS.UseVisualStyleBackColor = true;
            this.btnGIS.Click += new System.EventHandler(this.btnGIS_Click);
            // 
            // btnFatt730
            // 
            this.btnFatt730.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnFatt730, "btnFatt730");
            this.btnFatt730.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.cashier;
            this.btnFatt730.Name = "btnFatt730";
            this.btnFatt730.UseVisualStyleBackColor = true;
            this.btnFatt730.Click += new System.EventHandler(this.btnFatt730_Click);
            // 
            // btnFatturaPA
            // 
            this.btnFatturaPA.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnFatturaPA, "btnFatturaPA");
            this.btnFatturaPA.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.cashier;
            this.btnFatturaPA.Name = "btnFatturaPA";
            this.btnFatturaPA.UseVisualStyleBackColor = true;
            this.btnFatturaPA.Click += new System.EventHandler(this.btnFatturaPA_Click);
            // 
            // btnCompleteData
            // 
            this.btnCompleteData.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnCompleteData, "btnCompleteData");
            this.btnCompleteData.Image = global::Brividor.GenericDatabaseLibrary.Properties.Resources.text_align_left;
            this.btnCompleteData.Name = "btnCompleteData";
            this.btnCompleteData.UseVisualStyleBackColor = true;
            this.btnCompleteData.Click += new System.EventHandler(this.btnCompleteData_Click);
            // 
            // btnCuteFtpInfo
            // 
            resources.ApplyResources(this.btnCuteFtpInfo, "btnCuteFtpInfo");
            this.btnCuteFtpInfo.Name = "btnCuteFtpInfo";
            this.btnCuteFtpInfo.TabStop = true;
            this.btnCuteFtpInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cuteFtpInfo_LinkClicked);
            // 
            // grbListaReport
            // 
            resources.ApplyResources(this.grbListaReport, "grbListaReport");
            this.grbListaReport.Controls.Add(this.btnCuteFtpInfo);
            this.grbListaReport.Controls.Add(this.pnlListaReport);
            this.grbListaReport.Name = "grbListaReport";
            this.grbListaReport.TabStop = false;
            // 
            // pnlListaReport
            // 
            this.pnlListaReport.Controls.Add(this.btnEdtSaveAs);
            resources.ApplyResources(this.pnlListaReport, "pnlListaReport");
            this.pnlListaReport.Name = "pnlListaReport";
            // 
            // flpGIS
            // 
            resources.ApplyResources(this.flpGIS, "flpGIS");
            this.flpGIS.Controls.Add(this.grbOutputDevice);
            this.flpGIS.Controls.Add(this.grbListaReport);
            this.flpGIS.Controls.Add(this.grbFormatoInvioTS);
            this.flpGIS.Name = "flpGIS";
            // 
            // ExportFormatDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpGIS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportFormatDialog";
            this.grbOutputDevice.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grbFormatoInvioTS.ResumeLayout(false);
            this.grbFormatoInvioTS.PerformLayout();
            this.pnlFormato.ResumeLayout(false);
            this.grbListaReport.ResumeLayout(false);
            this.grbListaReport.PerformLayout();
            this.pnlListaReport.ResumeLayout(false);
            this.flpGIS.ResumeLayout(false);
            this.flpGIS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
