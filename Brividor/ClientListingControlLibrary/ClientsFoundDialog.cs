/*
 * Shows the found clients in a details list view, one row per client with surname, name and birth
 * date, and each row's Tag holding its Client. The caller sets ClientList after construction and,
 * once the dialog closes with OK, reads SelectedClient. The export, SMS and two mail buttons pass
 * the chosen clients to the ClientListingControl given to the constructor. Chosen clients are the
 * selected rows, or the checked rows while multiple-selection mode is on. Clicking a column header
 * sorts through ListViewColumnSorter, which compares the row text, except in the birth date
 * column, where it compares the Client birth dates.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using App.Resources;

#endregion

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Description résumée de ClientsFoundDialog.
	/// </summary>
	public class ClientsFoundDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the list last given to ClientList; the rows are built from it when it is set.
        /// </summary>
        List<Client> _ClientList;
        /// <summary>
        /// Recomputed on every read of SelectedClient.
        /// </summary>
        Client theSelectedClient;
        /// <summary>
        /// The list view sorts with this object, so ColumnClick changes its column and order and
        /// then calls Sort.
        /// </summary>
        ListViewColumnSorter lvwColumnSorter;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.ListView ListViewClients;
        private System.Windows.Forms.ColumnHeader columnHeaderSurname;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderBirthday;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private Button ButtonExport;
        private ClientListingControl myClientListingControl;
        private Button ButtonSendSMS;
        private Button ButtonSendMail;
        private Button ButtonSelectAll;
        private Button ButtonEdit;
        private CheckBox checkBoxMultipleSelectionMode;
		
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="clientsControl">Le contrôle de liste des clients</param>
		public ClientsFoundDialog(ClientListingControl clientsControl)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

            // Every action button passes its clients to this control.
            myClientListingControl = clientsControl;
			this.lvwColumnSorter = new ListViewColumnSorter();
			// The sorter starts on column 0 (surname), ascending.
			this.ListViewClients.ListViewItemSorter = lvwColumnSorter;
            ButtonOk.DialogResult = DialogResult.OK;
            // Export stays disabled unless the owning control grants export permission.
            ButtonExport.Enabled = clientsControl.GenericExportPermission;
		}
		
		/// <summary>
		/// Write-only. Each set appends rows for the given list and adds the count to the front of
		/// the current title, so a second set adds to both.
		/// </summary>
		public List<Client> ClientList
		{
			set 
			{
              
				_ClientList = value;
                foreach(Client myClient in _ClientList)
                {
                    System.Windows.Forms.ListViewItem myListViewItem = this.ListViewClients.Items.Add(myClient.Surname);
                    System.Windows.Forms.ListViewItem.ListViewSubItem mySubItem1 = myListViewItem.SubItems.Add(myClient.Name);
                    // The text uses the default formatting of BirthDate, but sorting on this
                    // column compares the BirthDate values held in Tag.
                    System.Windows.Forms.ListViewItem.ListViewSubItem mySubItem2 = myListViewItem.SubItems.Add(string.Format("{0}", myClient.BirthDate));
                    myListViewItem.ImageIndex=0;
                    myListViewItem.ForeColor = myClient.Colour;
                    // The sorter and the selection code get the Client back from any row through
                    // Tag.
                    myListViewItem.Tag = myClient;
                }
                // For example, 3 clients and a title of "X" give "3 éléments trouvés sur X".
                this.Text = _ClientList.Count.ToString() + " éléments trouvés sur " + this.Text;
			}
		}
  
        public Client SelectedClient
        {
            get
            {
                try
                {
                    // With no selection, SelectedItems[0] throws and the catch returns null, so
                    // callers must check for null. With several rows selected, only the first is
                    // returned.
                    theSelectedClient = this.ListViewClients.SelectedItems[0].Tag as Client;
                }
                catch
                {
                    theSelectedClient = null;
                }
                return theSelectedClient;
            }
        }

        private void ListViewClients_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine whether the column is the same as the last column clicked.
            if (lvwColumnSorter.SortColumn == e.Column)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.CurrentSortOrder == SortOrder.Ascending)
                {
                    lvwColumnSorter.CurrentSortOrder = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.CurrentSortOrder = SortOrder.Ascending;
                }
            }
            else
            {
                // Default the sort order to ascending.
                lvwColumnSorter.CurrentSortOrder = SortOrder.Ascending;
                // Set the column number that is to be sorted.
                lvwColumnSorter.SortColumn = e.Column;
            }
            // Perform the sort with these new sort options.
            ListViewClients.Sort();
        }

        private void ListViewClients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Closes the modal dialog with OK, just as the OK button does.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// In normal mode the selected rows count; in multiple-selection mode the checked rows
        /// count. The result is an empty list when neither exists, and each caller returns early on
        /// that.
        /// </summary>
        private List<Client> SelectedClientList()
        {
            List<Client> myList = new List<Client>();
            if (!(checkBoxMultipleSelectionMode.Checked))
            {
                foreach (ListViewItem myitem in ListViewClients.SelectedItems)
                {
                    myList.Add((Client)myitem.Tag);
                }
            }
            else
            {
                foreach (ListViewItem myitem in ListViewClients.CheckedItems)
                {
                    myList.Add((Client)myitem.Tag);
                }
            }
            return myList;
        }

        private void ButtonExport_Click(object sender, EventArgs e)
        {
            List<Client> myList = SelectedClientList();
            if (myList.Count == 0) return;
            // The format dialog offers two Excel formats, combined as flags.
            ExportFormatDialog theExportFormatDialog = new ExportFormatDialog(TargetExportFormat.Excel1 | TargetExportFormat.Excel2, null, null);
            DialogResult theResult = theExportFormatDialog.ShowDialog();
            // The export runs with the chosen format only when the format dialog was not cancelled.
            if (theResult != DialogResult.Cancel)
                myClientListingControl.ExportClients(myList, theExportFormatDialog.TargetExportFormat);
            // The format dialog is disposed whatever the result, since ShowDialog does not dispose
            // it.
            theExportFormatDialog.Dispose();
        }

        private void ButtonSendSMS_Click(object sender, EventArgs e)
        {
            List<Client> myList = SelectedClientList();
            if (myList.Count == 0) return;
            myClientListingControl.SendSmsToClients(myList);
        }

        private void ButtonMailing_Click(object sender, EventArgs e)
        {
            List<Client> myList = SelectedClientList();
            if (myList.Count == 0) return;
            myClientListingControl.LoadPatientsForClients(myList);
        }

        private void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Leaving multiple-selection mode first triggers CheckedChanged, which clears the
            // checks and hides the checkboxes, so the selection set below is what
            // SelectedClientList reads.
            this.checkBoxMultipleSelectionMode.Checked = false;
            this.ListViewClients.SelectedIndices.Clear();
            for (int i = 0; i < ListViewClients.Items.Count; i++)
            {
                // The returned index is not used.
                int selectedIndex = this.ListViewClients.SelectedIndices.Add(i);
            }
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            List<Client> myList = SelectedClientList();
            if (myList.Count == 0) return;
            myClientListingControl.SendEmailToClients(myList);
        }

        private void checkBoxMultipleSelectionMode_CheckedChanged(object sender, EventArgs e)
        {
            // Entering the mode clears the selection and shows checkboxes. It also disables OK,
            // since SelectedClient reads only the selection.
            if (checkBoxMultipleSelectionMode.Checked)
            {
                this.ListViewClients.SelectedIndices.Clear();
                this.ListViewClients.CheckBoxes = true;
                this.ButtonOk.Enabled = false;
            }
            else
            {
                // Always unchecks item 0, because CheckedItems shrinks each time an item is
                // unchecked.
                while (this.ListViewClients.CheckedItems.Count > 0)
                    this.ListViewClients.CheckedItems[0].Checked = false;
                this.ListViewClients.CheckBoxes = false;
                this.ButtonOk.Enabled = true;
            }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientsFoundDialog));
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ListViewClients = new System.Windows.Forms.ListView();
            this.columnHeaderSurname = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBirthday = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ButtonExport = new System.Windows.Forms.Button();
            this.ButtonSendSMS = new System.Windows.Forms.Button();
            this.ButtonSendMail = new System.Windows.Forms.Button();
            this.ButtonSelectAll = new System.Windows.Forms.Button();
            this.ButtonEdit = new System.Windows.Forms.Button();
            this.checkBoxMultipleSelectionMode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOk
            // 
            resources.ApplyResources(this.ButtonOk, "ButtonOk");
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOk.Image = ResourceStrings.user1;
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.UseVisualStyleBackColor = true;
            // 
            // ListViewClients
            // 
            resources.ApplyResources(this.ListViewClients, "ListViewClients");
            this.ListViewClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSurname,
            this.columnHeaderName,
            this.columnHeaderBirthday});
            this.ListViewClients.FullRowSelect = true;
            this.ListViewClients.GridLines = true;
            this.ListViewClients.HideSelection = false;
            this.ListViewClients.Name = "ListViewClients";
            this.ListViewClients.SmallImageList = this.imageList1;
            this.ListViewClients.UseCompatibleStateImageBehavior = false;
            this.ListViewClients.View = System.Windows.Forms.View.Details;
            this.ListViewClients.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewClients_ColumnClick);
            this.ListViewClients.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewClients_MouseDoubleClick);
            // 
            // columnHeaderSurname
            // 
            resources.ApplyResources(this.columnHeaderSurname, "columnHeaderSurname");
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderBirthday
            // 
            resources.ApplyResources(this.columnHeaderBirthday, "columnHeaderBirthday");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // ButtonExport
            // 
            resources.ApplyResources(this.ButtonExport, "ButtonExport");
            this.ButtonExport.Image = ResourceStrings.document_out;
            this.ButtonExport.Name = "ButtonExport";
            this.ButtonExport.UseVisualStyleBackColor = true;
            this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            // 
            // ButtonSendSMS
            // 
            resources.ApplyResources(this.ButtonSendSMS, "ButtonSendSMS");
            this.ButtonSendSMS.Image = ResourceStrings.mobilephone1;
            this.ButtonSendSMS.Name = "ButtonSendSMS";
            this.ButtonSendSMS.UseVisualStyleBackColor = true;
            this.ButtonSendSMS.Click += new System.EventHandler(this.ButtonSendSMS_Click);
            // 
            // ButtonSendMail
            // 
            resources.ApplyResources(this.ButtonSendMail, "ButtonSendMail");
            this.ButtonSendMail.Image = ResourceStrings.mail2;
            this.ButtonSendMail.Name = "ButtonSendMail";
            this.ButtonSendMail.UseVisualStyleBackColor = true;
            this.ButtonSendMail.Click += new System.EventHandler(this.ButtonMailing_Click);
            // 
            // ButtonSelectAll
            // 
            resources.ApplyResources(this.ButtonSelectAll, "ButtonSelectAll");
            this.ButtonSelectAll.Image = ResourceStrings.selection;
            this.ButtonSelectAll.Name = "ButtonSelectAll";
            this.ButtonSelectAll.UseVisualStyleBackColor = true;
            this.ButtonSelectAll.Click += new System.EventHandler(this.ButtonSelectAll_Click);
            // 
            // ButtonEdit
            // 
            resources.ApplyResources(this.ButtonEdit, "ButtonEdit");
            this.ButtonEdit.Image = ResourceStrings.at;
            this.ButtonEdit.Name = "ButtonEdit";
            this.ButtonEdit.UseVisualStyleBackColor = true;
            this.ButtonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // checkBoxMultipleSelectionMode
            // 
            resources.ApplyResources(this.checkBoxMultipleSelectionMode, "checkBoxMultipleSelectionMode");
            this.checkBoxMultipleSelectionMode.Image = ResourceStrings.elements_selection1;
            this.checkBoxMultipleSelectionMode.Name = "checkBoxMultipleSelectionMode";
            this.checkBoxMultipleSelectionMode.UseVisualStyleBackColor = true;
            this.checkBoxMultipleSelectionMode.CheckedChanged += new System.EventHandler(this.checkBoxMultipleSelectionMode_CheckedChanged);
            // 
            // ClientsFoundDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxMultipleSelectionMode);
            this.Controls.Add(this.ButtonEdit);
            this.Controls.Add(this.ButtonSelectAll);
            this.Controls.Add(this.ButtonSendMail);
            this.Controls.Add(this.ButtonSendSMS);
            this.Controls.Add(this.ButtonExport);
            this.Controls.Add(this.ListViewClients);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.Name = "ClientsFoundDialog";
            this.ResumeLayout(false);
        }
    }  //fin Class ClientsFoundDialog
}

namespace App.Resources
{
    /// <summary>
    /// Compares two ListViewItems for the list view's Sort, by the column and order set from
    /// ListViewClients_ColumnClick.
    /// </summary>
    internal class ListViewColumnSorter : IComparer
    {
        private CaseInsensitiveComparer ObjectCompare;
        private SortOrder sortOrder;
        private int sortColumn;
        /// <summary>
        /// Constructor.
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the sort order to ascending.
            sortOrder = SortOrder.Ascending;
            // Column 0 is the surname column.
            sortColumn = 0;
            // Initialize the CaseInsensitiveComparer object.
            ObjectCompare = new CaseInsensitiveComparer();
        }
        public int SortColumn
        {
            get { return sortColumn; }
            set { sortColumn = value; }
        }
        public SortOrder CurrentSortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }
        /// <summary>
        /// This method is inherited from the IComparer interface. It compares the two objects 
        /// passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared.</param>
        /// <param name="y">Second object to be compared.</param>
        /// <returns>The result of the comparison:
        /// "0" if equal,
        /// positive if x is greater than y
        /// or negative if x is less than y.</returns>
        public int Compare(Object x, Object y)
        {
            int intCompareResult;
            ListViewItem i1 = (ListViewItem)x;
            ListViewItem i2 = (ListViewItem)y;
            // Columns other than 2 compare the sub-item text without regard to case, so "dupont"
            // and "Dupont" compare as 0.
            if (sortColumn != 2)
            {
                // Compare the two items
                intCompareResult = ObjectCompare.Compare(i1.SubItems[sortColumn].Text, i2.SubItems[sortColumn].Text);
            }
            else
            {
                // Compare the birth dates of the clients.
                try
                {
                    // If a Tag is not a Client, "as" gives null and the property access throws.
                    // The catch then treats the two rows as equal.
                    Client myClient1 = i1.Tag as Client;
                    Client myClient2 = i2.Tag as Client;
                    if (myClient1.BirthDate < myClient2.BirthDate) intCompareResult = -1;
                    else if (myClient2.BirthDate < myClient1.BirthDate) intCompareResult = 1;
                    else intCompareResult = 0;
                }
                catch (Exception)
                {
                    intCompareResult = 0;
                }
            }
            // Calculate correct return value.
            if (sortOrder == SortOrder.Descending)
            {
                // Descending flips the sign, so -1 becomes 1. With SortOrder.None every pair
                // compares equal.
                intCompareResult *= -1;
            }
            else if (sortOrder == SortOrder.None)
            {
                intCompareResult = 0;
            }
            return intCompareResult;
        }
    } //fin ListViewColumSorter
}
