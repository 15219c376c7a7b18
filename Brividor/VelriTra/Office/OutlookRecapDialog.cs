/*
 * Shows a modal review of pending appointment and contact sync operations and lets the user pick
 * which ones to apply. The constructor turns each operation into a checked, color-coded ListView
 * row whose Tag holds the operation. The source side's five values come first and the other side's
 * five follow. The direction flag decides which side is the source and which banner panel is
 * visible. Confirm rewrites the caller's two lists in place so they hold only the operations of
 * checked rows, and the caller reads its own lists back after the dialog closes.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookApplication = Microsoft.Office.Interop.Outlook.Application;
using OutlookItem = System.Object;
using OutlookAppointmentItem = Microsoft.Office.Interop.Outlook.AppointmentItem;
using OutlookContactItem = Microsoft.Office.Interop.Outlook.ContactItem;
using OutlookMailItem = Microsoft.Office.Interop.Outlook.MailItem;
using OutlookTaskItem = Microsoft.Office.Interop.Outlook.TaskItem;
using OutlookApplicationClass = Microsoft.Office.Interop.Outlook.ApplicationClass;
using GenericConst = App.Resources.ResourceStrings;
namespace Brividor.VelriTra.Office {
    /// <summary>
    /// The operation lists handed to the constructor are kept by reference, not copied, so edits
    /// made here are seen by the caller.
    /// </summary>
    public class OutlookRecapDialog : Form {

        /// <summary>
        /// The caller's contact operation list; ButtonConfirm_Click clears it and refills it with
        /// the operations of the checked contact rows.
        /// </summary>
        private List<ContactSyncOperation> operationsToDoContacts;
        /// <summary>
        /// The caller's appointment operation list, rewritten in the same way from the checked
        /// appointment rows.
        /// </summary>
        private List<AppointmentSyncOperation> operationsToDoAppointments;
        private bool dbToOutlook;

        private Button buttonConfirm;
        private Button buttonCancel;
        private GroupBox groupBoxAppointments;
        private ListView listViewAppointments;
        private PictureBox pictureBoxDbToOutlook;
        private Label labelDbToOutlook1;
        private Label labelDbToOutlook2;
        private Panel panelDbToOutlook;
        private Panel panelOutlookToDb;
        private Label labelOutlookToDb1;
        private PictureBox pictureBoxOutlookToDb;
        private Label labelOutlookToDb2;
        private ColumnHeader columnHeaderAppointment1;
        private ColumnHeader columnHeaderAppointment2;
        private ColumnHeader columnHeaderAppointment3;
        private ColumnHeader columnHeaderAppointment4;
        private ColumnHeader columnHeaderAppointment5;
        private ColumnHeader columnHeaderAppointment6;
        private ColumnHeader columnHeaderAppointment7;
        private ColumnHeader columnHeaderAppointment8;
        private ColumnHeader columnHeaderAppointment9;
        private ColumnHeader columnHeaderAppointment10;
        private Label labelCreate;
        private Label labelModify;
        private Label labelDelete;
        private GroupBox groupBoxLegend;
        private GroupBox groupBoxContacts;
        private ListView listViewContacts;
        private ColumnHeader columnHeaderContact1;
        private ColumnHeader columnHeaderContact2;
        private ColumnHeader columnHeaderContact3;
        private ColumnHeader columnHeaderContact4;
        private ColumnHeader columnHeaderContact5;
        private ColumnHeader columnHeaderContact6;
        private ColumnHeader columnHeaderContact7;
        private ColumnHeader columnHeaderContact8;
        private ColumnHeader columnHeaderContact9;
        private ColumnHeader columnHeaderContact10;
        private Button buttonCheckAll;
        private Button buttonCheckAll2;
        /// <summary>
        /// Designer container. InitializeComponent adds nothing to it, so it stays null, and
        /// Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OutlookRecapDialog(
            List<AppointmentSyncOperation> appointmentOperations, 
            List<ContactSyncOperation> contactOperations,
            bool dbToOutlook
        ) {
            // This must run first, because every statement after it uses controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Panel visibility - DONE HERE due to Form Designer conflict
            this.panelDbToOutlook.Visible = dbToOutlook;
            // Exactly one direction banner is shown and the other is hidden.
            this.panelOutlookToDb.Visible = !dbToOutlook;

            // Set dialog results
            this.buttonConfirm.DialogResult = DialogResult.OK;
            // With a DialogResult on each button, clicking either one closes the modal dialog and
            // returns OK or Cancel from ShowDialog.
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            // Set buttons default and cancel
            this.AcceptButton = buttonConfirm;
            // Enter acts as Confirm and Escape acts as Cancel.
            this.CancelButton = buttonCancel;
            
            // CONFIGURE LIST VIEW
            listViewAppointments.GridLines = listViewContacts.GridLines = true;
            listViewAppointments.FullRowSelect = listViewContacts.FullRowSelect = true;
            listViewAppointments.MultiSelect = listViewContacts.MultiSelect = true;

            // Set local variables
            this.operationsToDoContacts = contactOperations;
            this.operationsToDoAppointments = appointmentOperations;
            // Stored so the Confirm handler can rewrite the same list objects the caller passed
            // in.
            this.dbToOutlook = dbToOutlook;
            
            // ADD APPOINTMENTS
            foreach (AppointmentSyncOperation operation in appointmentOperations) {

                // Crea l'item della lista
                ListViewItem item = new ListViewItem();
                // Salva ogni istanza
                item.Tag = operation;
                // Imposta il colore in base alla tipologia
                switch(operation.type) {
                    // This palette matches the legend labels labelCreate, labelModify and
                    // labelDelete set up in InitializeComponent, so both must change together. Any
                    // operation type outside these three cases keeps the default row colors.
                    case SyncOperationType.Create:
                        item.BackColor = Color.Lavender;
                        item.ForeColor = Color.DarkBlue;
                        break;
                    case SyncOperationType.Modify:
                        item.BackColor = Color.PaleGreen;
                        item.ForeColor = Color.DarkGreen;
                        break;
                    case SyncOperationType.Delete:
                        item.BackColor = Color.AntiqueWhite;
                        item.ForeColor = Color.DarkRed;
                        break;
                }

                // Imposta le colonne
                if (dbToOutlook) {

                    // Cells one to five show the database side. A Delete has no database record to
                    // display, so it gets five placeholders and dbAppointment is never read. Every
                    // other type reads dbAppointment, so it must not be null.
                    switch(operation.type) {
                        case SyncOperationType.Delete:
                            item.Text = GenericConst.NoDataString;
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            break;
                        default:
                            item.Text = operation.dbAppointment.DateTime.ToString("yyyy-MM-dd hh:mm");
                            // With at least one contact ID the cell shows the dbAppointmentContact
                            // text carried by the operation; otherwise it shows "(nessuno)".
                            if (operation.dbAppointment.ContactIDs.Count > 0 ) item.SubItems.Add(operation.dbAppointmentContact); else item.SubItems.Add(@"(nessuno)");
                            item.SubItems.Add(operation.dbAppointment.DurationMinutes.ToString());
                            item.SubItems.Add(operation.dbAppointmentSubject);
                            item.SubItems.Add(operation.dbAppointment.Location);
                            break;
                    }
                    // Cells six to ten show the Outlook item when one exists. When it is null the
                    // row ends after five cells and those columns stay blank. Example: a Delete
                    // with an Outlook item gives five placeholders followed by that item's start,
                    // contact, duration, subject and location.
                    if (operation.outlookAppointment!=null) {
                        // Pur nel caso di cancellazioni, popoliamo con i dati presenti
                        item.SubItems.Add(operation.outlookAppointment.Start.ToString("yyyy-MM-dd hh:mm"));
                        try {
                            // The contact cell holds the linked contact's full name, or
                            // "(nessuno)" when the lookup returns null.
                            Outlook._ContactItem contact = OutlookSyncForm.GetOutlookAppointmentContact(operation.outlookAppointment);
                            if (contact != null)    item.SubItems.Add(contact.FullName);
                            else                    item.SubItems.Add("(nessuno)");
                        } catch { }
                        item.SubItems.Add(operation.outlookAppointment.Duration.ToString());
                        item.SubItems.Add(operation.outlookAppointment.Subject);
                        item.SubItems.Add(operation.outlookAppointment.Location);
                    }

                } else {
                    
                    // Mirror of the branch above with the sides swapped: Outlook values fill cells
                    // one to five and database values fill six to ten. For any type other than
                    // Delete, outlookAppointment must not be null here.
                    switch(operation.type) {
                        case SyncOperationType.Delete:
                            item.Text = GenericConst.NoDataString;
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            break;
                        default:
                            item.Text = operation.outlookAppointment.Start.ToString("yyyy-MM-dd hh:mm");
                            try {
                                Outlook._ContactItem contact = OutlookSyncForm.GetOutlookAppointmentContact(operation.outlookAppointment);
                                if (contact != null)    item.SubItems.Add(contact.FullName); 
                                else item.SubItems.Add("(nessuno)");
                            } catch { }
                            item.SubItems.Add(operation.outlookAppointment.Duration.ToString());
                            item.SubItems.Add(operation.outlookAppointment.Subject);
                            item.SubItems.Add(operation.outlookAppointment.Location);
                            break;
                    }
                    // The same five database fields as in the other branch, shown here as the
                    // target side.
                    if (operation.dbAppointment!=null) {
                        // Pur nel caso di cancellazioni, popoliamo con i dati presenti
                        item.SubItems.Add(operation.dbAppointment.DateTime.ToString("yyyy-MM-dd hh:mm"));
                        if (operation.dbAppointment.ContactIDs.Count > 0 ) item.SubItems.Add(operation.dbAppointmentContact); else item.SubItems.Add(@"(nessuno)");
                        item.SubItems.Add(operation.dbAppointment.DurationMinutes.ToString());
                        item.SubItems.Add(operation.dbAppointmentSubject);
                        item.SubItems.Add(operation.dbAppointment.Location);
                    }

                }
                // Checka la lista dei campi da utilizzare
                item.Checked = true;
                // Aggiunge le colonne alla lista
                listViewAppointments.Items.Add(item);
            }

            // ADD CONTACTS
            foreach (ContactSyncOperation operation in contactOperations) {

                // Crea l'item della lista
                ListViewItem item = new ListViewItem();
                // Salva ogni istanza
                item.Tag = operation;
                // Imposta il colore in base alla tipologia
                switch(operation.type) {
                    // Contact rows use the same color mapping as appointment rows.
                    case SyncOperationType.Create:
                        item.BackColor = Color.Lavender;
                        item.ForeColor = Color.DarkBlue;
                        break;
                    case SyncOperationType.Modify:
                        item.BackColor = Color.PaleGreen;
                        item.ForeColor = Color.DarkGreen;
                        break;
                    case SyncOperationType.Delete:
                        item.BackColor = Color.AntiqueWhite;
                        item.ForeColor = Color.DarkRed;
                        break;
                }

                // Imposta le colonne
                if (dbToOutlook) {

                    // Contact rows keep the appointment layout: the source side first, then the
                    // other side. Each side has five cells: surname followed by given name, birth
                    // date, profession, home phone and mobile phone. For types other than Delete,
                    // dbContact must not be null.
                    switch(operation.type) {
                        case SyncOperationType.Delete:
                            item.Text = GenericConst.NoDataString;
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            break;
                        default:
                            item.Text = operation.dbContact.Surname + " " + operation.dbContact.Name;
                            // A missing birth date shows the placeholder instead of an empty cell,
                            // so the cell count per side stays at five.
                            if (operation.dbContact.BirthDate.HasValue) item.SubItems.Add(operation.dbContact.BirthDate.Value.ToString("yyyy-MM-dd")); else item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(operation.dbContact.Profession);
                            item.SubItems.Add(operation.dbContact.HomePhone);
                            item.SubItems.Add(operation.dbContact.MobilePhone);
                            break;
                    }
                    if (operation.outlookContact!=null) {
                        // Pur nel caso di cancellazioni, popoliamo con i dati presenti
                        item.SubItems.Add(operation.outlookContact.LastName + " " + operation.outlookContact.FirstName);
                        // An Outlook Birthday equal to GenericContact.nullOutlookDate counts as
                        // unset and is shown as the placeholder.
                        if (operation.outlookContact.Birthday==GenericContact.nullOutlookDate) item.SubItems.Add(GenericConst.NoDataString); else item.SubItems.Add(operation.outlookContact.Birthday.ToString("yyyy-MM-dd"));
                        item.SubItems.Add(operation.outlookContact.Profession);
                        item.SubItems.Add(operation.outlookContact.HomeTelephoneNumber);
                        item.SubItems.Add(operation.outlookContact.MobileTelephoneNumber);
                    }

                } else {
                    
                    // Outlook-to-database direction: Outlook contact values come first and
                    // outlookContact must not be null unless the operation is a Delete.
                    switch(operation.type) {
                        case SyncOperationType.Delete:
                            item.Text = GenericConst.NoDataString;
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            item.SubItems.Add(GenericConst.NoDataString);
                            break;
                        default:
                            item.Text = operation.outlookContact.LastName + " " + operation.outlookContact.FirstName;
                            if (operation.outlookContact.Birthday == GenericContact.nullOutlookDate) 
                                item.SubItems.Add(GenericConst.NoDataString); 
                            else 
                                item.SubItems.Add(operation.outlookContact.Birthday.ToString("yyyy-MM-dd"));
                            item.SubItems.Add(operation.outlookContact.Profession);
                            item.SubItems.Add(operation.outlookContact.HomeTelephoneNumber);
                            item.SubItems.Add(operation.outlookContact.MobileTelephoneNumber);
                            break;
                    }
                    // When a database contact exists it fills cells six to ten, including for
                    // Deletes.
                    if (operation.dbContact!=null) {
                        // Pur nel caso di cancellazioni, popoliamo con i dati presenti
                        item.SubItems.Add(operation.dbContact.Surname + " " + operation.dbContact.Name);
                        if (operation.dbContact.BirthDate.HasValue) item.SubItems.Add(operation.dbContact.BirthDate.Value.ToString("yyyy-MM-dd")); else item.SubItems.Add(GenericConst.NoDataString);
                        item.SubItems.Add(operation.dbContact.Profession);
                        item.SubItems.Add(operation.dbContact.HomePhone);
                        item.SubItems.Add(operation.dbContact.MobilePhone);
                    }
                }
                        
                // Checka la lista dei campi da utilizzare
                item.Checked = true;
                // Aggiunge le colonne alla lista
                listViewContacts.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs when Confirm is clicked. It empties both of the caller's lists and refills them
        /// from the Tag of every checked row, in list order, so unchecked operations are dropped.
        /// Example: four appointment rows with rows two and four unchecked leave two operations in
        /// the list. Cancel has no handler, so after Cancel the lists still hold every operation
        /// passed in, and the caller must check DialogResult.
        /// </summary>
        private void ButtonConfirm_Click(object sender, EventArgs e) {

            this.operationsToDoAppointments.Clear();
            foreach (ListViewItem item in listViewAppointments.CheckedItems)
                this.operationsToDoAppointments.Add((AppointmentSyncOperation)item.Tag);

            this.operationsToDoContacts.Clear();
            foreach (ListViewItem item in listViewContacts.CheckedItems)
                this.operationsToDoContacts.Add((ContactSyncOperation)item.Tag);
        }

        /// <summary>
        /// Unchecks every appointment row, so a Confirm right after it leaves the appointment list
        /// empty.
        /// </summary>
        private void ToolStripButtonCheckAll_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in listViewAppointments.Items)
                item.Checked = false;
        }

        /// <summary>
        /// Unchecks every contact row, so a Confirm right after it leaves the contact list empty.
        /// </summary>
        private void ToolStripButtonCheckAll2_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in listViewContacts.Items)
                item.Checked = false;
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and arranges all controls. Texts, sizes and positions come from the form's
        /// resource file through ComponentResourceManager.ApplyResources. Layout is suspended while
        /// controls are added and resumed at the end, so the layout is computed once. Only
        /// buttonConfirm and the two uncheck buttons get Click handlers here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookRecapDialog));
            this.buttonConfirm = new Button();
            this.buttonCancel = new Button();
            this.groupBoxAppointments = new GroupBox();
            this.listViewAppointments = new ListView();
            this.columnHeaderAppointment1 = new ColumnHeader();
            this.columnHeaderAppointment2 = new ColumnHeader();
            this.columnHeaderAppointment3 = new ColumnHeader();
            this.columnHeaderAppointment4 = new ColumnHeader();
            this.columnHeaderAppointment5 = new ColumnHeader();
            this.columnHeaderAppointment6 = new ColumnHeader();
            this.columnHeaderAppointment7 = new ColumnHeader();
            this.columnHeaderAppointment8 = new ColumnHeader();
            this.columnHeaderAppointment9 = new ColumnHeader();
            this.columnHeaderAppointment10 = new ColumnHeader();
            this.pictureBoxDbToOutlook = new PictureBox();
            this.labelDbToOutlook1 = new Label();
            this.labelDbToOutlook2 = new Label();
            this.panelDbToOutlook = new Panel();
            this.panelOutlookToDb = new Panel();
            this.labelOutlookToDb1 = new Label();
            this.pictureBoxOutlookToDb = new PictureBox();
            this.labelOutlookToDb2 = new Label();
            this.labelCreate = new Label();
            this.labelModify = new Label();
            this.labelDelete = new Label();
            this.groupBoxLegend = new GroupBox();
            this.groupBoxContacts = new GroupBox();
            this.listViewContacts = new ListView();
            this.columnHeaderContact1 = new ColumnHeader();
            this.columnHeaderContact2 = new ColumnHeader();
            this.columnHeaderContact3 = new ColumnHeader();
            this.columnHeaderContact4 = new ColumnHeader();
            this.columnHeaderContact5 = new ColumnHeader();
            this.columnHeaderContact6 = new ColumnHeader();
            this.columnHeaderContact7 = new ColumnHeader();
            this.columnHeaderContact8 = new ColumnHeader();
            this.columnHeaderContact9 = new ColumnHeader();
            this.columnHeaderContact10 = new ColumnHeader();
            this.buttonCheckAll = new Button();
            this.buttonCheckAll2 = new Button();
            this.groupBoxAppointments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDbToOutlook)).BeginInit();
            this.panelDbToOutlook.SuspendLayout();
            this.panelOutlookToDb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutlookToDb)).BeginInit();
            this.groupBoxLegend.SuspendLayout();
            this.groupBoxContacts.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonConfirm
            // 
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new EventHandler(this.ButtonConfirm_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxAppointments
            // 
            this.groupBoxAppointments.Controls.Add(this.listViewAppointments);
            resources.ApplyResources(this.groupBoxAppointments, "groupBoxAppointments");
            this.groupBoxAppointments.Name = "groupBoxAppointments";
            this.groupBoxAppointments.TabStop = false;
            // 
            // listViewAppointments
            // 
            resources.ApplyResources(this.listViewAppointments, "listViewAppointments");
            this.listViewAppointments.CheckBoxes = true;
            this.listViewAppointments.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderAppointment1,
                this.columnHeaderAppointment2,
                this.columnHeaderAppointment3,
                this.columnHeaderAppointment4,
                this.columnHeaderAppointment5,
                this.columnHeaderAppointment6,
                this.columnHeaderAppointment7,
                this.columnHeaderAppointment8,
                this.columnHeaderAppointment9,
                this.columnHeaderAppointment10});
            this.listViewAppointments.FullRowSelect = true;
            this.listViewAppointments.GridLines = true;
            this.listViewAppointments.Name = "listViewAppointments";
            this.listViewAppointments.UseCompatibleStateImageBehavior = false;
            this.listViewAppointments.View = View.Details;
            // 
            // columnHeaderAppointment1..10
            // 
            resources.ApplyResources(this.columnHeaderAppointment1, "columnHeaderAppointment1");
            resources.ApplyResources(this.columnHeaderAppointment2, "columnHeaderAppointment2");
            resources.ApplyResources(this.columnHeaderAppointment3, "columnHeaderAppointment3");
            resources.ApplyResources(this.columnHeaderAppointment4, "columnHeaderAppointment4");
            resources.ApplyResources(this.columnHeaderAppointment5, "columnHeaderAppointment5");
            resources.ApplyResources(this.columnHeaderAppointment6, "columnHeaderAppointment6");
            resources.ApplyResources(this.columnHeaderAppointment7, "columnHeaderAppointment7");
            resources.ApplyResources(this.columnHeaderAppointment8, "columnHeaderAppointment8");
            resources.ApplyResources(this.columnHeaderAppointment9, "columnHeaderAppointment9");
            resources.ApplyResources(this.columnHeaderAppointment10, "columnHeaderAppointment10");
            // 
            // pictureBoxDbToOutlook
            // 
            this.pictureBoxDbToOutlook.Image = global::PatientDatabaseLibrary.Properties.Resources.nav_right_green;
            resources.ApplyResources(this.pictureBoxDbToOutlook, "pictureBoxDbToOutlook");
            this.pictureBoxDbToOutlook.Name = "pictureBoxDbToOutlook";
            this.pictureBoxDbToOutlook.TabStop = false;
            // 
            // labelDbToOutlook1
            // 
            resources.ApplyResources(this.labelDbToOutlook1, "labelDbToOutlook1");
            this.labelDbToOutlook1.ForeColor = Color.AliceBlue;
            this.labelDbToOutlook1.Name = "labelDbToOutlook1";
            // 
            // labelDbToOutlook2
            // 
            resources.ApplyResources(this.labelDbToOutlook2, "labelDbToOutlook2");
            this.labelDbToOutlook2.ForeColor = Color.AliceBlue;
            this.labelDbToOutlook2.Name = "labelDbToOutlook2";
            // 
            // panelDbToOutlook
            // 
            resources.ApplyResources(this.panelDbToOutlook, "panelDbToOutlook");
            this.panelDbToOutlook.BackColor = Color.RoyalBlue;
            this.panelDbToOutlook.BorderStyle = BorderStyle.FixedSingle;
            this.panelDbToOutlook.Controls.Add(this.labelDbToOutlook1);
            this.panelDbToOutlook.Controls.Add(this.pictureBoxDbToOutlook);
            this.panelDbToOutlook.Controls.Add(this.labelDbToOutlook2);
            this.panelDbToOutlook.ForeColor = Color.MintCream;
            this.panelDbToOutlook.Name = "panelDbToOutlook";
            // 
            // panelOutlookToDb
            // 
            resources.ApplyResources(this.panelOutlookToDb, "panelOutlookToDb");
            this.panelOutlookToDb.BackColor = Color.RoyalBlue;
            this.panelOutlookToDb.BorderStyle = BorderStyle.FixedSingle;
            this.panelOutlookToDb.Controls.Add(this.labelOutlookToDb1);
            this.panelOutlookToDb.Controls.Add(this.pictureBoxOutlookToDb);
            this.panelOutlookToDb.Controls.Add(this.labelOutlookToDb2);
            this.panelOutlookToDb.Name = "panelOutlookToDb";
            // 
            // labelOutlookToDb1
            // 
            resources.ApplyResources(this.labelOutlookToDb1, "labelOutlookToDb1");
            this.labelOutlookToDb1.ForeColor = Color.AliceBlue;
            this.labelOutlookToDb1.Name = "labelOutlookToDb1";
            // 
            // pictureBoxOutlookToDb
            // 
            resources.ApplyResources(this.pictureBoxOutlookToDb, "pictureBoxOutlookToDb");
            this.pictureBoxOutlookToDb.Name = "pictureBoxOutlookToDb";
            this.pictureBoxOutlookToDb.TabStop = false;
            // 
            // labelOutlookToDb2
            // 
            resources.ApplyResources(this.labelOutlookToDb2, "labelOutlookToDb2");
            this.labelOutlookToDb2.ForeColor = Color.AliceBlue;
            this.labelOutlookToDb2.Name = "labelOutlookToDb2";
            // 
            // labelCreate
            // 
            resources.ApplyResources(this.labelCreate, "labelCreate");
            this.labelCreate.BackColor = Color.Lavender;
            this.labelCreate.BorderStyle = BorderStyle.FixedSingle;
            this.labelCreate.ForeColor = Color.DarkBlue;
            this.labelCreate.Name = "labelCreate";
            // 
            // labelModify
            // 
            resources.ApplyResources(this.labelModify, "labelModify");
            this.labelModify.BackColor = Color.PaleGreen;
            this.labelModify.BorderStyle = BorderStyle.FixedSingle;
            this.labelModify.ForeColor = Color.DarkGreen;
            this.labelModify.Name = "labelModify";
            // 
            // labelDelete
            // 
            resources.ApplyResources(this.labelDelete, "labelDelete");
            this.labelDelete.BackColor = Color.AntiqueWhite;
            this.labelDelete.BorderStyle = BorderStyle.FixedSingle;
            this.labelDelete.ForeColor = Color.DarkRed;
            this.labelDelete.Name = "labelDelete";
            // 
            // groupBoxLegend
            // 
            resources.ApplyResources(this.groupBoxLegend, "groupBoxLegend");
            this.groupBoxLegend.Controls.Add(this.labelCreate);
            this.groupBoxLegend.Controls.Add(this.labelDelete);
            this.groupBoxLegend.Controls.Add(this.labelModify);
            this.groupBoxLegend.Name = "groupBoxLegend";
            this.groupBoxLegend.TabStop = false;
            // 
            // groupBoxContacts
            // 
            this.groupBoxContacts.Controls.Add(this.listViewContacts);
            resources.ApplyResources(this.groupBoxContacts, "groupBoxContacts");
            this.groupBoxContacts.Name = "groupBoxContacts";
            this.groupBoxContacts.TabStop = false;
            // 
            // listViewContacts
            // 
            resources.ApplyResources(this.listViewContacts, "listViewContacts");
            this.listViewContacts.CheckBoxes = true;
            this.listViewContacts.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderContact1,
                this.columnHeaderContact2,
                this.columnHeaderContact3,
                this.columnHeaderContact4,
                this.columnHeaderContact5,
                this.columnHeaderContact6,
                this.columnHeaderContact7,
                this.columnHeaderContact8,
                this.columnHeaderContact9,
                this.columnHeaderContact10});
            this.listViewContacts.FullRowSelect = true;
            this.listViewContacts.GridLines = true;
            this.listViewContacts.Name = "listViewContacts";
            this.listViewContacts.UseCompatibleStateImageBehavior = false;
            this.listViewContacts.View = View.Details;
            // 
            // columnHeaderContact1..10
            // 
            resources.ApplyResources(this.columnHeaderContact1, "columnHeaderContact1");
            resources.ApplyResources(this.columnHeaderContact2, "columnHeaderContact2");
            resources.ApplyResources(this.columnHeaderContact3, "columnHeaderContact3");
            resources.ApplyResources(this.columnHeaderContact4, "columnHeaderContact4");
            resources.ApplyResources(this.columnHeaderContact5, "columnHeaderContact5");
            resources.ApplyResources(this.columnHeaderContact6, "columnHeaderContact6");
            resources.ApplyResources(this.columnHeaderContact7, "columnHeaderContact7");
            resources.ApplyResources(this.columnHeaderContact8, "columnHeaderContact8");
            resources.ApplyResources(this.columnHeaderContact9, "columnHeaderContact9");
            resources.ApplyResources(this.columnHeaderContact10, "columnHeaderContact10");
            // 
            // buttonCheckAll
            // 
            resources.ApplyResources(this.buttonCheckAll, "buttonCheckAll");
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.UseVisualStyleBackColor = true;
            this.buttonCheckAll.Click += new EventHandler(this.ToolStripButtonCheckAll_Click);
            // 
            // buttonCheckAll2
            // 
            resources.ApplyResources(this.buttonCheckAll2, "buttonCheckAll2");
            this.buttonCheckAll2.Name = "buttonCheckAll2";
            this.buttonCheckAll2.UseVisualStyleBackColor = true;
            this.buttonCheckAll2.Click += new EventHandler(this.ToolStripButtonCheckAll2_Click);
            // 
            // OutlookRecapDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonCheckAll2);
            this.Controls.Add(this.buttonCheckAll);
            this.Controls.Add(this.groupBoxContacts);
            this.Controls.Add(this.groupBoxLegend);
            this.Controls.Add(this.panelDbToOutlook);
            this.Controls.Add(this.groupBoxAppointments);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.panelOutlookToDb);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OutlookRecapDialog";
            this.groupBoxAppointments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDbToOutlook)).EndInit();
            this.panelDbToOutlook.ResumeLayout(false);
            this.panelDbToOutlook.PerformLayout();
            this.panelOutlookToDb.ResumeLayout(false);
            this.panelOutlookToDb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOutlookToDb)).EndInit();
            this.groupBoxLegend.ResumeLayout(false);
            this.groupBoxLegend.PerformLayout();
            this.groupBoxContacts.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
