/*
 * A fixed dialog built in code. The constructor lists the save file's contents as name and value
 * rows, then offers three import modes and a choice of doctor. The caller reads ImportMode and
 * SelectedDoctor, each worked out from the controls' states at the moment it is read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.DoctorsOffice;

namespace OutlookSync
{
    /// <summary>
    /// Shows what a save file holds (who made it, when, and how many patients, visits, bills and
    /// tasks) before it is written or read; Cancel stops the transfer. On reading, it also takes
    /// how existing data is treated and whether the file's doctor becomes the current one.
    /// </summary>
    public class SaveFileImportForm : Form
    {
        /// <summary>
        /// Kept only so that SelectedDoctor can hand back the file's doctor.
        /// </summary>
        private DOSaveFile saveFile;
        /// <summary>
        /// The three radios share the form as their container, so checking one clears the other
        /// two.
        /// </summary>
        private RadioButton dontCheckRadio;
        private RadioButton checkAndSkipRadio;
        private RadioButton checkAndModifyRadio;
        private CheckBox fileDoctorCheckBox;

        public SaveFileImportForm(DOSaveFile saveFile)
        {
            // A null saveFile throws at the first row that is built.
            this.saveFile = saveFile;
            ListView contentsList = new ListView();
            contentsList.Location = new Point(12, 12);
            contentsList.Size = new Size(360, 160);
            contentsList.View = View.Details;
            contentsList.HeaderStyle = ColumnHeaderStyle.None;
            // Two headerless columns, 180 and 170 wide, fit inside the 360 list width.
            contentsList.Columns.Add("", 180);
            contentsList.Columns.Add("", 170);
            AddRow(contentsList, "User", saveFile.user);
            AddRow(contentsList, "Date", saveFile.creationDate.ToString());
            // The Patients row counts patientsWithoutVisits only.
            AddRow(contentsList, "Patients", Count(saveFile.patientsWithoutVisits));
            AddRow(contentsList, "Visits", Count(saveFile.visits));
            AddRow(contentsList, "Bills", Count(saveFile.bills));
            AddRow(contentsList, "Tasks", Count(saveFile.tasks));

            dontCheckRadio = NewRadio("Import all", 180);
            // Import all is the default, so pressing OK without a choice yields DontCheck.
            dontCheckRadio.Checked = true;
            checkAndSkipRadio = NewRadio("Skip existing", 204);
            checkAndModifyRadio = NewRadio("Overwrite existing", 228);

            fileDoctorCheckBox = new CheckBox();
            fileDoctorCheckBox.Text = "Doctor of the file";
            fileDoctorCheckBox.Location = new Point(12, 256);
            fileDoctorCheckBox.AutoSize = true;
            // The box is disabled when the file names no doctor, so SelectedDoctor stays null in
            // that case.
            fileDoctorCheckBox.Enabled = saveFile.doctor != null;

            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(216, 284);
            buttonOk.DialogResult = DialogResult.OK;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(297, 284);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { contentsList, dontCheckRadio, checkAndSkipRadio, checkAndModifyRadio, fileDoctorCheckBox, buttonOk, buttonCancel });
            ClientSize = new Size(384, 319);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private static RadioButton NewRadio(string text, int top)
        {
            RadioButton radio = new RadioButton();
            radio.Text = text;
            radio.Location = new Point(12, top);
            radio.AutoSize = true;
            return radio;
        }

        public DataTransfer.ImportExistingMode ImportMode
        {
            get
            {
                // Checked in order, skip and then modify. When neither is checked, the default
                // included, the mode is DontCheck.
                if (checkAndSkipRadio.Checked)
                    return DataTransfer.ImportExistingMode.CheckAndSkip;
                if (checkAndModifyRadio.Checked)
                    return DataTransfer.ImportExistingMode.CheckAndModify;
                return DataTransfer.ImportExistingMode.DontCheck;
            }
        }

        /// <summary>
        /// The file's doctor when chosen, else null (the current doctor stays).
        /// </summary>
        public Brividor.GenericDatabaseLibrary.Doctor SelectedDoctor
        {
            get { return fileDoctorCheckBox.Checked ? saveFile.doctor : null; }
        }

        private static void AddRow(ListView list, string name, string value)
        {
            // A null value shows as an empty cell rather than failing the row.
            list.Items.Add(new ListViewItem(new string[] { name, value ?? "" }));
        }

        private static string Count(System.Collections.ICollection items)
        {
            // A null collection counts as 0; for example, a file with null tasks shows Tasks 0.
            // The fields passed in must implement ICollection.
            return items == null ? "0" : items.Count.ToString();
        }
    }
}
