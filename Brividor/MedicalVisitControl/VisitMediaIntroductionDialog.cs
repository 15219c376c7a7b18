/*
 * Shows a fixed-size dialog of hint texts and icons about adding multimedia content to a visit,
 * with buttons to open a manual section, start a tutorial and close. The constructor calls
 * InitializeComponent, which builds every control from the form's resources and takes control
 * names from an encoded string table, and only then sets up the OK button and border. The caller
 * reads DialogResult: OK normally, Cancel when the do-not-show checkbox was ticked.
 */
using App.Appointments;
using Brividor.GenericDatabaseLibrary;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace Brividor.MedicalVisitControl {
	/// <summary>
	/// Classe che gestisce il dialog delle introduzioni all'inserimento dei contenuti multimediali.
	/// </summary>
	public class VisitMediaIntroductionDialog : Form {
		#region Campi
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose must check it for null.
		/// </summary>
		IContainer components;
		Button okButton;
		Label documentViewHintLabel;
		PictureBox aboutPictureBox;
		Label documentViewTitleLabel;
		PictureBox documentViewPictureBox;
		Label documentsHintLabel;
		Label imagesTitleLabel;
		PictureBox imagesPictureBox;
		Label searchHintLabel;
		PictureBox searchPictureBox;
		Label documentsTitleLabel;
		PictureBox settingsPictureBox;
		Label recordingHintLabel;
		PictureBox recordingPictureBox;
		Button manualButton;
		Button tutorialButton;
		CheckBox doNotShowCheckBox;
		#endregion
		#region Costruttori

		/// <summary>
		/// Inizializza la classe.
		/// </summary>
		public VisitMediaIntroductionDialog() {
			//
			// Inizializza i componenti grafici
			//
			InitializeComponent();
			//
			// Impostazione del pulsante di Ok
			//
			this.okButton.DialogResult = DialogResult.OK;
			// With OK as AcceptButton, pressing Enter runs the same Click handler, so the checkbox
			// is honoured either way.
			this.AcceptButton = this.okButton;
			//
			// Impostazione della finestra di dialogo
			//
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
		}
		#endregion
		#region Gestori degli eventi

		private void ManualButton_Click(object sender, EventArgs e) {
			//
			// Apertura del manuale utente
			//
			DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.NewMultimediaVisit);
		}

		/// <summary>
		/// Launches whatever target the encoded string table returns; the dialog stays open.
		/// </summary>
		private void TutorialButton_Click(object sender, EventArgs e) {
			//
			// Avvio del tutorial per l'inserimento del video
			//
			Process.Start(EncodedStringTable.ReadString(1747));
		}

		/// <summary>
		/// Button applies its own DialogResult to the form before raising Click, so the value set
		/// here is the one ShowDialog returns.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e) {
			//
			// Se l'utente ha selezionato la casella di controllo per non rivedere
			// più il dialogo, lo segnala con il risultato di annullamento
			//
			if (this.doNotShowCheckBox.Checked) {
				this.DialogResult = DialogResult.Cancel;
			}
			//
			// Altrimenti conferma il dialogo
			//
			else {
				this.DialogResult = DialogResult.OK;
			}
		}
		#endregion
		#region Metodi

		/// <summary>
		/// Gestisce il rilascio delle risorse utilizzate dalla classe.
		/// </summary>
		/// <param name="disposing">Indica se la risorsa gestita deve essere rilasciata.</param>
		protected override void Dispose(bool disposing) {
			//
			// Ripulisce le risorse utilizzate e richiama la funzione di base
			//
			if ((disposing) && (this.components != null)) {
				this.components.Dispose();
			};
			// The base call runs whether or not components was disposed.
			base.Dispose(disposing);
		}
		#endregion
		#region Funzioni di utilità
		/// <summary>
		/// Inizializza i componenti grafici della classe.
		/// </summary>
		private void InitializeComponent() {
			//
			// Crea il componente per la localizzazione della maschera
			//
			ComponentResourceManager resources = new ComponentResourceManager(typeof(VisitMediaIntroductionDialog));
			//
			// Crea tutti i componenti
			//
			this.okButton = new Button();
			this.documentViewHintLabel = new Label();
			this.aboutPictureBox = new PictureBox();
			this.documentViewTitleLabel = new Label();
			this.documentViewPictureBox = new PictureBox();
			this.documentsHintLabel = new Label();
			this.imagesTitleLabel = new Label();
			this.imagesPictureBox = new PictureBox();
			this.searchHintLabel = new Label();
			this.searchPictureBox = new PictureBox();
			this.documentsTitleLabel = new Label();
			this.settingsPictureBox = new PictureBox();
			this.recordingHintLabel = new Label();
			this.recordingPictureBox = new PictureBox();
			this.manualButton = new Button();
			this.tutorialButton = new Button();
			this.doNotShowCheckBox = new CheckBox();

			((ISupportInitialize)(this.aboutPictureBox)).BeginInit();
			((ISupportInitialize)(this.documentViewPictureBox)).BeginInit();
			((ISupportInitialize)(this.imagesPictureBox)).BeginInit();
			((ISupportInitialize)(this.searchPictureBox)).BeginInit();
			((ISupportInitialize)(this.settingsPictureBox)).BeginInit();
			((ISupportInitialize)(this.recordingPictureBox)).BeginInit();
			this.SuspendLayout();
			//
			// okButton
			//
			resources.ApplyResources(this.okButton, EncodedStringTable.ReadString(1802));
			this.okButton.Name = EncodedStringTable.ReadString(1802);
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.OkButton_Click);
			//
			// documentViewHintLabel
			//
			resources.ApplyResources(this.documentViewHintLabel, EncodedStringTable.ReadString(1819));
			this.documentViewHintLabel.Name = EncodedStringTable.ReadString(1819);
			//
			// aboutPictureBox
			//
			this.aboutPictureBox.Image = LocalizedResources.about;
			resources.ApplyResources(this.aboutPictureBox, EncodedStringTable.ReadString(1832));
			this.aboutPictureBox.Name = EncodedStringTable.ReadString(1832);
			this.aboutPictureBox.TabStop = false;
			//
			// documentViewTitleLabel
			//
			resources.ApplyResources(this.documentViewTitleLabel, EncodedStringTable.ReadString(1855));
			this.documentViewTitleLabel.Name = EncodedStringTable.ReadString(1855);
			//
			// documentViewPictureBox
			//
			this.documentViewPictureBox.Image = LocalizedResources.photo_scenery;
			resources.ApplyResources(this.documentViewPictureBox, EncodedStringTable.ReadString(1868));
			this.documentViewPictureBox.Name = EncodedStringTable.ReadString(1868);
			this.documentViewPictureBox.TabStop = false;
			//
			// documentsHintLabel
			//
			resources.ApplyResources(this.documentsHintLabel, EncodedStringTable.ReadString(1891));
			this.documentsHintLabel.Name = EncodedStringTable.ReadString(1891);
			//
			// imagesTitleLabel
			//
			resources.ApplyResources(this.imagesTitleLabel, EncodedStringTable.ReadString(1904));
			this.imagesTitleLabel.Name = EncodedStringTable.ReadString(1904);
			//
			// imagesPictureBox
			//
			this.imagesPictureBox.Image = LocalizedResources.photo_scenery;
			resources.ApplyResources(this.imagesPictureBox, EncodedStringTable.ReadString(1917));
			this.imagesPictureBox.Name = EncodedStringTable.ReadString(1917);
			this.imagesPictureBox.TabStop = false;
			//
			// searchHintLabel
			//
			resources.ApplyResources(this.searchHintLabel, EncodedStringTable.ReadString(1976));
			this.searchHintLabel.Name = EncodedStringTable.ReadString(1976);
			//
			// searchPictureBox
			//
			this.searchPictureBox.Image = LocalizedResources.clipboard_search;
			resources.ApplyResources(this.searchPictureBox, EncodedStringTable.ReadString(1989));
			this.searchPictureBox.Name = EncodedStringTable.ReadString(1989);
			this.searchPictureBox.TabStop = false;
			//
			// documentsTitleLabel
			//
			resources.ApplyResources(this.documentsTitleLabel, EncodedStringTable.ReadString(2012));
			this.documentsTitleLabel.Name = EncodedStringTable.ReadString(2012);
			//
			// settingsPictureBox
			//
			this.settingsPictureBox.Image = LocalizedResources.preferences;
			resources.ApplyResources(this.settingsPictureBox, EncodedStringTable.ReadString(2025));
			this.settingsPictureBox.Name = EncodedStringTable.ReadString(2025);
			this.settingsPictureBox.TabStop = false;
			//
			// recordingHintLabel
			//
			resources.ApplyResources(this.recordingHintLabel, EncodedStringTable.ReadString(2048));
			this.recordingHintLabel.Name = EncodedStringTable.ReadString(2048);
			//
			// recordingPictureBox
			//
			this.recordingPictureBox.Image = LocalizedResources.edit1;
			resources.ApplyResources(this.recordingPictureBox, EncodedStringTable.ReadString(2061));
			this.recordingPictureBox.Name = EncodedStringTable.ReadString(2061);
			this.recordingPictureBox.TabStop = false;
			//
			// manualButton
			//
			resources.ApplyResources(this.manualButton, EncodedStringTable.ReadString(2084));
			this.manualButton.Image = LocalizedResources.book_open2;
			this.manualButton.Name = EncodedStringTable.ReadString(2084);
			this.manualButton.UseVisualStyleBackColor = true;
			this.manualButton.Click += new EventHandler(this.ManualButton_Click);
			//
			// tutorialButton
			//
			resources.ApplyResources(this.tutorialButton, EncodedStringTable.ReadString(2109));
			this.tutorialButton.Image = LocalizedResources.FilmIcon;
			this.tutorialButton.Name = EncodedStringTable.ReadString(2109);
			this.tutorialButton.UseVisualStyleBackColor = true;
			this.tutorialButton.Click += new EventHandler(this.TutorialButton_Click);
			//
			// doNotShowCheckBox
			//
			resources.ApplyResources(this.doNotShowCheckBox, EncodedStringTable.ReadString(2132));
			this.doNotShowCheckBox.Name = EncodedStringTable.ReadString(2132);
			this.doNotShowCheckBox.UseVisualStyleBackColor = true;
			//
			// VisitMediaIntroductionDialog
			//
			resources.ApplyResources(this, EncodedStringTable.ReadString(774));
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.doNotShowCheckBox);
			this.Controls.Add(this.tutorialButton);
			this.Controls.Add(this.manualButton);
			this.Controls.Add(this.recordingHintLabel);
			this.Controls.Add(this.recordingPictureBox);
			this.Controls.Add(this.documentsTitleLabel);
			this.Controls.Add(this.settingsPictureBox);
			this.Controls.Add(this.searchHintLabel);
			this.Controls.Add(this.searchPictureBox);
			this.Controls.Add(this.imagesTitleLabel);
			this.Controls.Add(this.imagesPictureBox);
			this.Controls.Add(this.documentsHintLabel);
			this.Controls.Add(this.documentViewPictureBox);
			this.Controls.Add(this.documentViewTitleLabel);
			this.Controls.Add(this.aboutPictureBox);
			this.Controls.Add(this.documentViewHintLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EncodedStringTable.ReadString(2212);
			((ISupportInitialize)(this.aboutPictureBox)).EndInit();
			((ISupportInitialize)(this.documentViewPictureBox)).EndInit();
			((ISupportInitialize)(this.imagesPictureBox)).EndInit();
			((ISupportInitialize)(this.searchPictureBox)).EndInit();
			((ISupportInitialize)(this.settingsPictureBox)).EndInit();
			((ISupportInitialize)(this.recordingPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
