using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Microsoft.Reporting.WinForms;
using Brividor.RichEditorControls;

namespace Brividor.ClientListingControlLibrary.Reports
{
	/// <summary>
	/// Dialog per visualizzare un report delle etichette generate.
	/// </summary>
	public class LabelReportDialog : Form
	{
		private ClientControlOptions clientControlOptions;		// Opzioni di ClientControl.
		private Patient paziente;								// Paziente del report.
		
		public LabelReportDialog(Patient patient, ClientControlOptions options)
		{
			clientControlOptions = options;
			paziente = patient;

			InitializeComponent();
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = MinimizeBox = false;

			PatientLabelSettings labelSettings = options.PatientLabelSettings;			// Settings per il report.

			// Caricamento del report.
			loadReport(paziente, labelSettings);

			// Rimozione di un pulsante dalla barra del report.
			try
			{
				// getToolbar searches depth-first and returns the first ToolBar or ToolStrip it
				// finds inside the viewer. Because the search starts at the viewer, the dialog's
				// own reportToolStrip is never reached.
				ToolStrip tool = (ToolStrip)getToolbar(reportViewer);
				// The item is removed by its position in the viewer's own toolbar. The catch
				// covers a toolbar that has too few items or is not found, in which case the
				// dialog opens without removing anything.
				tool.Items.Remove(tool.Items[17]);
			}
			catch
			{
				// Se non riesce, pazienza, non si deve preoccupare di cancellare il pulsante.
			}
		}

		private Control getToolbar(Control obj)
		{
			// The search returns null when nothing is found, and the cast that follows then yields
			// null, so accessing its items throws.
			if (obj is ToolBar || obj is ToolStrip) return obj;

			foreach (Control ctl in obj.Controls)
			{
				Control result = getToolbar(ctl);

				if (result != null) return result;
			}

			return null;
		}

		// Caricamento del report con i margini e i testi delle etichette.
		private void loadReport(Patient patient, PatientLabelSettings settings)
		{
			// Inizializzazione del report.
			reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.ClientListingControlLibrary.Reports.LabelReport.rdlc";

			// Si caricano i parametri relativi ai margini.
			Dictionary<string, string> reportMargins = new Dictionary<string, string>();
			// The margin order is left, top, bottom, right, as LabelSettingsDialog stores them.
			// Replacing the comma turns a culture decimal such as "0,5" into "0.5in".
			reportMargins.Add("Top", settings.labelMargins[1].ToString().Replace(',', '.') + "in");
			reportMargins.Add("Bottom", settings.labelMargins[2].ToString().Replace(',', '.') + "in");
			reportMargins.Add("Left", settings.labelMargins[0].ToString().Replace(',', '.') + "in");
			reportMargins.Add("Right", settings.labelMargins[3].ToString().Replace(',', '.') + "in");

			// Applicazione delle modifiche al report.
			Helpers.LoadReport(reportViewer, reportMargins, true);

			// Caricamento del report.
			reportViewer.LocalReport.SetParameters(new[]
				{
					new ReportParameter("PresetLabel1", ProcessPlaceholders(settings.Rows[0], patient)),
					new ReportParameter("PresetLabel2", ProcessPlaceholders(settings.Rows[1], patient)),
					new ReportParameter("PresetLabel3", ProcessPlaceholders(settings.Rows[2], patient)),
					new ReportParameter("PresetLabel4", ProcessPlaceholders(settings.Rows[3], patient)),
					new ReportParameter("PresetLabel5", ProcessPlaceholders(settings.Rows[4], patient)),
					new ReportParameter("PresetLabel6", ProcessPlaceholders(settings.Rows[5], patient)),
					new ReportParameter("PresetLabel7", ProcessPlaceholders(settings.Rows[6], patient)),
					new ReportParameter("PresetLabel8", ProcessPlaceholders(settings.Rows[7], patient)),
					new ReportParameter("PresetLabel9", ProcessPlaceholders(settings.Rows[8], patient)),
					new ReportParameter("PresetLabel10", ProcessPlaceholders(settings.Rows[9], patient)),
					new ReportParameter("LabelCount", settings.labelCount.ToString())
				});
		}

