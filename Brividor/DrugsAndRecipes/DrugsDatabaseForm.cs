/*
 * Dialog that hosts a DrugsDatabaseControl for picking a drug. A click on a drug in the control
 * stores it and sets DialogResult to OK, which closes the form when it is shown as a dialog; the
 * caller then reads SelectedDrug. The form passes option reads and writes through to the control
 * and saves them through it on close, as long as OptionsOnFile is true.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Brividor.DrugsAndRecipes
{
    public class DrugsDatabaseForm : Form
    {
        public DrugsDatabaseForm()
            : base()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(DrugsDatabaseForm_FormClosing);
        }

        private void DrugsDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one triggered by picking a drug, so options are
            // saved whenever the form goes away.
            if(OptionsOnFile)
                controlDrugsDataBase.SaveOptions();
        }

        bool OptionsOnFile_m = true;
        public bool OptionsOnFile
        {
            set
            {
                OptionsOnFile_m = value;
                // The value is kept locally and forwarded to the control when the control exists,
                // so both hold the same flag.
                if (controlDrugsDataBase != null)
                    controlDrugsDataBase.OptionsOnFile = value;
            }
            get
            {
                return OptionsOnFile_m;
            }
        }

        public DrugsDatabaseOptions Options
        {
            set { controlDrugsDataBase.Options = value; }
            get { return controlDrugsDataBase.Options; }
        }

        public void SaveOptions()
        {
            if(OptionsOnFile_m)
                controlDrugsDataBase.SaveOptions();
        }

        public void LoadOptions()
        {
            controlDrugsDataBase.LoadOptions();
        }

        /// <summary>
        /// Stays null until a drug is clicked, so a form closed any other way leaves SelectedDrug
        /// null.
        /// </summary>
        Drug drugSelected = null;
        public Drug SelectedDrug
        {
            get { return drugSelected; }
        }

        void controlDrugsDataBase_DrugClicked(Drug drug)
        {
            drugSelected = drug;
            DialogResult = DialogResult.OK;
        }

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

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugsDatabaseForm));
            this.controlDrugsDataBase = new Brividor.DrugsAndRecipes.DrugsDatabaseControl();
            this.SuspendLayout();
            // 
            // controlDrugsDataBase
            // 
            resources.ApplyResources(this.controlDrugsDataBase, "controlDrugsDataBase");
            this.controlDrugsDataBase.Name = "controlDrugsDataBase";
            this.controlDrugsDataBase.OptionsOnFile = true;
            this.controlDrugsDataBase.DrugClicked += new DrugClickedHandler(controlDrugsDataBase_DrugClicked);
            // 
            // DrugsDatabaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlDrugsDataBase);
            this.Name = "DrugsDatabaseForm";
            this.ResumeLayout(false);

        }

        private IContainer components;
        private DrugsDatabaseControl controlDrugsDataBase;

        #endregion
    }
}
