/*
 * Manages table tab order, trial licensing and per-user settings for module templates.
 * CheckTemplateActivation reads the license owner from the registry and, through IsLicenseCorrect
 * and GetCorrectLicense, compares a hash of template name and owner with the key saved for that
 * template. A failed check offers activation through a dialog, and declining starts a one-minute
 * timer that cancels the template's form. UserCustomSettings keeps one binary-serialized object
 * per calling assembly in a file under the user's application data folder.
 */
using System;
using System.Text;

namespace Brividor.ModuleTemplateInterface
{
    /// <summary>
    /// Collection of "static" methods to help dealing with the Template Interface
    /// </summary>
    public static class Helpers
    {

        /// <summary>
        /// Shared by every table passed to SetTabOrderInTable; each call takes the next value for
        /// the panel itself.
        /// </summary>
        public static int tabIndexCounter = 0;

        public static void SetTabOrderInTable(System.Windows.Forms.TableLayoutPanel tableLayoutPanel)
        {
            tableLayoutPanel.TabIndex = tabIndexCounter++;
            int columns = tableLayoutPanel.ColumnCount;
            foreach (System.Windows.Forms.Control c in tableLayoutPanel.Controls)
            {
                System.Windows.Forms.TableLayoutPanelCellPosition pos = tableLayoutPanel.GetCellPosition(c);
                // Numbers cells row by row: with 3 columns, the control at row 1, column 2 gets 1
                // * 3 + 2 = 5.
                c.TabIndex = pos.Row * columns + pos.Column;
            }
        }

        public static bool IsTableUsed(System.Windows.Forms.TableLayoutPanel tableLayoutPanel)
        {
            foreach (System.Windows.Forms.Control c in tableLayoutPanel.Controls)
            {
                // Only combo boxes count; other controls never make the table used, and the first
                // combo with any text returns true.
                if (c is System.Windows.Forms.ComboBox)
                {
                    System.Windows.Forms.ComboBox comboTest = (c as System.Windows.Forms.ComboBox);
                    if (comboTest.Text.Length > 0)
                        return true;
                }
            }
            return false;
        }

        private static string baseRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\ExampleVendor\\DoctorsOffice";



        public static void CheckTemplateActivation(IModuleTemplate template)
        {
            // Try to see if a license owner exists
            object readLicenseOwner = Microsoft.Win32.Registry.GetValue(baseRegistryKey, "LicenseOwner", null);
            string LicenseOwner = null;
            try
            {
                // A value that is not a string makes this cast throw, so the owner stays null, as
                // it does when the value is absent.
                LicenseOwner = (string)readLicenseOwner;
            }
            // It's ok do to not have a string in the registry
            catch { }

            // With no owner the license check is skipped and only the trial timer runs.
            if (LicenseOwner == null)
            {
                StartTimer(template);
                return;
            }


            if (!IsLicenseCorrect(template.TemplateName))
                NotifyNoLicense(template);
        }

        private static void NotifyNoLicense(IModuleTemplate template)
        {
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(
                "Questo modello non è ancora stato attivato e funzionerà in modalità provvisoria per un massimo di 1 minuto. Dopo i quali sarà necessario riavviarlo. \r\n" +
                "Si desidera attivare ora il modello tramite la licenza fornita ? (Attenzione, questa è una licenza separata da quella del programma)",
                "Modello in funzionalità di prova: " + template.TemplateName,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // Asking again after a failed activation repeats the prompt until the key matches
                // or the user answers No.
                ActivateTheTemplate(template.TemplateName);
                if (!IsLicenseCorrect(template.TemplateName))
                    NotifyNoLicense(template);
            }
            else
                StartTimer(template);
            return;

        }

        private static void ActivateTheTemplate(string templateName)
        {
            TemplateActivationDialog dialog = new TemplateActivationDialog();
            dialog.Text = templateName;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an accepted dialog writes a key; the value is stored per template name and
                // is read back by IsLicenseCorrect.
                Microsoft.Win32.Registry.SetValue(baseRegistryKey + "\\Templates\\" + templateName, "LicenseKey", dialog.Activation);
            }
            dialog.Dispose();
        }

