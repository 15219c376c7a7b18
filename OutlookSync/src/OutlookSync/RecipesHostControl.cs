/*
 * Hosts a recipe-editing control and forwards its button events outward. Patient lookup, new
 * letters and task descriptions go to this control's own events, and each handler's result is
 * passed back. Drug selection opens a drugs database dialog that is created once and reused; when
 * the database is unavailable, the user is offered an installer that is downloaded and started,
 * and no drug is returned. Settings passes options into the inner control, taking database file
 * paths from the registry when the configured file is missing. The current operator's saved
 * recipes are stored as bytes in the Operators table and read back. InitializeToolTips must run
 * before ShowRecipesTip or any visibility change, because both use the tooltip array it fills.
 */
using System;
using System.Windows.Forms;
using Brividor.DrugsAndRecipes;
using System.Drawing;
using System.ComponentModel;
using Brividor.ClientClassLibrary;
using Microsoft.Win32;
using Brividor.VelriTra;
using Brividor.MedicalCabinetDatabase;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Brividor.CommonElleliaHelpers;

namespace OutlookSync
{
    public class RecipesHostControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Asked for a patient when the inner control's patient list button is clicked; the
        /// handler's patient is returned to the inner control, or null when nothing is subscribed.
        /// </summary>
        public event SelectPatientHandler PatientSelectRequested;
        /// <summary>
        /// Receives new-letter requests; with no subscriber the user gets a message box instead.
        /// </summary>
        public event NewLetterHandler NewLetterRequested;
        /// <summary>
        /// Supplies the description text when a task is added; the caller gets null when nothing is
        /// subscribed.
        /// </summary>
        public event CustomDescriptionHandler CustomDescriptionRequested;

        /// <summary>
        /// Created by SelectDrug and shown again on later calls until the form has been disposed.
        /// </summary>
        DrugsDatabaseForm OfficeDatabase = null;

        private IContainer components = null;

        private DrugsRecipesControl DrugsRecipes;

        //Fields for Balloon Tips:
        const int toolTipCnt = 1;
        /// <summary>
        /// toolTipCnt is both the number of tooltip slots and the most times a tip appears
        /// automatically; the array stays null until InitializeToolTips runs.
        /// </summary>
        System.Windows.Forms.ToolTip[] toolTip = new System.Windows.Forms.ToolTip[toolTipCnt];
        int[] toolTipCount = new int[toolTipCnt];

        /// <summary>
        /// Shared by SaveRecipes and LoadSavedRecipes, so the stored bytes are read back with the
        /// same formatter type.
        /// </summary>
        BinaryFormatter formatter = new BinaryFormatter();

        public RecipesHostControl()
        {
            InitializeComponent();

            DrugsRecipes.DrugsDatabaseButtonVisible = true;
            // Height here is the designer size of 601 set just above, so the splitter lands at 300
            // by integer division, replacing the designer's 208.
            DrugsRecipes.SplitterDistance = this.Height / 2;
            DrugsRecipes.OpenDrugDatabaseClicked += new OpenDrugsDBHandler(DrugsRecipes_OpenDrugDatabaseClicked);
            // The designer turns this button off; the host turns it on because it forwards the
            // request to PatientSelectRequested.
            DrugsRecipes.PatientListButtonVisible = true;
            DrugsRecipes.OpenPatientListClicked += new SelectPatientHandler(DrugsRecipes_OpenPatientListClicked);
            DrugsRecipes.CreateNewLetter += new NewLetterHandler(DrugsRecipes_CreateNewLetter);
            DrugsRecipes.AddTaskClicked += new CustomDescriptionHandler(DrugsRecipes_AddTaskClicked);
        }

        string DrugsRecipes_AddTaskClicked()
        {
            if (CustomDescriptionRequested == null) return null;
            return CustomDescriptionRequested();
        }

        void DrugsRecipes_CreateNewLetter(Patient patient, string letterScope)
        {
            if (NewLetterRequested != null)
            {
                NewLetterRequested(patient, letterScope);
            }
            else
            {
                MessageBox.Show("Attenzione!\n\nPer poter usare questa funzione bisogna abilitare la parte del programma che si occupa della gestione delle lettere.");
            }
        }

