/*
 * Modal form that lets the user split an address into street and house number. The constructor
 * shows the original address read-only and fills both editable boxes from GenericClient helpers,
 * retrying with the flag set to true when the first attempt finds no number. CorrectAddress
 * rejoins whatever the boxes hold when it is read.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.ClientClassLibrary;

namespace Brividor.ClientClassLibrary
{
	public class FixAddressNumberDialog : Form
	{
		private IContainer components;
		private Label label1;
		private TextBox textBoxOldAddress;
		private TextBox textBoxNewAddress;
		private Label label3;
		private TextBox textBoxNewAddressNumber;
		private Label label2;
		/// <summary>
		/// Its DialogResult is OK and it is the form's AcceptButton, so Enter or a click closes the
		/// dialog with OK.
		/// </summary>
		private Button buttonOk;
		private Label labelClientSurnameAndFirstName;

		public FixAddressNumberDialog(string clientName, string address)
		{
			this.InitializeComponent();
			this.labelClientSurnameAndFirstName.Text = clientName;
			textBoxOldAddress.Text = address;
			textBoxNewAddress.Text = GenericClient.GetAddressNoNumber(address, false);
			textBoxNewAddressNumber.Text = GenericClient.GetAddressNumber(address, false);
			if (string.IsNullOrEmpty(textBoxNewAddressNumber.Text))
			{
				textBoxNewAddress.Text = GenericClient.GetAddressNoNumber(address, true);
				textBoxNewAddressNumber.Text = GenericClient.GetAddressNumber(address, true);
			}
		}

		public string CorrectAddress
		{
			get
			{
				// Street "Via Roma" and number "12" give "Via Roma°12"; an empty number still
				// leaves the ° separator.
				return string.Format("{0}°{1}", this.textBoxNewAddress.Text, this.textBoxNewAddressNumber.Text);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixAddressNumberDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxOldAddress = new System.Windows.Forms.TextBox();
			this.textBoxNewAddress = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxNewAddressNumber = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.labelClientSurnameAndFirstName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBoxOldAddress
			// 
			resources.ApplyResources(this.textBoxOldAddress, "textBoxOldAddress");
			this.textBoxOldAddress.Name = "textBoxOldAddress";
			this.textBoxOldAddress.ReadOnly = true;
			// 
			// textBoxNewAddress
			// 
			resources.ApplyResources(this.textBoxNewAddress, "textBoxNewAddress");
			this.textBoxNewAddress.Name = "textBoxNewAddress";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// textBoxNewAddressNumber
			// 
			resources.ApplyResources(this.textBoxNewAddressNumber, "textBoxNewAddressNumber");
			this.textBoxNewAddressNumber.Name = "textBoxNewAddressNumber";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// labelClientSurnameAndFirstName
			// 
			resources.ApplyResources(this.labelClientSurnameAndFirstName, "labelClientSurnameAndFirstName");
			this.labelClientSurnameAndFirstName.Name = "labelClientSurnameAndFirstName";
			// 
			// FixAddressNumberDialog
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelClientSurnameAndFirstName);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.textBoxNewAddressNumber);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxNewAddress);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxOldAddress);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.Name = "FixAddressNumberDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