        public static object UserCustomSettings
        {
            get
            {
                System.IO.Stream s = null;
                string filePath = null;
                try
                {
                    // The file is named after the assembly that called the getter, so an assembly
                    // at Foo.dll reads Foo.dat; any failure, including a missing file or bad data,
                    // returns null.
                    filePath = string.Format("{0}\\Example_Vendor\\{1}.dat", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetCallingAssembly().Location));
                    s = System.IO.File.OpenRead(filePath);
                    return formatter.Deserialize(s);
                }
                catch
                {
                    return null;
                }
                finally
                {
                    if (s != null)
                        s.Close();
                }
            }
            set
            {
                System.IO.Stream s = null;
                try
                {
                    try
                    {
                        // First try to create the directory where to write the data
                        string directoryPath = string.Format("{0}\\Example_Vendor", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
                        // Creating the folder first lets the first save succeed; an existing
                        // folder is left as is.
                        System.IO.Directory.CreateDirectory(directoryPath);
                        
                        string filePath = string.Format("{0}\\Example_Vendor\\{1}.dat", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetCallingAssembly().Location));
                        // Create overwrites any earlier file, and errors from any step are
                        // swallowed, so a failed save is silent.
                        s = System.IO.File.Create(filePath);
                        formatter.Serialize(s, value);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    if (s != null)
                        s.Close();
                }
            }
        }

        /// <summary>
        /// Returns the corresponding enctryption that "should be" on the registry
        /// </summary>
        private static string GetCorrectLicense(string templateName, string owner)
        {
            string phrase = String.Format("Template:{0}Owner:{1}", templateName, owner);
            // Each character is paired with its mirror from the end, doubling the length: "abc"
            // becomes "acbbca".
            char[] readableString = new char[phrase.Length * 2];
            for (int i = 0; i < phrase.Length; i++)
            {
                readableString[i * 2] = phrase[i];
                readableString[i * 2 + 1] = phrase[phrase.Length - 1 - i];
            }
            return ConvertToSHA1(new string(readableString));
        }


        /// <summary>
        /// Shared by both accessors of UserCustomSettings.
        /// </summary>
        private static System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();


        private static void StartTimer(IModuleTemplate template)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Tick += new EventHandler(timer_Tick);
            // The template must be a Form, or this cast throws before the timer starts.
            t.Tag = (System.Windows.Forms.Form)template;
            // 60000 ms is one minute, after which timer_Tick runs once.
            t.Interval = 60000;
            t.Enabled = true;
            t.Start();
        }

        private static void timer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            System.Windows.Forms.Form form = (System.Windows.Forms.Form)t.Tag;
            // Stopping on the first tick makes the timer one-shot.
            t.Stop();
            if (form != null && !form.IsDisposed)
            {
                if (form.Visible)
                {
                    System.Windows.Forms.MessageBox.Show("Attenzione: tempo di prova del modello scaduto. Riavviare il modello o contattare info@vendor.example" +
                        " per informazioni sull'acquisto", "Tempo di prova scaduto", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                // Set even when the form is hidden, so a modal form closes as cancelled whenever
                // it is still alive.
                form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private static string ConvertToSHA1(string readableString)
        {
            // ASCII encoding turns non-ASCII characters of the template name or owner into '?'
            // before hashing.
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            System.Security.Cryptography.SHA1 CSPsha1 = new System.Security.Cryptography.SHA1Managed();
            // We convert the values in Base64 because the key is saved in the registry
            // we want see \ / " @ symbols we use only alphanuberic chars
            string cipherTextBase64 = Convert.ToBase64String(CSPsha1.ComputeHash(enc.GetBytes(readableString)));
            // We cannot have slashes, so we convert all strings into an URL to read the slashes
            // with + char.
            return System.Web.HttpUtility.UrlEncode(cipherTextBase64);
        }


        private static bool IsLicenseCorrect(string templateName)
        {
            // Try to see if a license owner exists
            object readLicenseOwner = Microsoft.Win32.Registry.GetValue(baseRegistryKey, "LicenseOwner", null);
            string LicenseOwner = null;
            try
            {
                LicenseOwner = (string)readLicenseOwner;
            }
            // It's ok do to not have a string in the registry
            catch { }

            // Now we read the keys
            object readKey = Microsoft.Win32.Registry.GetValue(baseRegistryKey + "\\Templates\\" + templateName, "LicenseKey", null);
            string registryKey = null;
            try
            {
                registryKey = (string)readKey;
            }
            // It's ok do to not have a string in the registry
            catch { }


            // The expected key is rebuilt each time from the owner and the name, so changing
            // either invalidates a stored key.
            string correctKey = GetCorrectLicense(templateName, LicenseOwner);

            // A missing or non-string stored key stays null and fails this comparison.
            if (correctKey != registryKey) return false;
            return true;
        }

        public static string GetVersion()
        {
            string version = "";
            try
            {
                
                System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                version = v.ToString(3);
            }
            catch
            {
                // Used if reading the executing assembly's version throws.
                version = "1.0.0";
            }
            return version;
        }
    }
}