        /// <summary>
        /// Returns the drug chosen in the dialog. It returns null if the user cancels, if the
        /// database is missing or being installed, or if any exception occurs.
        /// </summary>
        public Drug SelectDrug()
        {
            try
            {
                // A new form is built only when none exists or the last one was disposed;
                // otherwise the same instance is shown again with its current options.
                if (OfficeDatabase == null || OfficeDatabase.IsDisposed)
                {
                    //controllo che esista il database
                    if (!DrugsDatabaseControl.CheckForOfficeAccess(DrugsRecipes.Options.DrugsDatabaseOptions.DatabaseFile))
                    {
                        // If the user answers No, nothing is installed and no drug is returned.
                        DialogResult yesOrNo = MessageBox.Show("Per usare la funzione del database medicinali bisogna installarlo vedendo un video\nVuoi farlo ora?","Installazione database medicinali",MessageBoxButtons.YesNo);
                        if (yesOrNo == DialogResult.No)
                            return null;
                        SplashScreen.AutoAdvanceProgress = 1;
                        SplashScreen.StatusText = "Scaricamento in corso...";
                        SplashScreen.StartSplashScreen();
                        string exeFile = System.IO.Path.GetTempPath() + "DB_Instal.exe";
                        using (System.Net.WebClient myClient = new System.Net.WebClient())
                        {
                            myClient.DownloadFile("https://downloads.example/Farmaci/DB_Instal.exe", exeFile);
                        }
                        SplashScreen.StatusText = "Installazione in corso attendere...";
                        // The installer runs with the /S argument and the method does not wait for
                        // it, so the user has to open the database again after installation
                        // finishes.
                        System.Diagnostics.Process p = System.Diagnostics.Process.Start(exeFile, "/S"); //silent parameter
                        SplashScreen.CloseForm();
                        return null;
                    }

                    //mostra la form
                    OfficeDatabase = new DrugsDatabaseForm();
                    OfficeDatabase.OptionsOnFile = false;
                    OfficeDatabase.Options = DrugsRecipes.Options.DrugsDatabaseOptions;
                }
                DialogResult d = OfficeDatabase.ShowDialog();
                // Options changed in the dialog are copied back even when it is cancelled, so they
                // persist in the host settings.
                DrugsRecipes.Options.DrugsDatabaseOptions = OfficeDatabase.Options;
                if (d == DialogResult.OK)
                {
                    return OfficeDatabase.SelectedDrug;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // A failed download closes its splash screen too.
                SplashScreen.CloseForm();
                return null;
            }
        }

        Patient DrugsRecipes_OpenPatientListClicked(string searchString)
        {
            if (PatientSelectRequested !=null)
            { 
                return PatientSelectRequested(searchString);
            }
            else
            {
                return null;
            }
        }

        Drug DrugsRecipes_OpenDrugDatabaseClicked()
        {
            return SelectDrug();
        }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public RecipesControlSettings Settings
        {
            get { return DrugsRecipes.Options; }
            set
            {
                // The registry is read only when the configured database file is missing; the
                // paths are written into the caller's settings object before it is stored.
                if (!System.IO.File.Exists(value.DrugsDatabaseOptions.DatabaseFile))
                {
                    try
                    {
                        //prova a vedere se nel Registry sono presenti i path del file
                        string dbPath = (string)Registry.GetValue(AppEnvironment.RegistryPath, "Database", "");
                        string aifaPath = (string)Registry.GetValue(AppEnvironment.RegistryPath, "File Aifa", "");
                        value.DrugsDatabaseOptions.DatabaseFile = dbPath;
                        value.DrugsDatabaseOptions.AifaFile = aifaPath;
                    }
                    catch (Exception e)
                    {
                        // A failed registry read is only reported; the settings are still assigned
                        // below.
                        DialogResult d = MessageBox.Show(e.Message);
                    }
                }
                DrugsRecipes.Options = value;
                // If the inner control reports no options after the assignment, it gets fresh
                // default settings.
                if (DrugsRecipes.Options == null)
                    DrugsRecipes.Options = new RecipesControlSettings();
            }
        }

        public void CreateRecipeForPatient(Patient patient)
        {
            //crea una ricetta per il paziente nel controllo
            if (patient == null)
                return;
            // Starts from the inner control's default recipe, so fields not set here keep their
            // template values.
            DrugRecipeFields FetRecip = DrugsRecipes.GetDefaultRecipe();
            // The name is stored as "Surname, Name", e.g. "Rossi, Anna".
            FetRecip.PatientName = patient.Surname + ", " + patient.Name;
            // The null check is on FullAddress, but the text comes from OneLineFullAddress.
            if (patient.FullAddress != null)
                FetRecip.PatientAddress = patient.OneLineFullAddress;
            // Every ", " sequence is removed, so "AB, CD" becomes "ABCD".
            if (patient.TaxIDNumber != null)
                FetRecip.PatientCodiceFiscale = patient.TaxIDNumber.Replace(", ", "");
            FetRecip.PatientBirthDate = patient.BirthDate;
            DrugsRecipes.CreateNewRecipe(FetRecip);
        }

        #region "Handling Balloon Tips"

        internal void InitializeToolTips()
        {
            for (int i = 0; i < toolTipCnt; i++)
            {
                toolTipCount[i] = 0;
                toolTip[i] = new System.Windows.Forms.ToolTip();
                toolTip[i].AutomaticDelay = 2000; //in ms
                toolTip[i].Active = true;
                toolTip[i].ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                toolTip[i].ToolTipTitle = "Info";
                toolTip[i].IsBalloon = false;
                toolTip[i].InitialDelay = 1000;
                toolTip[i].AutoPopDelay = 15000;
                toolTip[i].ReshowDelay = 1000;
                // The tag holds the slot index; the switch below gives slot 0 its recipes title in
                // place of "Info".
                toolTip[i].Tag = i;

                //Recipes
                switch (i)
                {
                    case 0: toolTip[i].ToolTipTitle = ResourceStrings.RecipesTipTitleString; break;
                }
            }

            this.VisibleChanged += new EventHandler(RecipesControl_VisibleChanged);
        }

        private void RecipesControl_VisibleChanged(Object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Becoming visible counts as an automatic attempt, so the tip appears only while
                // the count allows it.
                ShowRecipesTip(false); //do not show tip but it depends on the count
            }
            else
            {
                HideTooltips();
            }
        }

