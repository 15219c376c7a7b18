/*
 * Runs an activation dialog that turns a code typed into txtCode into a stored serial. SubmitCode
 * sends the code and install details to a key-generator web service, then writes the reply to the
 * registry under AppEnvironment.RegistryPath. A static failedAttempts counter, shared by every
 * instance, adds a delay, and from 10 a report, to later tries. SOAP faults are turned into a
 * readable message by DescribeSoapError. The dialog ends with OK when a serial is stored, or with
 * Cancel through the request link.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Brividor;
using Brividor.VelriTra;
using Brividor.DoctorsOffice;
using Brividor.GenericDatabaseLibrary;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync
{
	public class SerialEntryForm : Form
	{
		public SerialEntryForm()
		{
			this.InitializeComponent();
		}

		private void btnNavigate_Click(object sender, EventArgs e)
		{
			this.SubmitCode();
		}

		private static void ShowSplashWait()
		{
			SplashScreen.StatusText = ResourceStrings.PleaseWaitString;
			SplashScreen.StartSplashScreen(false, false, false);
		}

		/// <summary>
		/// Each of the three detail fields defaults to the same resource string, so fields the
		/// fault does not carry keep that value in the message.
		/// </summary>
		private static string DescribeSoapError(SoapException ex)
		{
			string text = ResourceStrings2.GetString(5858);
			string text2 = ResourceStrings2.GetString(5858);
			string text3 = text2;
			string text4 = text2;
			text3 = text2;
			string result;
			try
			{
				SplashScreen.CloseForm(true);
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, loading the fault detail fetches no external resources.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(ex.Detail.OuterXml);
				XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
				xmlNamespaceManager.AddNamespace(ResourceStrings2.GetString(6114), ResourceStrings2.GetString(6129));
				XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode(ResourceStrings2.GetString(6188), xmlNamespaceManager);
				try
				{
					text3 = xmlNode.SelectSingleNode(ResourceStrings2.GetString(6215), xmlNamespaceManager).InnerText;
					text4 = xmlNode.SelectSingleNode(ResourceStrings2.GetString(6254), xmlNamespaceManager).InnerText;
					text2 = xmlNode.SelectSingleNode(ResourceStrings2.GetString(6295), xmlNamespaceManager).InnerText;
				}
				catch
				{
					// A missing node raises a NullReferenceException here, so fields read before
					// it keep their values and only the message falls back to ex.Message.
					text4 = ex.Message;
				}
				text = string.Format(ResourceStrings2.GetString(6334), new object[]
				{
					ResourceStrings.ErrorMsgString,
					text4,
					ResourceStrings.ErrorCodeString,
					text3,
					ResourceStrings.ErrorSourceString,
					text2
				});
			}
			catch (Exception ex2)
			{
				// Reached when ex.Detail is null or not valid XML.
				text = ResourceStrings.TanErrorString + ResourceStrings2.GetString(1703) + ex2.Message;
			}
			result = text;
			return result;
		}

		internal void SubmitCode()
		{
			AppEnvironment.SendUsageLog(false);
			// An empty box never reaches the service and does not count as a failed attempt.
			if (this.txtCode.Text.Length == 0)
			{
				this.AskForMissingCode();
				return;
			}
			// A code with this suffix is stored as-is after a Yes. After a No it goes on to the
			// service call without the attempt checks below.
			if (this.txtCode.Text.EndsWith(ResourceStrings2.GetString(6407)))
			{
				if (MessageBox.Show(ResourceStrings2.GetString(6414), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(495), this.txtCode.Text.Trim());
					base.DialogResult = DialogResult.OK;
					return;
				}
			}
			else if (SerialEntryForm.failedAttempts >= 10)
			{
				// At 10 or more failures the form reports and waits but never contacts the
				// service; each such click still adds one.
				this.ReportExcessiveAttempts(SerialEntryForm.failedAttempts);
				return;
			}
			else if (SerialEntryForm.failedAttempts >= 5)
			{
				// From 5 to 9 failures the user waits 10 seconds, the counter grows, and the call
				// still goes ahead.
				this.ShowTooManyAttempts();
				SerialEntryForm.failedAttempts++;
			}
			SerialEntryForm.ShowSplashWait();
			string text = AppEnvironment.GetHashedIdentifier();
			NoKeepAliveKeyGenerator http = null;
			try
			{
				http = new NoKeepAliveKeyGenerator();
				// Timeout is in milliseconds, so the call may block the UI thread for up to 60
				// seconds.
				http.Timeout = 60000;
				string text2 = http.CreateTemporarySerial(this.txtCode.Text.Trim(), AppEnvironment.OwnerName, AppEnvironment.InstallDate, AppEnvironment.IsEnabled, DatabaseHelper.DoctorCount, text, AppEnvironment.AssemblyVersion.ToString(2), DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified), ResourceStrings2.GetString(5732));
				// A reply "A<sep>B" stores A under the serial value name and B under a second
				// name. Any parts after the second are dropped.
				if (text2.Contains(ResourceStrings2.GetString(6592)))
				{
					string[] array = text2.Split(new string[]
					{
						ResourceStrings2.GetString(6592)
					}, StringSplitOptions.None);
					Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(495), array[0]);
					string text3 = array[1];
					Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(6595), text3);
				}
				else
				{
					Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(495), text2);
				}
				SplashScreen.StatusText = ResourceStrings2.GetString(5745);
				System.Threading.Thread.Sleep(500);
				SplashScreen.CloseForm(true);
				DialogResult dialogResult = MessageBox.Show(this, ResourceStrings.SerialGotOKString, ResourceStrings2.GetString(5823), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				System.Threading.Thread.Sleep(500);
				AppEnvironment.SendUsageLog(false);
				base.DialogResult = DialogResult.OK;
				return;
			}
			catch (SoapException ex)
			{
				SplashScreen.CloseForm(true);
				string text4 = ResourceStrings2.GetString(5858);
				// The form already closed the splash above; DescribeSoapError closes it again, and
				// that call appears to be harmless.
				text4 = SerialEntryForm.DescribeSoapError(ex);
				text4 = text4 + ResourceStrings2.GetString(1703) + ResourceStrings.UseEmailActivationString;
				DialogResult dialogResult2 = MessageBox.Show(this, text4, ResourceStrings.ErrorGeneratingSerialString);
				LogHelper.LogError(ResourceStrings2.GetString(5883) + text4);
				// Only SOAP faults add to failedAttempts. Other exceptions leave the counter as it
				// is.
				SerialEntryForm.failedAttempts++;
				return;
			}
			catch (Exception ex2)
			{
				// An exception with this one message closes no splash and shows no dialog.
				if (ex2.Message != ResourceStrings2.GetString(6622))
				{
					SplashScreen.CloseForm(true);
					DialogResult dialogResult3 = MessageBox.Show(this, ResourceStrings.UseEmailActivationString + ResourceStrings2.GetString(5906) + ex2.Message, ResourceStrings2.GetString(5929));
				}
				return;
			}
			finally
			{
				// Runs on every exit path, including the early returns in try and catch.
				if (http != null)
				{
					http.Dispose();
				}
			}
		}

		private void ReportExcessiveAttempts(int tryNumber)
		{
			// tryNumber is the count before this click's increment below.
			MainForm.ReportFailedAttempts(AppEnvironment.OwnerName, AppEnvironment.InstallDate, this.txtCode.Text, AppEnvironment.SerialNumber, ResourceStrings2.GetString(6778), ResourceStrings2.GetString(6841), tryNumber);
			LogHelper.LogError(ResourceStrings2.GetString(6882) + SerialEntryForm.failedAttempts.ToString());
			// Blocks the UI thread for 30 seconds before the counter is raised.
			System.Threading.Thread.Sleep(30000);
			SerialEntryForm.failedAttempts++;
		}

		private void ShowTooManyAttempts()
		{
			MessageBox.Show(ResourceStrings.TooManyFalseAttemptsString);
			System.Threading.Thread.Sleep(10000);
			LogHelper.LogError(ResourceStrings2.GetString(6967) + SerialEntryForm.failedAttempts.ToString());
		}

		private void AskForMissingCode()
		{
			if (MessageBox.Show(this.txtCode, ResourceStrings.NoTanString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				AppEnvironment.OpenHelpWebsite();
			}
		}

		private void lnkRequestCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Closes the dialog with Cancel and leaves the caller to handle the code request.
			base.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SerialEntryForm));
			this.lblInfoTop = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblCodeCaption = new System.Windows.Forms.Label();
			this.lblInfoBottom = new System.Windows.Forms.Label();
			this.btnNavigate = new System.Windows.Forms.Button();
			this.lnkRequestCode = new System.Windows.Forms.LinkLabel();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.lblInfoTop, ResourceStrings2.GetString(7036));
			this.lblInfoTop.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lblInfoTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblInfoTop.ForeColor = System.Drawing.Color.Black;
			this.lblInfoTop.Name = ResourceStrings2.GetString(7036);
			componentResourceManager.ApplyResources(this.txtCode, ResourceStrings2.GetString(7051));
			this.txtCode.Name = ResourceStrings2.GetString(7051);
			componentResourceManager.ApplyResources(this.lblCodeCaption, ResourceStrings2.GetString(7072));
			this.lblCodeCaption.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lblCodeCaption.Name = ResourceStrings2.GetString(7072);
			componentResourceManager.ApplyResources(this.lblInfoBottom, ResourceStrings2.GetString(7085));
			this.lblInfoBottom.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lblInfoBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblInfoBottom.ForeColor = System.Drawing.Color.Black;
			this.lblInfoBottom.Name = ResourceStrings2.GetString(7085);
			componentResourceManager.ApplyResources(this.btnNavigate, ResourceStrings2.GetString(7100));
			this.btnNavigate.Image = ImageResources.nav_right_green1;
			this.btnNavigate.Name = ResourceStrings2.GetString(7100);
			this.btnNavigate.UseVisualStyleBackColor = true;
			this.btnNavigate.Click += new System.EventHandler(this.btnNavigate_Click);
			componentResourceManager.ApplyResources(this.lnkRequestCode, ResourceStrings2.GetString(6066));
			this.lnkRequestCode.Name = ResourceStrings2.GetString(6066);
			this.lnkRequestCode.TabStop = true;
			this.lnkRequestCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRequestCode_LinkClicked);
			componentResourceManager.ApplyResources(this, ResourceStrings2.GetString(727));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.lnkRequestCode);
			base.Controls.Add(this.btnNavigate);
			base.Controls.Add(this.lblInfoTop);
			base.Controls.Add(this.txtCode);
			base.Controls.Add(this.lblCodeCaption);
			base.Controls.Add(this.lblInfoBottom);
			base.MaximizeBox = false;
			base.Name = ResourceStrings2.GetString(7131);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Static, so the count carries over when the form is reopened within the same process.
		/// </summary>
		private static int failedAttempts = 0;

		private IContainer components;

		private Button btnNavigate;

		private Label lblInfoTop;

		private TextBox txtCode;

		private Label lblCodeCaption;

		private Label lblInfoBottom;

		private LinkLabel lnkRequestCode;
	}
}
