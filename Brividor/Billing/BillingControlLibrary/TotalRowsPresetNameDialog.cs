/*
 * A small fixed tool window where the user types a preset name, read and written through
 * PresetName. OK and Cancel close it with the matching DialogResult, and Enter triggers OK.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary {
	public class TotalRowsPresetNameDialog : Form {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox textBoxPresetName;
		private System.Windows.Forms.GroupBox groupBoxPresetName;

		/// <summary>
		/// The DialogResult values and AcceptButton are set after InitializeComponent, because the
		/// buttons do not exist before it runs.
		/// </summary>
		public TotalRowsPresetNameDialog() {
			this.InitializeComponent();
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOK;
		}
		public string PresetName {
			get { return this.textBoxPresetName.Text; }
			set { this.textBoxPresetName.Text = value; }
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalRowsPresetNameDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.textBoxPresetName = new System.Windows.Forms.TextBox();
			this.groupBoxPresetName = new System.Windows.Forms.GroupBox();
			this.groupBoxPresetName.SuspendLayout();
			this.SuspendLayout();

			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, ResourceStrings.GetString(1036));
			this.btnOK.BackgroundImage = null;
			this.btnOK.Font = null;
			this.btnOK.Name = ResourceStrings.GetString(1036);
			this.btnOK.UseVisualStyleBackColor = true;

			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, ResourceStrings.GetString(1053));
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
			this.btnCancel.Name = ResourceStrings.GetString(1053);
			this.btnCancel.UseVisualStyleBackColor = true;

			this.textBoxPresetName.AccessibleDescription = null;
			this.textBoxPresetName.AccessibleName = null;
			resources.ApplyResources(this.textBoxPresetName, ResourceStrings.GetString(32556));
			this.textBoxPresetName.BackgroundImage = null;
			this.textBoxPresetName.Font = null;
			this.textBoxPresetName.Name = ResourceStrings.GetString(32556);

			this.groupBoxPresetName.AccessibleDescription = null;
			this.groupBoxPresetName.AccessibleName = null;
			resources.ApplyResources(this.groupBoxPresetName, ResourceStrings.GetString(220));
			this.groupBoxPresetName.BackgroundImage = null;
			this.groupBoxPresetName.Controls.Add(this.textBoxPresetName);
			this.groupBoxPresetName.Font = null;
			this.groupBoxPresetName.Name = ResourceStrings.GetString(220);
			this.groupBoxPresetName.TabStop = false;

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, ResourceStrings.GetString(719));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBoxPresetName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.MaximizeBox = false;
			this.Name = ResourceStrings.GetString(61723);
			this.TopMost = true;
			this.groupBoxPresetName.ResumeLayout(false);
			this.groupBoxPresetName.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
