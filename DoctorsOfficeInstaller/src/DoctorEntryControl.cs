/*
 * A user control for editing one doctor's title, surname and name. Each field change rebuilds the
 * read-only user name, "Title Surname Name", and revalidates the fields. Surname edits are
 * forwarded through SurnameModified and the delete button through DeleteMe. DoctorEntry is the
 * data object that the control produces or that is parsed back from a stored user name.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DoctorsOfficeInstaller
{
    public partial class DoctorEntryControl : UserControl
    {
        // events
        public event EventHandler SurnameModified;
        public event EventHandler DeleteMe;

        // internal data
        int doctorIndex = 1;
        
        public DoctorEntryControl()
        {
            InitializeComponent();
            // Moving from -1 to 0 fires SelectedIndexChanged, so the user text box is filled as
            // soon as the control is built.
            titleComboBox.SelectedIndex = 0;
        }

        // properties
        public int DoctorIndex
        {
            get { return doctorIndex; }
            set
            {
                // The label shows the index followed by a dot, for example 3 becomes "3.".
                doctorIndex = value;
                this.indexLabel.Text = doctorIndex.ToString()+ ".";
            }
        }

        // doctor entry management

        // Doctor entry
        internal DoctorEntry DoctorEntry
        {
            get
            {

                // Builds a new snapshot on every read: surname and name are trimmed, and
                // doctorUser comes from CreateDoctorUser.
                DoctorEntry de = new DoctorEntry();
                de.surname = surnameTextBox.Text.Trim();
                de.name = nameTextBox.Text.Trim();
                de.title = titleComboBox.Text;

                de.doctorIndex = this.doctorIndex;
                de.doctorUser = CreateDoctorUser();

                return de;
            }
        }

        internal void SetDoctorDetails(string title, string surname, string name)
        {
            titleComboBox.Text = title;
            surnameTextBox.Text = surname;
            nameTextBox.Text = name;
        }

        // misc
        public bool DeleteVisible
        {
            set
            {
                this.button1.Visible = value;
            }
        }

        // private methods

        private void UpdateUsers()
        {
            // update doctor user
            fullAccessUserTextBox.Text = CreateDoctorUser();

            ValidateName();
        }

        private string CreateDoctorUser()
        {
            // Only the outer spaces are trimmed, so title Dr, surname Smith and an empty name give
            // "Dr Smith".
            return string.Format("{0} {1} {2}", titleComboBox.Text, surnameTextBox.Text, nameTextBox.Text).Trim();
        }

        private string CreateSecretaryUser()
        {
            return string.Format("{0} {1} {2}", Properties.Resources.SecretaryString, surnameTextBox.Text, nameTextBox.Text).Trim();
        }

        public bool IsSurnameEmpty { get { return string.IsNullOrEmpty(surnameTextBox.Text); } }


        /// <summary>
        /// Clears earlier errors and checks the surname before the name, stopping at the first
        /// failure, so at most one field is flagged.
        /// </summary>
        public bool ValidateName()
        {
            errorProvider1.Clear();
            // validate
            if (!(Helpers.IsTextAlphaAndNumbers(surnameTextBox, errorProvider1, true)))
                return false;
            if (!(Helpers.IsTextAlphaAndNumbers(nameTextBox, errorProvider1, true)))
                return false;
            return true;
        }

        // events
        private void surnameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUsers();
            // Raised after UpdateUsers; at least one subscriber must be attached.
            SurnameModified.Invoke(this, null);
        }

        private void titleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUsers();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateUsers();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Asks the owner to remove this control; a handler must be attached.
            DeleteMe.Invoke(this, null);
        }
    }


    public class DoctorEntry
    {
        public int doctorIndex;
        public string title;
        public string surname;
        public string name;
        public string doctorUser;
        char[] separator = { ' ' };   // for splitting

        public DoctorEntry() 
        { }

        public DoctorEntry(int index, string doctorUser)
        {
            this.doctorIndex = index;
            this.doctorUser = doctorUser;

            // Splits the user name on single spaces: "Dr Smith John" gives title Dr, surname Smith
            // and name John, and "Smith" gives the surname only. Tokens after the third are
            // ignored.
            string[] users = doctorUser.Split(separator);
            switch (users.Length)
            {
                case 0:
                    surname = Properties.Resources.DoctorString + doctorIndex.ToString();
                    break;
                case 1:
                    surname = users[0];
                    break;
                case 2:
                    title = users[0];
                    surname = users[1];
                    break;
                default:
                    title = users[0];
                    surname = users[1];
                    name = users[2];
                    break;
            }
        }

        /// <summary>
        /// Null parts format as empty strings, and the outer spaces are trimmed.
        /// </summary>
        public string FullName { get { return string.Format("{0} {1} {2}", title, surname, name).Trim(); } }
    }

    // Classes for handling queries of db user, secretary user etc
    public class User
    {
        public int DoctorIndex { get; set; }
        public int UserType { get; set; }
        public string Name { get; set; }
    }
}
