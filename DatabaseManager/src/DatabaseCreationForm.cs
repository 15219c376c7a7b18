/*
 * Creates a new MedicalCabinet database in a folder the user picks, with one login and one Doctors
 * row per doctor that DatabaseHelper returns. The create button runs CreateNewDB, which prepares
 * the folders, detaches any attached database of that name, fills placeholders in the creation
 * script resource and runs it as one batch, then runs a separate script for each further doctor.
 * The folder text box is read-only, so its value comes only from ChooseDBFolder, which both the
 * browse button and CreateNewDB call.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data.Sql;


using Microsoft.Win32;

namespace DatabaseManager
{
    using DatabaseManager.Properties;

	public class DatabaseCreationForm : Form
	{
		private GroupBox localDatabaseGroupBox;
		private Button localDatabaseBrowseButton;
		private TextBox localDatabaseDirectoryTextBox;
		private PictureBox pictureBox2;
		private PictureBox pictureBox1;
		private Button button4;
		private Button button1;
		private Label label1;
		private PictureBox pictureBox3;
		private CheckBox unicodeCheckBox;
		private int doctorCount = 1;
		private System.ComponentModel.IContainer components = null;

		public DatabaseCreationForm()
		{
			InitializeComponent();
			LogHelper.LogMe("Creation form started");
			doctorCount = DatabaseHelper.DoctorCount;
		}

		private void button4_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The button is disabled and relabelled, and DoEvents lets the UI repaint before the
			// long blocking database work starts.
			button1.Enabled = false;
			button1.Text = Resources.PleaseWaitString;
			Application.DoEvents();
			if (CreateNewDB())
			{
				// After a successful creation the button is hidden so the database cannot be
				// created twice; on failure it stays visible and is enabled again, so the user can
				// retry.
				button1.Visible = false;
			}
			button1.Enabled = true;
			Application.DoEvents();
		}

		private bool CreateNewDB()
		{
			string DatabaseFolder = localDatabaseDirectoryTextBox.Text;
			// If no folder was chosen yet, the picker is shown; cancelling it leaves the box empty
			// and creation stops with false.
			if (string.IsNullOrEmpty(DatabaseFolder))
			{
				ChooseDBFolder();
				DatabaseFolder = localDatabaseDirectoryTextBox.Text;
				if (string.IsNullOrEmpty(DatabaseFolder)) return false;
			}
			
			Directory.CreateDirectory(DatabaseFolder);
			Helpers.SetFolderPermissions(DatabaseFolder);

			DatabaseHelper.UncompressDirectory(DatabaseFolder);
			// Creation stops if the folder could not be made or already holds a
			// MedicalCabinet.mdf, so an existing data file is not reused.
			if (!Directory.Exists(DatabaseFolder) || File.Exists(DatabaseFolder + "\\MedicalCabinet.mdf"))
			{
				System.Windows.Forms.MessageBox.Show(Resources.String26, Resources.String27);
				return false;
			}
			List<Doctor> doctors = DatabaseHelper.GetDoctors();
			// A null or empty doctor list stops creation before anything is detached, because the
			// script needs at least doctors[0].
			if (doctors == null || doctors.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(Resources.String28 + "  - Nessun medico trovato !");
				LogHelper.LogMe("No doctor");
				return false;
			}
			try
			{
				// The batch is split by GO. It switches to master and sets the database read-only
				// WITH ROLLBACK IMMEDIATE to end open transactions, then detaches it. Any
				// exception aborts creation.
				string detachscript = "USE master\r\nGO\r\nALTER DATABASE MedicalCabinet SET READ_ONLY WITH ROLLBACK IMMEDIATE\r\nGO\r\nsp_detach_db 'MedicalCabinet'\r\n";
				DatabaseHelper.PerformSQLQuery(detachscript, false, false, true);
			}
			catch(Exception exc)
			{
				LogHelper.LogMe("Can't detach old database Database: " + exc.Message);
				MessageBox.Show(Resources.String28, "Avvertimento");
				return false;
			}
			// The first doctor is numbered 1, and doctor i in the list later gets i + 1.
			int DoctorNumber = 1;
			string MediaFolder = DatabaseFolder + "\\Media";
			Directory.CreateDirectory(DatabaseFolder);
			Directory.CreateDirectory(MediaFolder);
			Helpers.SetFolderPermissions(DatabaseFolder);
			Helpers.SetFolderPermissions(MediaFolder);

			if (!Directory.Exists(MediaFolder))
			{
				System.Windows.Forms.MessageBox.Show(Resources.String29);
				return false;
			}
			string query = Resources.DatabaseCreation;
			Doctor doctor = doctors[0];
			string doctorLogin = doctor.FullName;
			// The bracketed placeholder is replaced first, with ] doubled for a bracketed
			// identifier. The bare placeholder is then replaced with ' doubled for string
			// literals. In the other order, the bare pattern would also match inside the brackets.
			// For example, O'Neil] gives [O'Neil]]] and 'O''Neil]'.
			query = Regex.Replace(query, @"\[°FirstDoctorLogin°\]", "[" + doctorLogin.Replace("]", "]]") + "]");
			query = Regex.Replace(query, @"°FirstDoctorLogin°", doctorLogin.Replace("'", "''"));
			query = Regex.Replace(query, @"°D_Password°", "default");

			query = Regex.Replace(query, @"\[°SecretaryLogin°\]", "[" + Resources.SecretaryString + "]");
			query = Regex.Replace(query, @"°SecretaryLogin°", Resources.SecretaryString.Replace("'", "''"));
			query = Regex.Replace(query, @"°S_Password°", "default");

			query = Regex.Replace(query, @"\[°AdminLogin°\]", "[" + Resources.AdminString + "]");
			query = Regex.Replace(query, @"°AdminLogin°", Resources.AdminString.Replace("'", "''"));
			query = Regex.Replace(query, @"°A_Password°", "default");

			query = Regex.Replace(query, @"°MedicalCabinetDatabasePath°", DatabaseFolder.Replace("'", "''"));
			// The view scripts are appended before the optional Unicode rewrite so it covers them
			// too, while the INSERT is appended afterwards and is untouched.
			query += DatabaseHelper.CreateViewsScriptForZero();
			query += DatabaseHelper.CreateViewsScript(DoctorNumber);
			if (unicodeCheckBox.Checked)
			{
				query = DatabaseHelper.ReplaceTextUnicodeFields(query);
			}
			// Because this is true, the {4} value is 0 in both inserts. Doctor 1 therefore gets
			// VALUES(1, ..., 1, 0, 0, 0).
			bool addFirstDoctor = true;
			query += string.Format(
@"
GO
INSERT INTO Doctors (DoctorIndex, Title, Surname, [Name], PrestationQueuesIndex, BillsIndex, ScheduleColoursIndex, WarehouseItemsIndex) VALUES({0}, '{1}', '{2}', '{3}', {0}, {4}, 0, 0)", DoctorNumber, DatabaseHelper.EscapeSQLString(doctor.title), DatabaseHelper.EscapeSQLString(doctor.surname), DatabaseHelper.EscapeSQLString(doctor.name), addFirstDoctor ? 0 : DoctorNumber);
			try
			{
				string builtinAdmins = @"[Builtin\Administrators]";
				// The login name returned for this fixed SID replaces the bracketed name in the
				// script. If the lookup throws or returns empty, that is only logged and the
				// script keeps the literal name.
				string localizedAdminQuery = "select suser_sname(0x01020000000000052000000020020000)";
				var localizedBuiltinAdminsObj = DatabaseHelper.PerformSQLQuery(localizedAdminQuery, true, false, true);
				string localizedBuiltinAdmins = (string)localizedBuiltinAdminsObj;
				LogHelper.LogMe(string.Format("Localized BUILTIN\\Administrators: {0}", localizedBuiltinAdmins));
				if (!string.IsNullOrEmpty(localizedBuiltinAdmins))
				{
					query = query.Replace(builtinAdmins, @"[" + localizedBuiltinAdmins + "]");
				}
			}
			catch(Exception exc)
			{
				LogHelper.LogMe("Error while getting localized builtin\\admin: " + exc.Message);
			}

			try
			{
				DatabaseHelper.PerformSQLQuery(query, false, false, true);
				// The registry keeps the folder only after the main script ran without an
				// exception.
				Microsoft.Win32.Registry.SetValue(Helpers.baseRegistryKey + "\\", "DatabaseDirectory", DatabaseFolder);
			}
			catch(Exception exc)
			{
				LogHelper.LogMe("Error while creating database: " + exc.Message);
				System.Windows.Forms.MessageBox.Show(exc.Message, Resources.String8);
				return false;
			}

			// For example, the third doctor (i = 2) gets number 3, objects suffixed "_3" and
			// DoctorIndex 3. A failure is shown and logged, but the loop goes on to the next
			// doctor.
			for (int i = 1; i < doctors.Count; i++)
			{
				DoctorNumber = (i + 1);

				string query2 = Resources.SecondDoctor;
				string align_policy_index = DoctorNumber.ToString();
				doctor = doctors[i];
				doctorLogin = doctor.FullName;
				query2 = Regex.Replace(query2, @"\[°SecondDoctorLogin°\]", "[" + doctorLogin.Replace("]", "]]") + "]");
				query2 = Regex.Replace(query2, @"°SecondDoctorLogin°", doctorLogin.Replace("'", "''"));
				query2 = Regex.Replace(query2, @"°SecondaryObject°", "_" + DoctorNumber.ToString());
				query2 = Regex.Replace(query2, @"°DoctorIndex°", align_policy_index);
				query2 += DatabaseHelper.CreateViewsScript(DoctorNumber);
				if (unicodeCheckBox.Checked)
				{
					query2 = DatabaseHelper.ReplaceTextUnicodeFields(query2);
				}
				query2 += string.Format(
@"
GO
INSERT INTO Doctors (DoctorIndex, Title, Surname, [Name], PrestationQueuesIndex, BillsIndex, ScheduleColoursIndex, WarehouseItemsIndex) VALUES({0}, '{1}', '{2}', '{3}', {0}, {4}, 0, 0)", 
DoctorNumber, DatabaseHelper.EscapeSQLString(doctor.title), DatabaseHelper.EscapeSQLString(doctor.surname), DatabaseHelper.EscapeSQLString(doctor.name), addFirstDoctor ? 0 : DoctorNumber);
				try
				{
					DatabaseHelper.PerformSQLQuery(query2, false, false, true);
				}
				catch (Exception exc)
				{
					LogHelper.LogMe("Error while creating secondary users: " + exc.Message);
					System.Windows.Forms.MessageBox.Show(exc.Message, Resources.String8);
				}
			}
			// These steps run even if some doctor scripts failed above.
			DatabaseHelper.InsertHolidays();
			DatabaseHelper.UpdateSecurityRoles();
			System.Windows.Forms.MessageBox.Show(Resources.String24);
			// True is returned even if some doctor scripts failed, because those failures were
			// already reported.
			return true;
		}

		private void localDatabaseBrowseButton_Click(object sender, EventArgs e)
		{
			ChooseDBFolder();
		}

		private void ChooseDBFolder()
		{
			FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
			folderBrowserDialog1.Description = Resources.String30;
			// Only an OK result changes the text, so cancelling keeps any folder chosen earlier.
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				localDatabaseDirectoryTextBox.Text = folderBrowserDialog1.SelectedPath;
			}
			folderBrowserDialog1.Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Autogenerated code

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseCreationForm));
			localDatabaseGroupBox = new GroupBox();
			localDatabaseBrowseButton = new Button();
			localDatabaseDirectoryTextBox = new TextBox();
			pictureBox2 = new PictureBox();
			pictureBox1 = new PictureBox();
			button4 = new Button();
			button1 = new Button();
			label1 = new Label();
			pictureBox3 = new PictureBox();
			unicodeCheckBox = new CheckBox();
			localDatabaseGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
			this.SuspendLayout();
			//
			// localDatabaseGroupBox
			//
			this.localDatabaseGroupBox.Controls.Add(this.localDatabaseBrowseButton);
			this.localDatabaseGroupBox.Controls.Add(this.localDatabaseDirectoryTextBox);
			resources.ApplyResources(this.localDatabaseGroupBox, "localDatabaseGroupBox");
			this.localDatabaseGroupBox.Name = "localDatabaseGroupBox";
			this.localDatabaseGroupBox.TabStop = false;
			//
			// localDatabaseBrowseButton
			//
			resources.ApplyResources(this.localDatabaseBrowseButton, "localDatabaseBrowseButton");
			this.localDatabaseBrowseButton.Name = "localDatabaseBrowseButton";
			this.localDatabaseBrowseButton.UseVisualStyleBackColor = true;
			this.localDatabaseBrowseButton.Click += new System.EventHandler(this.localDatabaseBrowseButton_Click);
			//
			// localDatabaseDirectoryTextBox
			//
			resources.ApplyResources(this.localDatabaseDirectoryTextBox, "localDatabaseDirectoryTextBox");
			this.localDatabaseDirectoryTextBox.Name = "localDatabaseDirectoryTextBox";
			this.localDatabaseDirectoryTextBox.ReadOnly = true;
			//
			// pictureBox2
			//
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Image = global::DatabaseManager.Properties.Resources.do2014;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			//
			// pictureBox1
			//
			this.pictureBox1.Image = global::DatabaseManager.Properties.Resources.data_new;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			//
			// button4
			//
			resources.ApplyResources(this.button4, "button4");
			this.button4.Name = "button4";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			//
			// button1
			//
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// label1
			//
			this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.DarkRed;
			this.label1.Name = "label1";
			//
			// pictureBox3
			//
			this.pictureBox3.Image = global::DatabaseManager.Properties.Resources.information21;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			//
			// unicodeCheckBox
			//
			resources.ApplyResources(this.unicodeCheckBox, "unicodeCheckBox");
			this.unicodeCheckBox.Name = "unicodeCheckBox";
			this.unicodeCheckBox.UseVisualStyleBackColor = true;
			//
			// DatabaseCreationForm
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.unicodeCheckBox);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.localDatabaseGroupBox);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.button4);
			this.MaximizeBox = false;
			this.Name = "DatabaseCreationForm";
			localDatabaseGroupBox.ResumeLayout(false);
			localDatabaseGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
