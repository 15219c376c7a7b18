/*
 * Searches a drug table in an ACE OLE DB database file and lists the matching rows in a list view,
 * as a WinForms user control. Display and search settings live in a DrugsDatabaseOptions object.
 * fillDisplayFromOpt pushes them into the controls and then calls fillSearchInfo, which checks the
 * hardware activation key's expiry date and loads the table schema into dt. fillOptFromDisplay
 * copies column widths and the sold-only box back before the options are read or saved.
 * querySelectRows builds one WHERE fragment from the search fields and uses it three times: to
 * count, to fill dt and to filter dt into list items. Each selected row maps back to a Drug
 * through its CodiceMinisteriale tag, and that Drug feeds the DrugClicked event, the context
 * menus, the favourites and the AIFA note viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;

using App.Resources;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;

namespace Brividor.DrugsAndRecipes
{
    public partial class DrugsDatabaseControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Shared connection, created by fillSearchInfo and opened and closed around each query.
        /// da, ds and dt stay null until fillSearchInfo gets past the key check, and
        /// querySelectRows, fillComboWith and getCurrentDrug all depend on them.
        /// </summary>
        OleDbConnection cnn = null;
        OleDbDataAdapter da = null;
        DataSet ds = null;
        /// <summary>
        /// Receives its column structure from FillSchema and then gains rows with each search. It
        /// is reused across searches rather than rebuilt.
        /// </summary>
        DataTable dt = null;

        DrugsDatabaseOptions opts = null;

        /// <summary>
        /// Set by the favourites check box. It limits queries to the favourite IDs and chooses
        /// which context menu a right-click opens.
        /// </summary>
        bool bFavoriteSearch = false;

        /// <summary>
        /// Static, so every instance shares it. It must be set before fillSearchInfo runs, because
        /// it is the parameter of the expiry-date lookup.
        /// </summary>
        static string _HardwareActivationKey;

        /// <summary>
        /// Holds option column indices, not display positions. It is filled at the end of the
        /// constructor, after the constructor's column loop, so the right alignment takes effect
        /// when fillDisplayFromOpt rebuilds the columns.
        /// </summary>
        private List<int> columnsToRightAlign = new List<int>();
        /// <summary>
        /// Keeps the sort column and direction between header clicks.
        /// </summary>
        private ListViewItemSorter olvSorter = new ListViewItemSorter();

        /// <summary>
        /// Decides whether closing saves the options to disk.
        /// </summary>
        bool bOptionsOnFile = true;
        #endregion

        public DrugsDatabaseControl()
        {
            // With no path set, the default is the folder of the executing assembly. Remove cuts
            // from the last slash or backslash onward, so "X\Y\lib.dll" becomes "X\Y".
            if (AppPaths.OptionsFilePath == null)
            {
                string location = Assembly.GetExecutingAssembly().Location;
                AppPaths.OptionsFilePath = location.Remove(location.LastIndexOfAny(new char[] { '\\', '/' }));
            }

            InitializeComponent();

            // Load needed options as All control variables may not have loaded
            opts = new DrugsDatabaseOptions();

            // The list view is rebuilt from scratch, so no stale columns or rows survive.
            lvResults.Items.Clear();
            lvResults.Columns.Clear();

            int itemIndex = 0;
            // columnIndex walks every option column, while itemIndex advances only for shown ones.
            // With ColumnsShown {true,false,true}, two headers are added: display 0 with tag 0,
            // and display 1 with tag 2 and the width from ColumnWidths[2].
            for (int columnIndex = 0; columnIndex < opts.ColumnCount; columnIndex++)
            {
                if (opts.ColumnsShown[columnIndex])
                {
                    ColumnHeader newColumn = lvResults.Columns.Add(DrugsDatabaseOptions.ColumnHeaders[columnIndex]);
                    // The option index is kept in Tag so the sorter and other code can map a
                    // display column back to its data column.
                    lvResults.Columns[itemIndex].Tag = columnIndex;
                    lvResults.Columns[itemIndex].Width = opts.ColumnWidths[columnIndex];

                    if (columnsToRightAlign.Contains(columnIndex))
                        lvResults.Columns[itemIndex].TextAlign = HorizontalAlignment.Right;

                    itemIndex++;
                }
            }

            // A size of zero or less keeps the designer's font.
            if (opts.ListViewFontSize > 0)
            {
                Font oldFont = lvResults.Font;
                lvResults.Font = new Font(oldFont.FontFamily, opts.ListViewFontSize);
                // The replaced font is disposed once the new one is assigned.
                oldFont.Dispose();
            }

            cbOnlyOnSale.Checked = opts.SoldOnly;

            lvResults.ListViewItemSorter = olvSorter;

            columnsToRightAlign.AddRange(new int[] { 0, 1, 11 });

            ResetSearchFields();
        }

        public event DrugClickedHandler DrugClicked;

        public static string HardwareActivationKey
        {
            get { return _HardwareActivationKey; }
            set { _HardwareActivationKey = value; }
        }

        /// <summary>
        /// Tries to open dbFile with the ACE 15.0 provider. It returns false only when the thrown
        /// exception has this exact HResult, and returns true on success or on any other exception.
        /// </summary>
        public static bool CheckForOfficeAccess(string dbFile)
        {
            OleDbConnection testCnn = null;
            try
            {
                //test of precence dei componenti office
                const string dataSource = "Data Source=";
                string provider = "Microsoft.ACE.OLEDB.";
                const string connString = ";Jet OLEDB:Database Password=<db-password>";
                string version = "15.0;Jet OLEDB:Engine Type=";
                string engine = "24";
                testCnn = new OleDbConnection(dataSource + dbFile + ";Provider=" + provider + version + engine + connString);
                // This assignment replaces the previous object, so only the "File Name="
                // connection string is ever opened.
                testCnn = new OleDbConnection("File Name=" + dbFile + ";Provider=" + provider + version + engine + connString);
                testCnn.Open();
            }
            catch (Exception ex)
            {
                if (ex.HResult == -2146233079)
                {
                    return false;
                }
            }
            finally
            {
                // Runs on every exit path, including the early return from the catch, so an opened
                // test connection is closed.
                if (testCnn != null)
                    if (testCnn.State == ConnectionState.Open)
                        testCnn.Close();
            }
            return true;
        }

        /// <summary>
        /// Prepares the control for searching: it checks the database file, verifies the activation
        /// key's end date, and loads the schema of DatiERicette into dt. It enables the search
        /// button and the favourites box only when it reaches the schema step.
        /// </summary>
        private void fillSearchInfo()
        {
            // This uses the shadowing DesignMode below, which looks at the process name.
            if (DesignMode)
                return;

            errorProvider.Clear();
            // When the file is missing, a blinking error icon appears next to the update button,
            // and searching is disabled before any connection is attempted.
            if (!File.Exists(opts.DatabaseFile))
            {
                errorProvider.SetError(btnGetUpdate, "Aggiorna i \"Dati e le Ricette\" al link che trovate " + Environment.NewLine + 
                    "qui a fianco (aprirà la loro pagina web dove poi potrete proseguire col download).");
                errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                btnSearch.Enabled = cbFavoritesOnly.Enabled = false;

                return;
            }

            try
            {
                string provider = "Microsoft.ACE.OLEDB.";
                string connString = ";Jet OLEDB:Database Password=<db-password>";
                string version = "15.0;Jet OLEDB:Engine Type=";
                string engine = "24";
                cnn = new OleDbConnection("Data Source=" + opts.DatabaseFile + ";Provider=" + provider + version + engine + connString);

                // OLE DB binds "?" markers by position, so the name given to AddWithValue is not
                // what matches the parameter.
                string command = "Select date from HardwareIdDate where HardwareKey=?";
                OleDbCommand cmd = new OleDbCommand(command, cnn);
                OleDbParameter p = cmd.Parameters.AddWithValue("?HardwareKey", HardwareActivationKey);

                cnn.Open();
                try
                {
                    object command_results = cmd.ExecuteScalar();
                    // If the key has no row, the method returns without loading the schema, so da
                    // and dt stay as they were and the search button is not enabled here.
                    if (command_results == DBNull.Value || command_results == null)
                    {
                        DialogResult result = MessageBox.Show("Aggiornamento automatico non disponibile per questo ciclo di installazione.");
                        return;
                    }

                    DateTime endDate = (DateTime)command_results;
                    // A stored end date that is already past also stops the method before the
                    // schema is loaded.
                    if (DateTime.Now > endDate)
                    {
                        DialogResult result = MessageBox.Show("L'utente e la password sono a scadenza.");
                        return;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Chiave di installazione errata.");
                }
                finally
                {
                    cmd.Dispose();
                }

                da = new OleDbDataAdapter("select * from DatiERicette", cnn);
                ds = new DataSet();
                // SchemaType.Mapped brings in only the column structure, not any rows. Rows are
                // added later, one search at a time.
                DataTable[] schemaTables = da.FillSchema(ds, SchemaType.Mapped);
                dt = ds.Tables[0];  // We are always using the first table; There is only one anyway
                btnSearch.Enabled = cbFavoritesOnly.Enabled = true;

                return;
            }
            catch (Exception ex)
            {
                // Only this HResult leads to the update offer. Answering No returns without
                // downloading. Answering Yes downloads the updater to the temp folder, runs it
                // with "/S" and closes the splash screen.
                if (ex.HResult == -2146233079)
                {
                    if (MessageBox.Show("Dati e Ricette non ci risulta aggiornato." +
                        Environment.NewLine + "Premendo \"Si\" apriremo il vostro browser per il download automatico." + Environment.NewLine +
                        "Eseguire i file di aggiornamento da \"Dati e Ricette\"." + Environment.NewLine +
                        "Premi \"No\" per uscire senza aggiornare.", "Aggiorna Dati e Ricette", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    SplashScreen.AutoAdvanceProgress = 3;
                    SplashScreen.StatusText = "Scarico gli aggiornamenti...";
                    SplashScreen.StartSplashScreen();
                    string path = Path.GetTempPath() + "U201209web.exe";
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.DownloadFile("https://downloads.example/U201209web/U201209web.exe", path);
                    }
                    SplashScreen.StatusText = "Aggiornamento scaricato";
                    Process updateProcess = Process.Start(path, "/S");
                    SplashScreen.CloseForm();
                }
                else
                {
                    // Every other error is shown with its raw message.
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                // A return inside the try still passes through here, so the connection is closed
                // on every path.
                if (cnn != null)
                    if (cnn.State == ConnectionState.Open)
                        cnn.Close();
            }
        }

        public bool OptionsOnFile
        {
            get { return bOptionsOnFile; }
            set { bOptionsOnFile = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DrugsDatabaseOptions Options
        {
            // Width and sold-only state are synced from the screen first, so callers get the
            // current layout.
            get 
            {
                fillOptFromDisplay();
                return opts; 
            }
            set 
            {
                // A null value is replaced by defaults. fillDisplayFromOpt then rebuilds the
                // columns and reconnects to the database.
                opts = value;
                if (opts == null)
                    opts = new DrugsDatabaseOptions();
                
                fillDisplayFromOpt();
            }
        }

        #region dbService Methods  

        /// <summary>
        /// Hides Component.DesignMode. It returns true only when the host process is named devenv.
        /// </summary>
        public new bool DesignMode
        {
            get { return (Process.GetCurrentProcess().ProcessName == "devenv"); }
        }

        public void SaveOptions()
        {
            fillOptFromDisplay();
            opts.Save(AppPaths.OptionsFilePath);
        }

        public void LoadOptions()
        {
            // A null result from Load falls back to defaults. Assigning through Options triggers
            // the full rebuild and the key check.
            DrugsDatabaseOptions temp = DrugsDatabaseOptions.Load(AppPaths.OptionsFilePath);
            if (temp == null)
                temp = new DrugsDatabaseOptions();

            Options = temp;
        }

        /// <summary>
        /// Assumes ColumnsShown has not changed since the columns were built. Otherwise display
        /// position itemIndex would pair with the wrong option index, and widths would be stored
        /// under other columns.
        /// </summary>
        private void fillOptFromDisplay()
        {
            int itemIndex = 0;
            for (int i = 0; i < opts.ColumnCount; i++)
            {
                if (opts.ColumnsShown[i])
                {
                    opts.ColumnWidths[i] = lvResults.Columns[itemIndex].Width;
                    itemIndex++;
                }
            }

            opts.SoldOnly = cbOnlyOnSale.Checked;
        }

        /// <summary>
        /// Repeats the constructor's column build and ends with fillSearchInfo, so every options
        /// change reopens the database and checks the key again.
        /// </summary>
        private void fillDisplayFromOpt()
        {
            lvResults.Items.Clear();
            lvResults.Columns.Clear();

            int itemIndex = 0;
            for (int columnIndex = 0; columnIndex < opts.ColumnCount; columnIndex++)
            {
                if (opts.ColumnsShown[columnIndex])
                {
                    ColumnHeader newColumn = lvResults.Columns.Add(DrugsDatabaseOptions.ColumnHeaders[columnIndex]);
                    lvResults.Columns[itemIndex].Tag = columnIndex;
                    lvResults.Columns[itemIndex].Width = opts.ColumnWidths[columnIndex];

                    if (columnsToRightAlign.Contains(columnIndex))
                        lvResults.Columns[itemIndex].TextAlign = HorizontalAlignment.Right;

                    itemIndex++;
                }
            }

            if (opts.ListViewFontSize > 0)
            {
                Font oldFont = lvResults.Font;
                // Unlike the constructor, the old font is not disposed here.
                lvResults.Font = new Font(oldFont.FontFamily, opts.ListViewFontSize);
            }

            cbOnlyOnSale.Checked = opts.SoldOnly;

            this.fillSearchInfo();
        }

        #endregion

        #region Database Access Methods

        /// <summary>
        /// Points the shared adapter at a single column, fills dt, and adds "&lt;&lt;Tutti&gt;&gt;"
        /// at index 0 followed by one entry per row. Nulls become "&lt;&lt;Vuoto&gt;&gt;" and
        /// duplicates are kept. dt is cleared afterwards, and querySelectRows sets its own
        /// CommandText, so the changed query does not carry over.
        /// </summary>
        private void fillComboWith(ComboBox comboToFill, string columnName)
        {
            da.SelectCommand.CommandText = "SELECT " + columnName + " FROM DatiERicette";
            int rows = da.Fill(dt);
            int newItemIndex = comboToFill.Items.Add("<<Tutti>>");
            foreach (DataRow aRow in dt.Select())
            {
                if (aRow[columnName] == DBNull.Value)
                    comboToFill.Items.Add("<<Vuoto>>");
                else
                    comboToFill.Items.Add(aRow[columnName]);
            }

            dt.Clear();
        }  
        
        /// <summary>
        /// Reads the first selected item's Tag, which is set from aDr[0] in querySelectRows, and
        /// finds that code in dt. The cast to int requires the value to be an int. No selection or
        /// no match shows a message and returns null.
        /// </summary>
        private Drug getCurrentDrug()
        {
            Drug drugToReturn = null;
            try
            {
                int rowTag = (int)lvResults.SelectedItems[0].Tag;
                drugToReturn = Drug.GetDrugFromDataRow(dt.Select("CodiceMinisteriale=" + rowTag.ToString())[0]);
            }
            catch (Exception ex2)
            {
                DialogResult result = MessageBox.Show(ex2.Message, "getCurrentDrug");
            }
            return drugToReturn;
        }

        private void displayAIFA(Drug drugToShow)
        {
            // GetNotaAIFA turns a note into a 1-based number, with 0 meaning none. NotaAIFA is
            // tried first, then NotaAIFA2.
            int currentIndex = Drug.GetNotaAIFA(drugToShow.NotaAIFA);
            if (currentIndex == 0)
            {
                // Try other field for Nota AIFA
                currentIndex = Drug.GetNotaAIFA(drugToShow.NotaAIFA2);
                if (currentIndex == 0)
                {
                    DialogResult result = MessageBox.Show("Questo prodotto non ha Nota AIFA.");
                    return;
                }
            }

            // The note number is converted to a 0-based index into AIFAPageIndex, and 238 is
            // subtracted. A stored 250 gives page 12. A stored 200 gives -38, which is rejected
            // below.
            int currentAifaIndex = AppPaths.AIFAPageIndex[(currentIndex - 1)];
            currentAifaIndex -= 238;

            if (currentAifaIndex < 0)
            {
                DialogResult result = MessageBox.Show("AIFA revisionata nel 2018" + Environment.NewLine + 
                    "non ancora implementata in questa versione");
                return;
            }

            string strPath = null;
            try
            {
                // Reads the default value of an App Paths registry entry. If the key is missing,
                // OpenSubKey returns null and the exception is swallowed, which leaves strPath
                // null.
                strPath = (string)Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\AcroRd32.exe").GetValue(null, null);               
            }
            catch
            {
            }

            if (String.IsNullOrEmpty(strPath))
            {
                DialogResult result = MessageBox.Show("Può darsi che non ci sia Adobe Acrobat installato" + Environment.NewLine + "oppure non legge il percorso giusto della chiave di registro." + Environment.NewLine + "Prova a lanciarlo direttamente senza aprire il cad" + Environment.NewLine + "e poi riprova di nuovo.");
                return;
            }

            // Everything after ".exe" is dropped, so "X\r.exe /a" becomes "X\r.exe".
            strPath = strPath.Remove(strPath.LastIndexOf(".exe") + 4);

            Process p = new Process();
            p.StartInfo.FileName = strPath;
            // Passes "#" with the page and then the quoted AIFA file path, for example "#12
            // \"file\"".
            p.StartInfo.Arguments = "#" + currentAifaIndex.ToString() + " \"" + opts.AifaFile + "\"";
            try
            {
                bool pResult = p.Start();
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message, "displayAIFA");
            }
        }

        /// <summary>
        /// Each shown option column i is read from dt by position i. dt's column order comes from
        /// the schema loaded in fillSearchInfo.
        /// </summary>
        private void querySelectRows()
        {
            da.SelectCommand.CommandText = "SELECT CodiceMinisteriale, PrincipioAttivo, FormaFarmaceutica, ATCDescrizione, "+
                "AIC7, Confezione, Prezzo, PRF, Scadenza, Lotto, NotaAIFA, Validità FROM DatiERicette";
            // Every condition starts with " AND " so the fragment can follow "WHERE 1=1" in both
            // SQL statements and "1=1" in the DataTable filter.
            string whereAndOrderClause = "";
            if (tbDrugDescription.Text.Length > 0)
                whereAndOrderClause += String.Format(" AND Descrizione LIKE '*{0}*'", SafeCast.ReplaceTokens(tbDrugDescription.Text));
            if (tbATCDescrizione.Text.Length > 0)
                whereAndOrderClause += String.Format(" AND Lotto LIKE '*{0}*'", SafeCast.ReplaceTokens(tbATCDescrizione.Text));
            if (textBox6.Text.Length > 0)
                whereAndOrderClause += String.Format(" AND Prezzo = {0}", SafeCast.ReplaceTokens(textBox6.Text));
            if (tbActiveIngredient.Text.Length > 0)
                whereAndOrderClause = whereAndOrderClause + " AND PrincipioAttivo LIKE '*" + SafeCast.ReplaceTokens(tbActiveIngredient.Text) + "*'";
            // Index 0 means no filter, index 1 compares the column with 'S', and any other index
            // compares with the selected text. The same rule applies to the next three combos.
            if (cb_PriceType.SelectedIndex != 0)
            {
                if (cb_PriceType.SelectedIndex == 1)
                    whereAndOrderClause += " AND Prf = 'S'";
                else
                    whereAndOrderClause += " AND Prf = '" + SafeCast.ReplaceTokens(cb_PriceType.SelectedItem.ToString()) + "'";
            }
            if (comboBox2.SelectedIndex != 0)
            {
                if (comboBox2.SelectedIndex == 1)
                    whereAndOrderClause += " AND [Informato Farmaco] = 'S'";
                else
                    whereAndOrderClause += " AND [Informato Farmaco] = '" + SafeCast.ReplaceTokens(comboBox2.SelectedItem.ToString()) + "'";
            }
            if (cb_FormaFarm.SelectedIndex != 0)
            {
                if (cb_FormaFarm.SelectedIndex == 1)
                    whereAndOrderClause += " AND FormaFarmaceutica = 'S'";
                else
                    whereAndOrderClause += " AND FormaFarmaceutica = '" + 
                        SafeCast.ReplaceTokens(cb_FormaFarm.SelectedItem.ToString()) + "'";
            }
            if (cb_Classification.SelectedIndex != 0)
            {
                if (cb_Classification.SelectedIndex == 1)
                    whereAndOrderClause += " AND FasciaPrezzo = 'S'";
                else
                    whereAndOrderClause += " AND FasciaPrezzo = '" + SafeCast.ReplaceTokens(cb_Classification.SelectedItem.ToString()) + "'";
            }

            // A value of 0 in either numeric box means that filter is off.
            if (numericUpDown2.Value != 0)
                whereAndOrderClause += " AND Confezione = " + numericUpDown2.Value.ToString();
            if (numericUpDown1.Value != 0)
                whereAndOrderClause += " AND Confezione <= " + numericUpDown1.Value.ToString();

            if (cbOnlyOnSale.Checked)
                whereAndOrderClause += " AND FarmaciRimborsati LIKE 'S'";

            // Builds an IN list from the favourites, and the trailing 0 closes the comma list.
            // Favourites {12,34} give " AND CodiceMinisteriale in (12,34,0)", and an empty list
            // gives "in (0)".
            if (bFavoriteSearch)
            {
                whereAndOrderClause += " AND CodiceMinisteriale in (";
                foreach (int aFavID in opts.FavoriteIDS)
                {
                    whereAndOrderClause = whereAndOrderClause + aFavID.ToString() + ",";
                }

                whereAndOrderClause += "0)";
            }

            // Count the results
            OleDbCommand countQuery = new OleDbCommand("SELECT Count(*) FROM DatiERicette WHERE 1=1" + whereAndOrderClause);
            countQuery.Connection = cnn;
            int resultCount = 0;
            try
            {
                cnn.Open();
                // Any failure is swallowed and leaves resultCount at 0, so the size limits below
                // let the search through.
                resultCount = (int)countQuery.ExecuteScalar();
            }
            catch { }
            finally
            {
                cnn.Close();
            }

            // Counts above MaximumResultCount stop the search outright. Counts above
            // WarningResultCount only ask the user whether to continue.
            if (resultCount > opts.MaximumResultCount)
            {
                MessageBox.Show("La ricerca è troppo ampia" + Environment.NewLine +
                    "e restituisce " + resultCount.ToString() + " righe." + Environment.NewLine +
                    "Si prega di restringere la selezione.", "Ricerca troppo ampia.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (resultCount > opts.WarningResultCount)
            {
                if (MessageBox.Show("Stai facendo una ricerca su " + resultCount.ToString() + " righe, continuare?", 
                    "Ricerca di grande estensione.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }

            // A non-interactive splash screen is shown while large results load.
            if (resultCount > 1000)
            {
                SplashScreen.StatusText = "Stai facendo una ricerca su " + resultCount.ToString() + " righe, attendi...";
                SplashScreen.StartSplashScreen(false, false, false, true); 
            }

            da.SelectCommand.CommandText = da.SelectCommand.CommandText + " WHERE 1=1" + whereAndOrderClause;

            // Fill adds rows to dt without clearing it first, so the Select below applies the same
            // filter again to keep only this search's matches.
            int rows = da.Fill(dt);

            // The list is hidden during the bulk add and shown again after striping.
            lvResults.Hide();
            lvResults.Items.Clear();
            int columnCounter = 0;

            DataRow[] resultRows = dt.Select("1=1" + whereAndOrderClause);
            
            // The items are built into an array and added with a single AddRange call.
            ListViewItem[] toAdd = new ListViewItem[resultRows.Length];

            int toAddIndex = 0;
            foreach (DataRow aDr in resultRows)
            {
                ListViewItem addMe = new ListViewItem();
                addMe.Tag = aDr[0];
                columnCounter = 0;

                for (int i = 0; i < opts.ColumnCount; i++)
                {
                    if (!opts.ColumnsShown[i])
                    {
                        continue;
                    }
                    // The first shown column becomes the item text and the rest become subitems,
                    // so positions line up with the headers built from the same ColumnsShown.
                    if (columnCounter++ == 0)
                    {
                        addMe.Text = aDr[i].ToString();
                    }
                    else
                    {
                        addMe.SubItems.Add(aDr[i].ToString());
                    }
                }

                toAdd[toAddIndex++] = addMe;

            }

            lvResults.Items.AddRange(toAdd);

            // Closes the splash screen and brings the control back to the front.
            if (resultCount > 800)
            {
                SplashScreen.CloseForm(true);
                this.BringToFront();
            }

            // Reset Row Background Colors
            this.refreshRopBackColor();
            lvResults.Show();
        }

        #endregion

        /// <summary>
        /// Resets every filter to the state querySelectRows treats as off: empty text, zero
        /// numbers, and index 0 in each combo. The combos must already contain items, because
        /// setting SelectedIndex to 0 on an empty ComboBox throws.
        /// </summary>
        public void ResetSearchFields()
        {
            tbATCDescrizione.Text = 
            textBox6.Text = 
            tbGenericName.Text = 
            tbActiveIngredient.Text = 
            tbDrugDescription.Text = "";

            comboBox2.SelectedIndex =
            cb_PriceType.SelectedIndex = 0;

            numericUpDown4.Value =
            numericUpDown3.Value =
            numericUpDown2.Value =
            numericUpDown1.Value = 0;

            comboBox2.SelectedIndex =
            cb_Classification.SelectedIndex =
            cb_PriceType.SelectedIndex =
            cb_FormaFarm.SelectedIndex = 0;
        }

        /// <summary>
        /// Raises the event only when there is a subscriber and a selection. The Drug passed along
        /// is null if getCurrentDrug failed.
        /// </summary>
        private void FireTheClickEvent()
        {
            if (DrugClicked != null)
            {
                if (lvResults.SelectedItems.Count > 0)
                {
                    Drug selectedDrug = getCurrentDrug();
                    DrugClicked(selectedDrug);
                }
            }
        }

        /// <summary>
        /// In favourites mode it uses contextMenuStrip1 (the remove, copy and show favourite
        /// items), and otherwise contextMenuStrip2. The menu handlers read the Drug stored in the
        /// strip's Tag.
        /// </summary>
        private void ShowPopupMenu()
        {
            if (lvResults.SelectedItems.Count <= 0)
                return;

            Drug selectedDrug = getCurrentDrug();
            if (bFavoriteSearch)
            {
                miFavoriteTitle.Text = selectedDrug.Descrizione;
                contextMenuStrip1.Show(Cursor.Position);
                contextMenuStrip1.Tag = selectedDrug;
                return;
            }

            miTitle.Text = selectedDrug.Descrizione;
            contextMenuStrip2.Show(Cursor.Position);
            contextMenuStrip2.Tag = selectedDrug;
        }

        #region Event Handling and Delegate Code

        private void btnSearch_Click(object sender, EventArgs e)
        {
            querySelectRows();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ResetSearchFields();
        }

        /// <summary>
        /// Checking the box runs a favourites search right away. Unchecking only empties the list.
        /// </summary>
        private void cbFavoritesOnly_Click(object sender, EventArgs e)
        {
            bFavoriteSearch = cbFavoritesOnly.Checked;
            
            if(bFavoriteSearch)
                querySelectRows();
            else
                lvResults.Items.Clear();
        }

        private void lvResults_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                ShowPopupMenu();
        }

        /// <summary>
        /// Clicking the same column again flips the direction, while a new column starts ascending.
        /// SortType gets the option column index from the header Tag rather than the display
        /// position.
        /// </summary>
        private void lvResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == olvSorter.SortColumn)
            {
                olvSorter.Ascending = !olvSorter.Ascending;
            }
            else
            {
                olvSorter.Ascending = true;
            }

            olvSorter.SortColumn = e.Column;
            olvSorter.SortType = (int)lvResults.Columns[e.Column].Tag;
            lvResults.Sort();

            // The stripe colours follow row position, so they are reapplied after sorting.
            this.refreshRopBackColor();
        }

        /// <summary>
        /// Alternates colours in the current order: the first row is AntiqueWhite, the second
        /// AliceBlue, and so on.
        /// </summary>
        private void refreshRopBackColor()
        {
            bool isLight = false;
            foreach (ListViewItem row in lvResults.Items)
            {
                Color theColor;
                if (isLight)
                    theColor = Color.AliceBlue;
                else
                    theColor = Color.AntiqueWhite;

                row.BackColor = theColor;
                isLight = !isLight;
            }
        }

        private void btnGetAllOptions_Click(object sender, EventArgs e)
        {
            // Current widths are synced first, so the dialog starts from the screen's state. On OK
            // the options are replaced and the display is rebuilt, which reconnects. The dialog is
            // disposed either way.
            this.fillOptFromDisplay();
            OptionsDialog opsForm = new OptionsDialog(opts);
            if (opsForm.ShowDialog() == DialogResult.OK)
            {
                opts = opsForm.Options;
                this.fillDisplayFromOpt();
            }
            opsForm.Dispose();
        }

        private void DrugsDatabaseControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Options are saved only when OptionsOnFile is true.
            if (bOptionsOnFile)
                SaveOptions();
        }

        private void lvResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FireTheClickEvent();
        }

        private void checkBoxMoreSearchFields_Click(object sender, EventArgs e)
        {
            groupBox1.Visible = checkBoxMoreSearchFields.Checked;
        }

        private void tbSearchField_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick does nothing while the search button is disabled, so Enter cannot
                // search before fillSearchInfo succeeds.
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// Duplicates are skipped. The change stays in memory until SaveOptions writes it, and any
        /// exception is swallowed.
        /// </summary>
        private void addToFavorites_Click(object sender, EventArgs e)
        {
            try
            {
                Drug selectedDrug = contextMenuStrip2.Tag as Drug;
                if (opts.FavoriteIDS.Contains(selectedDrug.CodiceMinisteriale))
                    return;

                opts.FavoriteIDS.Add(selectedDrug.CodiceMinisteriale);
            }
            catch
            {
            }
        }

        private void removeFromFavorites_Click(object sender, EventArgs e)
        {
            try
            {
                Drug selectedDrug = contextMenuStrip1.Tag as Drug;
                // Remove returns false when the code is absent. The list is not refreshed, so the
                // drug stays visible until the next favourites search.
                bool removed = opts.FavoriteIDS.Remove(selectedDrug.CodiceMinisteriale);
            }
            catch
            {
            }
        }

        private void copyFavoriteDescription_Click(object sender, EventArgs e)
        {
            Clipboard.SetText((contextMenuStrip1.Tag as Drug).Descrizione);
        }

        private void copyDescription_Click(object sender, EventArgs e)
        {
            Clipboard.SetText((contextMenuStrip2.Tag as Drug).Descrizione);
        }

        /// <summary>
        /// The dialog is modal and is disposed once it closes.
        /// </summary>
        private void showDrug_Click(object sender, EventArgs e)
        {
            DrugForm drugForm = new DrugForm(contextMenuStrip2.Tag as Drug);
            DialogResult result = drugForm.ShowDialog();
            drugForm.Dispose();
        }

        private void showFavoriteDrug_Click(object sender, EventArgs e)
        {
            DrugForm drugForm = new DrugForm(contextMenuStrip1.Tag as Drug);
            DialogResult result = drugForm.ShowDialog();
            drugForm.Dispose();
        }

        private void selectDrug_Click(object sender, EventArgs e)
        {
            FireTheClickEvent();
        }

        /// <summary>
        /// Replaces every filter with just the selected drug's active ingredient and runs the
        /// search again.
        /// </summary>
        private void searchActiveIngredient_Click(object sender, EventArgs e)
        {
            Drug selectedDrug = getCurrentDrug();
            if (selectedDrug != null)
            {
                ResetSearchFields();
                tbActiveIngredient.Text = selectedDrug.PrincipioAttivo;
                querySelectRows();
            }
        }

        /// <summary>
        /// Resets the filters, then fills the ingredient, the dosage form and the ATC text from the
        /// selected drug before searching.
        /// </summary>
        private void searchSimilar_Click(object sender, EventArgs e)
        {
            Drug selectedDrug = getCurrentDrug();
            if (selectedDrug != null)
            {
                ResetSearchFields();
                tbActiveIngredient.Text = selectedDrug.PrincipioAttivo;
                cb_FormaFarm.SelectedItem = selectedDrug.FormaFarmaceutica;
                tbATCDescrizione.Text = selectedDrug.ATCDescrizione;
                querySelectRows();
            }
        }

        /// <summary>
        /// Does nothing when no drug can be resolved from the selection.
        /// </summary>
        private void showAifa_Click(object sender, EventArgs e)
        {
            Drug selectedDrug = getCurrentDrug();
            if (selectedDrug != null)
            {
                displayAIFA(selectedDrug);
            }
        }
        #endregion
    }
}
