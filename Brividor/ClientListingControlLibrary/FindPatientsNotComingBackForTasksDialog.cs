/*
 * Lets the user check tasks in a list, either one by one or all tasks of a chosen category or
 * doctor, and set two periods. It then passes the checked tasks and the two periods, converted to
 * month counts, to clientDB.FindPatientsNotComingBackForTasks. The constructor fills the task list
 * from the main database and restores the period controls from static fields, which btnFind_Click
 * overwrites before each query, so the values carry over between instances of the dialog. The
 * query results are kept in lastResults, which feeds the result list and the Excel export. A
 * caller reads SelectedPatientTask after a double-click closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web;

using Brividor.VelriTra;
using Brividor.VelriTra.Office;

using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;


namespace Brividor.ClientListingControlLibrary
{
	public partial class FindPatientsNotComingBackForTasksDialog : Form
    {
        /// _CHANGE_FROM_N_MONTHS :
        /// 
        /// Those numbers, given below the '~~~~' line, are misleading because they are not MONTHS
        /// they are months*12 and months.
        /// 
        /// The displayed number in the dialog will be correct, because the user is displayed with an appropriate reward instructing him
        /// to type in the numbers for YEARS and MONTHS separately. But below the '~~~~' line, the numbers are in months. This is necessary
        /// for precise calculation so not to compound yearly miscalculations in months.

        static int lastLookbackMonths = 1,
            lastLookbackMonths_years = 0,
            lastLookbackMonthsno = 0,
            lastLookbackMonthsno_years = 1;
        //    ~~~~~~~~~~~~~~~~~~~         


        void btnSelectCategory_Click(object sender, EventArgs e)
        {
            // Picking a category only adds checks. Tasks already checked stay checked, so
            // categories and doctors can be combined before Find.
            CategoryListDialog dlg = new CategoryListDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (ListViewItem item in lvTasks.Items)
                {
                    Prestation t = item.Tag as Prestation;
                    if (t.CategoryID == dlg.SelectedCategory.ID)
                        item.Checked = true;
                }
            }

            // The dialog is disposed whether or not OK was chosen.
            dlg.Dispose();
        }

        void btnFind_Click(object sender, EventArgs e)
        {
            // When no task is checked, nothing is queried or cleared, so the shown results and
            // lastResults stay as they were.
            if (SelectedTasks.Count == 0)
            {
                return;
            }

            // These are stored before the query, so the next instance of this dialog opens with
            // the same values even if the query throws.
            lastLookbackMonths = (int)numLookbackMonths.Value;
            lastLookbackMonths_years = (int)numLookbackMonthsYears.Value;
            lastLookbackMonthsno = (int)numNotComebackMonths.Value;
            lastLookbackMonthsno_years = (int)numNotComebackMonthsYears.Value;

            // The returned list replaces lastResults, which the export then reuses without running
            // the query again.
            lastResults = clientDB.FindPatientsNotComingBackForTasks(SelectedTasks,
                MonthsToLookBack, MonthsNotCameBack);


            // repopulate listview
            lvPatientsDue.Items.Clear();
            foreach (PatientTask t in lastResults)
            {
                ListViewItem item = lvPatientsDue.Items.Add(t.patientName);
                item.SubItems.Add(t.lastDateAndTime.ToShortDateString());
                item.SubItems.Add(t.lastTaskName);
                item.SubItems.Add(t.lastTaskCode);
                item.SubItems.Add(t.lastTaskCategory);
                item.SubItems.Add(t.lastTaskDoctor);
                // Tag carries the PatientTask so that SelectedPatientTask can return it.
                item.Tag = t;
            }
        }

        public List<Prestation> SelectedTasks
        {
            get
            {
                // The list is built fresh on each read from the current check states, so it
                // reflects changes made since the last read.
                List<Prestation> tasks = new List<Prestation>();

                foreach (ListViewItem item in lvTasks.Items)
                {
                    if (item.Checked)
                        tasks.Add(item.Tag as Prestation);
                }

                return tasks;
            }
        }

        public int MonthsToLookBack
        {
            get
            {
                // The value of numLookbackMonths is multiplied by 12 and numLookbackMonthsYears,
                // whose designer maximum is 11, is added. For example, 2 and 3 give 2*12+3 = 27,
                // and the static defaults 1 and 0 give 12.
                return (int)numLookbackMonths.Value * 12 + (int)numLookbackMonthsYears.Value;
            }
        }

        public int MonthsNotCameBack
        {
            get
            {
                // Uses the same arithmetic as MonthsToLookBack. The static defaults 0 and 1 give
                // 0*12+1 = 1.
                return (int)numNotComebackMonths.Value * 12 + (int)numNotComebackMonthsYears.Value;
            }
        }

        void btnExportToExcel_Click(object sender, EventArgs e)
        {

            // The order of these names must match the order of the j++ assignments below, because
            // each row is filled by position. A new column has to be added in both places.
            string[] columnNames = new string[]{ 
				// patient
				"surname",
				"name",
                "gender",
                // task
				"taskName",
				"taskDate",
				"taskCode",
				"taskCategory",
				"taskDoctor",
                // patient contact
                "patientAddress",
                "patientCity",
                "patientProvince",
                "patientPhoneNumber",
                "patientMobileNumber",
                "patientEmail",
				"taxIDNumber",
				"taxIDNumber2",
                "patientNationality",
                "patientReferral",
                "patientProfession",
                "patientBirthdate",
                "patientBirthplace",
				"patientCategory",
				"patientCreationDate",
				"patientIDNumber"
			};

            int numCol = columnNames.Length;
            // Rows are indexed by result and columns by position in columnNames, which has 24
            // entries.
            object[,] data = new object[lastResults.Count + 1, numCol];

            // Reads the results of the most recent Find. Before any Find, lastResults is empty and
            // no data rows are filled.
            for (int i = 0; i < lastResults.Count; ++i)
            {
                int j = 0;
                data[i, j++] = lastResults[i].patient.Surname;
                data[i, j++] = lastResults[i].patient.Name;
                data[i, j++] = lastResults[i].patient.GenderString;

                data[i, j++] = lastResults[i].lastTaskName;
                // Dates are turned into short date strings here and for CreationDate. BirthDate is
                // stored without conversion.
                data[i, j++] = lastResults[i].lastDateAndTime.ToShortDateString();
                data[i, j++] = lastResults[i].lastTaskCode;
                data[i, j++] = lastResults[i].lastTaskCategory;
                data[i, j++] = lastResults[i].lastTaskDoctor;

                data[i, j++] = lastResults[i].patient.Address;
                data[i, j++] = lastResults[i].patient.City;
                data[i, j++] = lastResults[i].patient.Province;
                data[i, j++] = lastResults[i].patient.PhoneNumber;
                data[i, j++] = lastResults[i].patient.MobileNumber;
                data[i, j++] = lastResults[i].patient.Email;
                data[i, j++] = lastResults[i].patient.TaxIDNumber;
                data[i, j++] = lastResults[i].patient.TaxIDNumber2;
                data[i, j++] = lastResults[i].patient.Nationality;
                data[i, j++] = lastResults[i].patient.Referral;
                data[i, j++] = lastResults[i].patient.Profession;
                data[i, j++] = lastResults[i].patient.BirthDate;
                data[i, j++] = lastResults[i].patient.BirthPlace;
                data[i, j++] = lastResults[i].patient.Category;
                data[i, j++] = lastResults[i].patient.CreationDate.ToShortDateString();
                data[i, j++] = lastResults[i].patient.ID.ToString();
            }

            ExcelExporter.Export(data,
                    columnNames, new ImportExportOptions(), null, null, false, null);
        }

        void lvPatientsDue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Setting DialogResult on a modal form closes it. The caller can then read
            // SelectedPatientTask for the row that was double-clicked.
            DialogResult = DialogResult.OK;
        }

        void btnSelectPerformer_Click(object sender, EventArgs e)
        {
            // open doctor selection dialog
            DoctorSelectionDialog dlg = new DoctorSelectionDialog(false, null, -1);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A null SelectedDoctor leaves every check state unchanged.
                if (dlg.SelectedDoctor != null)
                {
                    foreach (ListViewItem item in lvTasks.Items)
                    {
                        Prestation t = item.Tag as Prestation;
                        // Matches on DoctorIndex, so all tasks of that doctor get checked. Other
                        // checks are kept.
                        if (t.DoctorIndex == dlg.SelectedDoctor.DoctorIndex)
                            item.Checked = true;
                    }
                }
            }

            dlg.Dispose();
        }

        public PatientTask SelectedPatientTask
        {
            get
            {
                // Only the first selected row counts. The result is null when nothing is selected,
                // for example after a Find that returned no rows.
                if (lvPatientsDue.SelectedItems.Count > 0)
                    return (lvPatientsDue.SelectedItems[0].Tag as PatientTask);
                else
                    return null;
            }
        }



        #region Infrastructures
        /// <summary>
        /// clientDB runs the search, while mainDB only supplies the task list in the constructor.
        /// </summary>
        private IClientDatabase clientDB;
        private IMainDatabase mainDB;

        // hold on to results so export to excel won't need repeating a possibly slow query
        private List<PatientTask> lastResults = new List<PatientTask>();

        public FindPatientsNotComingBackForTasksDialog(IClientDatabase clientsDB)
        {
            // This must run first, because the loop and the value assignments below use the
            // controls it creates.
            InitializeComponent();

            clientDB = clientsDB;
            mainDB = clientsDB.MainDB;

            // populate available tasks
            foreach (Prestation t in mainDB.PrestationsSupplier.GetPrestationList(false))
            {
                ListViewItem item = lvTasks.Items.Add(t.Code);
                item.SubItems.Add(t.Name);
                item.SubItems.Add(t.Category.Name);
                item.SubItems.Add(t.DoctorName);

                // Tag holds the Prestation that SelectedTasks and both filter buttons read back.
                item.Tag = t;
            }


            // Restores the values last saved by btnFind_Click, or the static defaults on first
            // open. They were read from these same controls, so they fit the controls' ranges.
            numLookbackMonths.Value = lastLookbackMonths;
            numNotComebackMonths.Value = lastLookbackMonthsno;

            numLookbackMonthsYears.Value = lastLookbackMonths_years;
            numNotComebackMonthsYears.Value = lastLookbackMonthsno_years;
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