        public void ShowRecipesTip(bool showAbsolute)
        {
            HideTooltips();
            // Short-circuit evaluation means a forced show does not use up the count. For unforced
            // calls, the first compares 0 < 1, shows the tip and leaves the count at 1; later
            // calls compare 1 < 1 and stay hidden.
            if (showAbsolute || toolTipCount[0]++ < toolTipCnt)
            { 
                // Placed 300 by 200 pixels inside this control and hidden after 12000 ms.
                toolTip[0].Show(ResourceStrings.RecipesTipString, this, 300, 200, 12000); 
            }
        }

        private void HideTooltips()
        {
            for (int i = 0; i < toolTipCnt; i++)
            {
                toolTip[i].Hide(this);
            }
        }

        #endregion

        #region Saving/Loading saved recipes

        //Saves the saved recipes of the current user
        internal bool SaveRecipes(MainDatabase ClinicDatabases, RecipesControlSettings settings)
        {
            // With no saved list, nothing is written and false is returned.
            if (settings.SavedRecipes == null)
                return false;
            SqlCommand sqlCommand = new SqlCommand("UPDATE Operators SET RecipesSettings = @RecipesSettings " +
                "WHERE LoginName = @LoginName", ClinicDatabases.CreateNewConnection());
            // The current user's login name selects the row to update; the insert below uses the
            // same name.
            sqlCommand.Parameters.Add("@LoginName", System.Data.SqlDbType.VarChar).Value = ClinicDatabases.CurrentUserDetails.LoginName;
            MemoryStream m = null;
            try
            {
                m = new MemoryStream();    
                // The whole list is serialized into one byte array, which is stored in the
                // varbinary column.
                formatter.Serialize(m, settings.SavedRecipes);
                sqlCommand.Parameters.Add("@RecipesSettings", System.Data.SqlDbType.VarBinary).Value = m.ToArray();
                // Both commands share this connection, which was created for this call only.
                sqlCommand.Connection.Open();
                // The login's Operators row is made the first time its recipes are saved.
                SqlCommand operatorCommand = new SqlCommand("IF NOT EXISTS (SELECT * FROM Operators WHERE LoginName = @LoginName) " +
                    "INSERT INTO Operators (LoginName) VALUES (@LoginName)", sqlCommand.Connection);
                operatorCommand.Parameters.AddWithValue("@LoginName", ClinicDatabases.CurrentUserDetails.LoginName);
                // This insert must run before the update; otherwise a login with no Operators row
                // would be updated in zero rows and its recipes lost.
                operatorCommand.ExecuteNonQuery();
                // True is returned once both statements run without an exception; the affected-row
                // count is not checked.
                int recordsAffected = sqlCommand.ExecuteNonQuery();
                return true;
            }
            catch
            {
                // Any failure in serialization, opening the connection or the SQL statements gives
                // false.
                return false;
            }
            finally
            {
                if (m != null)
                {
                    m.Close();
                    m.Dispose();
                }
                // Runs on success and on failure, so the connection and stream created for this
                // call are always released.
                sqlCommand.Connection.Close();
                sqlCommand.Connection.Dispose();
                sqlCommand.Dispose();
            }
        }
        
