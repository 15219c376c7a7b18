/*
 * Lets the user point the program at either a local database directory or a remote database
 * computer, and remembers recent choices. The constructor reads the current settings from
 * DatabaseHelper and the saved Options, then picks local or remote mode. commitButton_Click
 * applies that mode through ChangeLocalDatabase or ChangeRemoteDatabase and, when advanced is
 * checked, also sets the port and SSL. Progress messages go to SetStatus, and the recent lists are
 * written back by Options.Save when the form closes. Options keeps its two lists as XML in a file
 * under the local application data folder.
 */
using Brividor.VelriTra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Xml.Serialization;

namespace DatabaseManager
{
    public partial class DatabaseChooserForm : Form
    {
        public DatabaseChooserForm()
        {
            InitializeComponent();

            LogHelper.LogMe("Chooser Form started");

            doctorCount = DatabaseHelper.DoctorCount ;

            isServer = DatabaseHelper.IsServer;
            databaseComputer = DatabaseHelper.GetDatabaseComputer();
            // Both port boxes start with the same stored port; NumericUpDown throws if the value
            // is outside the 1 to 100000 range set in the designer.
            portNumericUpDownClient.Value = portNumericUpDownServer.Value = DatabaseHelper.GetSqlServerPort();
            // Replaces the default Options from the field initializer; Load falls back to empty
            // lists if the file is missing or unreadable.
            options = Options.Load();
            remoteDatabaseComputerComboBox.Items.Clear();
            remoteDatabaseComputerComboBox.Items.AddRange(options.recentComputers.ToArray());
            localDatabaseDirectoryComboBox.Items.Clear();
            localDatabaseDirectoryComboBox.Items.AddRange(options.recentDirectories.ToArray());
            string directoryPath=null;
            // There are three start modes. A non-server machine is forced into remote mode with
            // local mode disabled. A server whose database computer is this machine starts in
            // local mode. A server pointing elsewhere starts in remote mode.
            if (!isServer)
            {
                remoteDatabaseRadioButton.Checked = true;
                localDatabaseDirectoryComboBox.Text = null;
                localDatabaseRadioButton.Enabled = false;
                remoteDatabaseComputerComboBox.Text = databaseComputer;
            }
            else if (IsLocalComputer(databaseComputer))
            {
                localServerOnStart = true;
                localDatabaseRadioButton.Checked = true;
                directoryPath =(string) Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, "DatabaseDirectory", null);
                if (string.IsNullOrEmpty(directoryPath))
                {
                    MessageBox.Show(Properties.Resources.String13);
                    // A form cannot close itself from its constructor, so closing is deferred to
                    // the Load event; the directory text below is still set, possibly to null.
                    this.Load += delegate { this.Close(); };
                }
                localDatabaseDirectoryComboBox.Text=directoryPath;
            }
            else
            {
                remoteDatabaseRadioButton.Checked = true;
                remoteDatabaseComputerComboBox.Text = databaseComputer;
            }
        }

        private bool IsLocalComputer(string databaseComputer)
        {
            string computerName = System.Net.Dns.GetHostName();
            if (String.Compare(databaseComputer, computerName, true) == 0) return true;
            if (String.Compare(databaseComputer, "localhost", true) == 0) return true;
            if (String.Compare(databaseComputer, "127.0.0.1",true) == 0) return true;
            return false;
        }

        public void SetStatus(string text)
        {
            // Appends a line, then puts the caret at the end and scrolls so the newest line is
            // visible.
            statusTextBox.Text += text + "\r\n";
            statusTextBox.Select(statusTextBox.Text.Length, 0);
            statusTextBox.ScrollToCaret();
        }

        private void ChangeRemoteDatabase()
        {
            // The helper gets the new computer, with this form as its second argument, before the
            // field and the recent list are updated.
            DatabaseHelper.SetNewDatabaseComputer(remoteDatabaseComputerComboBox.Text, this);
            databaseComputer = remoteDatabaseComputerComboBox.Text;
            // Contains is case-sensitive, so the same name typed in a different case is stored
            // twice.
            if(!options.recentComputers.Contains(databaseComputer))options.recentComputers.Add(databaseComputer);
            if(options.recentComputers.Count >= 10)options.recentComputers.RemoveAt(9);
            SetStatus(Properties.Resources.String14);
        }
        private void ChangeLocalDatabase()
        {
            string localDirectory = localDatabaseDirectoryComboBox.Text;
            // Read before ChangeDatabase so the helper is told which kind of server was in use
            // before the switch.
            bool wasUsingLocalServer = DatabaseHelper.IsUsingLocalServer;
            // The directory must contain MedicalCabinet.mdf; otherwise a message is shown and
            // nothing is changed.
            if (File.Exists(localDirectory + "\\MedicalCabinet.mdf"))
            {
                try
                {
                    DatabaseHelper.ChangeDatabase(localDirectory, wasUsingLocalServer);
                    // The media folder is the Media subfolder of the chosen directory, so
                    // "D:\Data" gives "D:\Data\Media".
                    DatabaseHelper.SetMediaDatabaseFolder(localDirectory + "\\Media");
                }
                catch(Exception ex)
                {
                    LogHelper.LogMe("Error: " + ex.Message);
                    MessageBox.Show(ex.Message, Properties.Resources.String15);
                    return;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.String16);
                return;
            }
                     
            // This runs only when ChangeDatabase succeeded, so the local address is stored after
            // the switch. A missing MedicalCabinet.mdf or a failed change returns before this
            // point.
            string databaseComputer = "127.0.0.1";
            DatabaseHelper.SetNewDatabaseComputer(databaseComputer,this);
            this.databaseComputer = databaseComputer;
            SetStatus(Properties.Resources.String17);
        }

