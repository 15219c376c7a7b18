/*
 * Edits a doctor in place: the constructor copies the doctor's fields into eight text boxes built
 * as label/box rows. The OK click checks the surname and the full name against the list, and only
 * then writes the boxes back into the same Doctor object. Cancel leaves the doctor untouched,
 * because nothing is copied outside okButton_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DatabaseManager
{
    using DatabaseManager.Properties;

    /// <summary>
    /// Edits the details of one doctor. OK copies the boxes into Doctor, unless the surname is
    /// empty or the full name is another doctor's of the list.
    /// </summary>
    public class DoctorDetailsDialog : Form
    {
        private TableLayoutPanel tableLayoutPanel;
        private TextBox titleTextBox;
        private TextBox surnameTextBox;
        private TextBox nameTextBox;
        private TextBox professionTextBox;
        private TextBox phoneTextBox;
        private TextBox mobileTextBox;
        private TextBox emailTextBox;
        private TextBox notesTextBox;
        private Button okButton;
        private Button cancelButton;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Doctors checked for a clashing full name. It may be null, which turns off the clash
        /// check.
        /// </summary>
        private List<Doctor> doctors;

        public DoctorDetailsDialog(Doctor doctor, List<Doctor> doctors)
        {
            InitializeComponent();
            // Doctor keeps the caller's object, so a successful OK changes it directly and the
            // caller sees the edits.
            Doctor = doctor;
            this.doctors = doctors;

            titleTextBox.Text = doctor.title;
            surnameTextBox.Text = doctor.surname;
            nameTextBox.Text = doctor.name;
            professionTextBox.Text = doctor.profession;
            phoneTextBox.Text = doctor.phone;
            mobileTextBox.Text = doctor.mobile;
            emailTextBox.Text = doctor.email;
            notesTextBox.Text = doctor.notes;
        }

        /// <summary>
        /// The doctor edited.
        /// </summary>
        public Doctor Doctor { get; private set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            // Trimming first rejects a surname of only spaces as well as an empty one.
            if (surnameTextBox.Text.Trim().Length == 0)
            {
                errorProvider.SetError(surnameTextBox, Resources.ErrorString);
                return;
            }
            // Empty parts leave stray spaces that Trim removes only at the ends. For example,
            // title "", surname "Rossi" and name "Anna" give " Rossi Anna", which becomes "Rossi
            // Anna".
            string fullName = string.Format("{0} {1} {2}", titleTextBox.Text, surnameTextBox.Text, nameTextBox.Text).Trim();
            // The edited doctor is excluded by reference, so saving a doctor under its own
            // unchanged name is not a clash.
            if (doctors != null && doctors.Exists(d => d != Doctor && d.FullName == fullName))
            {
                errorProvider.SetError(surnameTextBox, Resources.ErrorString);
                return;
            }

            // Fields are written only after both checks pass, so a rejected OK leaves Doctor as it
            // was.
            Doctor.title = titleTextBox.Text;
            Doctor.surname = surnameTextBox.Text;
            Doctor.name = nameTextBox.Text;
            Doctor.profession = professionTextBox.Text;
            Doctor.phone = phoneTextBox.Text;
            Doctor.mobile = mobileTextBox.Text;
            Doctor.email = emailTextBox.Text;
            Doctor.notes = notesTextBox.Text;

            // okButton has no DialogResult of its own, so the dialog closes with OK only here.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The panel has two columns, so each call fills one row, label first and box second.
        /// Calling AddRow in a different order changes the row order.
        /// </summary>
        private TextBox AddRow(string label)
        {
            TextBox textBox = new TextBox();
            textBox.Dock = DockStyle.Fill;
            tableLayoutPanel.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(360, 240);
            this.titleTextBox = AddRow(Resources.TitleString);
            this.surnameTextBox = AddRow(Resources.SurnameString);
            this.nameTextBox = AddRow(Resources.NameString);
            this.professionTextBox = AddRow(Resources.ProfessionString);
            this.phoneTextBox = AddRow(Resources.PhoneString);
            this.mobileTextBox = AddRow(Resources.MobileString);
            this.emailTextBox = AddRow(Resources.EmailString);
            this.notesTextBox = AddRow(Resources.NotesString);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(216, 262);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 262);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // DoctorDetailsDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 297);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoctorDetailsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
