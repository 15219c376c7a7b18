/*
 * Manages user accounts and doctor records through DatabaseHelper in a two-tab dialog whose tab
 * control and top radio buttons mirror each other, with the acceptEvents flag stopping their
 * change handlers from re-triggering one another. On the users tab, three mode radio buttons
 * decide which users RefreshUserList loads into userComboBox and which action doItButton runs:
 * password change, rename or permissions. On the doctors tab, edits made in a dialog stay pending
 * until doItButton saves the doctor, replaces its fee period, optionally renames the doctor's
 * login and removes it from groups, then reloads both lists. A toolbar menu exports doctors to
 * comma-separated text and imports them back by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static DatabaseManager.Helpers;
using static System.Windows.Forms.MessageBoxButtons;
using static System.Windows.Forms.MessageBoxIcon;

namespace DatabaseManager
{
    using DatabaseManager.Properties;

    public class UsersManagerForm : Form
    {
        PictureBox pictureBox2;
        Label label1;
        TextBox pwTextBox;
        ComboBox userComboBox;
        Button doItButton;
        Button button1;
        ErrorProvider errorProvider1;
        PictureBox pictureBox1;
        GroupBox groupBox2;
        Label label4;
        TextBox nameTextBox;
        GroupBox groupBox3;
        Label label6;
        RadioButton renameRadioButton;
        RadioButton changePwRadioButton;
        Label label2;
        Label label3;
        GroupBox groupBox1;
        CheckBox checkBox1;
        Label label5;
        TextBox pwTextBox2;
        TabControl tabControl1;
        TabPage doctorsTabPage;
        TabPage usersTabPage;
        RadioButton doctorsRadioButton;
        RadioButton usersRadioButton;
        GroupBox groupBox4;
        GroupBox groupBox5;
        Label label7;
        RadioButton permissionsRadioButton;
        Panel panel1;
        GroupBox permissionsGroupBox;
        GroupBox passwordGroupBox;
        ImageList imageList1;
        ComboBox docComboBox;
        GroupBox groupBox7;
        CheckBox docPwCheckBox;
        TextBox docPwTextBox1;
        Label label13;
        Label docAutoUserLabel1;
        PictureBox pictureBox3;
        CheckBox disableCheckBox;
        ToolStrip toolStrip1;
        ToolStripDropDownButton toolStripDropDownButton1;
        ToolStripMenuItem exportDoctorsAndUsersListToolStripMenuItem;
        Panel panel2;
        ToolStripMenuItem importDoctorsAndUsersListToolStripMenuItem;
        ListView doctorDetailsListView;
        ColumnHeader columnHeader1;
        ColumnHeader columnHeader2;
        Button editDoctorButton;
        Label label8;
        CheckedListBox permissionsCheckedListBox;
        Label label10;
        Label docAutoUserLabel2;
        CheckBox removeFromGroupsCheckBox;
        Button findDoctorButton;

        string baseKeyWithSlash = baseRegistryKey + "\\";

        /// <summary>
        /// Preset entries are placeholders in userComboBox and are recognised by reference, not by
        /// name. The admin preset's doctorIndex of int.MaxValue keeps it out of the collective
        /// branch of ChangePassword, which requires doctorIndex 0.
        /// </summary>
        User serverAdminUserPreset = new User();
        User allSecretariesPreset = new User();
        User allDoctorsPreset = new User();
        User allAdminsPreset = new User();
        /// <summary>
        /// Set after the edit dialog returns OK. Cleared by doItButton and by any change of doctor
        /// selection. While it is set, entering docComboBox only shows a warning.
        /// </summary>
        bool pendingDoctorChanges = false;

        /// <summary>
        /// Filled by FillDoctorList. It is also passed to DoctorDetailsDialog and searched by
        /// findDoctorButton.
        /// </summary>
        List<Doctor> doctors = new List<Doctor>();
        /// <summary>
        /// Re-entrancy guard. Changing tabControl1.SelectedIndex from a radio handler raises
        /// tabControl1_SelectedIndexChanged, which would set the radio again; with the flag false,
        /// that nested call returns at once.
        /// </summary>
        bool acceptEvents = true;

        IContainer components = null;

        /// <summary>
        /// The presets must be built before RefreshUserList, because the designer leaves
        /// changePwRadioButton checked and that mode adds them. Setting renameRadioButton last
        /// raises its CheckedChanged handler, which reloads the list in rename mode, so the form
        /// opens in rename mode.
        /// </summary>
        public UsersManagerForm()
        {
            InitializeComponent();

            serverAdminUserPreset.name = $"_{Resources.AdministratorString}";
            serverAdminUserPreset.doctorIndex = int.MaxValue;
            serverAdminUserPreset.userType = UserType.Admin;

            allSecretariesPreset.name = $"_{Resources.AllSecreteriesString}";
            allSecretariesPreset.doctorIndex = 0;
            allSecretariesPreset.userType = UserType.Secretary;

            allDoctorsPreset.name = $"_{Resources.AllDoctorsString}";
            allDoctorsPreset.doctorIndex = 0;
            allDoctorsPreset.userType = UserType.Doctor;

            allAdminsPreset.name = $"_{Resources.AllAdminsString}";
            allAdminsPreset.doctorIndex = 0;
            allAdminsPreset.userType = UserType.Admin;

            label7.BackColor = label4.BackColor = label6.BackColor = Color.Gainsboro;
            label7.BorderStyle = label4.BorderStyle = label6.BorderStyle = BorderStyle.FixedSingle;

            // Overrides the FixedSingle border set in InitializeComponent.
            MaximizeBox = MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            RefreshUserList();

            FillDoctorList();

            renameRadioButton.Checked = true;
        }

        /// <summary>
        /// Reloads users from the database, then fills the combo according to the checked mode. A
        /// null Users list returns early and leaves the previous items in place. Any exception,
        /// such as setting SelectedIndex 0 on an empty rename list, is shown on errorProvider1
        /// instead of propagating.
        /// </summary>
        void RefreshUserList()
        {
            try
            {
                DatabaseHelper.GetUsers();

                if (DatabaseHelper.Users == null) return;

                userComboBox.Items.Clear();

                // Password mode offers the real admin, the three collective presets and every
                // user.
                if (changePwRadioButton.Checked)
                {
                    this.userComboBox.Items.Add(this.serverAdminUserPreset);
                    this.userComboBox.Items.Add(this.allSecretariesPreset);
                    this.userComboBox.Items.Add(this.allDoctorsPreset);
                    this.userComboBox.Items.Add(this.allAdminsPreset);

                    this.userComboBox.Items.AddRange(DatabaseHelper.Users.ToArray());
                }
                else if (renameRadioButton.Checked)
                {
                    // Rename mode lists only secretary and admin users; doctor logins are renamed
                    // from the doctors tab.
                    this.userComboBox.Items.AddRange(DatabaseHelper.SecretaryUsers.ToArray());
                    this.userComboBox.Items.AddRange(DatabaseHelper.AdminUsers.ToArray());
                }
                else if (permissionsRadioButton.Checked)
                {
                    // Permissions mode offers the collective presets but not the server admin.
                    this.userComboBox.Items.Add(this.allSecretariesPreset);
                    this.userComboBox.Items.Add(this.allDoctorsPreset);
                    this.userComboBox.Items.Add(this.allAdminsPreset);
                    this.userComboBox.Items.AddRange(DatabaseHelper.SecretaryUsers.ToArray());
                    this.userComboBox.Items.AddRange(DatabaseHelper.DoctorUsers.ToArray());
                    this.userComboBox.Items.AddRange(DatabaseHelper.AdminUsers.ToArray());
                }

                // Raises userComboBox_SelectedIndexChanged, which loads checkboxes in permissions
                // mode. Because the combo is Sorted, index 0 is the first item in sort order, not
                // the first one added.
                userComboBox.SelectedIndex = 0;
                this.nameTextBox.Text = "";
                this.pwTextBox.Text = pwTextBox2.Text = "";
            }
            catch (Exception ex)
            {
                errorProvider1.SetError(userComboBox, $"Error: {ex.Message}");
            }
        }

        /// <summary>
        /// The confirmation check applies only while passwordGroupBox is visible, which covers
        /// password and rename modes. The three modes come from exclusive radio buttons, so exactly
        /// one action runs.
        /// </summary>
        void PerformUserManagement()
        {
            if (this.passwordGroupBox.Visible &&
                this.pwTextBox2.Text != this.pwTextBox.Text)
            {
                errorProvider1.SetError(pwTextBox2, "Not matching !");
                return;
            }

            if (this.permissionsRadioButton.Checked)
                ChangePermissions();

            if (this.changePwRadioButton.Checked)
                ChangePassword();
            else if (this.renameRadioButton.Checked)
            {
                if (ApplyUserRenaming())
                    RefreshUserList();
            }
        }

        /// <summary>
        /// Checks box i from element i of the stored array. An array with more elements than the
        /// nine list items makes SetItemChecked throw. A null result leaves the previous checks
        /// untouched and returns false.
        /// </summary>
        bool FillPermissions(User user)
        {
            var userPermissions = DatabaseHelper.GetPermissions(user.name);

            if (userPermissions == null) return false;

            for (int i = 0; i < userPermissions.Length; i++)
            {
                permissionsCheckedListBox.SetItemChecked(i, userPermissions[i]);
            }

            return true;
        }

        /// <summary>
        /// Reads the checked list into an array in item order, so position i of the array always
        /// means list item i.
        /// </summary>
        bool ChangePermissions()
        {
            errorProvider1.Clear();

            var selectedUser = ((User)userComboBox.SelectedItem);

            if (selectedUser == serverAdminUserPreset)
            {
                this.errorProvider1.SetError(this.userComboBox, "Amministratore");
                return false;
            }

            bool[] userNewPermissions = new bool[this.permissionsCheckedListBox.Items.Count];
            for (int i = 0; i < userNewPermissions.Length; i++)
            {
                userNewPermissions[i] = this.permissionsCheckedListBox.GetItemChecked(i);
            }

            // An id of 0 is treated as a collective entry. For example, with allDoctorsPreset
            // selected, every Doctor-type user gets the same array. Answering No after a failure
            // stops the loop and returns false, and users updated before the failure keep their
            // new permissions.
            if (selectedUser.id == 0)
            {
                foreach (User user in DatabaseHelper.Users)
                {
                    if (user.userType != selectedUser.userType) continue;
                    try
                    {
                        DatabaseHelper.SetPermissions(user, userNewPermissions);
                    }
                    catch (Exception exc)
                    {
                        if (MessageBox.Show($"ERRORE: {exc.Message}\r\nContinuare ?", "Error",
                            YesNo, Hand) == DialogResult.No)
                            return false;
                    }

                }
                MessageBox.Show(Resources.ChangesOkString);
                return true;
            }

            try
            {
                // SetPermissions reports success through its return value; the confirmation
                // appears only when it returns true.
                var done = DatabaseHelper.SetPermissions(selectedUser, userNewPermissions);
                if (done)
                    MessageBox.Show(Resources.ChangesOkString);
                return done;
            }
            catch (Exception exc)
            {
                MessageBox.Show($"ERRORE: {exc.Message}", "Error", OK, Hand);
                return false;
            }

        }

        /// <summary>
        /// Validation runs in this order: empty name, empty password, invalid characters, name
        /// already taken, then the database rename with the typed password. The in-memory name
        /// changes only after the database call succeeds, and the caller then reloads the list.
        /// </summary>
        bool ApplyUserRenaming()
        {
            var selectedUser = ((User)userComboBox.SelectedItem);
            var oldUserName = selectedUser.name;
            var newUserName = nameTextBox.Text;


            if (nameTextBox.Text.Length == 0)
            {
                errorProvider1.SetError(nameTextBox, "No name");
                return false;
            }

            if (pwTextBox.Text.Length == 0)
            {
                errorProvider1.SetError(pwTextBox, "No password");
                return false;
            }

            if (!DatabaseHelper.IsTextAlphaAndNumbers(nameTextBox.Text, true))
            {
                errorProvider1.SetError(nameTextBox, Resources.InvalidCharString);
                return false;
            }

            // Entries that share the selected user's doctorIndex are ignored. For example,
            // renaming to "abc" clashes with an existing "ABC" at doctorIndex 5 when the selected
            // user has doctorIndex 3, but not when that entry also has doctorIndex 3.
            if (UserExists(nameTextBox.Text, selectedUser.doctorIndex))
            {
                errorProvider1.SetError(nameTextBox, "Il nome è già in uso");
                return false;
            }
            if (!DatabaseHelper.RenameUserInDB(oldUserName, selectedUser.doctorIndex,
                newUserName, this.pwTextBox.Text, selectedUser.userType))
                return false;

            selectedUser.name = newUserName;

            MessageBox.Show(Resources.DoneNameChangingString);

            return true;
        }

        /// <summary>
        /// Compares case-insensitively through ToUpper, and only against items currently in
        /// userComboBox. The result therefore depends on which mode last filled the combo,
        /// including when the doctors tab calls it.
        /// </summary>
        bool UserExists(string userName, int dontCheckDoctorIndex)
        {
            foreach (var cbItem in userComboBox.Items)
            {
                var pair = (User)cbItem;

                if (pair.name.ToUpper() == userName.ToUpper() &&
                    pair.doctorIndex != dontCheckDoctorIndex)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Every password needs at least 6 characters. For the admin preset, the database login
        /// "sa" is used instead of the preset's display name.
        /// </summary>
        void ChangePassword()
        {
            string newPassword =  pwTextBox.Text;

            errorProvider1.Clear();

            var selectedUser = ((User)userComboBox.SelectedItem);
            var userName = selectedUser.name;

            if (newPassword.Length < 6)
            {
                errorProvider1.SetError(pwTextBox, "Password troppo corta - Password is too short");
                return;
            }

            if (selectedUser == serverAdminUserPreset)
            {
                userName = "sa";
                var pwPolicy = false;
                var pwNums = false;
                var pwUpper = false;
                // Any letter that is not uppercase counts toward the lowercase requirement. For
                // example, "abcdef" fails for lack of an uppercase letter and a digit, while
                // "Abcde1" passes.
                foreach (var ch in newPassword)
                {
                    if (char.IsLetter(ch))
                    {
                        if (char.IsUpper(ch)) pwUpper = true;
                        else pwPolicy = true;
                    }
                    if (char.IsDigit(ch)) pwNums = true;
                }

                if (!(pwNums && pwPolicy && pwUpper))
                {
                    errorProvider1.SetError(pwTextBox, Resources.PwErrorString);
                    return;
                }

            }

            // The collective branch needs both doctorIndex 0 and a reference match with one of the
            // three presets. An exception from one ChangeUserPassword call ends the loop and
            // propagates, and users already changed keep the new password.
            var collectivePresets = new[] { allSecretariesPreset, allDoctorsPreset, allAdminsPreset };

            if (selectedUser.doctorIndex == 0 &&
                Array.IndexOf(collectivePresets, selectedUser) != -1)
            {
                foreach (var user in DatabaseHelper.Users)
                {
                    if (user.userType != selectedUser.userType) continue;
                    DatabaseHelper.ChangeUserPassword(user.name, pwTextBox.Text);
                }
            }
            else
            {
                DatabaseHelper.ChangeUserPassword(userName, pwTextBox.Text);
            }

            MessageBox.Show(Resources.DonePasswordChangeString, "Password change - Cambio password");
        }

        bool IsAdminSelected()
        {
            return (User)userComboBox.SelectedItem == serverAdminUserPreset;
        }

        /// <summary>
        /// Only permissions mode reacts to a selection change; the other modes read the selection
        /// when doItButton is pressed.
        /// </summary>
        void UserSelectionChanged()
        {
            if (permissionsRadioButton.Checked)
            {
                FillPermissions((User)userComboBox.SelectedItem);
            }
        }

        /// <summary>
        /// Each mode switch raises the handlers of both the unchecked and the checked button. The
        /// early return makes only the newly checked mode reload the list.
        /// </summary>
        void changePwRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!changePwRadioButton.Checked) return;

            label2.Visible = nameTextBox.Visible = false;
            passwordGroupBox.Visible = true;
            permissionsGroupBox.Visible = false;
            changePwRadioButton.BackColor = Color.LightBlue;
            renameRadioButton.BackColor = permissionsRadioButton.BackColor = SystemColors.Control;

            RefreshUserList();
        }

        void renameRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!renameRadioButton.Checked) return;
            label2.Visible = nameTextBox.Visible = true;
            passwordGroupBox.Visible = true;
            permissionsGroupBox.Visible = false;
            renameRadioButton.BackColor = Color.LightBlue;
            changePwRadioButton.BackColor = permissionsRadioButton.BackColor = SystemColors.Control;

            RefreshUserList();
        }

        /// <summary>
        /// Hiding passwordGroupBox also makes PerformUserManagement skip the password confirmation
        /// check.
        /// </summary>
        void permissionsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!permissionsRadioButton.Checked) return;

            label2.Visible = nameTextBox.Visible = false;
            passwordGroupBox.Visible = false;
            permissionsGroupBox.Visible = true;
            permissionsRadioButton.BackColor = Color.LightBlue;
            changePwRadioButton.BackColor = renameRadioButton.BackColor = SystemColors.Control;

            RefreshUserList();
        }

        void userComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserSelectionChanged();
        }

        /// <summary>
        /// Reveals or masks both password fields together.
        /// </summary>
        void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            pwTextBox.UseSystemPasswordChar = pwTextBox2.UseSystemPasswordChar =
                !checkBox1.Checked;
        }

        /// <summary>
        /// Resets the group-removal option and reloads doctors. If GetDoctors returns null, the
        /// combo is left empty. Sorting is applied after AddRange, and selecting index 0 raises
        /// docComboBox_SelectedIndexChanged, which fills the details and clears the pending flag.
        /// </summary>
        void FillDoctorList()
        {
            removeFromGroupsCheckBox.Checked = false; //di default non deve essere cancellato

            this.docComboBox.Items.Clear();

            doctors = DatabaseHelper.GetDoctors();
            if (doctors == null) return;

            this.docComboBox.Items.AddRange(doctors.ToArray());
            docComboBox.Sorted = true;
            docComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Despite its name, docRenameCheckBox is a computed flag. It is true when groupBox7 is
        /// showing and docAutoUserLabel1 holds a stored old full name that differs from the current
        /// one. The label doubles as storage for the old name that AutoRenameDocUser needs.
        /// </summary>
        bool PerformDoctorManagement()
        {
            var doc = docComboBox.SelectedItem as Doctor;

            //la checkbox che rinomina l'utente corrispondente mediante label
            var docAutoLabelText = docAutoUserLabel1.Text;
            var docRenameCheckBox = groupBox7.Visible && (!string.IsNullOrEmpty(docAutoLabelText) && docAutoLabelText != doc.FullName);

            if (docRenameCheckBox)
            {
                var autoDocUserName = GetAutoDoctorUser();
                if (docPwTextBox1.Text.Length == 0)
                {
                    
                    errorProvider1.SetError(docPwTextBox1, "Inserire password");
                    return false;
                }

                // Checks the generated login against the user combo, skipping entries that share
                // this doctor's index.
                if(UserExists(autoDocUserName, doc.doctorIndex))
                {
                    errorProvider1.SetError(docAutoUserLabel1, "Il nome è già in uso");
                    return false;
                }
            }
            
            if (!ApplyDoctorChanges())
            {
                MessageBox.Show("Error");
                return false;
            }

            // Replaces the fee period from now to twenty years ahead, using the fee fields held on
            // the in-memory doctor object.
            DatabaseHelper.ReplaceFeesPeriod(doc.doctorIndex, DateTime.Now, DateTime.Now.AddYears(20),
                doc.FeeMethod, doc.HourlyAmount, doc.FestiveSurcharge, doc.DoctorFeeUsesVAT);

            if (docRenameCheckBox) AutoRenameDocUser(docAutoLabelText);

            if (removeFromGroupsCheckBox.Checked)
            {
                DatabaseHelper.RemoveFromDoctorGroup(doc);
            }

            MessageBox.Show("Cambiamento effettuato con successo");
            // Reloading resets the selection to the first doctor and unchecks
            // removeFromGroupsCheckBox.
            FillDoctorList();
            RefreshUserList();
            return true;
        }

        /// <summary>
        /// Copies the disable checkbox onto the combo's doctor object itself before saving, so the
        /// in-memory item changes even if ModifyDoctorInDB fails.
        /// </summary>
        bool ApplyDoctorChanges()
        {
            var doc = docComboBox.SelectedItem as Doctor;
            doc.disabled = disableCheckBox.Checked;

            if (!DatabaseHelper.ModifyDoctorInDB(doc))
                return false;

            return true;
        }

        string GetAutoSecretaryUser()
        {
            var doc = docComboBox.SelectedItem as Doctor;
            return string.Format("{0} {1} {2}", Resources.SecretaryString, doc.surname, doc.name);
        }

        /// <summary>
        /// Builds the login name as "title surname name" with outer spaces trimmed. With an empty
        /// title, " X Y" becomes "X Y"; an empty middle field still leaves a double space.
        /// </summary>
        string GetAutoDoctorUser()
        {
            var doc = docComboBox.SelectedItem as Doctor;
            return string.Format("{0} {1} {2}", doc.title, doc.surname, doc.name).Trim();
        }

        private void docPwCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            docPwTextBox1.UseSystemPasswordChar = !docPwCheckBox.Checked;
        }

        /// <summary>
        /// Returns the first Doctor-type user with the given index from DatabaseHelper.Users, or
        /// null when there is none.
        /// </summary>
        private User GetDoctorUser(int doctorIndex)
        {
            foreach (var user in DatabaseHelper.Users)
            {
                if (user.doctorIndex == doctorIndex && user.userType == UserType.Doctor)
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the rename box, keeping the old full name in docAutoUserLabel1 and the new login
        /// in docAutoUserLabel2. It also changes the cached user's name before any database rename.
        /// If no doctor user exists, the null dereference is caught and label1 shows "Error".
        /// </summary>
        void RebuildDocAutoUsers(string oldFullName)
        {
            groupBox7.Visible = true;
            try
            {
                var doctor = (Doctor)docComboBox.SelectedItem;

                //ricostruiamo il nome medico                
                var docUser = GetDoctorUser(doctor.doctorIndex);
                docUser.name = GetAutoDoctorUser();

                docAutoUserLabel1.Text = oldFullName;
                docAutoUserLabel2.Text = docUser.name;
            }
            catch
            {
                docAutoUserLabel1.Text = "Error";
            }
        }

        /// <summary>
        /// Renames the doctor login from oldName to the generated name, using the password typed in
        /// the doctors tab. Exceptions are shown in a message box and make the method return false.
        /// </summary>
        bool AutoRenameDocUser(string oldName)
        {
            try
            {
                var doctor = (Doctor)docComboBox.SelectedItem;

                //ricostruiamo il nome medico                
                var docUser = GetDoctorUser(doctor.doctorIndex);
                docUser.name = GetAutoDoctorUser();

                //qui renominiamo l'utente medico
                DatabaseHelper.RenameUserInDB(oldName, doctor.doctorIndex, docUser.name, docPwTextBox1.Text, UserType.Doctor);

                MessageBox.Show(Resources.DoneNameChangingString);
                return true;
            }
            catch(Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Also raised when code assigns SelectedItem. Any pending state and the rename box are
        /// dropped whenever the selection changes.
        /// </summary>
        private void docComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var doctor = (Doctor)docComboBox.SelectedItem;
            pendingDoctorChanges = false;

            SetDoctorDetails(doctor);
            groupBox7.Visible = false;
        }

        /// <summary>
        /// Rebuilds the two-column list as label and value rows.
        /// </summary>
        void SetDoctorDetails(Doctor doctor)
        {
            doctorDetailsListView.Items.Clear();

            doctorDetailsListView.Items.Add("#").SubItems.Add(doctor.doctorIndex.ToString());
            var colourRow = doctorDetailsListView.Items.Add("Colore");
            // Without this line the subitem would take the row's style, and the doctor's colour
            // would not show.
            colourRow.UseItemStyleForSubItems = false;
            colourRow.SubItems.Add("").BackColor = doctor.colour;
            doctorDetailsListView.Items.Add(Resources.TitleString).SubItems.Add(doctor.title);
            doctorDetailsListView.Items.Add(Resources.SurnameString).SubItems.Add(doctor.surname);
            doctorDetailsListView.Items.Add(Resources.NameString).SubItems.Add(doctor.name);
            doctorDetailsListView.Items.Add(Resources.ProfessionString).SubItems.Add(doctor.profession);
            doctorDetailsListView.Items.Add(Resources.SexString).SubItems.Add(doctor.SexLetter.ToString());
            doctorDetailsListView.Items.Add(Resources.BirthDateString).SubItems.Add(doctor.birthDate.ToShortDateString());
            doctorDetailsListView.Items.Add(Resources.BirthPlaceString).SubItems.Add(doctor.birthPlace);
            doctorDetailsListView.Items.Add(Resources.AddressString).SubItems.Add(doctor.FullAddressOneLine);
            doctorDetailsListView.Items.Add(Resources.PhoneString).SubItems.Add(doctor.phone);
            doctorDetailsListView.Items.Add(Resources.MobileString).SubItems.Add(doctor.mobile);
            doctorDetailsListView.Items.Add(Resources.EmailString).SubItems.Add(doctor.email);
            doctorDetailsListView.Items.Add(Resources.TaxID1String).SubItems.Add(doctor.taxID1);
            doctorDetailsListView.Items.Add(Resources.TaxID2String).SubItems.Add(doctor.taxID2);
            
            string notes = null;
            // Joins multi-line notes into one row; null notes give an empty cell.
            if (doctor.notes != null) notes = doctor.notes.Replace("\r\n", " -- ");
            doctorDetailsListView.Items.Add(Resources.NotesString).SubItems.Add(notes);
            
            disableCheckBox.Checked = doctor.disabled;
        }

        /// <summary>
        /// Writes one line per doctor as title,surname,name,FullName. The text is built before the
        /// dialog opens, and fields are not quoted, so the import reads only the first three
        /// comma-separated fields of each line.
        /// </summary>
        void ExportDoctorsAndUsers()
        {
            var doctors = DatabaseHelper.GetDoctors();

            var toWrite = "";
            foreach (Doctor doc in doctors)
            {
                toWrite +=$"{doc.title},{doc.surname},{doc.name},{doc.FullName}\r\n";
            }

            var sf = new SaveFileDialog();
            sf.Title = "File da salvare";
            sf.DefaultExt = "txt";
            sf.Filter = "File di testo|*.txt|Tutti i files|*.*";

            if (sf.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(sf.FileName, toWrite);
            }

            sf.Dispose();
        }

        /// <summary>
        /// The order is: notice, file choice, default password (cancelling returns without
        /// changes), then read the lines. Line i updates the doctor at position i of GetDoctors,
        /// and extra lines are ignored; for example, 5 lines and 3 doctors update 3.
        /// </summary>
        void importDoctorsAndUsers()
        {
            MessageBox.Show(Resources.ImportDoctorsString);

            var of = new OpenFileDialog();
            of.DefaultExt = "txt";
            of.Filter = "File di testo|*.txt|Tutti i files|*.*";
            of.Title = "File da importare";

            if (of.ShowDialog() == DialogResult.OK)
            {
                var changePwDialog = new ChangePasswordDialog("Password predefinita per gli utenti importati");
                if (changePwDialog.ShowDialog() != DialogResult.OK)
                {
                    changePwDialog.Dispose();
                    return;
                }
                var defPwd = changePwDialog.Password;
                changePwDialog.Dispose();

                var doctorsArray = File.ReadAllLines(of.FileName);
                
                try
                {
                    var docCount = DatabaseHelper.GetDoctors();
                    var counter = 0;
                    foreach (var line in doctorsArray)
                    {
                        var doc = counter < docCount.Count ? docCount[counter] : null;
                        if (doc == null)
                        {
                            break;
                        }

                        var lineArray = line.Split(',');
                        Doctor newDoc = new Doctor();
                        // The saved index is the position plus one, not the existing doctor's own
                        // index. Only disabled and colour are copied from the existing record;
                        // other fields keep the new object's defaults.
                        newDoc.doctorIndex = counter + 1;
                        newDoc.title = lineArray[0];
                        newDoc.surname = lineArray[1];
                        newDoc.name = lineArray[2];
                        newDoc.disabled = doc.disabled;
                        newDoc.colour = doc.colour;

                        //aggiorniamo il medico
                        DatabaseHelper.ModifyDoctorInDB(newDoc);

                        //rinominiamo l'utente medico associato
                        DatabaseHelper.RenameUserInDB(doc.FullName, newDoc.doctorIndex, newDoc.FullName, defPwd, UserType.Doctor);
                 
                        counter++;
                    }
                }
                catch(Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }

                FillDoctorList();
                RefreshUserList();

                MessageBox.Show("Importazione Completata. ");
            }

            of.Dispose();
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears the pending flag and the warning icon before dispatching on the top radio
        /// buttons.
        /// </summary>
        void doItButton_Click(object sender, EventArgs e)
        {
            pendingDoctorChanges = false;
            doItButton.Image = null;
            errorProvider1.Clear();

            if (this.usersRadioButton.Checked)
                PerformUserManagement();
            else if (doctorsRadioButton.Checked)
            {
                PerformDoctorManagement();
            }
        }

        /// <summary>
        /// Doctors maps to tab 0 and users to tab 1. The guard keeps the resulting tab change from
        /// setting the radio button back.
        /// </summary>
        void doctorsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!acceptEvents) return;

            acceptEvents = false;
            tabControl1.SelectedIndex = 0;
            acceptEvents = true;
        }

        void usersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!acceptEvents) return;

            acceptEvents = false;
            tabControl1.SelectedIndex = 1;
            acceptEvents = true;
        }

        void dataRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!acceptEvents) return;

            acceptEvents = false;
            tabControl1.SelectedIndex = 2;
            acceptEvents = true;
        }

        /// <summary>
        /// Maps the tab back to its radio button. Tab indexes other than 0 and 1 change nothing.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!acceptEvents) return;

            acceptEvents = false;
            if (tabControl1.SelectedIndex == 0) 
                doctorsRadioButton.Checked = true;
            else if (tabControl1.SelectedIndex == 1) 
                usersRadioButton.Checked = true;
            acceptEvents = true;
        }

        private void UsersManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        void exportDoctorsAndUsersListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportDoctorsAndUsers();
        }

        void importDoctorsAndUsersListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            importDoctorsAndUsers();
        }

        /// <summary>
        /// Keeps the old full name so a name change can be detected after the dialog returns.
        /// </summary>
        private void editDoctorButton_Click(object sender, EventArgs e)
        {
            Doctor doctor = (Doctor)docComboBox.SelectedItem;
            string oldFullName = doctor.FullName;
            DoctorDetailsDialog dlg = new DoctorDetailsDialog(doctor, doctors);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                doctor = dlg.Doctor;

                //questo è un sistema quanto meno bislacco per ricaricare una riga modificata
                //in ogni caso i medici sono pochi e questo giro non porta via alcun tempo
                var counter = docComboBox.SelectedIndex;
                
                // Replacing the item at the same position makes the combo show the dialog's doctor
                // object, which may be a different instance.
                docComboBox.Items.RemoveAt(counter);
                docComboBox.Items.Insert(counter, doctor);
                // Assigning the selection fires docComboBox_SelectedIndexChanged, which clears
                // pendingDoctorChanges and hides groupBox7. That is why the flag is set afterwards
                // and the rename box is rebuilt last.
                docComboBox.SelectedItem = doctor;

                doItButton.Image = Resources.warning;
                pendingDoctorChanges = true; //non è detto che le modifiche siano salvate
                doItButton.Focus();

                if (doctor.FullName != oldFullName)
                {
                    RebuildDocAutoUsers(oldFullName);
                }

            }

            dlg.Dispose();
        }

        private void docAutoUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            groupBox7.Visible = true;
        }

        /// <summary>
        /// Selects the first doctor, in list order, whose full name contains the input
        /// case-insensitively. No match leaves the selection unchanged, and empty input matches the
        /// first doctor.
        /// </summary>
        private void findDoctorButton_Click(object sender, EventArgs e)
        {
            Brividor.VelriTra.SimpleTextInputDialog searchDialog = new Brividor.VelriTra.SimpleTextInputDialog("Ricerca Medico", "Introdurre parte del nome o cognome da ricercare", null);

            if (searchDialog.ShowDialog() == DialogResult.OK)
            {
                var doc = doctors.Find(d => { return d.FullName.ToUpper().Contains(searchDialog.TextInput.ToUpper()); });
                if (doc != null) docComboBox.SelectedItem = doc;
            }
            searchDialog.Dispose();
        }

        /// <summary>
        /// Only warns; focus and selection still proceed.
        /// </summary>
        private void docComboBox_Enter(object sender, EventArgs e)
        {
            if (pendingDoctorChanges)
            {
                MessageBox.Show("Attenzione, premere il pulsante di conferma per eseguire le modifiche, prima di selezionare un altro Medico");
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns errorProvider1 and imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout starts with changePwRadioButton and doctorsRadioButton checked and
        /// tab 0 selected. The nine permission items, loaded from resources, define the array
        /// positions that FillPermissions and ChangePermissions use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsersManagerForm));
            this.pictureBox2 = new PictureBox();
            this.renameRadioButton = new RadioButton();
            this.changePwRadioButton = new RadioButton();
            this.label1 = new Label();
            this.nameTextBox = new TextBox();
            this.pwTextBox = new TextBox();
            this.userComboBox = new ComboBox();
            this.doItButton = new Button();
            this.button1 = new Button();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.pictureBox1 = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.label4 = new Label();
            this.groupBox3 = new GroupBox();
            this.label6 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.checkBox1 = new CheckBox();
            this.label5 = new Label();
            this.pwTextBox2 = new TextBox();
            this.tabControl1 = new TabControl();
            this.doctorsTabPage = new TabPage();
            this.groupBox7 = new GroupBox();
            this.label10 = new Label();
            this.docAutoUserLabel2 = new Label();
            this.docAutoUserLabel1 = new Label();
            this.docPwCheckBox = new CheckBox();
            this.docPwTextBox1 = new TextBox();
            this.label13 = new Label();
            this.groupBox4 = new GroupBox();
            this.findDoctorButton = new Button();
            this.removeFromGroupsCheckBox = new CheckBox();
            this.label8 = new Label();
            this.disableCheckBox = new CheckBox();
            this.editDoctorButton = new Button();
            this.doctorDetailsListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.pictureBox3 = new PictureBox();
            this.docComboBox = new ComboBox();
            this.usersTabPage = new TabPage();
            this.permissionsGroupBox = new GroupBox();
            this.permissionsCheckedListBox = new CheckedListBox();
            this.passwordGroupBox = new GroupBox();
            this.panel1 = new Panel();
            this.groupBox5 = new GroupBox();
            this.label7 = new Label();
            this.permissionsRadioButton = new RadioButton();
            this.imageList1 = new ImageList(this.components);
            this.doctorsRadioButton = new RadioButton();
            this.usersRadioButton = new RadioButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.exportDoctorsAndUsersListToolStripMenuItem = new ToolStripMenuItem();
            this.importDoctorsAndUsersListToolStripMenuItem = new ToolStripMenuItem();
            this.panel2 = new Panel();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.doctorsTabPage.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.usersTabPage.SuspendLayout();
            this.permissionsGroupBox.SuspendLayout();
            this.passwordGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox2.Image = Resources.do2014;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // renameRadioButton
            // 
            resources.ApplyResources(this.renameRadioButton, "renameRadioButton");
            this.renameRadioButton.Image = Resources.user1_information;
            this.renameRadioButton.Name = "renameRadioButton";
            this.renameRadioButton.UseVisualStyleBackColor = true;
            this.renameRadioButton.CheckedChanged += new EventHandler(this.renameRadioButton_CheckedChanged);
            // 
            // changePwRadioButton
            // 
            resources.ApplyResources(this.changePwRadioButton, "changePwRadioButton");
            this.changePwRadioButton.Checked = true;
            this.changePwRadioButton.Image = Resources.user1_lock;
            this.changePwRadioButton.Name = "changePwRadioButton";
            this.changePwRadioButton.TabStop = true;
            this.changePwRadioButton.UseVisualStyleBackColor = true;
            this.changePwRadioButton.CheckedChanged += new EventHandler(this.changePwRadioButton_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // pwTextBox
            // 
            resources.ApplyResources(this.pwTextBox, "pwTextBox");
            this.pwTextBox.Name = "pwTextBox";
            this.pwTextBox.UseSystemPasswordChar = true;
            // 
            // userComboBox
            // 
            this.userComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.userComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.userComboBox, "userComboBox");
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.Sorted = true;
            this.userComboBox.SelectedIndexChanged += new EventHandler(this.userComboBox_SelectedIndexChanged);
            // 
            // doItButton
            // 
            resources.ApplyResources(this.doItButton, "doItButton");
            this.doItButton.Name = "doItButton";
            this.doItButton.UseVisualStyleBackColor = true;
            this.doItButton.Click += new EventHandler(this.doItButton_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Image = Resources.server_lock1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.WhiteSmoke;
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Name = "label4";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.WhiteSmoke;
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.userComboBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pwTextBox2
            // 
            resources.ApplyResources(this.pwTextBox2, "pwTextBox2");
            this.pwTextBox2.Name = "pwTextBox2";
            this.pwTextBox2.UseSystemPasswordChar = true;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.doctorsTabPage);
            this.tabControl1.Controls.Add(this.usersTabPage);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // doctorsTabPage
            // 
            this.doctorsTabPage.Controls.Add(this.groupBox7);
            this.doctorsTabPage.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.doctorsTabPage, "doctorsTabPage");
            this.doctorsTabPage.Name = "doctorsTabPage";
            this.doctorsTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.docAutoUserLabel2);
            this.groupBox7.Controls.Add(this.docAutoUserLabel1);
            this.groupBox7.Controls.Add(this.docPwCheckBox);
            this.groupBox7.Controls.Add(this.docPwTextBox1);
            this.groupBox7.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // docAutoUserLabel2
            // 
            this.docAutoUserLabel2.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.docAutoUserLabel2, "docAutoUserLabel2");
            this.docAutoUserLabel2.Name = "docAutoUserLabel2";
            // 
            // docAutoUserLabel1
            // 
            this.docAutoUserLabel1.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.docAutoUserLabel1, "docAutoUserLabel1");
            this.docAutoUserLabel1.Name = "docAutoUserLabel1";
            // 
            // docPwCheckBox
            // 
            resources.ApplyResources(this.docPwCheckBox, "docPwCheckBox");
            this.docPwCheckBox.Name = "docPwCheckBox";
            this.docPwCheckBox.UseVisualStyleBackColor = true;
            this.docPwCheckBox.CheckedChanged += new EventHandler(this.docPwCheckBox_CheckedChanged);
            // 
            // docPwTextBox1
            // 
            resources.ApplyResources(this.docPwTextBox1, "docPwTextBox1");
            this.docPwTextBox1.Name = "docPwTextBox1";
            this.docPwTextBox1.UseSystemPasswordChar = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.findDoctorButton);
            this.groupBox4.Controls.Add(this.removeFromGroupsCheckBox);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.disableCheckBox);
            this.groupBox4.Controls.Add(this.editDoctorButton);
            this.groupBox4.Controls.Add(this.doctorDetailsListView);
            this.groupBox4.Controls.Add(this.pictureBox3);
            this.groupBox4.Controls.Add(this.docComboBox);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // findDoctorButton
            // 
            resources.ApplyResources(this.findDoctorButton, "findDoctorButton");
            this.findDoctorButton.Image = Resources.view;
            this.findDoctorButton.Name = "findDoctorButton";
            this.findDoctorButton.UseVisualStyleBackColor = true;
            this.findDoctorButton.Click += new EventHandler(this.findDoctorButton_Click);
            // 
            // removeFromGroupsCheckBox
            // 
            resources.ApplyResources(this.removeFromGroupsCheckBox, "removeFromGroupsCheckBox");
            this.removeFromGroupsCheckBox.Name = "removeFromGroupsCheckBox";
            this.removeFromGroupsCheckBox.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // disableCheckBox
            // 
            resources.ApplyResources(this.disableCheckBox, "disableCheckBox");
            this.disableCheckBox.Name = "disableCheckBox";
            this.disableCheckBox.UseVisualStyleBackColor = true;
            // 
            // editDoctorButton
            // 
            this.editDoctorButton.Image = Resources.edit;
            resources.ApplyResources(this.editDoctorButton, "editDoctorButton");
            this.editDoctorButton.Name = "editDoctorButton";
            this.editDoctorButton.UseVisualStyleBackColor = true;
            this.editDoctorButton.Click += new EventHandler(this.editDoctorButton_Click);
            // 
            // doctorDetailsListView
            // 
            this.doctorDetailsListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.doctorDetailsListView.GridLines = true;
            this.doctorDetailsListView.HeaderStyle = ColumnHeaderStyle.None;
            resources.ApplyResources(this.doctorDetailsListView, "doctorDetailsListView");
            this.doctorDetailsListView.Name = "doctorDetailsListView";
            this.doctorDetailsListView.UseCompatibleStateImageBehavior = false;
            this.doctorDetailsListView.View = View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Resources.doctor1;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // docComboBox
            // 
            this.docComboBox.DropDownHeight = 260;
            this.docComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.docComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.docComboBox, "docComboBox");
            this.docComboBox.Name = "docComboBox";
            this.docComboBox.SelectedIndexChanged += new EventHandler(this.docComboBox_SelectedIndexChanged);
            this.docComboBox.Enter += new EventHandler(this.docComboBox_Enter);
            // 
            // usersTabPage
            // 
            this.usersTabPage.Controls.Add(this.permissionsGroupBox);
            this.usersTabPage.Controls.Add(this.passwordGroupBox);
            this.usersTabPage.Controls.Add(this.groupBox1);
            this.usersTabPage.Controls.Add(this.panel1);
            resources.ApplyResources(this.usersTabPage, "usersTabPage");
            this.usersTabPage.Name = "usersTabPage";
            this.usersTabPage.UseVisualStyleBackColor = true;
            // 
            // permissionsGroupBox
            // 
            this.permissionsGroupBox.Controls.Add(this.permissionsCheckedListBox);
            resources.ApplyResources(this.permissionsGroupBox, "permissionsGroupBox");
            this.permissionsGroupBox.Name = "permissionsGroupBox";
            this.permissionsGroupBox.TabStop = false;
            // 
            // permissionsCheckedListBox
            // 
            this.permissionsCheckedListBox.CheckOnClick = true;
            this.permissionsCheckedListBox.FormattingEnabled = true;
            this.permissionsCheckedListBox.Items.AddRange(new object[] {
            resources.GetString("permissionsCheckedListBox.Items"),
            resources.GetString("permissionsCheckedListBox.Items1"),
            resources.GetString("permissionsCheckedListBox.Items2"),
            resources.GetString("permissionsCheckedListBox.Items3"),
            resources.GetString("permissionsCheckedListBox.Items4"),
            resources.GetString("permissionsCheckedListBox.Items5"),
            resources.GetString("permissionsCheckedListBox.Items6"),
            resources.GetString("permissionsCheckedListBox.Items7"),
            resources.GetString("permissionsCheckedListBox.Items8")});
            resources.ApplyResources(this.permissionsCheckedListBox, "permissionsCheckedListBox");
            this.permissionsCheckedListBox.Name = "permissionsCheckedListBox";
            // 
            // passwordGroupBox
            // 
            this.passwordGroupBox.Controls.Add(this.nameTextBox);
            this.passwordGroupBox.Controls.Add(this.label2);
            this.passwordGroupBox.Controls.Add(this.checkBox1);
            this.passwordGroupBox.Controls.Add(this.pwTextBox);
            this.passwordGroupBox.Controls.Add(this.label5);
            this.passwordGroupBox.Controls.Add(this.label3);
            this.passwordGroupBox.Controls.Add(this.pwTextBox2);
            resources.ApplyResources(this.passwordGroupBox, "passwordGroupBox");
            this.passwordGroupBox.Name = "passwordGroupBox";
            this.passwordGroupBox.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.changePwRadioButton);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.renameRadioButton);
            this.panel1.Controls.Add(this.permissionsRadioButton);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.WhiteSmoke;
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Name = "label7";
            // 
            // permissionsRadioButton
            // 
            resources.ApplyResources(this.permissionsRadioButton, "permissionsRadioButton");
            this.permissionsRadioButton.Image = Resources.user1_preferences;
            this.permissionsRadioButton.Name = "permissionsRadioButton";
            this.permissionsRadioButton.UseVisualStyleBackColor = true;
            this.permissionsRadioButton.CheckedChanged += new EventHandler(this.permissionsRadioButton_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "doctor.png");
            this.imageList1.Images.SetKeyName(1, "user1.png");
            this.imageList1.Images.SetKeyName(2, "cubes.png");
            // 
            // doctorsRadioButton
            // 
            resources.ApplyResources(this.doctorsRadioButton, "doctorsRadioButton");
            this.doctorsRadioButton.Checked = true;
            this.doctorsRadioButton.Image = Resources.doctor;
            this.doctorsRadioButton.Name = "doctorsRadioButton";
            this.doctorsRadioButton.TabStop = true;
            this.doctorsRadioButton.UseVisualStyleBackColor = true;
            this.doctorsRadioButton.CheckedChanged += new EventHandler(this.doctorsRadioButton_CheckedChanged);
            // 
            // usersRadioButton
            // 
            resources.ApplyResources(this.usersRadioButton, "usersRadioButton");
            this.usersRadioButton.Image = Resources.user1_information;
            this.usersRadioButton.Name = "usersRadioButton";
            this.usersRadioButton.UseVisualStyleBackColor = true;
            this.usersRadioButton.CheckedChanged += new EventHandler(this.usersRadioButton_CheckedChanged);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButton1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.exportDoctorsAndUsersListToolStripMenuItem,
            this.importDoctorsAndUsersListToolStripMenuItem});
            this.toolStripDropDownButton1.Image = Resources.toolbox;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // exportDoctorsAndUsersListToolStripMenuItem
            // 
            this.exportDoctorsAndUsersListToolStripMenuItem.Name = "exportDoctorsAndUsersListToolStripMenuItem";
            resources.ApplyResources(this.exportDoctorsAndUsersListToolStripMenuItem, "exportDoctorsAndUsersListToolStripMenuItem");
            this.exportDoctorsAndUsersListToolStripMenuItem.Click += new EventHandler(this.exportDoctorsAndUsersListToolStripMenuItem_Click);
            // 
            // importDoctorsAndUsersListToolStripMenuItem
            // 
            this.importDoctorsAndUsersListToolStripMenuItem.Name = "importDoctorsAndUsersListToolStripMenuItem";
            resources.ApplyResources(this.importDoctorsAndUsersListToolStripMenuItem, "importDoctorsAndUsersListToolStripMenuItem");
            this.importDoctorsAndUsersListToolStripMenuItem.Click += new EventHandler(this.importDoctorsAndUsersListToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // UsersManagerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.doctorsRadioButton);
            this.Controls.Add(this.usersRadioButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.doItButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UsersManagerForm";
            this.FormClosing += new FormClosingEventHandler(this.UsersManagerForm_FormClosing);
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.doctorsTabPage.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.usersTabPage.ResumeLayout(false);
            this.permissionsGroupBox.ResumeLayout(false);
            this.passwordGroupBox.ResumeLayout(false);
            this.passwordGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