        //Loads the saved recipes of the current user
        internal bool LoadSavedRecipes(MainDatabase ClinicDatabases, RecipesControlSettings settings)
        {
            SqlCommand sqlCommand = new SqlCommand("SELECT RecipesSettings FROM Operators WHERE LoginName = @LoginName",
                ClinicDatabases.CreateNewConnection());
            sqlCommand.Parameters.Add("@LoginName", System.Data.SqlDbType.VarChar).Value = ClinicDatabases.CurrentUserDetails.LoginName;
            MemoryStream m = null;
            try
            {
                sqlCommand.Connection.Open();
                // ExecuteScalar gives DBNull for a NULL column, and null when no row matches the
                // login.
                object result = sqlCommand.ExecuteScalar();
                if (result != System.DBNull.Value)
                {
                    // When no row matched, the cast yields null and the MemoryStream constructor
                    // throws; the inner catch handles it and the method still returns true.
                    byte[] resultBytes = (byte[])result;
                    try
                    {
                        m = new MemoryStream(resultBytes);
                        // A blob that fails to deserialize is ignored, so SavedRecipes keeps its
                        // previous value.
                        settings.SavedRecipes = (System.Collections.Generic.List<DrugRecipeFields>)formatter.Deserialize(m);
                    }
                    catch
                    {
                    }
                }
                return true;
            }
            catch
            {
                // False is returned only when opening the connection or running the query fails.
                return false;
            }
            finally
            {
                sqlCommand.Connection.Close();
                sqlCommand.Connection.Dispose();
                sqlCommand.Dispose();
                if (m != null)
                {
                    m.Close();
                    m.Dispose();
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DrugsRecipes = new Brividor.DrugsAndRecipes.DrugsRecipesControl();
            this.SuspendLayout();
            // 
            // DrugsRecipes
            // 
            this.DrugsRecipes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DrugsRecipes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrugsRecipes.DrugsDatabaseButtonVisible = true;
            this.DrugsRecipes.Location = new System.Drawing.Point(0, 0);
            this.DrugsRecipes.Name = "DrugsRecipes";
            this.DrugsRecipes.PatientListButtonVisible = false;
            this.DrugsRecipes.Size = new System.Drawing.Size(956, 601);
            this.DrugsRecipes.SplitterDistance = 208;
            this.DrugsRecipes.SplitterOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.DrugsRecipes.TabIndex = 0;
            // 
            // RecipesHostControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DrugsRecipes);
            this.Name = "RecipesControl";
            this.Size = new System.Drawing.Size(956, 601);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
