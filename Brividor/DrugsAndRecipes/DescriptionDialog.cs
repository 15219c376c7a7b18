/*
 * Fixed tool-window form for editing one text value: Description reads and writes the text box
 * directly, OK and Cancel set the DialogResult, and Enter presses OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DrugsAndRecipes {
	public class DescriptionDialog : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox descriptionText;

		private System.Windows.Forms.Button okButton;

		private System.Windows.Forms.Button cancelButton;

		private System.Windows.Forms.Label descriptionLabel;

		public DescriptionDialog() {
			InitializeComponent();
		}

		public string Description {
			get { return descriptionText.Text; }
			set { this.descriptionText.Text = value; }
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes, positions and captions come from the form's resource file, so the keys passed to
		/// ApplyResources must match its entries.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescriptionDialog));
			this.descriptionText = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			resources.ApplyResources(this.descriptionText, "descriptionText");
			this.descriptionText.Name = "descriptionText";
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
			this.descriptionLabel.Name = "descriptionLabel";
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.descriptionText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DescriptionDialog";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