        private void commitButton_Click(object sender, EventArgs e)
        {
            if (localDatabaseRadioButton.Checked)
            {
                SetStatus(Properties.Resources.String21);
                // The directory joins the recent list before the change is attempted, so it is
                // kept even when ChangeLocalDatabase rejects it or fails.
                if (!options.recentDirectories.Contains(localDatabaseDirectoryComboBox.Text)) options.recentDirectories.Add(localDatabaseDirectoryComboBox.Text);
                if (options.recentDirectories.Count >= 10) options.recentDirectories.RemoveAt(9);
                // The admin password prompt comes before the local change is tried.
                DatabaseHelper.AskServerAdminPassword();
                ChangeLocalDatabase();
            }
            else
            {
                SetStatus(Properties.Resources.String22);
                ChangeRemoteDatabase();
            }
            // Port and SSL are applied only when advanced is checked. Local mode sets the
            // server-side port (flag true); remote mode sets the client port (flag false) and the
            // SSL flag.
            if (advancedCheckBox.Checked)
            {
                if (localDatabaseRadioButton.Checked)
                    DatabaseHelper.SetSqlServerPort((int)portNumericUpDownServer.Value, true);
                else
                {
                    DatabaseHelper.SetSqlServerPort((int)portNumericUpDownClient.Value, false);
                    DatabaseHelper.SetSSLInConnection(sslCheckBox.Checked);
                }
            }
            //otherwise the port remains unchanged

            commitButton.Enabled =false;
            // The commit button is disabled once a commit has run, so each opening of the form
            // commits at most once. This final status is shown even when ChangeLocalDatabase
            // returned early.
            SetStatus(Properties.Resources.String24);
        }

        private void localDatabaseBrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = false;
            dlg.Description = Properties.Resources.String25;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Uses the same MedicalCabinet.mdf check as ChangeLocalDatabase; a folder without
                // that file leaves the combo text unchanged.
                if (File.Exists(dlg.SelectedPath + "\\MedicalCabinet.mdf"))
                {
                    localDatabaseDirectoryComboBox.Text = dlg.SelectedPath;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.String16);
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Neither radio handler reads Checked; each one shows its own group and highlights its own
        /// button whenever it fires.
        /// </summary>
        private void localDatabaseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            remoteDatabaseGroupBox.Visible = false;
            localDatabaseGroupBox.Visible = true;
            localDatabaseRadioButton.BackColor = SystemColors.ControlLightLight;
            remoteDatabaseRadioButton.BackColor = SystemColors.Control;
        }

        private void remoteDatabaseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            remoteDatabaseGroupBox.Visible = true;
            localDatabaseGroupBox.Visible = false;
            localDatabaseRadioButton.BackColor = SystemColors.Control;
            remoteDatabaseRadioButton.BackColor = SystemColors.ControlLightLight;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DatabaseChooserForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Recent lists are saved only here, so choices persist only through a normal close;
            // the result of Save is ignored.
            options.Save();   
        }

        private void DatabaseChooserForm_Load(object sender, EventArgs e)
        {

        }

        private void advancedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox shows or hides both advanced panels together.
            advPanel.Visible = advPanel2.Visible = advancedCheckBox.Checked;
        }

        bool isServer = false;
        bool localServerOnStart = false;
        int doctorCount = 1;
        string databaseComputer = "";
        private Options options = new Options();
    }
    /// <summary>
    /// XmlSerializer writes and reads back the two public list fields.
    /// </summary>
    [Serializable]
    public class Options
    {
        /// <summary>
        /// Any exception while opening or deserializing yields fresh empty Options; the finally
        /// block closes the stream if it was opened.
        /// </summary>
        public static Options Load()
        {
            string applicationDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Zalvazo Dordalin\\DoctorsOffice";
            FileStream s = null;
            try
            {
                s = File.OpenRead(applicationDir + "\\DBChooser.cfg");
                Options newVar = (Options)serializer.Deserialize(s);
                return newVar;
            }
            catch
            {
                return new Options();
            }
            finally
            {
                if (s != null) s.Close();
            }
        }
        /// <summary>
        /// File.Create overwrites an existing file. Any failure, such as a missing folder, returns
        /// false instead of throwing.
        /// </summary>
        public bool Save()
        {
            string applicationDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Zalvazo Dordalin\\DoctorsOffice";
            FileStream s = null;
            try
            {
                s = File.Create(applicationDir + "\\DBChooser.cfg");
                serializer.Serialize(s, this);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (s != null) s.Close();
            }
        }
        /// <summary>
        /// A single serializer, built once for the type, is shared by Load and Save.
        /// </summary>
        static XmlSerializer serializer = new XmlSerializer(typeof(Options));
        public List<string> recentDirectories = new List<string>();
        public List<string> recentComputers = new List<string>();
    }
}
