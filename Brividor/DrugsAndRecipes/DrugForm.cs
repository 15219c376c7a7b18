/*
 * Shows one Drug record in a dialog. The constructor copies the record's fields into text boxes on
 * the first tab. The second tab fetches name/value pairs from a web service the first time it is
 * selected. Double-clicking one of those rows opens its value in a new tab. The Drug field is set
 * before InitializeComponent runs and is the only state the copy button and the lookup share;
 * InitializeComponent wires every handler, so none can fire before the constructor finishes.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using Brividor.ExtendedElleliaControls;
using Brividor.ClientClassLibrary;
using System.Drawing;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using App.Resources;

namespace Brividor.DrugsAndRecipes
{
    public class DrugForm : Form
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned, so every handler sees the same
        /// record.
        /// </summary>
        private Drug Drug;
        /// <summary>
        /// InitializeComponent never assigns it, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox textBoxDescrizione;
        private TextBox textBoxCodiceMinisteriale;
        private Label label2;
        private TextBox textBoxATC;
        private Label label3;
        private TextBox textBoxATCDescrizione;
        private Label label4;
        private TextBox textBoxClasse1;
        private Label label5;
        private TextBox textBoxClasse2;
        private Label label6;
        private TextBox textBoxPrincipioAttivo;
        private Label label7;
        private TextBox textBoxDittaProduttrice;
        private Label label8;
        private TextBox textBoxPrezzo;
        private Label label9;
        private TextBox textBoxFormaFarmaceutica;
        private Label label10;
        private TextBox textBoxNotaAIFA;
        private Label label11;
        private TextBox textBoxNotaAIFA2;
        private Label label12;
        private TextBox textBoxStupefacente;
        private Label label13;
        private TextBox textBoxTipoRicetta;
        private Label label14;
        private TextBox textBoxIVA;
        private Label label15;
        private Button buttonOK;
        private Button buttonCopy;
        private Label label16;
        private TextBox textBoxRimborso;
        private TextBox textBoxScadenza;
        private Label label17;
        private TabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageExtended;
        private Label label18;
        /// <summary>
        /// Its item count doubles as the loaded flag read by tabControl_SelectedIndexChanged.
        /// </summary>
        private ListView listViewExtendedInfo;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderValue;

        /// <summary>
        /// Copies the record's ToString text, not the text boxes' contents.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e) => 
            Clipboard.SetText(Drug.ToString());
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is tabPageExtended. Pages added by double-click come after it, so selecting
            // them never triggers a load.
            if (tabControl.SelectedIndex == 1)
            {
                // Loads only on first visit; any row, including the "no information" or "Errore"
                // row, counts as loaded, so a failed call is not retried while the form is open.
                if (listViewExtendedInfo.Items.Count == 0)
                    LoadExtendedInfo();
            }
        }
        /// <summary>
        /// Fills the list for the current drug; only the tab handler calls it, and only while the
        /// list is empty.
        /// </summary>
        private void LoadExtendedInfo()
        {
            // The service call below runs synchronously on the UI thread, so the splash screen
            // covers the whole wait and is closed in the finally block.
            SplashScreen.Position=SplashScreen.PositionPresets.CenterScreen;
            SplashScreen.StatusText= "Attendere prego...";
            SplashScreen.StartSplashScreen();
            // Created before the try so the finally block can reach it.
            DrugsUpdater.Service1 service=new DrugsUpdater.Service1();
            // Cleared before the call so a reload never appends to rows already shown.
            listViewExtendedInfo.Items.Clear();
            try
            {
                // Any exception from the call, such as a network failure, skips the rest of the
                // try and ends as the single Errore row.
                string[] info=service.GetExtendedDrugInfo(Drug.CodiceMinisteriale);
                if (info==null || info.Length==0)
                    listViewExtendedInfo.Items.Add("Nessuna informazione relativa a questo farmaco");
                else
                {
                    // Entries come in name/value pairs: even index is the name, the next index its
                    // value, e.g. 6 strings give 3 rows. An odd-length array throws
                    // IndexOutOfRange on the last step, which the catch turns into an "Errore"
                    // row.
                    for (int i=0;i<info.Length;i+=2)
                        listViewExtendedInfo.Items.Add(info[i]).SubItems.Add(info[i+1]);
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the tab still opens and shows just this one
                // row with the message.
                listViewExtendedInfo.Items.Add("Errore").SubItems.Add(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the splash screen always closes and the
                // service proxy is always released.
                service.Dispose();
                SplashScreen.CloseForm();
            }
        }
        private void listViewExtendedInfo_MouseDoubleClick(object sender,MouseEventArgs e)
        {
            // FullRowSelect lets a double-click anywhere on the row select it; only the first
            // selected row is used.
            if (listViewExtendedInfo.SelectedItems.Count > 0 && listViewExtendedInfo.SelectedItems[0].SubItems.Count > 1)
            {
                string title=listViewExtendedInfo.SelectedItems[0].Text;
                // Only rows with a value subitem get here; the "no information" row and any row
                // without one are skipped by the check above.
                string value=listViewExtendedInfo.SelectedItems[0].SubItems[1].Text;

                TabPage page = new TabPage(title);
                tabControl.TabPages.Add(page);
                // Values starting with "http" open in an embedded browser, anything else in a
                // multiline text box. Each double-click adds a new tab, even for an entry already
                // opened.
                if (value.StartsWith("http"))
                {
                    WebBrowser browser = new WebBrowser();
                    browser.Navigate(value);
                    browser.Dock = DockStyle.Fill;
                    page.Controls.Add(browser);
                }
                else
                {
                    // Multiline lets the value fill the whole docked tab instead of a single line.
                    TextBox textBox = new TextBox();
                    textBox.Multiline = true;
                    textBox.Text = value;
                    textBox.Dock = DockStyle.Fill;
                    page.Controls.Add(textBox);
                }
                tabControl.SelectedTab = page;
            }
        }

        /// <summary>
        /// drug must not be null, because its fields are read right after InitializeComponent. The
        /// text boxes exist only once InitializeComponent has run, so it must come before the
        /// assignments.
        /// </summary>
        public DrugForm(Drug drug)
        {
            // Fills in the application path from this assembly's folder only when nothing set it
            // earlier, e.g. "C:\App\x.exe" gives "C:\App".
            if (AppPaths.SabApplicationPath==null)
            {
                string assPath = Assembly.GetExecutingAssembly().Location;
                AppPaths.SabApplicationPath = assPath.Remove(assPath.LastIndexOfAny(new char[] { '\\', '/' }));
            }
            // Kept for the clipboard copy and the web service lookup, both of which read it after
            // construction.
            this.Drug = drug;
            InitializeComponent();

            textBoxDescrizione.Text = drug.Descrizione;
            textBoxCodiceMinisteriale.Text = drug.CodiceMinisteriale.ToString();
            textBoxATC.Text = drug.ATC;
            textBoxATCDescrizione.Text = drug.ATCDescrizione;
            textBoxClasse1.Text = drug.Classe1;
            textBoxClasse2.Text = drug.Classe2;
            textBoxPrincipioAttivo.Text = drug.PrincipioAttivo;
            textBoxDittaProduttrice.Text = drug.DittaProduttrice;
            textBoxPrezzo.Text = drug.PrezzoEuro.ToString();
            textBoxRimborso.Text = drug.Rimborso;
            textBoxScadenza.Text = drug.Scadenza;
            textBoxFormaFarmaceutica.Text = drug.FormaFarmaceutica;
            textBoxNotaAIFA.Text = drug.NotaAIFA;
            textBoxNotaAIFA2.Text = drug.NotaAIFA2;
            textBoxStupefacente.Text = drug.Stupefacente;
            textBoxTipoRicetta.Text = drug.TipoRicetta1;
            // Two decimals, formatted with the current culture.
            textBoxIVA.Text = drug.IVA.ToString("F2");
        }

        
        /// <summary>
        /// base.Dispose also disposes child controls, including any tabs, browsers and text boxes
        /// added by double-click, because they are children of tabControl.
        /// </summary>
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

        /// <summary>
        /// Text, size and position come from the form's resource file through ApplyResources, keyed
        /// by control name; the code sets only names, events and behaviour flags. Layout is
        /// suspended while controls are added and resumed at the end, so it is computed once.
        /// buttonOK is the AcceptButton and has DialogResult.OK, so pressing Enter closes a modal
        /// dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugForm));
            this.label1 = new Label();
            this.textBoxDescrizione = new TextBox();
            this.textBoxCodiceMinisteriale = new TextBox();
            this.label2 = new Label();
            this.textBoxATC = new TextBox();
            this.label3 = new Label();
            this.textBoxATCDescrizione = new TextBox();
            this.label4 = new Label();
            this.textBoxClasse1 = new TextBox();
            this.label5 = new Label();
            this.textBoxClasse2 = new TextBox();
            this.label6 = new Label();
            this.textBoxPrincipioAttivo = new TextBox();
            this.label7 = new Label();
            this.textBoxDittaProduttrice = new TextBox();
            this.label8 = new Label();
            this.textBoxPrezzo = new TextBox();
            this.label9 = new Label();
            this.textBoxFormaFarmaceutica = new TextBox();
            this.label10 = new Label();
            this.textBoxNotaAIFA = new TextBox();
            this.label11 = new Label();
            this.textBoxNotaAIFA2 = new TextBox();
            this.label12 = new Label();
            this.textBoxStupefacente = new TextBox();
            this.label13 = new Label();
            this.textBoxTipoRicetta = new TextBox();
            this.label14 = new Label();
            this.textBoxIVA = new TextBox();
            this.label15 = new Label();
            this.buttonOK = new Button();
            this.buttonCopy = new Button();
            this.label16 = new Label();
            this.textBoxRimborso = new TextBox();
            this.textBoxScadenza = new TextBox();
            this.label17 = new Label();
            this.tabControl = new TabControl();
            this.tabPageGeneral = new TabPage();
            this.tabPageExtended = new TabPage();
            this.label18 = new Label();
            this.listViewExtendedInfo = new ListView();
            this.columnHeaderName = new ColumnHeader();
            this.columnHeaderValue = new ColumnHeader();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageExtended.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxDescrizione
            // 
            resources.ApplyResources(this.textBoxDescrizione, "textBoxDescrizione");
            this.textBoxDescrizione.Name = "textBoxDescrizione";
            // 
            // textBoxCodiceMinisteriale
            // 
            resources.ApplyResources(this.textBoxCodiceMinisteriale, "textBoxCodiceMinisteriale");
            this.textBoxCodiceMinisteriale.Name = "textBoxCodiceMinisteriale";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxATC
            // 
            resources.ApplyResources(this.textBoxATC, "textBoxATC");
            this.textBoxATC.Name = "textBoxATC";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxATCDescrizione
            // 
            resources.ApplyResources(this.textBoxATCDescrizione, "textBoxATCDescrizione");
            this.textBoxATCDescrizione.Name = "textBoxATCDescrizione";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxClasse1
            // 
            resources.ApplyResources(this.textBoxClasse1, "textBoxClasse1");
            this.textBoxClasse1.Name = "textBoxClasse1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxClasse2
            // 
            resources.ApplyResources(this.textBoxClasse2, "textBoxClasse2");
            this.textBoxClasse2.Name = "textBoxClasse2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxPrincipioAttivo
            // 
            resources.ApplyResources(this.textBoxPrincipioAttivo, "textBoxPrincipioAttivo");
            this.textBoxPrincipioAttivo.Name = "textBoxPrincipioAttivo";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxDittaProduttrice
            // 
            resources.ApplyResources(this.textBoxDittaProduttrice, "textBoxDittaProduttrice");
            this.textBoxDittaProduttrice.Name = "textBoxDittaProduttrice";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxPrezzo
            // 
            resources.ApplyResources(this.textBoxPrezzo, "textBoxPrezzo");
            this.textBoxPrezzo.Name = "textBoxPrezzo";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxFormaFarmaceutica
            // 
            resources.ApplyResources(this.textBoxFormaFarmaceutica, "textBoxFormaFarmaceutica");
            this.textBoxFormaFarmaceutica.Name = "textBoxFormaFarmaceutica";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxNotaAIFA
            // 
            resources.ApplyResources(this.textBoxNotaAIFA, "textBoxNotaAIFA");
            this.textBoxNotaAIFA.Name = "textBoxNotaAIFA";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxNotaAIFA2
            // 
            resources.ApplyResources(this.textBoxNotaAIFA2, "textBoxNotaAIFA2");
            this.textBoxNotaAIFA2.Name = "textBoxNotaAIFA2";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBoxStupefacente
            // 
            resources.ApplyResources(this.textBoxStupefacente, "textBoxStupefacente");
            this.textBoxStupefacente.Name = "textBoxStupefacente";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxTipoRicetta
            // 
            resources.ApplyResources(this.textBoxTipoRicetta, "textBoxTipoRicetta");
            this.textBoxTipoRicetta.Name = "textBoxTipoRicetta";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textBoxIVA
            // 
            resources.ApplyResources(this.textBoxIVA, "textBoxIVA");
            this.textBoxIVA.Name = "textBoxIVA";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // textBoxRimborso
            // 
            resources.ApplyResources(this.textBoxRimborso, "textBoxRimborso");
            this.textBoxRimborso.Name = "textBoxRimborso";
            // 
            // textBoxScadenza
            // 
            resources.ApplyResources(this.textBoxScadenza, "textBoxScadenza");
            this.textBoxScadenza.Name = "textBoxScadenza";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageExtended);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Controls.Add(this.textBoxScadenza);
            this.tabPageGeneral.Controls.Add(this.textBoxDescrizione);
            this.tabPageGeneral.Controls.Add(this.label17);
            this.tabPageGeneral.Controls.Add(this.label2);
            this.tabPageGeneral.Controls.Add(this.label16);
            this.tabPageGeneral.Controls.Add(this.textBoxCodiceMinisteriale);
            this.tabPageGeneral.Controls.Add(this.textBoxRimborso);
            this.tabPageGeneral.Controls.Add(this.label4);
            this.tabPageGeneral.Controls.Add(this.textBoxATCDescrizione);
            this.tabPageGeneral.Controls.Add(this.label3);
            this.tabPageGeneral.Controls.Add(this.textBoxStupefacente);
            this.tabPageGeneral.Controls.Add(this.textBoxATC);
            this.tabPageGeneral.Controls.Add(this.label13);
            this.tabPageGeneral.Controls.Add(this.label5);
            this.tabPageGeneral.Controls.Add(this.textBoxTipoRicetta);
            this.tabPageGeneral.Controls.Add(this.textBoxClasse1);
            this.tabPageGeneral.Controls.Add(this.label14);
            this.tabPageGeneral.Controls.Add(this.label6);
            this.tabPageGeneral.Controls.Add(this.textBoxIVA);
            this.tabPageGeneral.Controls.Add(this.textBoxClasse2);
            this.tabPageGeneral.Controls.Add(this.label15);
            this.tabPageGeneral.Controls.Add(this.label7);
            this.tabPageGeneral.Controls.Add(this.textBoxNotaAIFA2);
            this.tabPageGeneral.Controls.Add(this.textBoxPrincipioAttivo);
            this.tabPageGeneral.Controls.Add(this.label12);
            this.tabPageGeneral.Controls.Add(this.label8);
            this.tabPageGeneral.Controls.Add(this.textBoxNotaAIFA);
            this.tabPageGeneral.Controls.Add(this.textBoxDittaProduttrice);
            this.tabPageGeneral.Controls.Add(this.label11);
            this.tabPageGeneral.Controls.Add(this.label9);
            this.tabPageGeneral.Controls.Add(this.textBoxFormaFarmaceutica);
            this.tabPageGeneral.Controls.Add(this.textBoxPrezzo);
            this.tabPageGeneral.Controls.Add(this.label10);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageExtended
            // 
            this.tabPageExtended.Controls.Add(this.label18);
            this.tabPageExtended.Controls.Add(this.listViewExtendedInfo);
            resources.ApplyResources(this.tabPageExtended, "tabPageExtended");
            this.tabPageExtended.Name = "tabPageExtended";
            this.tabPageExtended.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // listViewExtendedInfo
            // 
            resources.ApplyResources(this.listViewExtendedInfo, "listViewExtendedInfo");
            this.listViewExtendedInfo.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderValue});
            this.listViewExtendedInfo.FullRowSelect = true;
            this.listViewExtendedInfo.GridLines = true;
            this.listViewExtendedInfo.Name = "listViewExtendedInfo";
            this.listViewExtendedInfo.UseCompatibleStateImageBehavior = false;
            this.listViewExtendedInfo.View = View.Details;
            this.listViewExtendedInfo.MouseDoubleClick += new MouseEventHandler(this.listViewExtendedInfo_MouseDoubleClick);
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderValue
            // 
            resources.ApplyResources(this.columnHeaderValue, "columnHeaderValue");
            // 
            // DrugForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DrugForm";
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageExtended.ResumeLayout(false);
            this.tabPageExtended.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
