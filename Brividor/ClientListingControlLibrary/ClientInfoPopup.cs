/*
 * Shows a fixed-size modal dialog that edits one patient through an embedded ClientInfoControl and
 * routes the control's data requests to an IClientDatabase. The constructor loads text presets and
 * subscribes handlers and lambdas so the control can find clients and load or save contact links,
 * price lists, schedules, referrals and categories through the database. A caller assigns Patient,
 * which also records the birth date, before the OK button is clicked. On OK, edits are pulled from
 * the control, the surname and name are checked, and an unchanged birth date can raise a warning
 * before the dialog result is set.
 */
using App.Resources;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.SmsProviderGateway;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientInfoPopup : Form
    {
        #region Fields

        private Patient client;
        private bool warnIfBirthdayEmpty;
        /// <summary>
        /// Birth date recorded when Patient is assigned; okButton_Click compares against it to tell
        /// whether the user entered a birth date.
        /// </summary>
        private DateTime oldBirthDate;
        private IClientDatabase iClientDatabase;
        private IContainer components;
        private ClientInfoControl clientInfoCtrl1;
        private Button okButton;
        private Button cancelButton;

        #endregion

        #region Constructor

        public ClientInfoPopup(IClientDatabase clientDB)
            : base()
        {
            this.InitializeComponent();

            this.iClientDatabase = clientDB;

            // Loads presets for each index from zero to the count of TextPresetTypes values minus
            // one, casts it to the enum, and hands the list to the control as an array.
            for (int i = 0; i < Enum.GetValues(typeof(TextPresetTypes)).Length; i++)
            {
                List<string> list = clientDB.LoadTextPresets((TextPresetTypes)i);
                this.clientInfoCtrl1.SetTextPresets((TextPresetTypes)i, list.ToArray());
            }

            this.clientInfoCtrl1.SaveModifications += this.clientInfoCtrl1_SaveModifications;
            this.clientInfoCtrl1.FindClient += this.clientInfoCtrl1_FindClient;
            this.clientInfoCtrl1.LoadContactLinks += (id) => this.iClientDatabase.GetAllContactLinks(id);
            this.clientInfoCtrl1.GoToClient += this.clientInfoCtrl1_GoToClient;
            this.clientInfoCtrl1.SavePatientDiscountedPriceList += (p) => this.iClientDatabase.SavePatientDiscountedPriceList(p);
            this.clientInfoCtrl1.LoadDiscountedPriceLists += () => this.iClientDatabase.MainDB.PrestationsSupplier.LoadDiscountedPriceListsOnly();
            this.clientInfoCtrl1.LoadScheduleList += () => this.iClientDatabase.MainDB.PrestationsSupplier.LoadSchedules(false);
            this.clientInfoCtrl1.SaveNewReferral += (r) => this.iClientDatabase.SaveNewReferral(r);
            // Loads categories the first time they are requested, when the database's list is
            // still null, and returns the cached list after that.
            this.clientInfoCtrl1.GetPatientCategories += () => { if (this.iClientDatabase.PatientCategories == null) { this.iClientDatabase.LoadPatientCategories(); } return this.iClientDatabase.PatientCategories; };
            this.clientInfoCtrl1.GetPatientCategoriesLinks += (id) => iClientDatabase.GetPatientCategoriesLinks(id);
            this.clientInfoCtrl1.SavePatientCategoriesLinks += (add, rem) => this.iClientDatabase.SavePatientCategoriesLinks(add, rem);

            this.MaximizeBox = this.MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        #endregion

        #region Properties

        public bool ShowBackground
        {
            // Only false has an effect: it removes both background images, while true leaves them
            // as they are.
            set
            {
                if (value == false)
                {
                    this.clientInfoCtrl1.BackgroundImage = null;
                    this.BackgroundImage = null;
                }
            }
        }

        public SmsBaseGateway SmsGateway
        {
            set { this.clientInfoCtrl1.smsGateway = value; }
        }

        public ClientControlOptions ClientControlOptions
        {
            set { this.clientInfoCtrl1.Options = value; }
        }

        public bool WarnIfBirthdayNotModified
        {
            set { this.warnIfBirthdayEmpty = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ClientInfoControl ClientInfoControl
        {
            get { return this.clientInfoCtrl1; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Patient Patient
        {
            get
            {
                // Calls GetClientInfo when the control reports changes, so pending edits are
                // collected before the stored patient is returned.
                if (this.clientInfoCtrl1.ClientInfoChanged)
                {
                    Patient patient = this.clientInfoCtrl1.GetClientInfo();
                }
                return this.client;
            }
            set
            {
                this.client = value;
                this.clientInfoCtrl1.Patient = this.client;
                // Reads BirthDate from the new value, so assigning null throws here.
                this.oldBirthDate = this.client.BirthDate;
            }
        }

        #endregion

        #region Handlers

        private void clientInfoCtrl1_GoToClient(Client client, bool value)
        {
        }

        private Client clientInfoCtrl1_FindClient(string section, string arguments)
        {
            // A cancelled search is reported to the control as null rather than as an exception.
            try
            {
                return this.iClientDatabase.FindBaseClient(section, arguments);
            }
            catch (FindClientCancelledException)
            {
                return null;
            }
        }

        private void clientInfoCtrl1_SaveModifications(object sender, EventArgs e)
        {
            if (this.clientInfoCtrl1.ClientInfoChanged)
            {
                this.clientInfoCtrl1.GetClientInfo();
            }

            // Stores the control's patient in a static field on ClientListingControl, so the value
            // is shared with that class beyond this dialog.
            ClientListingControl.singlePatientToSendSmsTo = this.clientInfoCtrl1.Patient;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (clientInfoCtrl1.ClientInfoChanged)
            {
                clientInfoCtrl1.GetClientInfo();
            }

            bool areFieldEmpty = false;

            // Example: a surname of "  " trims to length zero and is treated as empty; an empty
            // name passes when IsSociety is true.
            if (client.Surname.Trim().Length == 0)
            {
                areFieldEmpty = true;
            }
            else if (client.Name.Trim().Length == 0 && !client.IsSociety)
            {
                areFieldEmpty = true;
            }

            // Each path ends by assigning DialogResult; Cancel closes the modal dialog, while None
            // keeps it open so the user can fill in the missing fields.
            if (areFieldEmpty == true)
            {
                if (MessageBox.Show(ResourceStrings.FillClientInfoString, ResourceStrings.MissingClientInfoString,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            if (client.IsSociety == false && this.warnIfBirthdayEmpty)
            {
                // An unchanged date counts as not entered; choosing OK in the warning falls
                // through and accepts the patient.
                if (client.BirthDate == this.oldBirthDate)
                {
                    if (MessageBox.Show(ResourceStrings.NoBirthdateEnteredString, ResourceStrings.WarningString,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            }

            // Reached only when the name checks pass and no birthday warning was cancelled.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Form Overrides

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientInfoPopup));
            this.okButton = new Button();
            this.clientInfoCtrl1 = new ClientInfoControl();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackColor = Color.PowderBlue;
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.ForeColor = SystemColors.ControlText;
            this.okButton.Image = ResourceStrings.check;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // clientInfoCtrl1
            // 
            resources.ApplyResources(this.clientInfoCtrl1, "clientInfoCtrl1");
            this.clientInfoCtrl1.Name = "clientInfoCtrl1";
            this.clientInfoCtrl1.ReadOnly = false;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackColor = Color.PowderBlue;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ForeColor = SystemColors.ControlText;
            this.cancelButton.Image = ResourceStrings.undo;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // ClientInfoPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.clientInfoCtrl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientInfoPopup";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
