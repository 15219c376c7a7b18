/*
 * Hosts one lab file editor at a time inside contentPanel and drives it from toolbar commands:
 * creating files, searching, stepping through files, billing and opening the management dialogs.
 * CurrentLabFile and CurrentLabFileControl read the editor from contentPanel.Controls[0].
 * DisplayLabFile replaces that editor only after SaveAndCloseCurrentFile has saved and disposed
 * the previous one, so the panel holds at most one control. FindFiles sets the search state
 * fields, which the result dialog and the in-search navigation read. Options are loaded in the
 * constructor and written back when the form closes or the options dialog is accepted. Patients
 * and bills come from the host through the PopPatientInfo, ShowBill and CreateBill events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.Billing;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.DorriVio.Dates;
using Brividor.ExtendedElleliaControls.Dates;

namespace Brividor.LabInterfaceLibrary
{
    public partial class LabInterface : Form
    {
        /// <summary>
        /// Kept so BillLabFiles can read the current user's billing permission; it is also handed
        /// to the LabDatabase.
        /// </summary>
        private IMainDatabase mainDB;

        /// <summary>
        /// Created in the constructor and disposed in LabInterface_FormClosed.
        /// </summary>
        private LabDatabase labDB;
        private LabOptions options;

        /// <summary>
        /// Criteria of the last accepted search; ReopenCurrentSearch prefills the search dialog
        /// with them.
        /// </summary>
        private FindLabFileData currentSearchData;
        /// <summary>
        /// Files loaded for the last search; null until a search is accepted, and while null every
        /// search-result command does nothing.
        /// </summary>
        private List<LabFile> currentSearchResults;
        /// <summary>
        /// Position of the shown file in currentSearchResults, set by DisplayLabFile through
        /// IndexOf; -1 when the shown file is not in the list, for example a newly created one.
        /// </summary>
        private int currentSearchResultIndex = -1;

        /// <summary>
        /// Order matters: InitializeComponent must create findFilesButton and LabDB must exist
        /// before LoadOptions reads the options from LabDB and rebuilds the saved-search menu.
        /// </summary>
        public LabInterface(IMainDatabase mainDB)
        {
            InitializeComponent();
            LabDB = new LabDatabase(mainDB);
            this.mainDB = mainDB; 		
			this.FormClosing += new FormClosingEventHandler(LabInterface_FormClosing);
			this.FormClosed += new FormClosedEventHandler(LabInterface_FormClosed);
			LoadOptions();

            this.WindowState = FormWindowState.Maximized;
        }

        #region Properties

        /// <summary>
        /// Only the constructor sets this.
        /// </summary>
        public LabDatabase LabDB
        {
            get { return labDB; }
            private set { labDB = value; }
        }

        /// <summary>
        /// Replaced by ShowOptionsDialog when the user accepts the options dialog.
        /// </summary>
        public LabOptions Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary>
        /// The host resolves a patient by ID here; GetPatientByID returns null when no handler is
        /// attached.
        /// </summary>
        public event PatientInfoIDHandler PopPatientInfo;

        /// <summary>
        /// Mandatory event handler which will be called to create a UI for showing bills.
        /// </summary>
        public event IDHandler ShowBill;

        /// <summary>
        /// Mandatory event handler which will be called to create a bill from a lab file.
        /// </summary>
        public event LabFile.CreateBillHandler CreateBill;

        /// <summary>
        /// Returns null when the panel is empty or still holds the info label instead of an editor.
        /// </summary>
        public LabFile CurrentLabFile
        {
            get
            {
                if (contentPanel.HasChildren)
                    if (contentPanel.Controls[0] is LabFileControl)
                        return (contentPanel.Controls[0] as LabFileControl).LabFile;
                return null;
            }
        }

        /// <summary>
        /// Same lookup as CurrentLabFile, but returns the editor control itself.
        /// </summary>
        public LabFileControl CurrentLabFileControl
        {
            get
            {
                if (contentPanel.HasChildren)
                    if (contentPanel.Controls[0] is LabFileControl)
                        return contentPanel.Controls[0] as LabFileControl;
                return null;
            }
        }

        #endregion

        #region Event Handlers

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOptionsDialog();
        }

        /// <summary>
        /// FormClosing runs before FormClosed, so SaveOptions can still use LabDB before it is
        /// disposed here.
        /// </summary>
        private void LabInterface_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (LabDB != null)
                LabDB.Dispose();
        }

        void LabInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveOptions();
        }

        private void LabInterface_Load(object sender, EventArgs e)
        {
        }

        private void newNewFileButton_Click(object sender, EventArgs e)
        {
            AddNewFile();
        }

        /// <summary>
        /// Only the main part of the split button opens an empty search; the drop-down items have
        /// their own handlers.
        /// </summary>
        private void findFilesButton_ButtonClick(object sender, EventArgs e)
        {
            FindFiles();
        }

        private void previousSearchResultsButton_Click(object sender, EventArgs e)
        {
            ShowPreviousSearchResults();
        }

        private void previousInSearchButton_Click(object sender, EventArgs e)
        {
            DisplayPreviousFileInSearch();
        }

        private void nextInSearchButton_Click(object sender, EventArgs e)
        {
            DisplayNextFileInSearch();
        }

        private void reloadFindFilesButton_Click(object sender, EventArgs e)
        {
            ReopenCurrentSearch();
        }

        private void manageTestListButton_Click(object sender, EventArgs e)
        {
            ShowTestListDialog();
        }

        private void manageWorkingCalendarButton_Click(object sender, EventArgs e)
        {
            ShowWorkingCalendarDialog();
        }

        private void manageCompanyPriceListsButton_Click(object sender, EventArgs e)
        {
            ShowCompanyListDialog();
        }

        private void searchForTestsButton_Click(object sender, EventArgs e)
        {
            ShowFindLabTestsDialog();
        }

        private void manageMaterialsButton_Click(object sender, EventArgs e)
        {
            ShowMaterialsDialog();
        }

        private void refreshState_Click(object sender, EventArgs e)
        {
            RefreshState();
        }

        /// <summary>
        /// DisplayLabFile wires this and the next two handlers to events of each editor it creates.
        /// </summary>
        private void ctrl_SaveAndClose(object sender, EventArgs e)
        {
            SaveAndCloseCurrentFile(true);
        }

        private void ctrl_SaveOnly(object sender, EventArgs e)
        {
            SaveCurrentLabFile();
        }

        private void ctrl_DeleteMe(object sender, EventArgs e)
        {
            DeleteCurrentLabFile();
        }

        #endregion

        #region LabFile Methods

        /// <summary>
        /// Shows a dialog in which the user can specify where the lab file is
        /// to be created. If OK was pressed, a lab file is created and added 
		/// to the database.
        /// </summary>
        private void AddNewFile()
        {
            // Each new LabFile needs a location chosen in the dialog, so creation is refused while
            // no lab locations are loaded.
            if (LabDB.LabLocations.Count == 0)
            {
                DialogResult dr = MessageBox.Show(
                        A.Resources.CompilarePrimaLaListaPuntiPrelievoAprireLaSezionePrestazioniPremereAggiornaSelezionareLaListaPuntiPrelievoDalleListePersonalizzabiliDelProgramma,
                            A.Resources.ImpossibileCreareUnaPratica, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Patient lookups made by the dialog are routed through labDB_PopPatientInfo to the
            // host.
            LabFileInfoDialog labFileDialog = new LabFileInfoDialog(LabDB, Options, null);      
			labFileDialog.PopPatientInfo += new PatientInfoIDHandler(labDB_PopPatientInfo);
            if (labFileDialog.ShowDialog() == DialogResult.OK)
            {
                Patient p = labFileDialog.SelectedPatient;
                // The new file is shown only if InsertLabFile reports success; otherwise an error
                // message appears and nothing is displayed.
                LabFile labFile = new LabFile(labFileDialog.Number, labFileDialog.Date, labFileDialog.LabLocation, p);
                if (LabDB.InsertLabFile(labFile))
                {
                    // A new file starts with its tests disabled until a company is chosen in the
                    // editor.
                    LabFileControl ctrl = DisplayLabFile(labFile);					
                    ctrl.DisableLabFileTestsUntilCompanyIsSelected();

					// if a new patient was created, then load it and refresh.
					if (labFileDialog.NewPatientCreated)
					{
						// A patient created by the dialog is fetched again by ID from the host and
						// handed to the editor.
						Patient newP = PopPatientInfo(labFile.Patient.ID);
						ctrl.SetNewPatient(newP);
					}				 
                }
                else
                    MessageBox.Show(A.Resources.ImpossibileCreareLaPratica);
            }
            // Reached whether or not OK was pressed, so the dialog is disposed in both cases.
            labFileDialog.Dispose();
        }
		    
        /// <summary>
        /// A null file leaves the current editor on screen and returns null.
        /// </summary>
        private LabFileControl DisplayLabFile(LabFile labFile)
        {
            if (labFile == null)
                return null;

            // The index is updated before the old editor is closed; a file not in the results
            // gives -1.
            if (currentSearchResults != null)
                currentSearchResultIndex = currentSearchResults.IndexOf(labFile);

            // Saves and disposes whatever is shown first, keeping a single control in the panel
            // for CurrentLabFile to read.
            SaveAndCloseCurrentFile(true);

            // The editor receives this form and is docked to fill the panel; its save, close and
            // delete requests come back through the three handlers.
            LabFileControl ctrl = new LabFileControl(labFile, this);
            ctrl.SaveAndClose += new EventHandler(ctrl_SaveAndClose);
            ctrl.SaveOnly += new EventHandler(ctrl_SaveOnly);
            ctrl.DeleteMe += new EventHandler(ctrl_DeleteMe);
            
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;

            contentPanel.Controls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Forwards dialog patient lookups to GetPatientByID.
        /// </summary>
        private Patient labDB_PopPatientInfo(int ID)
        {
            return GetPatientByID(ID);
        }

		#endregion

		#region Bill Methods

		/// <summary>
		/// Asks for confirmation and deletes the current lab file from the database.
		/// </summary>
		private void DeleteCurrentLabFile()
		{
			// Does nothing when no editor is shown.
			LabFile file= this.CurrentLabFile as LabFile;
			if (file == null)
				return;

			// The confirmation shows the file number, the location short code and the date.
			if (MessageBox.Show(string.Format(A.Resources.SiÈSicuriDiVolerEliminareLaPraticaN01Del2QuestaAzioneNonPuòEssereAnnullata,
                file.Number, file.Location.ShortCode, file.Date.ToShortDateString()),
				A.Resources.EliminazionePratica, MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning) == DialogResult.Yes)
			{
                // The editor is then closed with pSave false, so the deleted file is not passed to
                // ModifyLabFile afterwards.
                bool done = LabDB.DeleteLabFile(file);
				SaveAndCloseCurrentFile(false);
			}
		}

        /// <summary>
        /// Saves the current lab file in the database.
        /// </summary>
        private void SaveCurrentLabFile()
        {
            // Removes the info label first so the next check sees only an editor; once removed,
            // the label does not come back.
            if (contentPanel.HasChildren)
                if (contentPanel.Controls[0] is Label)
                    contentPanel.Controls.Clear();

            if (contentPanel.HasChildren)
            {
                // The editor's controls are copied into its LabFile before the file is sent to
                // ModifyLabFile.
                LabFileControl ctrl = contentPanel.Controls[0] as LabFileControl;
                ctrl.FillLabFileFromAllControls();
                LabFile labFile = ctrl.LabFile;

                // modify/create in lab database
                bool done = LabDB.ModifyLabFile(labFile);
            }
        }        

		/// <summary>
		/// Passing false skips saving, as DeleteCurrentLabFile does; the panel is cleared either
		/// way.
		/// </summary>
		private void SaveAndCloseCurrentFile(bool pSave = true)
		{			
			if (pSave)
				SaveCurrentLabFile();

			if (contentPanel.HasChildren)
			{
				LabFileControl ctrl = contentPanel.Controls[0] as LabFileControl;
				contentPanel.Controls.Clear();
				ctrl.Dispose();
			}
		}

		/// <summary>
		/// Remembers the shown file, saves and closes it, reloads the LabDB caches, then shows the
		/// file again.
		/// </summary>
		private void RefreshState()
		{
			LabFile file= null;
			if (this.CurrentLabFile != null)
				file = this.CurrentLabFile;

			this.SaveAndCloseCurrentFile(true);
			this.LabDB.ReloadLabLocations();
			this.LabDB.ReloadLabPrescribingDoctors();
			this.LabDB.ReloadLabTestCache();
			this.LabDB.ReloadPatientWorkplaces();

			if (file != null)
			{				
				// Loads a fresh copy by ID instead of reusing the in-memory object, so the new
				// editor starts from the stored data and the reloaded lists.
				file = this.LabDB.LoadLabFile(file.ID);
				LabFileControl ctrl = this.DisplayLabFile(file);
			}
		}
	    
		/// <summary>
		/// Returns null when the host has not attached PopPatientInfo.
		/// </summary>
		internal Patient GetPatientByID(int ID)
		{
            if (PopPatientInfo != null)
                return PopPatientInfo(ID);
			return null;
		}

        /// <summary>
        /// Raises ShowBill with the given bill ID; the event is documented as mandatory.
        /// </summary>
        internal void BimbelStyleBillLabFile(int billID)
		{
            ShowBill(billID);
        }

		/// <summary>
		/// Raises CreateBill for a single file and returns the bill the host reports.
		/// </summary>
		internal IBillBaseInfo BillLabFile(LabFile file)
		{
            return CreateBill(file);
		}

		/// <summary>
		/// Creates bills for the given lab file list and updates the lab files in the database.
		/// </summary>
		/// <param name="labFileList">the lab file list to bill</param>
		/// <returns>true only if all lab files have been billed.</returns>
		internal bool BillLabFiles(List<LabFile> labFileList)
		{
			// Without billing permission nothing is grouped or billed and false is returned.
			if (!mainDB.CurrentUserDetails.BillingPermission)
			{
				return false;
			}

			// we group lab tests by linked company or individual patient:
			// any patient will show up as a lab test list
			Dictionary<int, Patient> patients
				= new Dictionary<int, Patient>();
			// Both dictionaries share one key per billed party: maps collects that party's tests
			// and patients holds the party itself.
			Dictionary<int, List<LabFileTest>> maps
				= new Dictionary<int, List<LabFileTest>>();

			IClientSupplier sup = LabDB.ClientSupplier;
			List<LabFile> Newlab_files = new List<LabFile>();

			foreach (LabFile labFile in labFileList)
			{
				foreach (LabFileTest test in labFile.LabFileTests)
				{
					LabFileTest currentTest = test;

					// Example: a file with CompanyID 12, whose record has IsSociety and
					// BillLinkedWithCompany set, gets key 12, so its tests are pooled with every
					// other file billed to 12. With CompanyID 0 or an unlinked company, the key is
					// the file's patient ID.
					int key = 0;
					Patient party = null;
					if (labFile.CompanyID != 0)
					{
						Patient maybeCompany = sup.GetPatient(labFile.CompanyID, false);

						if (maybeCompany.IsSociety)
						{
							if (maybeCompany.BillLinkedWithCompany)
							{
								key = labFile.CompanyID;
								party = maybeCompany;
							}
						}
					}

					if (key == 0)
					{
						key = labFile.Patient.ID;
					}

					// The party is resolved only the first time a key is seen; for a patient key
					// the file's own Patient object is used.
					if (!patients.ContainsKey(key))
					{
						if (party == null)
						{
							if (key == labFile.Patient.ID)
								party = labFile.Patient;
							else
								party = sup.GetPatient(key, false);
						}
						patients.Add(key, party);
					}

					if (!maps.ContainsKey(key))
						maps.Add(key, new List<LabFileTest>());

					maps[key].Add(currentTest);
				}
			}
			{
				foreach (KeyValuePair<int, List<LabFileTest>> kvp in maps)
				{
					// One temporary LabFile per party, with number 0, the current time and no
					// location, holding the same LabFileTest objects as the original files.
					LabFile newBimbelStyleLabFile = new LabFile(0, DateTime.Now, null, patients[kvp.Key]);

					foreach (LabFileTest test in kvp.Value)
					{
						newBimbelStyleLabFile.LabFileTests.Add(test);
					}

					Newlab_files.Add(newBimbelStyleLabFile);
				}
				foreach (LabFile newLav in Newlab_files)
				{
					// A null bill or one with ID 0 counts as not created, and the original files
					// of that group keep their Bill.
					IBillBaseInfo bill = CreateBill(newLav);
					if (bill != null && bill.ID != 0)
					{
						// save bill number on original lab file
						foreach (LabFileTest test in newLav.LabFileTests)
						{
							// Each test is matched back to the first original file whose
							// LabFileTests contains it; that file gets the bill and is saved, once
							// per matching test.
							foreach (LabFile origLab in labFileList)
							{
								if (origLab.LabFileTests.Contains(test))
								{
									origLab.Bill = bill;
									bool done = LabDB.ModifyLabFile(origLab);
									break;
								}
							}
						}
					}
				}
				return true;
			}		
		}		

        /// <summary>
        /// Acts only when the shown file refers to the deleted bill; it clears the link, refreshes
        /// the editor and saves so the database drops the link too.
        /// </summary>
        public void BillHasBeenDeleted(int billID)
        {
            if (CurrentLabFile != null && CurrentLabFile.BillID == billID)
            {
                CurrentLabFile.Bill = null;
                CurrentLabFileControl.RefreshBillUI();
                SaveCurrentLabFile();
            }
        }
		#endregion
		
		/// <summary>
		/// When no options are stored, defaults are used; the saved-search menu is then rebuilt
		/// from whichever options result.
		/// </summary>
		private void LoadOptions()
		{
			this.Options = this.LabDB.LoadOptions(null);
			if (this.Options == null)
			{
				this.Options = new LabOptions();
			}
			SetToolPanelSavedSearches();
		}
		
		private void SaveOptions()
		{
			this.LabDB.SaveOptions(this.Options);
		}

		/// <summary>
		/// On OK the new options are stored at once and the patient workplace list is reloaded;
		/// Cancel changes nothing.
		/// </summary>
		private void ShowOptionsDialog()
		{
			LabOptionsDialog dlg = new LabOptionsDialog(LabDB, Options);
			DialogResult dr = dlg.ShowDialog();
			if (dr == DialogResult.OK)
			{
				Options = dlg.Options;
				SaveOptions();
				RefreshLabDBLists();
            }
            dlg.Dispose();
		}

        /// <summary>
        /// Reloads workplaces in LabDB and, if an editor is shown, in that editor.
        /// </summary>
        private void RefreshLabDBLists()
        {
            this.LabDB.ReloadPatientWorkplaces();
            if (this.CurrentLabFileControl != null)
                CurrentLabFileControl.RefreshPatientWorkplaces();
        }

		#region Find Lab Files

		/// <summary>
		/// Saves the shown file first. A non-null loadSearch, which is a saved preset or the last
		/// search, prefills the dialog. Cancel leaves the previous search state untouched.
		/// </summary>
		private void FindFiles(FindLabFileData loadSearch = null)
		{
			SaveCurrentLabFile();
			// find lab files
			FindLabFilesDialog findFilesDlg
				= new FindLabFilesDialog(this.LabDB, this.Options);
			// Presets saved from the dialog are added to Options and to the drop-down menu.
			findFilesDlg.FindDataSaved += new FindLabFilesDialog.FindLabFileDataHandler(findFilesDlg_FindDataSaved);
			if (loadSearch != null)
			{
				findFilesDlg.FindData = loadSearch;
			}
			if (findFilesDlg.ShowDialog() == DialogResult.OK)
			{
                currentSearchData = findFilesDlg.FindData;
                currentSearchResults 
					= this.LabDB.LoadLabFiles(currentSearchData);
				ShowPreviousSearchResults();
			}
			findFilesDlg.Dispose();
		}
		/// <summary>
		/// Reopens the cached result list without querying the database again; a file chosen with
		/// OK is displayed.
		/// </summary>
		private void ShowPreviousSearchResults()
		{
            if (currentSearchResults == null)
				return;

			// show lab files
            LabFilesFoundDialog foundDlg 
				= new LabFilesFoundDialog(this.currentSearchResults, 
					this.currentSearchData, this.LabDB, this.Options);
			// Billing requests made in the result dialog go to foundDlg_BillLabFileList.
			foundDlg.BillLabFileList 
				+= new LabFilesHandler(foundDlg_BillLabFileList);
            if (foundDlg.ShowDialog() == DialogResult.OK)
            {
				LabFileControl ctrl = DisplayLabFile(foundDlg.SelectedLabFile);
            }
            foundDlg.Dispose();
		}

		/// <summary>
		/// Bills the given lab file objects.
		/// </summary>
		private bool foundDlg_BillLabFileList(List<LabFile> labFileList)
		{
			// The result of BillLabFiles is returned to the result dialog.
			bool found = this.BillLabFiles(labFileList);
			if (CurrentLabFile != null)
			{
				// Billing changed the Bill of the matching files in the database, so the file on
				// screen, matched by ID, takes that Bill before the refresh saves and reloads it.
				LabFile billed = labFileList.Find(f => f.ID == CurrentLabFile.ID);
				if(billed != null)
				{
					CurrentLabFile.Bill = billed.Bill;
					RefreshState();
				}
			}
            return found;
		}

		/// <summary>
		/// Presets live in Options.SavedSearches and are stored when the options are saved, such as
		/// on form closing.
		/// </summary>
		private void findFilesDlg_FindDataSaved(FindLabFileData pData)
		{
			Options.SavedSearches.Add(pData);
			SetToolPanelSavedSearches();
		}

		/// <summary>
		/// Only items tagged with FindLabFileData are removed, so the reload item and its separator
		/// stay. Items are collected first because DropDownItems cannot be changed while it is
		/// being enumerated. Then one item per saved search is added in list order.
		/// </summary>
		private void SetToolPanelSavedSearches()
		{
			List<ToolStripItem> toolstripItemsToRemove
				= new List<ToolStripItem>();
			foreach (ToolStripItem item in this.findFilesButton.DropDownItems)
			{
				if (item.Tag is FindLabFileData)
				{
					toolstripItemsToRemove.Add(item);
				}
			}
			foreach (ToolStripItem item in toolstripItemsToRemove)
			{
				this.findFilesButton.DropDownItems.Remove(item);
			}
			foreach (FindLabFileData data in Options.SavedSearches)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(data.SavedPresetName);
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                item.Image = A.Resources.view;
                item.Click += new EventHandler(item_Click);
				item.MouseUp += new System.Windows.Forms.MouseEventHandler(item_MouseUp);
				item.Tag = data;
				this.findFilesButton.DropDownItems.Add(item);
			}
		}

		/// <summary>
		/// A right click offers to delete that preset; after removal the menu is rebuilt.
		/// </summary>
		private void item_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (MessageBox.Show(A.Resources.DeleteSavedSearchString,
					A.Resources.SavedSearchString, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					FindLabFileData data
						= (sender as ToolStripMenuItem).Tag as FindLabFileData;
	                bool done = Options.SavedSearches.Remove(data);
	                SetToolPanelSavedSearches();
				}
			}
		}

		/// <summary>
		/// A left click runs FindFiles with the dialog prefilled from the clicked preset.
		/// </summary>
		private void item_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			FindFiles(item.Tag as FindLabFileData);
		}
		#endregion

		#region Search result navigation
		/// <summary>
		/// Steps back through currentSearchResults; at index 0 or -1 nothing happens.
		/// </summary>
		private void DisplayPreviousFileInSearch()
		{
            if (currentSearchResults == null)
				return;

			int newLabFileIndex = this.currentSearchResultIndex - 1;
			if (newLabFileIndex >= 0)
			{
                DisplayLabFile(currentSearchResults[newLabFileIndex]);
			}
		}

		/// <summary>
		/// Steps forward; from -1 this shows the first result, and at the last index nothing
		/// happens.
		/// </summary>
		private void DisplayNextFileInSearch()
		{
			if (this.currentSearchResults == null)
				return;

			int newLabFileIndex = this.currentSearchResultIndex + 1;
			if (newLabFileIndex < this.currentSearchResults.Count)
			{
                DisplayLabFile(currentSearchResults[newLabFileIndex]);
			}
		}

		/// <summary>
		/// Unlike ShowPreviousSearchResults, this reopens the search dialog and queries the
		/// database again on OK.
		/// </summary>
		private void ReopenCurrentSearch()
		{
			if (this.currentSearchData != null)
			{
				FindFiles(this.currentSearchData);
			}
		}
		#endregion

		/// <summary>
		/// Saves the shown file first so the test search sees its edits; any found tests are shown
		/// in a second modal dialog.
		/// </summary>
		private void ShowFindLabTestsDialog()
		{
			this.SaveCurrentLabFile();

			// find lab tests
			FindLabFileTestsDialog findLabTestsDlg
				= new FindLabFileTestsDialog(this.LabDB, this.Options);
			if (findLabTestsDlg.ShowDialog() == DialogResult.OK)
			{
				List<LabFileTest> labFileTestsFound = 
					this.LabDB.LoadLabFileTests(findLabTestsDlg.FindData);
				LabFileTestsFoundDialog labFilesFoundDlg
					= new LabFileTestsFoundDialog(labFileTestsFound, this.Options);
				labFilesFoundDlg.ShowDialog();
				labFilesFoundDlg.Dispose();
			}
			findLabTestsDlg.Dispose();
		}

        /// <summary>
        /// With no file shown, the first file dated today, at any location, is displayed.
        /// </summary>
        private void nextFileButton_Click(object sender, EventArgs e)
        {
            FindLabFileData data = new FindLabFileData();
            if (CurrentLabFile == null)
            {
                data.MaxDate = data.MinDate = DateTime.Now.Date;
                List<LabFile> found11 = this.LabDB.LoadLabFiles(data);
                if (found11.Count > 0)
                    DisplayLabFile(found11[0]);
                return;
            }

            // Otherwise all files at the same location and date are loaded, and the one after the
            // current file (matched by Equals) is shown. Example: for [A, B, C] and current B, C
            // is shown; for current C the loop ends with nothing shown.
            data.LabLocationIDs = new List<int>();
            data.LabLocationIDs.Add(CurrentLabFile.LocationID);
            data.MaxDate = data.MinDate = CurrentLabFile.Date;
            List<LabFile> found = this.LabDB.LoadLabFiles(data);

            bool foundCurrentLab = false;
            foreach (LabFile nextLab in found)
            {
                if (foundCurrentLab)
                {                    
                    DisplayLabFile(nextLab);
                    return;
                }
                if (nextLab.Equals(CurrentLabFile))
                    foundCurrentLab = true;
            }
              if  (MessageBox.Show(A.Resources.GoToNextDay, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.No)
            {
                return;
            }
            // After confirmation, the search keeps the location and widens to every later day and
            // every number, and the first result is shown.
            data.MinDate = CurrentLabFile.Date.AddDays(1); 
            data.MaxDate = DateTime.MaxValue;
            data.MinNumber = 0;
            data.MaxNumber = int.MaxValue;
            found = this.LabDB.LoadLabFiles(data);
            if (found.Count > 0)
            {
                LabFileControl ctrl = DisplayLabFile(found[0]);
            }
            else
            {
                DialogResult res = MessageBox.Show(A.Resources.ThisIsTheLastLabFileForTheCurrentLabLocation);
            }
        }

        /// <summary>
        /// Mirrors nextFileButton_Click, with no file shown it displays today's first file.
        /// </summary>
        private void previousFileButton_Click(object sender, EventArgs e)
        {
            FindLabFileData data = new FindLabFileData();
            if (CurrentLabFile == null)
            {
                data.MaxDate = data.MinDate = DateTime.Now.Date;
                List<LabFile> found = this.LabDB.LoadLabFiles(data);
                if (found.Count > 0)
                    DisplayLabFile(found[0]);
                return;
            }

            data.LabLocationIDs = new List<int>();
            data.LabLocationIDs.Add(CurrentLabFile.LocationID);
            data.MaxDate = data.MinDate = CurrentLabFile.Date;
            List<LabFile> labs = this.LabDB.LoadLabFiles(data);

            // Example: for [A, B, C] and current B, A is shown; for current A, previous is still
            // null, so the question about the previous day follows.
            LabFile previous = null;
            foreach (LabFile lab in labs)
            {
                if (lab.Equals(CurrentLabFile) && previous != null)
                {
                    LabFileControl ctrl= DisplayLabFile(previous);
                    return;
                }
                previous = lab;
            }

            if (MessageBox.Show(A.Resources.GoToPreviousDay, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // After confirmation, the search covers every day up to the day before, at the same
            // location, and the last result is shown.
            data.MinDate = DateTime.MinValue;
            data.MaxDate = CurrentLabFile.Date.AddDays(-1); 
            data.MinNumber = 0;
            data.MaxNumber = int.MaxValue;
            labs = this.LabDB.LoadLabFiles(data);
            if (labs.Count > 0)
            {
                DisplayLabFile(labs[labs.Count-1]);
            }
            else
            {
                DialogResult res = MessageBox.Show(A.Resources.ThisIsTheFirstLabFileForTheCurrentLabLocation);
            }

        }

		/// <summary>
		/// Saves before the dialog and runs RefreshState after it whatever the result, so the
		/// reopened editor uses the reloaded caches; the next two methods follow the same pattern.
		/// </summary>
		private void ShowTestListDialog()
		{
			this.SaveCurrentLabFile();

			LabTestManagementDialog dlg = new LabTestManagementDialog(LabDB);
			DialogResult dr = dlg.ShowDialog();
			dlg.Dispose();

			RefreshState();
		}

		private void ShowCompanyListDialog()
		{
			this.SaveCurrentLabFile();

			CompanyPriceListDialog dlg = new CompanyPriceListDialog(LabDB);
			DialogResult dr = dlg.ShowDialog();
			dlg.Dispose();

			RefreshState();
		}

        private void ShowMaterialsDialog()
        {
			this.SaveCurrentLabFile();

			LabMaterialsDialog dlg = new LabMaterialsDialog(LabDB);
			DialogResult dr = dlg.ShowDialog();
			dlg.Dispose();

			RefreshState();
		}


		private void ShowWorkingCalendarDialog()
		{
			// Stays 0 when the list dialog is cancelled or nothing is selected, which ends the
			// method.
			int selectedLocation = 0;
			SimpleListInputDialog listDlg 
				= new SimpleListInputDialog(A.Resources.Location, A.Resources.PleaseSelectTheLocationForWhichToManageTheCalendar,
					this.LabDB.LabLocations.ToArray(), A.Resources.LabLocations);
			if (listDlg.ShowDialog() == DialogResult.OK)
			{
				if (listDlg.SelectedObject != null)
					selectedLocation = (listDlg.SelectedObject as LabLocation).ID;
			}
			listDlg.Dispose();
			if (selectedLocation == 0)
				return;

            // The year can range from the current year to ten years ahead.
            SimpleNumericInputDialog numDlg
                = new SimpleNumericInputDialog(A.Resources.CalendarYear, A.Resources.PleaseSelectAYearAndMarkInREDAllNONWorkingDays,
                    DateTime.Now.Year, DateTime.Now.Year + 10, 0, null);
            if (numDlg.ShowDialog() == DialogResult.OK)
            {
                int year = (int)numDlg.NumericInput;
                YearCalendarDialog dlg
                        = new YearCalendarDialog(year);
                // The calendar starts from the location's stored non-working days; on OK the days
                // are saved for the chosen year and location and the cache is reloaded.
                dlg.SelectedDays = this.LabDB.NonWorkingDaysForLocation(selectedLocation);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.LabDB.SaveNonWorkingDays(year, selectedLocation, dlg.SelectedDays);
                    this.LabDB.ReloadNonWorkingDays();
                }
                dlg.Dispose();
            }
            numDlg.Dispose();
		}       
    }
}