		public static string ProcessPlaceholders(string preset, Patient patient)
		{
			// Sostituzione dei parametri contenuti nel testo.

			preset = preset.Replace("[PatientName]", patient.Name);
			preset = preset.Replace("[PatientSName]", patient.Surname);
			preset = preset.Replace("[PatientAddress]", patient.Address);
			// The fixed pattern keeps the birth date as day/month/year regardless of culture. The
			// creation date below follows the current culture's short format instead.
			preset = preset.Replace("[PatientBirthDate]", patient.BirthDate.ToString(@"dd/MM/yyyy"));
			preset = preset.Replace("[PatientBirthPlace]", patient.BirthPlace);
			preset = preset.Replace("[PatientEmail]", patient.Email);
			preset = preset.Replace("[PatientMobileNumber]", patient.MobileNumber);
			// Each of the three numbers has its own tag.
			preset = preset.Replace("[PatientOfficeNumber]", patient.OfficeNumber);
			preset = preset.Replace("[PatientPhoneNumber]", patient.PhoneNumber);
			preset = preset.Replace("[PatientPostalCode]", patient.PostalCode);
			preset = preset.Replace("[PatientCity]", patient.City);
			preset = preset.Replace("[PatientProvince]", patient.Province);
			preset = preset.Replace("[PatientGender]", patient.GenderString);
			preset = preset.Replace("[PatientCodFisc]", patient.TaxIDNumber);
			preset = preset.Replace("[PatientTaxIDNumber]", patient.TaxIDNumber);
			preset = preset.Replace("[PatientOtherID]", patient.OtherID);
			preset = preset.Replace("[PatientReferrer]", patient.Referral);
			preset = preset.Replace("[PatientNationality]", patient.Nationality);
			preset = preset.Replace("[PatientCategory]", patient.Category);
			preset = preset.Replace("[PatientInsuranceAsl]", patient.InsuranceAsl);
			preset = preset.Replace("[PatientInsuranceType]", patient.InsuranceType);
			preset = preset.Replace("[PatientInsuranceName]", patient.InsuranceName);
			preset = preset.Replace("[PatientCreationDate]", patient.CreationDate.ToShortDateString());
			// A privacy flag that is set prints "X"; otherwise the tag is removed.
			preset = preset.Replace("[PatientPrivacyModule]", patient.PrivacyModule ? "X" : "");

			// Caricamento dei campi di testo allegati.
			string tag = "[PatientDarkTextField:";
			int i = 0;

			// Each pass replaces every occurrence of one field number, so identical tags are
			// filled together. The search resumes at the insertion point plus the inserted text's
			// length, which skips past the inserted text.
			while (i < preset.Length && preset.Substring(i).Contains(tag))
			{
				// A new rich-text box is created and disposed on every pass, which also happens on
				// the pass that breaks out of the loop.
				AdvRichTextBox element = new AdvRichTextBox();
				try
				{
					int index = preset.IndexOf(tag, i);
					// Only one digit is read after the tag, so field numbers run from 1 to 9. A
					// tag with no digit or with two digits makes int.Parse throw, which ends the
					// scan.
					int fieldIdx = int.Parse(preset.Substring(index + tag.Length, 1));

					// Estrazione della riga del profilo corrispondente al campo richiesto.
					element.Rtf = patient.Profile;
					// Field numbers are 1-based against the profile's lines.
					// "[PatientDarkTextField:3]" takes Lines[2], and a number past the last line
					// throws and ends the scan.
					string profileLine = element.Lines[fieldIdx - 1];

					preset = preset.Replace(tag + fieldIdx.ToString() + "]", profileLine);
					i = index + profileLine.Length;
				}
				catch
				{
					// Se non riesce a trovare campi di testo allegati, vuol dire che non ce ne sono, quindi
					// smette di cercarli.
					break;
				}
				finally
				{
					element.Dispose();
				}
			}

			// Restituisce il testo finale.
			return preset;
		}

		private void LabelReportDialog_Load(object sender, EventArgs e)
		{
			// Refreshing del report.
			reportViewer.RefreshReport();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void settingsButton_Click(object sender, EventArgs e)
		{
			LabelSettingsDialog dialog = new LabelSettingsDialog(
				// Apertura delle opzioni per la formattazione delle etichette. Se si apportano modifiche
				// e si clicca su OK, si riapre questa finestra per visualizzare il report modificato.
				clientControlOptions.PatientLabelSettings);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The new settings are written into the shared options before closing, so the
				// reopened dialog reads them.
				clientControlOptions.PatientLabelSettings = dialog.Settings;
				dialog.Dispose();
				// A Retry result closes this dialog, and the caller is expected to reopen it with
				// the settings just stored.
				DialogResult = DialogResult.Retry;
			}
			else dialog.Dispose();
		}

		private void printButton_Click( object sender, EventArgs e )
		{
			reportViewer.PrintDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelReportDialog));
			this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
			this.reportToolStrip = new System.Windows.Forms.ToolStrip();
			this.settingsButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.closeButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.printButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.reportToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// reportViewer
			// 
			resources.ApplyResources(this.reportViewer, "reportViewer");
			this.reportViewer.LocalReport.ReportEmbeddedResource = "Brividor.ClientListingControlLibrary.Reports.LabelReport.rdlc";
			this.reportViewer.Name = "reportViewer";
			this.reportViewer.ShowBackButton = false;
			this.reportViewer.ShowDocumentMapButton = false;
			this.reportViewer.ShowFindControls = false;
			this.reportViewer.ShowPageNavigationControls = false;
			this.reportViewer.ShowStopButton = false;
			// 
			// reportToolStrip
			// 
			this.reportToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsButton,
            this.toolStripSeparator1,
            this.closeButton,
            this.toolStripSeparator3,
            this.printButton,
            this.toolStripSeparator2});
			resources.ApplyResources(this.reportToolStrip, "reportToolStrip");
			this.reportToolStrip.Name = "reportToolStrip";
			// 
			// settingsButton
			// 
			this.settingsButton.Image = global::App.Resources.ResourceStrings.identity;
			resources.ApplyResources(this.settingsButton, "settingsButton");
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// closeButton
			// 
			this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.closeButton.Image = global::App.Resources.ResourceStrings.fileclose;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// printButton
			// 
			this.printButton.Image = global::App.Resources.ResourceStrings.printer2;
			resources.ApplyResources(this.printButton, "printButton");
			this.printButton.Name = "printButton";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// LabelReportDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.reportToolStrip);
			this.Controls.Add(this.reportViewer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LabelReportDialog";
			this.Load += new System.EventHandler(this.LabelReportDialog_Load);
			this.reportToolStrip.ResumeLayout(false);
			this.reportToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private ReportViewer reportViewer;
		private ToolStrip reportToolStrip;
		private ToolStripButton settingsButton;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton closeButton;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton printButton;
		private ToolStripSeparator toolStripSeparator2;
	}
}
