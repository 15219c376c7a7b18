/*
 * Finds patients in the Clients table whose surname-plus-name string occurs more than once, lists
 * them in pairs in a checkable list, and merges the checked pairs. GetDuplicatePatients builds one
 * PatientCouple per repeated name and tags it onto a list item. Selecting an item loads both
 * records and the proposed merge into the PatientInfoMergeSwitch row, and GetSwitches copies the
 * user's picks back into the couple's resultingData. FixDuplicatePatients then writes
 * resultingData to the row with its ID, moves references from the second record to the first in
 * every doctor's tables, and deletes the second record. The switches list, switchesFields and the
 * SetValues and GetSwitches sequences all rely on one shared field order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using Brividor.ClientListingControlLibrary;

namespace DatabaseManager {
    public partial class DuplicatePatientsFinderDialog : Form {

        /// <summary>
        /// One merge switch per entry of switchesFields, in the same order. Code elsewhere reaches
        /// them only by position, so index 0 is birth date, index 2 is creation date and index 21
        /// is nationality.
        /// </summary>
        List<PatientInfoMergeSwitch> switches = new List<PatientInfoMergeSwitch>();
        /// <summary>
        /// Labels for the 22 switches. Reordering, adding or removing one means changing the
        /// constructor's output, every SetValues call in listView1_SelectedIndexChanged and every
        /// assignment in GetSwitches in the same way.
        /// </summary>
        string[] switchesFields = new string[] {  
            "DDN", "Nato a", "Creato", 
            "Indirizzo", "Città", "Codice Postale",
            "Provincia", "Telefono", "Cellulare", "Ufficio", "Email",
            "Asl", "Nome Assicurazione", "Tipo Assicurazione",
            "Codice Fiscale", "Partita IVA",
            "Professione", "Riferito da", "Tessera San.", "Carta ID", "Categoria", "Nazionalità"
        
        };

        /// <summary>
        /// The couple whose values the switches are showing right now, or null. GetSwitches writes
        /// into it, so it must be cleared whenever the items it came from are replaced.
        /// </summary>
        PatientCouple selectedCouple = null;

        /// <summary>
        /// Creates the 22 switches after InitializeComponent, because flowLayoutPanel1 must already
        /// exist. The anchors let the width set in flowLayoutPanel1_SizeChanged take effect.
        /// </summary>
        public DuplicatePatientsFinderDialog() {
            InitializeComponent();

            foreach (string s in switchesFields) {
                PatientInfoMergeSwitch sw = new PatientInfoMergeSwitch(s);
                sw.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                switches.Add(sw);
                flowLayoutPanel1.Controls.Add(sw);
            }
        }

        /// <summary>
        /// Returns the column as a string, or null when the cast or lookup throws. This covers a
        /// DBNull value failing the string cast and a column name the reader lacks.
        /// MergePatientData turns these nulls back into DBNull when it writes them.
        /// </summary>
        private static string ReadString(SqlDataReader reader, string column) {
            try {
                return (string)reader[column];
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Runs two queries: one grouped count per full name, then one query per repeated name to
        /// load its rows. Only the first two rows of each name form a couple. Counters feed the
        /// status label, and every list item added carries its PatientCouple in Tag.
        /// </summary>
        private void GetDuplicatePatients() {
            int probableDuplicatedPatients = 0, sameNamePatients = 0, sameNameAndBirthDatePatients = 0;
            int totalPatientsCount = 0;
            // Cleared first so a later selection change cannot write switch values into a couple
            // from an earlier result.
            selectedCouple = null;

            SqlConnection connection = DatabaseHelper.CreateAdminConnection(false, true);

            // A null connection ends the search before the list is cleared, so the previous
            // results stay on screen.
            if (connection == null)
                return;

            listView1.Items.Clear();

            // Groups on the concatenated string rather than on the two columns. Each group's count
            // is summed into totalPatientsCount, and only groups above one are kept. For example,
            // groups with counts 1, 2 and 3 give a total of 6 and keep two names.
            SqlCommand sqlCommand = new SqlCommand("SELECT COUNT(*) AS C, Surname + ' ' + Name AS FullName FROM Clients GROUP BY Surname + ' ' + Name", connection);
            connection.Open();

            SqlDataReader dataReader = sqlCommand.ExecuteReader();
            List<string> surnameNameStrings = new List<string>();
            while (dataReader.Read()) {
                int count = (int)dataReader["C"];
                totalPatientsCount += count;
                if (count > 1) {
                    string fullName = (string)dataReader["FullName"];
                    surnameNameStrings.Add(fullName);
                }
            }
            // The splash screen starts only after the cheap grouping pass, just before the
            // per-name queries, which make up most of the wait.
            SplashScreen.StatusText = "Attendere prego, lettura in corso. Può richiedere alcuni minuti";
            SplashScreen.AutoAdvanceProgress = 1;
            SplashScreen.Position = SplashScreen.PositionPresets.CenterScreen;
            SplashScreen.StartSplashScreen(true, true, true, true);
            // The first reader has to be closed before the loop opens new readers on the same
            // connection.
            dataReader.Close();
            dataReader.Dispose();
            sqlCommand.Dispose();

            List<DuplicatePatient> patientList = new List<DuplicatePatient>();

            bool hasTooManyRepetition = false;
            List<ListViewItem> itemsToAdd = new List<ListViewItem>();

            // The query is parameterised with the same concatenation the grouping used, so it
            // returns exactly the rows counted for that name.
            foreach (string s in surnameNameStrings) {
                sqlCommand = new SqlCommand("SELECT *, Surname + ' ' + Name AS FullName FROM Clients WHERE Surname + ' ' + Name = @FullName", connection);
                sqlCommand.Parameters.Add(new SqlParameter("@FullName", SqlDbType.NVarChar)).Value = s;
                dataReader = sqlCommand.ExecuteReader();
                int tempCouplesRCount = 0;
                ListViewItem tempItem = new ListViewItem();
                PatientCouple tempCouple = new PatientCouple();
                while (dataReader.Read()) {
                    // Post-increment means the first row sees 0 and the second sees 1, and both
                    // pass. The third sees 2 and breaks. A name with three or more rows therefore
                    // still yields one couple from its first two rows and raises the warning shown
                    // at the end.
                    if (tempCouplesRCount++ > 1) {
                        hasTooManyRepetition = true;
                        break;
                    }
                    // BirthDate and CreationDate are cast directly. Every other text column goes
                    // through ReadString, which allows null. Profile is loaded but has no switch,
                    // so the merge keeps whatever resultingData holds for it.
                    DuplicatePatient temp = new DuplicatePatient {
                        ID = (int)dataReader["ClientID"],
                        surname = (string)dataReader["Surname"],
                        name = (string)dataReader["Name"],
                        taxIDNumber1 = ReadString(dataReader, "TaxIDNumber"),
                        taxIDNumber2 = ReadString(dataReader, "TaxIDNumber2"),
                        address = ReadString(dataReader, "Address"),
                        city = ReadString(dataReader, "City"),
                        cap = ReadString(dataReader, "PostalCode"),
                        province = ReadString(dataReader, "Province"),
                        email = ReadString(dataReader, "Email"),
                        asl = ReadString(dataReader, "InsuranceAsl"),
                        insuranceName = ReadString(dataReader, "InsuranceName"),
                        insuranceType = ReadString(dataReader, "InsuranceType"),
                        phone = ReadString(dataReader, "PhoneNumber"),
                        mobile = ReadString(dataReader, "MobileNumber"),
                        office = ReadString(dataReader, "OfficeNumber"),
                        referral = ReadString(dataReader, "Referral"),
                        birthPlace = ReadString(dataReader, "BirthPlace"),
                        profession = ReadString(dataReader, "Profession"),
                        profile = ReadString(dataReader, "Profile"),
                        ssNumber = ReadString(dataReader, "SSNumber"),
                        otherID = ReadString(dataReader, "OtherID"),
                        category = ReadString(dataReader, "Category"),
                        nationality = ReadString(dataReader, "Nationality"),
                        birthDate = (DateTime)dataReader["BirthDate"],
                        creationDate = (DateTime)dataReader["CreationDate"]
                    };

                    patientList.Add(temp);

                    // The counter has already been incremented, so 1 marks the first row and 2 the
                    // second. The first row fills column 0 and column 1 and seeds resultingData
                    // with a Clone of itself. The second fills columns 2 and 3.
                    if (tempCouplesRCount == 1) {
                        tempItem.Text = temp.FullName;
                        tempItem.SubItems.Add(temp.birthDate.ToShortDateString());
                        tempCouple.first = temp;
                        tempCouple.resultingData = (DuplicatePatient)temp.Clone();
                    } else if (tempCouplesRCount == 2) {

                        tempItem.SubItems.Add(temp.FullName);
                        tempItem.SubItems.Add(temp.birthDate.ToShortDateString());
                        // The item is queued only once a second row exists, so every item in the
                        // list has a complete couple in its Tag.
                        itemsToAdd.Add(tempItem);
                        tempCouple.second = temp;
                        tempItem.Tag = tempCouple;
                        // Colour and counter depend on the couple's DuplicateType. Unknown couples
                        // keep the default colour and are not counted in any of the three totals.
                        switch (tempCouple.DuplicateType) {
                            case PatientCouple.Possibility.Unknown:
                                break;
                            case PatientCouple.Possibility.Improbable:
                                tempItem.ForeColor = Color.Gray;
                                sameNamePatients++;
                                break;
                            case PatientCouple.Possibility.Probable:
                                tempItem.ForeColor = Color.Blue;
                                probableDuplicatedPatients++;
                                break;
                            case PatientCouple.Possibility.Sure:
                                tempItem.ForeColor = Color.Black;
                                sameNameAndBirthDatePatients++;
                                break;
                        }
                    }
                }
                dataReader.Close();
                dataReader.Dispose();
                sqlCommand.Dispose();
            }
            SplashScreen.StatusText = "Completato";
            statusToolStripLabel.Text = string.Format("Duplicati Sicuri: {0}, Probabili: {1}, Improbabili: {2}. Pazienti totali: {3}", sameNameAndBirthDatePatients, probableDuplicatedPatients, sameNamePatients, totalPatientsCount);
            // Items are added in one AddRange after all queries have run, not one at a time inside
            // the loop.
            listView1.Items.AddRange(itemsToAdd.ToArray());
            SplashScreen.CloseForm(true);
            connection.Close();
            connection.Dispose();
            // Shown after the splash screen closes. This warns that names with more than two rows
            // need another search once the displayed pairs are merged.
            if (hasTooManyRepetition) {
                MessageBox.Show("NOTA: ripetere la ricerca dopo aver unito i Pazienti correntemente visualizzati");
            }
        }

        /// <summary>
        /// First saves the switch values into the previously shown couple, then loads the newly
        /// selected one. When the event fires with nothing selected, the save still happens and
        /// selectedCouple stays null, so a following event does not save a second time.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e) {
            if (selectedCouple != null) {
                GetSwitches();
            }

            nameLabel.Text = "";
            selectedCouple = null;
            if (listView1.SelectedItems.Count == 0)
                return;

            PatientCouple couple = (PatientCouple)listView1.SelectedItems[0].Tag;
            nameLabel.Text = couple.first.FullName;
            selectedCouple = couple;

            // Each SetValues call passes the first value, the second value and the current merged
            // value. The order of the calls must match switchesFields and GetSwitches exactly.
            int i = 0;
            switches[i++].SetValues(couple.first.birthDate, couple.second.birthDate, couple.resultingData.birthDate);
            switches[i++].SetValues(couple.first.birthPlace, couple.second.birthPlace, couple.resultingData.birthPlace);
            switches[i++].SetValues(couple.first.creationDate, couple.second.creationDate, couple.resultingData.creationDate);
            switches[i++].SetValues(couple.first.address, couple.second.address, couple.resultingData.address);
            switches[i++].SetValues(couple.first.city, couple.second.city, couple.resultingData.city);
            switches[i++].SetValues(couple.first.cap, couple.second.cap, couple.resultingData.cap);
            switches[i++].SetValues(couple.first.province, couple.second.province, couple.resultingData.province);
            switches[i++].SetValues(couple.first.phone, couple.second.phone, couple.resultingData.phone);
            switches[i++].SetValues(couple.first.mobile, couple.second.mobile, couple.resultingData.mobile);
            switches[i++].SetValues(couple.first.office, couple.second.office, couple.resultingData.office);
            switches[i++].SetValues(couple.first.email, couple.second.email, couple.resultingData.email);
            switches[i++].SetValues(couple.first.asl, couple.second.asl, couple.resultingData.asl);
            switches[i++].SetValues(couple.first.insuranceName, couple.second.insuranceName, couple.resultingData.insuranceName);
            switches[i++].SetValues(couple.first.insuranceType, couple.second.insuranceType, couple.resultingData.insuranceType);
            switches[i++].SetValues(couple.first.taxIDNumber1, couple.second.taxIDNumber1, couple.resultingData.taxIDNumber1);
            switches[i++].SetValues(couple.first.taxIDNumber2, couple.second.taxIDNumber2, couple.resultingData.taxIDNumber2);
            switches[i++].SetValues(couple.first.profession, couple.second.profession, couple.resultingData.profession);
            switches[i++].SetValues(couple.first.referral, couple.second.referral, couple.resultingData.referral);
            switches[i++].SetValues(couple.first.ssNumber, couple.second.ssNumber, couple.resultingData.ssNumber);
            switches[i++].SetValues(couple.first.otherID, couple.second.otherID, couple.resultingData.otherID);
            switches[i++].SetValues(couple.first.category, couple.second.category, couple.resultingData.category);
            switches[i++].SetValues(couple.first.nationality, couple.second.nationality, couple.resultingData.nationality);
        }

        /// <summary>
        /// Reads each switch's SelectedValue back into selectedCouple.resultingData in the
        /// switchesFields order. The casts at positions 0 and 2 require the switch to hold a
        /// DateTime. The caller must make sure selectedCouple is not null.
        /// </summary>
        private void GetSwitches() {
            int i = 0;
            selectedCouple.resultingData.birthDate = (DateTime)switches[i++].SelectedValue;
            selectedCouple.resultingData.birthPlace = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.creationDate = (DateTime)switches[i++].SelectedValue;
            selectedCouple.resultingData.address = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.city = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.cap = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.province = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.phone = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.mobile = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.office = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.email = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.asl = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.insuranceName = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.insuranceType = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.taxIDNumber1 = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.taxIDNumber2 = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.profession = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.referral = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.ssNumber = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.otherID = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.category = (string)switches[i++].SelectedValue;
            selectedCouple.resultingData.nationality = (string)switches[i++].SelectedValue;
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {

        }

        /// <summary>
        /// Starts a new search and replaces the whole list.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            GetDuplicatePatients();
        }

        /// <summary>
        /// Asks the user to confirm before anything is written. Answering No leaves the database
        /// and the list unchanged.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e) {
            if (MessageBox.Show(Properties.Resources.DuplicateFixString,
                "Fix Duplicate Patients", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.No)
                return;

            FixDuplicatePatients();

        }

        private static DateTime defaultBirthDate = new DateTime(1950, 1, 1);
        /// <summary>
        /// Merges every checked couple, whether or not it is the one selected. Afterwards the list
        /// is cleared, unchecked couples included, so a new search is needed to continue.
        /// </summary>
        private void FixDuplicatePatients() {
            // Saves edits made to the currently shown couple. Without this they would reach
            // resultingData only on the next selection change, which never comes before the write.
            if (selectedCouple != null)
                GetSwitches();

            SqlConnection connection = DatabaseHelper.CreateAdminConnection(false, true);
            connection.Open();

            SplashScreen.StatusText = "Attendere prego. I Pazienti stanno venendo elaborati. Ciò può richiedere qualche minuto se si ha selezionato diversi Pazienti.";
            SplashScreen.AutoAdvanceProgress = 1;
            SplashScreen.Position = SplashScreen.PositionPresets.CenterScreen;
            SplashScreen.StartSplashScreen(true, true, true, true);

            // The per-doctor table sets below are counted by the doctor users.
            DatabaseHelper.GetUsers();

            // Unchecked items are skipped. mainID survives and secondaryID is removed.
            foreach (ListViewItem item in listView1.Items) {
                if (!item.Checked)
                    continue;
                PatientCouple couple = (PatientCouple)item.Tag;
                int mainID = couple.first.ID;
                int secondaryID = couple.second.ID;
                // One pass per doctor index from 0 to DoctorCount minus 1, with the count taken
                // from GetUsers above. Each pass rewrites the merged row and repoints that
                // doctor's tables.
                for (int i = 0; i < DatabaseHelper.DoctorCount; i++) {
                    MergePatientData(couple, connection);
                    ChangeClientID(mainID, secondaryID, i, connection);
                }
                // The row is deleted only after every doctor pass has moved its references to
                // mainID. The ID is an int, so appending its text produces a plain number.
                SqlCommand c = new SqlCommand("DELETE FROM Clients WHERE ClientID = ", connection);
                c.CommandText += secondaryID.ToString();
                c.ExecuteNonQuery();

                c.Dispose();
            }
            SplashScreen.CloseForm();
            connection.Close();
            connection.Dispose();

            listView1.Items.Clear();
        }

        /// <summary>
        /// Writes every merged field of resultingData to the Clients row whose ClientID is
        /// resultingData.ID. Profile is sent as text, the two dates as DateTime and the other
        /// fields as VarChar.
        /// </summary>
        private void MergePatientData(PatientCouple couple, SqlConnection connection) {
            SqlCommand command = new SqlCommand("UPDATE Clients SET BirthDate=@BirthDate, CreationDate=@CreationDate, BirthPlace=@BirthPlace," +
                " [Address]=@Address, City=@City, PostalCode=@PostalCode, Province=@Province, PhoneNumber=@PhoneNumber, " +
                "MobileNumber=@MobileNumber, OfficeNumber=@OfficeNumber, SSNumber=@SSNumber, OtherID=@OtherID, TaxIDNumber=@TaxIDNumber, " +
                "TaxIDNumber2=@TaxIDNumber2, [Profile]=@Profile, Email=@Email, Profession=@Profession, Referral=@Referral, Category=@Category, " +
                "Nationality=@Nationality, InsuranceAsl=@InsuranceAsl, InsuranceName=@InsuranceName, InsuranceType=@InsuranceType " +
                " WHERE ClientID=@ClientID", connection);

            command.Parameters.Add(new SqlParameter("@BirthDate", SqlDbType.DateTime)).Value = couple.resultingData.birthDate;
            command.Parameters.Add(new SqlParameter("@CreationDate", SqlDbType.DateTime)).Value = couple.resultingData.creationDate;
            command.Parameters.Add(new SqlParameter("@Address", SqlDbType.VarChar)).Value = couple.resultingData.address;
            command.Parameters.Add(new SqlParameter("@InsuranceAsl", SqlDbType.VarChar)).Value = couple.resultingData.asl;
            command.Parameters.Add(new SqlParameter("@BirthPlace", SqlDbType.VarChar)).Value = couple.resultingData.birthPlace;
            command.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.VarChar)).Value = couple.resultingData.cap;
            command.Parameters.Add(new SqlParameter("@Category", SqlDbType.VarChar)).Value = couple.resultingData.category;
            command.Parameters.Add(new SqlParameter("@City", SqlDbType.VarChar)).Value = couple.resultingData.city;
            command.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar)).Value = couple.resultingData.email;
            command.Parameters.Add(new SqlParameter("@InsuranceType", SqlDbType.VarChar)).Value = couple.resultingData.insuranceType;
            command.Parameters.Add(new SqlParameter("@InsuranceName", SqlDbType.VarChar)).Value = couple.resultingData.insuranceName;
            command.Parameters.Add(new SqlParameter("@MobileNumber", SqlDbType.VarChar)).Value = couple.resultingData.mobile;
            command.Parameters.Add(new SqlParameter("@Nationality", SqlDbType.VarChar)).Value = couple.resultingData.nationality;
            command.Parameters.Add(new SqlParameter("@OfficeNumber", SqlDbType.VarChar)).Value = couple.resultingData.office;
            command.Parameters.Add(new SqlParameter("@OtherID", SqlDbType.VarChar)).Value = couple.resultingData.otherID;
            command.Parameters.Add(new SqlParameter("@PhoneNumber", SqlDbType.VarChar)).Value = couple.resultingData.phone;
            command.Parameters.Add(new SqlParameter("@Profession", SqlDbType.VarChar)).Value = couple.resultingData.profession;
            command.Parameters.Add(new SqlParameter("@Profile", SqlDbType.Text)).Value = couple.resultingData.profile;
            command.Parameters.Add(new SqlParameter("@Province", SqlDbType.VarChar)).Value = couple.resultingData.province;
            command.Parameters.Add(new SqlParameter("@Referral", SqlDbType.VarChar)).Value = couple.resultingData.referral;
            command.Parameters.Add(new SqlParameter("@SSNumber", SqlDbType.VarChar)).Value = couple.resultingData.ssNumber;
            command.Parameters.Add(new SqlParameter("@TaxIDNumber", SqlDbType.VarChar)).Value = couple.resultingData.taxIDNumber1;
            command.Parameters.Add(new SqlParameter("@TaxIDNumber2", SqlDbType.VarChar)).Value = couple.resultingData.taxIDNumber2;
            command.Parameters.Add(new SqlParameter("@ClientID", SqlDbType.Int)).Value = couple.resultingData.ID;

            // ReadString and the switches can leave fields null, and a null parameter value is not
            // sent as a value. Replacing it with DBNull.Value stores SQL NULL instead.
            foreach (SqlParameter p in command.Parameters) {
                if (p.Value == null)
                    p.Value = DBNull.Value;
            }

            command.ExecuteNonQuery();
            command.Dispose();
        }

        /// <summary>
        /// Moves rows that point at secondaryID over to mainID for one doctor's table set. Index 0
        /// uses the unsuffixed tables and index n uses suffix "_" plus n+1, so index 1 gives
        /// Appointments_2, Bills_2 and Visits_2.
        /// </summary>
        private void ChangeClientID(int mainID, int secondaryID, int doctorIndexBaseZero, SqlConnection connection) {

            string baseTableSuffix = "";

            if (doctorIndexBaseZero > 0)
                baseTableSuffix = "_" + (doctorIndexBaseZero + 1).ToString();


            SqlCommand command = new SqlCommand(string.Format(
"UPDATE Appointments{0} SET ClientID = {1} WHERE ClientID = {2}", baseTableSuffix, mainID, secondaryID), connection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SqlCommand(string.Format(
"UPDATE Bills{0} SET idCliente = {1} WHERE idCliente = {2}", baseTableSuffix, mainID, secondaryID), connection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SqlCommand(string.Format(
"UPDATE Visits{0} SET ClientID = {1} WHERE ClientID = {2}", baseTableSuffix, mainID, secondaryID), connection);
            command.ExecuteNonQuery();
            command.Dispose();

            // ContactLinks has no suffix, so every doctor pass runs these two updates. After the
            // first pass no row still holds secondaryID, so the later passes change nothing.
            command = new SqlCommand(string.Format(
@"UPDATE ContactLinks SET FirstContactID = {0} WHERE FirstContactID= {1}", mainID, secondaryID), connection);
            command.ExecuteNonQuery();
            command.Dispose();

            command = new SqlCommand(string.Format(
@"UPDATE ContactLinks SET SecondContactID = {0} WHERE SecondContactID= {1}", mainID, secondaryID), connection);
            command.ExecuteNonQuery();
            command.Dispose();

        }

        /// <summary>
        /// Keeps each switch 30 pixels narrower than the panel. A 400-pixel panel gives 370-pixel
        /// switches.
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e) {
            foreach (PatientInfoMergeSwitch sw in switches) {
                sw.Width = flowLayoutPanel1.Width - 30;
            }
        }

        /// <summary>
        /// Unchecks every item, so a following fix merges nothing.
        /// </summary>
        private void noneToolStripMenuItem_Click(object sender, EventArgs e) {
            for (int i = 0; i < listView1.Items.Count; i++) {
                listView1.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Checks only couples whose DuplicateType is Probable and unchecks all others. Any earlier
        /// manual checks are replaced.
        /// </summary>
        private void couplesWithoutBirthDateToolStripMenuItem_Click(object sender, EventArgs e) {
            for (int i = 0; i < listView1.Items.Count; i++) {
                var c = listView1.Items[i].Tag as PatientCouple;
                if (c.DuplicateType == PatientCouple.Possibility.Probable)
                    listView1.Items[i].Checked = true;
                else
                    listView1.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Checks only couples whose DuplicateType is Sure and unchecks all others. Every listed
        /// item has a PatientCouple Tag, so the cast result is never null here.
        /// </summary>
        private void couplesWithSameBirthDateToolStripMenuItem_Click(object sender, EventArgs e) {
            for (int i = 0; i < listView1.Items.Count; i++) {
                var c = listView1.Items[i].Tag as PatientCouple;
                if (c.DuplicateType == PatientCouple.Possibility.Sure)
                    listView1.Items[i].Checked = true;
                else
                    listView1.Items[i].Checked = false;
            }
        }
    }
}
