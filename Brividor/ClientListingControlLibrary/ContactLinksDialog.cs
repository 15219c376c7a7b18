/*
 * A modal WinForms dialog that links a given first client to a second client under a relation
 * label. The host supplies the second client through the FindClient event, and the relation comes
 * from the combo box. UpdateSummary rewrites the summary whenever the second client or the
 * relation changes. The ContactLink property builds the resulting link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brividor;
using Brividor.ClientClassLibrary;
using App.Resources;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Receives a surname filter and an email filter. The dialog passes String.Empty for the email
	/// in both searches, and for the surname in the plain search. A null return is treated as no
	/// selection.
	/// </summary>
	public delegate Client FindClientHandler(String bnFirstCustomerName, String bnEmail);

	public class ContactLinksDialog : Form
	{
		private Client firstClient;
		/// <summary>
		/// Stays null until a search returns a client other than the first one. A later search that
		/// returns null keeps the earlier choice.
		/// </summary>
		private Client secondClient;

		private IContainer components = null;
		private Button okButton;
		private Button cancelButton;
		private GroupBox relationGroupBox;
		private ComboBox relationComboBox;
		private Label firstClientLabel;
		private PictureBox firstClientPictureBox;
		private GroupBox secondClientGroupBox;
		private Label secondClientLabel;
		private PictureBox linkPictureBox;
		private Button findClientButton;
		private PictureBox secondClientPictureBox;
		private Button findSameSurnameButton;
		private GroupBox firstClientGroupBox;
		private Label summaryLabel;

		/// <summary>
		/// Needs a subscriber before either find button is clicked, because the handlers invoke it
		/// without a null check.
		/// </summary>
		public event FindClientHandler FindClient;

		public ContactLinksDialog(Client firstClient)
		{
			InitializeComponent();

			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;

			this.firstClient = firstClient;
			this.firstClientLabel.Text = firstClient.FullName;
			this.UpdateSummary();
		}

		private void UpdateSummary()
		{
			String contact1Name = this.firstClient.FullName;
			String relation = this.relationComboBox.Text;
			// When the relation is empty, the summary shows a pooled default word, while
			// ContactLink still carries the empty text.
			if (String.IsNullOrEmpty(relation))
				relation = StringPool.ReadPooledString(16120);
			if (this.secondClient != null)
			{
				this.summaryLabel.Text = string.Format(StringPool.ReadPooledString(16127), contact1Name, relation, this.secondClient.FullName);
				this.secondClientLabel.Text = this.secondClient.FullName;
			}
			else
				this.summaryLabel.Text = StringPool.ReadPooledString(16150);
		}

		public ContactLink ContactLink
		{
			get{
				// Returns null until a second client is chosen, so the caller must check it even
				// after OK.
				if (this.secondClient == null)
					return null;
				ContactLink cl = new ContactLink();
				cl.FirstContact = this.firstClient;
				cl.RelativeToFirstContact = true;
				cl.FirstToSecondRelation = this.relationComboBox.Text;
				cl.SecondContact = this.secondClient;
				return cl;
			}
		}

		private void findClientButton_Click(object sender, EventArgs e)
		{
			Client c = this.FindClient.Invoke(String.Empty, String.Empty);
			// A result is rejected only when surname, name and birth date all match the first
			// client. For example, a client with the same names but a different birth date is
			// accepted.
			if (c != null && (c.Surname != this.firstClient.Surname || c.Name != this.firstClient.Name || c.BirthDate != this.firstClient.BirthDate))
				this.secondClient = c;
			this.UpdateSummary();
		}

		private void findSameSurnameButton_Click(object sender, EventArgs e)
		{
			// Same as the plain search, but it filters on the first client's surname.
			Client c = this.FindClient.Invoke(this.firstClient.Surname, String.Empty);
			if (c != null && (c.Surname != this.firstClient.Surname || c.Name != this.firstClient.Name || c.BirthDate != this.firstClient.BirthDate))
				this.secondClient = c;
			this.UpdateSummary();
		}

		private void relationComboBox_TextChanged(object sender, EventArgs e)
		{
			this.UpdateSummary();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ContactLinksDialog));
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.relationGroupBox = new GroupBox();
			this.relationComboBox = new ComboBox();
			this.firstClientPictureBox = new PictureBox();
			this.firstClientLabel = new Label();
			this.secondClientGroupBox = new GroupBox();
			this.findSameSurnameButton = new Button();
			this.secondClientLabel = new Label();
			this.findClientButton = new Button();
			this.linkPictureBox = new PictureBox();
			this.secondClientPictureBox = new PictureBox();
			this.firstClientGroupBox = new GroupBox();
			this.summaryLabel = new Label();
			this.relationGroupBox.SuspendLayout();
			((ISupportInitialize)this.firstClientPictureBox).BeginInit();
			this.secondClientGroupBox.SuspendLayout();
			((ISupportInitialize)this.linkPictureBox).BeginInit();
			((ISupportInitialize)this.secondClientPictureBox).BeginInit();
			this.firstClientGroupBox.SuspendLayout();
			this.SuspendLayout();
			// okButton
			this.okButton.AccessibleDescription = null;
			this.okButton.AccessibleName = null;
			resources.ApplyResources(this.okButton, StringPool.ReadPooledString(15889));
			this.okButton.BackgroundImage = null;
			this.okButton.Font = null;
			this.okButton.Image = ResourceStrings.link_add;
			this.okButton.Name = StringPool.ReadPooledString(15889);
			this.okButton.UseVisualStyleBackColor = true;
			// cancelButton
			this.cancelButton.AccessibleDescription = null;
			this.cancelButton.AccessibleName = null;
			resources.ApplyResources(this.cancelButton, StringPool.ReadPooledString(15616));
			this.cancelButton.BackgroundImage = null;
			this.cancelButton.Font = null;
			this.cancelButton.Image = ResourceStrings.delete1;
			this.cancelButton.Name = StringPool.ReadPooledString(15616);
			this.cancelButton.UseVisualStyleBackColor = true;
			// relationGroupBox
			this.relationGroupBox.AccessibleDescription = null;
			this.relationGroupBox.AccessibleName = null;
			resources.ApplyResources(this.relationGroupBox, StringPool.ReadPooledString(910));
			this.relationGroupBox.BackgroundImage = null;
			this.relationGroupBox.Controls.Add(this.relationComboBox);
			this.relationGroupBox.Font = null;
			this.relationGroupBox.Name = StringPool.ReadPooledString(910);
			this.relationGroupBox.TabStop = false;
			// relationComboBox
			this.relationComboBox.AccessibleDescription = null;
			this.relationComboBox.AccessibleName = null;
			resources.ApplyResources(this.relationComboBox, StringPool.ReadPooledString(16197));
			this.relationComboBox.BackgroundImage = null;
			this.relationComboBox.Font = null;
			this.relationComboBox.FormattingEnabled = true;
			this.relationComboBox.Items.AddRange(new object[] {
				resources.GetString(StringPool.ReadPooledString(16216)),
				resources.GetString(StringPool.ReadPooledString(16247)),
				resources.GetString(StringPool.ReadPooledString(16280)),
				resources.GetString(StringPool.ReadPooledString(16313)),
				resources.GetString(StringPool.ReadPooledString(16346)),
				resources.GetString(StringPool.ReadPooledString(16379)),
				resources.GetString(StringPool.ReadPooledString(16412)),
				resources.GetString(StringPool.ReadPooledString(16445)),
				resources.GetString(StringPool.ReadPooledString(16478))});
			this.relationComboBox.Name = StringPool.ReadPooledString(16197);
			this.relationComboBox.TextChanged += new EventHandler(this.relationComboBox_TextChanged);
			// firstClientPictureBox
			this.firstClientPictureBox.AccessibleDescription = null;
			this.firstClientPictureBox.AccessibleName = null;
			resources.ApplyResources(this.firstClientPictureBox, StringPool.ReadPooledString(4066));
			this.firstClientPictureBox.BackgroundImage = null;
			this.firstClientPictureBox.Font = null;
			this.firstClientPictureBox.Image = ResourceStrings.user1;
			this.firstClientPictureBox.ImageLocation = null;
			this.firstClientPictureBox.Name = StringPool.ReadPooledString(4066);
			this.firstClientPictureBox.TabStop = false;
			// firstClientLabel
			this.firstClientLabel.AccessibleDescription = null;
			this.firstClientLabel.AccessibleName = null;
			resources.ApplyResources(this.firstClientLabel, StringPool.ReadPooledString(220));
			this.firstClientLabel.BorderStyle = BorderStyle.Fixed3D;
			this.firstClientLabel.Font = null;
			this.firstClientLabel.Name = StringPool.ReadPooledString(220);
			// secondClientGroupBox
			this.secondClientGroupBox.AccessibleDescription = null;
			this.secondClientGroupBox.AccessibleName = null;
			resources.ApplyResources(this.secondClientGroupBox, StringPool.ReadPooledString(1045));
			this.secondClientGroupBox.BackgroundImage = null;
			this.secondClientGroupBox.Controls.Add(this.findSameSurnameButton);
			this.secondClientGroupBox.Controls.Add(this.secondClientLabel);
			this.secondClientGroupBox.Controls.Add(this.findClientButton);
			this.secondClientGroupBox.Font = null;
			this.secondClientGroupBox.Name = StringPool.ReadPooledString(1045);
			this.secondClientGroupBox.TabStop = false;
			// findSameSurnameButton
			this.findSameSurnameButton.AccessibleDescription = null;
			this.findSameSurnameButton.AccessibleName = null;
			resources.ApplyResources(this.findSameSurnameButton, StringPool.ReadPooledString(16511));
			this.findSameSurnameButton.BackgroundImage = null;
			this.findSameSurnameButton.Font = null;
			this.findSameSurnameButton.Image = ResourceStrings.view;
			this.findSameSurnameButton.Name = StringPool.ReadPooledString(16511);
			this.findSameSurnameButton.UseVisualStyleBackColor = true;
			this.findSameSurnameButton.Click += new EventHandler(this.findSameSurnameButton_Click);
			// secondClientLabel
			this.secondClientLabel.AccessibleDescription = null;
			this.secondClientLabel.AccessibleName = null;
			resources.ApplyResources(this.secondClientLabel, StringPool.ReadPooledString(16526));
			this.secondClientLabel.BorderStyle = BorderStyle.Fixed3D;
			this.secondClientLabel.Font = null;
			this.secondClientLabel.Name = StringPool.ReadPooledString(16526);
			// findClientButton
			this.findClientButton.AccessibleDescription = null;
			this.findClientButton.AccessibleName = null;
			resources.ApplyResources(this.findClientButton, StringPool.ReadPooledString(426));
			this.findClientButton.BackgroundImage = null;
			this.findClientButton.Font = null;
			this.findClientButton.Image = ResourceStrings.view;
			this.findClientButton.Name = StringPool.ReadPooledString(426);
			this.findClientButton.UseVisualStyleBackColor = true;
			this.findClientButton.Click += new EventHandler(this.findClientButton_Click);
			// linkPictureBox
			this.linkPictureBox.AccessibleDescription = null;
			this.linkPictureBox.AccessibleName = null;
			resources.ApplyResources(this.linkPictureBox, StringPool.ReadPooledString(4867));
			this.linkPictureBox.BackgroundImage = null;
			this.linkPictureBox.Font = null;
			this.linkPictureBox.Image = ResourceStrings.link;
			this.linkPictureBox.ImageLocation = null;
			this.linkPictureBox.Name = StringPool.ReadPooledString(4867);
			this.linkPictureBox.TabStop = false;
			// secondClientPictureBox
			this.secondClientPictureBox.AccessibleDescription = null;
			this.secondClientPictureBox.AccessibleName = null;
			resources.ApplyResources(this.secondClientPictureBox, StringPool.ReadPooledString(5351));
			this.secondClientPictureBox.BackgroundImage = null;
			this.secondClientPictureBox.Font = null;
			this.secondClientPictureBox.Image = ResourceStrings.user1_view;
			this.secondClientPictureBox.ImageLocation = null;
			this.secondClientPictureBox.Name = StringPool.ReadPooledString(5351);
			this.secondClientPictureBox.TabStop = false;
			// firstClientGroupBox
			this.firstClientGroupBox.AccessibleDescription = null;
			this.firstClientGroupBox.AccessibleName = null;
			resources.ApplyResources(this.firstClientGroupBox, StringPool.ReadPooledString(1489));
			this.firstClientGroupBox.BackgroundImage = null;
			this.firstClientGroupBox.Controls.Add(this.firstClientLabel);
			this.firstClientGroupBox.Font = null;
			this.firstClientGroupBox.Name = StringPool.ReadPooledString(1489);
			this.firstClientGroupBox.TabStop = false;
			// summaryLabel
			this.summaryLabel.AccessibleDescription = null;
			this.summaryLabel.AccessibleName = null;
			resources.ApplyResources(this.summaryLabel, StringPool.ReadPooledString(16563));
			this.summaryLabel.BackColor = Color.White;
			this.summaryLabel.BorderStyle = BorderStyle.FixedSingle;
			this.summaryLabel.Font = null;
			this.summaryLabel.ForeColor = Color.MediumBlue;
			this.summaryLabel.Name = StringPool.ReadPooledString(16563);
			// ContactLinksDialog
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, StringPool.ReadPooledString(2149));
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.summaryLabel);
			this.Controls.Add(this.firstClientGroupBox);
			this.Controls.Add(this.secondClientPictureBox);
			this.Controls.Add(this.linkPictureBox);
			this.Controls.Add(this.firstClientPictureBox);
			this.Controls.Add(this.secondClientGroupBox);
			this.Controls.Add(this.relationGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Font = null;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringPool.ReadPooledString(16582);
			this.relationGroupBox.ResumeLayout(false);
			((ISupportInitialize)this.firstClientPictureBox).EndInit();
			this.secondClientGroupBox.ResumeLayout(false);
			((ISupportInitialize)this.linkPictureBox).EndInit();
			((ISupportInitialize)this.secondClientPictureBox).EndInit();
			this.firstClientGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
