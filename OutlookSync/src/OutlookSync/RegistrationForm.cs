/*
 * Shows and edits licensing details kept in the registry. The constructor fills the controls from
 * AppEnvironment, DatabaseHelper and one registry value. Each action button first writes the
 * edited fields back through SetRegistryFields, then opens another dialog or a website, or closes
 * the form with OK. The static IsLicenseValid checks the owner and the hashed machine identifier
 * through a Sender object whose calls can raise SoapException. The static RegisterMachine creates
 * an uninstall registry key named from that identifier. RegistryPath is the one key shared by
 * every registry read and write here.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using Brividor.RichEditorControls;
using Brividor.CommonElleliaHelpers;
using Sender = OutlookSync.NoKeepAliveKeyGenerator;

namespace OutlookSync
{
    /// <summary>
    /// Summary description for RegistrationForm.
    /// </summary>
    public class RegistrationForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxSerial;
        private System.Windows.Forms.GroupBox groupBoxInfo;
        private System.Windows.Forms.TextBox textAdmin;
        private System.Windows.Forms.Label labelAdmin;
        private System.Windows.Forms.TextBox textBoxSerial;
        private System.Windows.Forms.Button buttonEULA;
        private System.Windows.Forms.DateTimePicker date;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonPass;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labelRegister;
        private System.Windows.Forms.GroupBox groupBoxRegister;
        private System.Windows.Forms.TextBox textBoxCount;
        private System.Windows.Forms.GroupBox groupBoxSab;
        private System.Windows.Forms.TextBox textBoxSab;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonDC;
        private System.Windows.Forms.Button buttonEsim;
        private System.Windows.Forms.Button buttonInfo;
        private bool flag = true;
        /// <summary>
        /// Key name used by every Registry.GetValue and Registry.SetValue call in this class,
        /// including the static methods.
        /// </summary>
        private static String RegistryPath = "Software\\" + "M" + "e" + "d" + "i" + "c" + "a" + "l" + "O" + "f" + "f" + "i" + "c" + "e" + "E" + "x" + "p" + "e" + "r" + "t\\";
        
        public RegistrationForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into the controls created
            // there.
            PopulateFields();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

        }

        private void PopulateFields()
        {

            textAdmin.Text = AppEnvironment.OwnerName;
            try
            {
                // InstallDate is read as three dash-separated parts, with parts [2], [1] and [0]
                // taken as year, month and day. A missing part, a non-number or an impossible date
                // throws, and the empty catch leaves the picker at its designer value.
                string[] dstr = AppEnvironment.InstallDate.Split('-');
                date.Value = new DateTime(int.Parse(dstr[2]), int.Parse(dstr[1]), int.Parse(dstr[0]));

            }
            catch { }
            textBoxSerial.Text = AppEnvironment.SerialNumber;
			textBoxCount.Text = DatabaseHelper.DoctorCount.ToString();
            textPort.Text = AppEnvironment.AssemblyVersion.ToString();
            flag = AppEnvironment.IsEnabled;

            try
            {
                // A missing value yields the "" default; any failed read or cast is swallowed and
                // leaves the box as it was.
                textBoxSab.Text = (string)Registry.GetValue(RegistryPath, "IxverenRay", "");
            }
            catch { }
        }

        private void SetRegistryFields()
        {
            Registry.SetValue(RegistryPath, "IxverenCo2", textBoxSerial.Text.Trim());
            Registry.SetValue(RegistryPath, "AdministratorName", textAdmin.Text.Trim());
            // Only the date part of the picker is stored, as two-digit day and month followed by a
            // four-digit year.
            Registry.SetValue(RegistryPath, "LastRun", date.Value.Date.ToString("dd-MM-yyyy"));
            // The extra field is saved only while its group is shown, which cbCheckBox_Click
            // decides.
            if (groupBoxSab.Visible)
                Registry.SetValue(RegistryPath, "IxverenRay", textBoxSab.Text.Trim());
        }


        private void buttonSerial_Click()
        {
            // DialogResult.None keeps the modal form open. Whitespace-only text passes this check
            // but is saved trimmed to an empty string.
            if (textBoxSerial.Text.Length == 0)
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            SetRegistryFields();
            this.DialogResult = DialogResult.OK;
        }

        private void buttonExit_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonPass_Click(object sender, System.EventArgs e)
        {
            buttonSerial_Click();
        }

        private void EULAButton_Click(object sender, EventArgs e)
        {
            try
            {
                RichEditorForm richEditorForm
                    = new RichEditorForm("EULA")
                    {
                        PlainText = ResourceStrings.EULA,
                        EditorControl = { Modified = false }
                    };
                richEditorForm.ShowDialog();
                richEditorForm.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns false when both checks report true or when any non-SOAP exception occurs. A
        /// SoapException shows a message, is logged and still returns true. The finally block
        /// disposes the Sender and closes the splash screen on every path, including the returns
        /// inside try and catch.
        /// </summary>
        static internal bool IsLicenseValid()
        {
            Sender gdb = null;
            try
            {
                new MainForm.ChatEventArgs();
                gdb = new Sender();
                gdb.Timeout = 60000;
                string ownerName = (string)Registry.GetValue(RegistryPath, "AdministratorName", "");
                string adminID = AppEnvironment.GetHashedIdentifier();
                if (gdb.CheckDisabled(ownerName, adminID, false, "DoctorsOffice"))
                {
                    // This second call, with the third argument true, runs only when the first
                    // returns true.
                    if (gdb.CheckDisabled(ownerName, adminID, true, "DoctorsOffice"))
                    {
                        return false;
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                SplashScreen.CloseForm(true);
                string s = "DoctorsOffice ";
                s = AppEnvironment.DescribeSoapError(ex);
                MessageBox.Show(s, ResourceStrings.ErrorGeneratingSerialString + "!");
                Brividor.DoctorsOffice.LogHelper.LogError("Serial gen error " + s);
                return true;
            }

            catch { return false; }
            finally
            {
                if (gdb != null) gdb.Dispose();
                SplashScreen.CloseForm(true);
            }
            return true;
        }



        /// <summary>
        /// Copies at most the first 16 characters of the identifier into the GUID bytes, one byte
        /// per character. The cast keeps only the low 8 bits, and unused bytes stay zero.
        /// CreateSubKey opens the subkey if it already exists. The serial value is then overwritten
        /// with a fixed marker.
        /// </summary>
        static internal void RegisterMachine()
        {
            string ID = AppEnvironment.GetHashedIdentifier();

            Byte[] guidBytes = new Byte[16];
            int index = 0;
            while (index < 16 && index < ID.Length)
            {
                guidBytes[index] = (byte)ID[index];
                index++;
            }
            Guid appGUID = new Guid(guidBytes);
            RegistryKey key = Registry.LocalMachine.CreateSubKey
            ("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + appGUID.ToString() + "_is1");
            if (key != null) key.Close();
            Registry.SetValue(RegistryPath, "IxverenCo2", "Uninstalled");
        }


        private void buttonModify_Click(object sender, System.EventArgs e)
        {
            // Wired to the Enter event of the date picker and the administrator box, so the
            // warning appears each time either gains focus. The answer is not acted on.
            DialogResult res = MessageBox.Show(ResourceStrings.ModifySerialWarningString, "SerialNumber");
        }

        /// <summary>
        /// Wired to textBoxSerial.TextChanged, so it runs on every serial edit and on every
        /// programmatic change. When the group is shown, the box is reloaded from the registry,
        /// which replaces any unsaved text in it.
        /// </summary>
        private void cbCheckBox_Click(object sender, EventArgs e)
        {
            groupBoxSab.Visible = AppEnvironment.HasLegacyFlag;
            if (groupBoxSab.Visible)
            {
                textBoxSab.Text = (string)Registry.GetValue(RegistryPath, "IxverenRay", "");
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // Saves the edits first so they are kept before the help website opens.
            SetRegistryFields();
            AppEnvironment.OpenHelpWebsite();
        }

        private void buttonInfo_Click(object sender, EventArgs e)
        {
            SetRegistryFields();
            {
                SerialEntryForm form = new SerialEntryForm();
                DialogResult res = form.ShowDialog();
                form.Dispose();

                // Refreshing the serial box raises TextChanged, which reruns cbCheckBox_Click.
                textBoxSerial.Text = AppEnvironment.SerialNumber;
            }
        }

        private void buttonEsim_Click(object sender, EventArgs e)
        {
            // Unlike buttonDC_Click, the serial box is not refreshed after the dialog closes.
            SetRegistryFields();
            {
                ActivationForm2 form = new ActivationForm2();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void buttonDC_Click(object sender, EventArgs e)
        {
            SetRegistryFields();
            {
                ActivationForm2 form = new ActivationForm2();
                DialogResult res = form.ShowDialog();
                form.Dispose();

                textBoxSerial.Text = AppEnvironment.SerialNumber;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, so disposing it releases that provider.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's name and resource key come from ResourceStrings2.GetString with a numeric
        /// id. ApplyResources then loads that control's layout and text from the form's resources
        /// under that name. AcceptButton makes the Enter key run buttonPass_Click and so the serial
        /// check.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationForm));
            this.groupBoxSerial = new System.Windows.Forms.GroupBox();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.textBoxCount = new System.Windows.Forms.TextBox();
            this.textPort = new System.Windows.Forms.TextBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.labelDate = new System.Windows.Forms.Label();
            this.textAdmin = new System.Windows.Forms.TextBox();
            this.labelAdmin = new System.Windows.Forms.Label();
            this.buttonEULA = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonPass = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelRegister = new System.Windows.Forms.Label();
            this.groupBoxRegister = new System.Windows.Forms.GroupBox();
            this.textBoxSab = new System.Windows.Forms.TextBox();
            this.groupBoxSab = new System.Windows.Forms.GroupBox();
            this.buttonDC = new System.Windows.Forms.Button();
            this.buttonEsim = new System.Windows.Forms.Button();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.groupBoxSerial.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxRegister.SuspendLayout();
            this.groupBoxSab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSerial
            // 
            this.groupBoxSerial.Controls.Add(this.textBoxSerial);
            resources.ApplyResources(this.groupBoxSerial, ResourceStrings2.GetString(351));
            this.groupBoxSerial.Name = ResourceStrings2.GetString(351);
            this.groupBoxSerial.TabStop = false;
            // 
            // textBoxSerial
            // 
            resources.ApplyResources(this.textBoxSerial, ResourceStrings2.GetString(5981));
            this.textBoxSerial.Name = ResourceStrings2.GetString(5981);
            this.textBoxSerial.TextChanged += new System.EventHandler(this.cbCheckBox_Click);
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.Controls.Add(this.textBoxCount);
            this.groupBoxInfo.Controls.Add(this.textPort);
            this.groupBoxInfo.Controls.Add(this.labelCount);
            this.groupBoxInfo.Controls.Add(this.labelPort);
            this.groupBoxInfo.Controls.Add(this.date);
            this.groupBoxInfo.Controls.Add(this.labelDate);
            this.groupBoxInfo.Controls.Add(this.textAdmin);
            this.groupBoxInfo.Controls.Add(this.labelAdmin);
            resources.ApplyResources(this.groupBoxInfo, ResourceStrings2.GetString(1269));
            this.groupBoxInfo.Name = ResourceStrings2.GetString(1269);
            this.groupBoxInfo.TabStop = false;
            // 
            // textBoxCount
            // 
            resources.ApplyResources(this.textBoxCount, ResourceStrings2.GetString(35439));
            this.textBoxCount.Name = ResourceStrings2.GetString(35439);
            this.textBoxCount.ReadOnly = true;
            // 
            // textPort
            // 
            resources.ApplyResources(this.textPort, ResourceStrings2.GetString(413));
            this.textPort.Name = ResourceStrings2.GetString(413);
            this.textPort.ReadOnly = true;
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, ResourceStrings2.GetString(35476));
            this.labelCount.Name = ResourceStrings2.GetString(35476);
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, ResourceStrings2.GetString(7183));
            this.labelPort.Name = ResourceStrings2.GetString(7183);
            // 
            // date
            // 
            this.date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.date, ResourceStrings2.GetString(35489));
            this.date.Name = ResourceStrings2.GetString(35489);
            this.date.Enter += new System.EventHandler(this.buttonModify_Click);
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, ResourceStrings2.GetString(665));
            this.labelDate.Name = ResourceStrings2.GetString(665);
            // 
            // textAdmin
            // 
            resources.ApplyResources(this.textAdmin, ResourceStrings2.GetString(35520));
            this.textAdmin.Name = ResourceStrings2.GetString(35520);
            this.textAdmin.Enter += new System.EventHandler(this.buttonModify_Click);
            // 
            // labelAdmin
            // 
            resources.ApplyResources(this.labelAdmin, ResourceStrings2.GetString(695));
            this.labelAdmin.Name = ResourceStrings2.GetString(695);
            // 
            // buttonEULA
            // 
            resources.ApplyResources(this.buttonEULA, ResourceStrings2.GetString(35559));
            this.buttonEULA.Name = ResourceStrings2.GetString(35559);
            this.buttonEULA.UseVisualStyleBackColor = true;
            this.buttonEULA.Click += new System.EventHandler(this.EULAButton_Click);
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, ResourceStrings2.GetString(589));
            this.buttonExit.Name = ResourceStrings2.GetString(589);
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, ResourceStrings2.GetString(1341));
            this.labelInfo.Name = ResourceStrings2.GetString(1341);
            // 
            // buttonPass
            // 
            resources.ApplyResources(this.buttonPass, ResourceStrings2.GetString(321));
            this.buttonPass.Name = ResourceStrings2.GetString(321);
            this.buttonPass.UseVisualStyleBackColor = true;
            this.buttonPass.Click += new System.EventHandler(this.buttonPass_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelRegister
            // 
            resources.ApplyResources(this.labelRegister, ResourceStrings2.GetString(3552));
            this.labelRegister.Name = ResourceStrings2.GetString(3552);
            // 
            // groupBoxRegister
            // 
            this.groupBoxRegister.Controls.Add(this.buttonDC);
            this.groupBoxRegister.Controls.Add(this.buttonEsim);
            this.groupBoxRegister.Controls.Add(this.buttonInfo);
            this.groupBoxRegister.Controls.Add(this.buttonRegister);
            this.groupBoxRegister.Controls.Add(this.labelRegister);
            resources.ApplyResources(this.groupBoxRegister, ResourceStrings2.GetString(1288));
            this.groupBoxRegister.Name = ResourceStrings2.GetString(1288);
            this.groupBoxRegister.TabStop = false;
            // 
            // textBoxSab
            // 
            resources.ApplyResources(this.textBoxSab, ResourceStrings2.GetString(35580));
            this.textBoxSab.Name = ResourceStrings2.GetString(35580);
            // 
            // groupBoxSab
            // 
            this.groupBoxSab.Controls.Add(this.textBoxSab);
            resources.ApplyResources(this.groupBoxSab, ResourceStrings2.GetString(35631));
            this.groupBoxSab.Name = ResourceStrings2.GetString(35631);
            this.groupBoxSab.TabStop = false;
            // 
            // buttonDC
            // 
            resources.ApplyResources(this.buttonDC, ResourceStrings2.GetString(1307));
            this.buttonDC.Image = ImageResources.certificate1;
            this.buttonDC.Name = ResourceStrings2.GetString(1307);
            this.buttonDC.UseVisualStyleBackColor = true;
            this.buttonDC.Click += new System.EventHandler(this.buttonDC_Click);
            // 
            // buttonEsim
            // 
            resources.ApplyResources(this.buttonEsim, ResourceStrings2.GetString(1216));
            this.buttonEsim.Image = ImageResources.AtIconOther;
            this.buttonEsim.Name = ResourceStrings2.GetString(1216);
            this.buttonEsim.UseVisualStyleBackColor = true;
            this.buttonEsim.Click += new System.EventHandler(this.buttonEsim_Click);
            // 
            // buttonInfo
            // 
            resources.ApplyResources(this.buttonInfo, ResourceStrings2.GetString(1231));
            this.buttonInfo.Image = ImageResources.box_tall;
            this.buttonInfo.Name = ResourceStrings2.GetString(1231);
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            // 
            // buttonRegister
            // 
            resources.ApplyResources(this.buttonRegister, ResourceStrings2.GetString(430));
            this.buttonRegister.Image = ImageResources.ticket_blue1;
            this.buttonRegister.Name = ResourceStrings2.GetString(430);
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxLogo.Image = ImageResources.doctorsoffice2014_new_300x59;
            resources.ApplyResources(this.pictureBoxLogo, ResourceStrings2.GetString(904));
            this.pictureBoxLogo.Name = ResourceStrings2.GetString(904);
            this.pictureBoxLogo.TabStop = false;
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.buttonPass;
            resources.ApplyResources(this, ResourceStrings2.GetString(727));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSab);
            this.Controls.Add(this.groupBoxRegister);
            this.Controls.Add(this.buttonEULA);
            this.Controls.Add(this.buttonPass);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.groupBoxInfo);
            this.Controls.Add(this.groupBoxSerial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = ResourceStrings2.GetString(35670);
            this.groupBoxSerial.ResumeLayout(false);
            this.groupBoxSerial.PerformLayout();
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxRegister.ResumeLayout(false);
            this.groupBoxSab.ResumeLayout(false);
            this.groupBoxSab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
