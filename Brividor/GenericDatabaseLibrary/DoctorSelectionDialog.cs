/*
 * Shows a modal dialog where the user picks one Doctor from a drop-down list, narrowed by an
 * optional doctor group and by two text filters. The constructor stores its options and then calls
 * FillDoctorComboBox, which rebuilds the list from scratch. Each filter box's TextChanged handler
 * calls it again, so the list is rebuilt on every keystroke. The caller reads SelectedDoctor after
 * the dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// user selects a doctor in a combobox, she can also filter the list by means of two filter text boxes
    /// </summary>
    public partial class DoctorSelectionDialog : Form
    {
        private bool includeAllDoctorsEntry;
        private DoctorGroup currentDoctorGroup;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox doctorNamesGroupBox;
        private System.Windows.Forms.ComboBox doctorNamesComboBox;
        private System.Windows.Forms.GroupBox filterGroupBox;
        private System.Windows.Forms.TextBox professioneFilterTextBox;
        private System.Windows.Forms.Label professionLabel;
        private System.Windows.Forms.TextBox nomeFilterTextBox;
        private System.Windows.Forms.Label cognomeLabel;

        /// <summary>
        /// Compared with each listed item's DoctorIndex to preselect it; with -1, nothing is
        /// preselected unless a listed item has index -1.
        /// </summary>
        private int presetDoctorIndexBaseOne = -1;

        public DoctorSelectionDialog(bool includeAllDoctorsEntry, DoctorGroup currentDoctorGroup = null, int presetDoctorIndexBaseOne = -1)
        {
            InitializeComponent();
            this.includeAllDoctorsEntry = includeAllDoctorsEntry;
            this.currentDoctorGroup = currentDoctorGroup;
            this.presetDoctorIndexBaseOne = presetDoctorIndexBaseOne;
            okButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedSingle; // no resize possible
            MaximizeBox = MinimizeBox = false; // no system menu items
            // Must run after the fields are assigned, because the fill reads all three of them.
            FillDoctorComboBox();
            nomeFilterTextBox.Focus();
        }

        private void FillDoctorComboBox()
        {
            doctorNamesComboBox.Items.Clear();
            if (includeAllDoctorsEntry)
            {
                doctorNamesComboBox.Items.Add(Doctor.allDoctors);
            }
            // The box named nome filters by Surname. Both filters are trimmed and upper-cased for
            // a case-insensitive substring match, so "ros " matches "Rossi"; an empty filter
            // accepts every doctor.
            string cognomeFilterRawText = nomeFilterTextBox.Text.Trim().ToUpper();
            string professioneFilterRawText = professioneFilterTextBox.Text.Trim().ToUpper();
            foreach (Doctor doc in Doctor.List_Enabled_NoAllDoctors)
            {
                // A null group puts no restriction on the list.
                if (currentDoctorGroup == null || currentDoctorGroup.DoctorIndexes.Contains(doc.DoctorIndex))
                {
                    if (string.IsNullOrEmpty(cognomeFilterRawText) || doc.Surname.ToUpper().Contains(cognomeFilterRawText))
                    {
                        if (string.IsNullOrEmpty(professioneFilterRawText) || doc.Profession.ToUpper().Contains(professioneFilterRawText))
                        {
                            doctorNamesComboBox.Items.Add(doc);
                        }
                    }
                }
            }
            // Clearing the items drops any selection the user made, so after each rebuild only the
            // preset doctor is reselected, and only if it is still in the list.
            foreach (object obj in doctorNamesComboBox.Items)
            {
                if (((Doctor)obj).DoctorIndex == presetDoctorIndexBaseOne)
                {
                    doctorNamesComboBox.SelectedItem = obj;
                    break;
                }
            }
        }

        public Doctor SelectedDoctor
        {
            get
            {
                // Null when nothing is selected, for example when the filters leave the list
                // empty.
                if (doctorNamesComboBox.SelectedItem == null)
                {
                    return null;
                }
                return (Doctor)doctorNamesComboBox.SelectedItem;
            }
        }

        private void CognomeFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            FillDoctorComboBox();
        }

        private void ProfessioneFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            FillDoctorComboBox();
        }
    }
}
