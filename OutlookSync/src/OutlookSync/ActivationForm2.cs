/*
 * Asks a remote activation service for a new activation key, shows the key in a text box and
 * writes it to the registry so it takes effect at the next start. The regenerate button calls the
 * service, fills textBoxResult, then reuses UpdateRegistryAndFinish. The update button calls that
 * same method directly, so a key typed or pasted by hand is saved the same way. The text box is
 * the only state the two paths share. When the form is shown modally, setting DialogResult closes
 * it: the cancel link sets Cancel, and an empty box leaves None so the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.Win32;
using Brividor.VelriTra;
using Brividor.DoctorsOffice;
using Brividor.CommonElleliaHelpers;

namespace OutlookSync
{
    public class ActivationForm2 : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private TextBox textBoxResult;
        private Button buttonRegen;
        private Label labelInfo;
        private Button buttonUpdateReg;
        private LinkLabel linkLabelCancel;

        public ActivationForm2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a splash wait, queries the service and saves the returned key on success. SOAP
        /// faults are shown and logged, and the handler returns without rethrowing. Any other
        /// exception is shown and then rethrown to the caller.
        /// </summary>
        private void buttonRegen_Click(object sender, EventArgs e)
        {
            AppEnvironment.ShowSplashWait();

            NoKeepAliveKeyGenerator serverActivation = null;
            try
            {
                MainForm.ChatEventArgs collector = new MainForm.ChatEventArgs();
                serverActivation = new NoKeepAliveKeyGenerator();
                serverActivation.Timeout = 60000;//Set timeout to 60seconds

                    string version = AppEnvironment.AssemblyVersion.ToString(2);
                    string macAddress = AppEnvironment.GetHashedIdentifier();
                    // A nonzero license version result is stored in the registry, and the
                    // identifier is read again before it is sent with the activation request.
                    int checkLicenseVersionResult = serverActivation.CheckLicenseVersion(macAddress, ResourceStrings2.GetString(5732));
                    if (checkLicenseVersionResult != 0)
                    {
                        Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(1393), checkLicenseVersionResult);
                        macAddress = AppEnvironment.GetHashedIdentifier();
                    }//end if checkLicenseVersionResult

                    string newActivation = serverActivation.CheckActivation(AppEnvironment.OwnerName,
                        AppEnvironment.InstallDate,
                        AppEnvironment.IsEnabled,
                        Brividor.GenericDatabaseLibrary.DatabaseHelper.DoctorCount, macAddress,
                        version,
                        DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified),
                        collector.BuildSummary(), ResourceStrings2.GetString(5732));

                    // UpdateRegistryAndFinish reads this text and trims it before writing it.
                    textBoxResult.Text = newActivation;

                    SplashScreen.StatusText = "Vous allez pouvoir utiliser le mode Démo pour bloquer les modifications d'informations ne respectant pas la version \"Installation Normale\" acquise.";
                    System.Threading.Thread.Sleep(500);
                    Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);

                    System.Windows.Forms.DialogResult resultBox = System.Windows.Forms.MessageBox.Show(this, "Clé d'activation mis à jour avec succès.\r\nLe activation ne sera mise en place qu'au prochain demarrage." + version, "Succès", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    System.Threading.Thread.Sleep(500);
                    // Writes the key and sets DialogResult to OK, or to None if the service
                    // returned an empty string.
                    this.UpdateRegistryAndFinish();
                    return;
            }
            catch (SoapException se)
            {
                Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
                string detailledMessage = "Server error:";
                detailledMessage = AppEnvironment.DescribeSoapError(se);
                System.Windows.Forms.DialogResult resultBox = System.Windows.Forms.MessageBox.Show(this, detailledMessage, ResourceStrings.ErrorGeneratingSerialString);
                Brividor.DoctorsOffice.LogHelper.LogError("SOAP Error regenerating installation : " + detailledMessage);
                return;
            }
            catch (Exception ex)
            {
                Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
                System.Windows.Forms.DialogResult resultBox = System.Windows.Forms.MessageBox.Show(this, ResourceStrings.UseEmailActivationString + "\r\n" + ex.Message, "Attention");
                throw ex;
            }
            finally
            {
                //You must dispose the object even if an error occurs, to free all other end connections
                if (serverActivation != null)
                {
                    // This block runs on success, on a handled SOAP fault and on a rethrown
                    // exception alike, so the service object is disposed in each of these cases.
                    serverActivation.Dispose();
                }
                Brividor.CommonElleliaHelpers.SplashScreen.CloseForm(true);
            }
        }

        /// <summary>
        /// Nothing is written when the box is empty; None keeps the form open. Text made only of
        /// whitespace passes the length check and is stored as an empty string after trimming.
        /// </summary>
        private void UpdateRegistryAndFinish()
        {
            if (textBoxResult.Text.Length == 0)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }//end text empty
            //Ecrit la cle dans la base de registre pour etre acturalisee au prochain demarrage
            Registry.SetValue(AppEnvironment.RegistryPath, ResourceStrings2.GetString(495), textBoxResult.Text.Trim());
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }//end UpdateRegistryAndFinish()

        private void CancelButtonLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Closes a modal dialog without touching the registry.
            this.DialogResult = DialogResult.Cancel; 
        }

        private void buttonUpdateReg_Click(object sender, EventArgs e)
        {
            this.UpdateRegistryAndFinish();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resource file through ApplyResources.
        /// The code here adds only the colors, the button image and the event wiring.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationForm2));
            this.groupBox1 = new GroupBox();
            this.buttonUpdateReg = new Button();
            this.textBoxResult = new TextBox();
            this.labelInfo = new Label();
            this.buttonRegen = new Button();
            this.linkLabelCancel = new LinkLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonUpdateReg);
            this.groupBox1.Controls.Add(this.textBoxResult);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonUpdateReg
            // 
            resources.ApplyResources(this.buttonUpdateReg, "buttonUpdateReg");
            this.buttonUpdateReg.Name = "buttonUpdateReg";
            this.buttonUpdateReg.UseVisualStyleBackColor = true;
            this.buttonUpdateReg.Click += new EventHandler(this.buttonUpdateReg_Click);
            // 
            // textBoxResult
            // 
            resources.ApplyResources(this.textBoxResult, "textBoxResult");
            this.textBoxResult.Name = "textBoxResult";
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.BackColor = Color.WhiteSmoke;
            this.labelInfo.BorderStyle = BorderStyle.Fixed3D;
            this.labelInfo.ForeColor = Color.Black;
            this.labelInfo.Name = "labelInfo";
            // 
            // buttonRegen
            // 
            resources.ApplyResources(this.buttonRegen, "buttonRegen");
            this.buttonRegen.Image = ImageResources.certificate;
            this.buttonRegen.Name = "buttonRegen";
            this.buttonRegen.UseVisualStyleBackColor = true;
            this.buttonRegen.Click += new EventHandler(this.buttonRegen_Click);
            // 
            // linkLabelCancel
            // 
            resources.ApplyResources(this.linkLabelCancel, "linkLabelCancel");
            this.linkLabelCancel.Name = "linkLabelCancel";
            this.linkLabelCancel.TabStop = true;
            this.linkLabelCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.CancelButtonLinkClicked);
            // 
            // ActivationForm2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonRegen);
            this.Controls.Add(this.labelInfo);
            this.MaximizeBox = false;
            this.Name = "ActivationForm2";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
