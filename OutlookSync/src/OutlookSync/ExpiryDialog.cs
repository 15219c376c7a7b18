/*
 * Shows a fixed-size, topmost dialog with a formatted date and time, closed by OK or Cancel with
 * the matching DialogResult. The constructor builds the controls, then fills in the date; an
 * optional flag extends the link text. Clicking the link opens the system mail handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookSync
{
	public class ExpiryDialog : Form
	{
		private System.ComponentModel.IContainer components = null;

		private Button ButtonOK;

		private Button ButtonCancel;

		private PictureBox pictureBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label labelDateTime;

		private GroupBox groupBox1;

		private LinkLabel linkLabelContactTheAdministrator;

		/// <summary>
		/// CanContinueTreatment only changes the link text; callers still read the outcome from the
		/// dialog result.
		/// </summary>
		public ExpiryDialog(DateTime dt, bool CanContinueTreatment = false)
		{
			// Must run first: every control field stays null until InitializeComponent creates it.
			InitializeComponent();
			ButtonOK.DialogResult = DialogResult.OK;
			ButtonCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = ButtonOK;
			CancelButton = ButtonCancel;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = (this.MinimizeBox = false);
			labelDateTime.Text = dt.ToString("dd MMMM yyyy  హొ  hh:mm tt");
			if (CanContinueTreatment)
			{
				linkLabelContactTheAdministrator.Text += " Or You can continue the treatment with this error.";
			}
		}

		private void linkLabelContactTheAdministrator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start("mailto:support@clinicsoftware.example");
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpiryDialog));
			ButtonOK = new System.Windows.Forms.Button();
			ButtonCancel = new System.Windows.Forms.Button();
			linkLabelContactTheAdministrator = new System.Windows.Forms.LinkLabel();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			labelDateTime = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			groupBox1.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(ButtonOK, "ButtonOK");
			ButtonOK.BackColor = System.Drawing.Color.LightBlue;
			ButtonOK.Name = "ButtonOK";
			ButtonOK.UseVisualStyleBackColor = false;
			resources.ApplyResources(ButtonCancel, "ButtonCancel");
			ButtonCancel.BackColor = System.Drawing.Color.LightBlue;
			ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ButtonCancel.Name = "ButtonCancel";
			ButtonCancel.UseVisualStyleBackColor = false;
			resources.ApplyResources(linkLabelContactTheAdministrator, "linkLabelContactTheAdministrator");
			linkLabelContactTheAdministrator.ForeColor = System.Drawing.Color.Blue;
			linkLabelContactTheAdministrator.LinkColor = System.Drawing.Color.Blue;
			linkLabelContactTheAdministrator.Name = "linkLabelContactTheAdministrator";
			linkLabelContactTheAdministrator.TabStop = true;
			linkLabelContactTheAdministrator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelContactTheAdministrator_LinkClicked);
			pictureBox1.BackColor = System.Drawing.Color.GhostWhite;
			pictureBox1.Image = ImageResources.clock_1;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			resources.ApplyResources(labelDateTime, "labelDateTime");
			labelDateTime.BackColor = System.Drawing.Color.GhostWhite;
			labelDateTime.ForeColor = System.Drawing.Color.MidnightBlue;
			labelDateTime.Name = "labelDateTime";
			resources.ApplyResources(label1, "label1");
			label1.ForeColor = System.Drawing.Color.MidnightBlue;
			label1.Name = "label1";
			label2.BackColor = System.Drawing.Color.GhostWhite;
			label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(label2, "label2");
			label2.ForeColor = System.Drawing.Color.MidnightBlue;
			label2.Name = "label2";
			label3.BackColor = System.Drawing.Color.CadetBlue;
			label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(label3, "label3");
			label3.ForeColor = System.Drawing.Color.MidnightBlue;
			label3.Name = "label3";
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(linkLabelContactTheAdministrator);
			groupBox1.Controls.Add(pictureBox1);
			groupBox1.Controls.Add(labelDateTime);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label3);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			base.AcceptButton = ButtonOK;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.Color.LightSteelBlue;
			base.CancelButton = ButtonCancel;
			base.Controls.Add(groupBox1);
			base.Controls.Add(ButtonCancel);
			base.Controls.Add(ButtonOK);
			base.ForeColor = System.Drawing.Color.MidnightBlue;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ShowErrorMessageBox";
			base.TopMost = true;
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
