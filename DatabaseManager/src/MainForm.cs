/*
 * Builds its menus in code, loads the saved backup options once at construction, and sends each
 * menu command to DatabaseHelper, reporting progress in the status label. Most commands first call
 * HasServerAdminPassword, and the first call that gets a password also fills the doctor combo box.
 * The chooser and the backup option commands skip that check. One BackupOptions object is shared
 * by every backup command; its two flags are mirrored by checkable menu items and copied back only
 * in SaveBackupOptions. PerformScheduledBackup is static and loads its own options, so it runs
 * without a window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DatabaseManager
{
    using DatabaseManager.Properties;

    /// <summary>
    /// Main window of the database manager: one command for each of its forms and for each
    /// operation on the database. Every command but the chooser works on the server as sa, so
    /// the administrator password is asked once, by the first of them.
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem databaseMenuItem;
        private ToolStripMenuItem chooserMenuItem;
        private ToolStripMenuItem creationMenuItem;
        private ToolStripMenuItem duplicatePatientsMenuItem;
        private ToolStripMenuItem backupMenuItem;
        private ToolStripMenuItem backupToFolderMenuItem;
        private ToolStripMenuItem remoteBackupMenuItem;
        private ToolStripMenuItem restoreSettingsMenuItem;
        private ToolStripMenuItem backupOptionsMenuItem;
        private ToolStripMenuItem backupMediaMenuItem;
        private ToolStripMenuItem backupEncryptMenuItem;
        private ToolStripMenuItem doctorsMenuItem;
        private ToolStripMenuItem usersManagerMenuItem;
        private ToolStripMenuItem addDoctorMenuItem;
        private ToolStripMenuItem fixDoctorLoginsMenuItem;
        private ToolStripMenuItem eraseDoctorMenuItem;
        private ToolStripMenuItem priceAdjustmentMenuItem;
        private ToolStripComboBox doctorComboBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;

        /// <summary>
        /// This field is loaded in the constructor, read by the backup commands and saved by
        /// SaveBackupOptions.
        /// </summary>
        private BackupOptions backupOptions;

        public MainForm()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the menu items set below are created
            // there.
            backupOptions = BackupOptions.Load();
            // Setting Checked from code raises no Click, so this does not save the options again.
            backupMediaMenuItem.Checked = backupOptions.scheduleMedia;
            backupEncryptMenuItem.Checked = backupOptions.scheduleEncrypt;
        }

        /// <summary>
        /// The backup that 002 schedules as "DatabaseManager.exe -ScheduledBackup", with the saved
        /// backup options.
        /// </summary>
        public static string PerformScheduledBackup()
        {
            // The options are reloaded here because no form instance exists in this path. The
            // returned string holds the errors, and null means the backup succeeded.
            BackupOptions options = BackupOptions.Load();
            return DatabaseHelper.PerformAutoDatabaseBackup(options.scheduleBackupDir, options.scheduleMedia, options.scheduleEncrypt);
        }

        // Reading the property asks the password while none is given.
        private bool HasServerAdminPassword()
        {
            if (string.IsNullOrEmpty(DatabaseHelper.ServerAdminPassword)) return false;
            // The list is filled only while the combo box is empty, so a load that returns no
            // doctors is retried on the next command.
            if (doctorComboBox.Items.Count == 0) FillDoctorList();
            return true;
        }

        private void FillDoctorList()
        {
            doctorComboBox.Items.Clear();
            List<Doctor> doctors = DatabaseHelper.GetDoctors();
            // A null list means the load failed, and the combo box stays empty.
            if (doctors == null) return;
            doctorComboBox.Items.AddRange(doctors.ToArray());
            // Selecting the first entry gives the erase command a doctor to act on.
            if (doctors.Count > 0) doctorComboBox.SelectedIndex = 0;
        }

        private string ChooseFolder(string selectedPath)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = selectedPath;
            // Null stands for a cancelled dialog, and every caller returns on null.
            string folder = dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : null;
            dlg.Dispose();
            return folder;
        }

        private void chooserMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new DatabaseChooserForm()) form.ShowDialog(this);
        }

        private void creationMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            using (var form = new DatabaseCreationForm()) form.ShowDialog(this);
        }

        private void usersManagerMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            using (var form = new UsersManagerForm()) form.ShowDialog(this);
            // The list is refilled because the users manager can edit doctors.
            FillDoctorList();
        }

        private void duplicatePatientsMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            using (var form = new DuplicatePatientsFinderDialog()) form.ShowDialog(this);
        }

        private void backupMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            statusLabel.Text = Resources.BackupStartedString;
            string errors = DatabaseHelper.PerformAutoDatabaseBackup(backupOptions.scheduleBackupDir, backupOptions.scheduleMedia, backupOptions.scheduleEncrypt);
            // A null error string counts as success.
            statusLabel.Text = errors == null ? Resources.BackupCompleteString : Resources.BackupNotCompleteString;
        }

        private void backupToFolderMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            string folder = ChooseFolder(backupOptions.scheduleBackupDir);
            if (folder == null) return;
            statusLabel.Text = Resources.BackupStartedString;
            // The media files go to a Media subfolder of the chosen folder, so choosing C:\Backup
            // sends them to C:\Backup\Media.
            bool done = DatabaseHelper.BackupDatabaseAndMediaFiles(folder, folder + @"\Media", backupOptions.scheduleMedia, backupOptions.scheduleEncrypt, false);
            statusLabel.Text = done ? Resources.BackupCompleteString : Resources.BackupNotCompleteString;
        }

        private void remoteBackupMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            statusLabel.Text = Resources.BackupStartedString;
            statusLabel.Text = DatabaseHelper.GetRemoteBackup() ? Resources.BackupCompleteString : Resources.BackupNotCompleteString;
        }

        private void restoreSettingsMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            string folder = ChooseFolder(backupOptions.scheduleBackupDir);
            if (folder == null) return;
            statusLabel.Text = Resources.RestoreBackupString;
            // Only success replaces the status text; when this returns false the restore message
            // stays.
            if (DatabaseHelper.RestoreSettingsFromBackup(folder)) statusLabel.Text = Resources.RestoreCompleteString;
        }

        private void backupOptionsMenuItem_Click(object sender, EventArgs e)
        {
            string folder = ChooseFolder(backupOptions.scheduleBackupDir);
            if (folder == null) return;
            // Only the local options change here. SaveBackupOptions also rereads both check items
            // before saving.
            backupOptions.scheduleBackupDir = folder;
            SaveBackupOptions();
        }

        private void backupFlagMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item before Click fires, so the new state is
            // what gets saved.
            SaveBackupOptions();
        }

        private void SaveBackupOptions()
        {
            backupOptions.scheduleMedia = backupMediaMenuItem.Checked;
            backupOptions.scheduleEncrypt = backupEncryptMenuItem.Checked;
            backupOptions.Save();
            statusLabel.Text = Resources.ChangesOkString;
        }

        private void addDoctorMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            Doctor doctor = new Doctor();
            // With 3 doctors counted, the new doctor gets index 4.
            doctor.doctorIndex = DatabaseHelper.DoctorCount + 1;
            using (var dlg = new DoctorDetailsDialog(doctor, DatabaseHelper.GetDoctors()))
            {
                // Cancelling either dialog returns before anything is written to the database.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
            }
            string password;
            using (var dlg = new ChangePasswordDialog(Resources.PleaseInsertNewPasswordString))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                password = dlg.Password;
            }
            if (DatabaseHelper.AddSecondaryDoctor(doctor, password))
            {
                // The cached users are reloaded because adding a doctor also adds its login.
                DatabaseHelper.GetUsers();
                FillDoctorList();
                statusLabel.Text = Resources.ActionCompletedString;
            }
        }

        private void fixDoctorLoginsMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            using (var dlg = new ChangePasswordDialog(Resources.PleaseInsertNewPasswordString))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                statusLabel.Text = Resources.SyncClientsString;
                // The status text is set before the call, since the call keeps the window busy
                // until it ends.
                DatabaseHelper.FixDoctorLogins(dlg.Password);
            }
            // This runs only when the dialog was confirmed, because a cancel returns from inside
            // the using block.
            DatabaseHelper.GetUsers();
            statusLabel.Text = Resources.UserSyncCompleteString;
        }

        private void eraseDoctorMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            Doctor doctor = doctorComboBox.SelectedItem as Doctor;
            if (doctor == null) return;
            // The doctor's full name is the dialog caption, and any answer but Yes stops before
            // erasing.
            if (MessageBox.Show(Resources.EraseDoctorWarningString, doctor.FullName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            DatabaseHelper.EraseAllDoctorData(doctor.doctorIndex, true, true, true, true, true);
            statusLabel.Text = Resources.ActionCompletedString;
        }

        private void priceAdjustmentMenuItem_Click(object sender, EventArgs e)
        {
            if (!HasServerAdminPassword()) return;
            DatabaseHelper.BulkTaskListPriceAdjustment();
        }

        private ToolStripMenuItem AddItem(ToolStripMenuItem menu, string text, EventHandler onClick)
        {
            // The item has no image, and it is appended so that the call order sets the menu
            // order.
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, onClick);
            menu.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Separators split the Database menu into choose/create, backup/restore and
        /// scheduled-backup groups, and the combo box sits on the menu strip beside the two menus.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.databaseMenuItem = new System.Windows.Forms.ToolStripMenuItem("Database");
            this.doctorsMenuItem = new System.Windows.Forms.ToolStripMenuItem(Resources.AllDoctorsString);
            this.doctorComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // databaseMenuItem
            // 
            this.chooserMenuItem = AddItem(databaseMenuItem, "Scelta database", chooserMenuItem_Click);
            this.creationMenuItem = AddItem(databaseMenuItem, "Creazione database", creationMenuItem_Click);
            this.duplicatePatientsMenuItem = AddItem(databaseMenuItem, "Fix Duplicate Patients", duplicatePatientsMenuItem_Click);
            this.databaseMenuItem.DropDownItems.Add(new ToolStripSeparator());
            this.backupMenuItem = AddItem(databaseMenuItem, "Backup", backupMenuItem_Click);
            this.backupToFolderMenuItem = AddItem(databaseMenuItem, "Backup...", backupToFolderMenuItem_Click);
            this.remoteBackupMenuItem = AddItem(databaseMenuItem, "Backup remoto", remoteBackupMenuItem_Click);
            this.restoreSettingsMenuItem = AddItem(databaseMenuItem, "Restore...", restoreSettingsMenuItem_Click);
            this.databaseMenuItem.DropDownItems.Add(new ToolStripSeparator());
            this.backupOptionsMenuItem = AddItem(databaseMenuItem, "Backup programmato...", backupOptionsMenuItem_Click);
            this.backupMediaMenuItem = AddItem(databaseMenuItem, "Backup media", backupFlagMenuItem_Click);
            this.backupMediaMenuItem.CheckOnClick = true;
            this.backupEncryptMenuItem = AddItem(databaseMenuItem, Resources.CryptographyString, backupFlagMenuItem_Click);
            this.backupEncryptMenuItem.CheckOnClick = true;
            // 
            // doctorsMenuItem
            // 
            this.usersManagerMenuItem = AddItem(doctorsMenuItem, Resources.ClientUsersManagementString1, usersManagerMenuItem_Click);
            this.addDoctorMenuItem = AddItem(doctorsMenuItem, "Aggiungi medico", addDoctorMenuItem_Click);
            this.fixDoctorLoginsMenuItem = AddItem(doctorsMenuItem, "Login medici", fixDoctorLoginsMenuItem_Click);
            this.priceAdjustmentMenuItem = AddItem(doctorsMenuItem, "Variazione prezzi e compensi", priceAdjustmentMenuItem_Click);
            this.eraseDoctorMenuItem = AddItem(doctorsMenuItem, "Cancella medico", eraseDoctorMenuItem_Click);
            // 
            // doctorComboBox
            // 
            this.doctorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doctorComboBox.Name = "doctorComboBox";
            this.doctorComboBox.Size = new System.Drawing.Size(200, 23);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.databaseMenuItem, this.doctorsMenuItem, this.doctorComboBox });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(484, 27);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.Add(this.statusLabel);
            this.statusStrip.Location = new System.Drawing.Point(0, 99);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(484, 22);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 121);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = Resources.String1;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
