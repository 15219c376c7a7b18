/*
 * Edits the list of doctor groups in a modal dialog, working on the objects returned by Clone for
 * each group from DoctorGroupsManager, which the caller reads from ModifiedGroups after an OK
 * result. Choosing a row in lvGroups loads that group's name, notes, checked doctors and checked
 * locations into the editor controls. SaveSelected writes the controls back into the chosen group,
 * and it runs before each selection change, new group and save so no pending edit is lost. Each
 * group's SaveStatus records what the caller must do with it: ToAdd for new groups, ToEdit for
 * changed existing ones, and ToDelete for removed ones, which stay in ModifiedGroups.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Brividor;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.GenericDatabaseLibrary;

namespace OutlookSync
{
    /// <summary>
    /// Στοιχεία ομάδων γιατρών που χρησιμοποιείτε στο πρόγραμμα της ημερήσιας κίνησης
    /// </summary>
    public class DoctorGroupEditorForm : Form
    {
        public DoctorGroupEditorForm(List<AppointmentLocation> Locations)
        {
            InitializeComponent();
            // The sorter reads the Column value that lstDoctors_ColumnClick sets, so a click on a
            // header re-sorts the doctor list by that column.
            lstDoctors.ListViewItemSorter = Sorter;
            ModifiedGroups = new List<DoctorGroup>();

            foreach (DoctorGroup G in DoctorGroupsManager.DoctorGroups)
            {
                // The Tag of each row holds the same object that goes into ModifiedGroups, and
                // SaveSelected finds the row by comparing references, so both must stay the same
                // instance.
                DoctorGroup NewGroup = G.Clone() as DoctorGroup;
                ModifiedGroups.Add(NewGroup);

                ListViewItem I = lvGroups.Items.Add(NewGroup.Name);
                I.SubItems.Add(NewGroup.Notes);
                I.Tag = NewGroup;
            }

            foreach (Doctor D in Doctor.List_Enabled_NoAllDoctors)
            {
                ListViewItem I = lstDoctors.Items.Add(D.FullName);
                ListViewItem.ListViewSubItem Sub = I.SubItems.Add(D.Profession);
                I.Tag = D;
            }

            foreach (AppointmentLocation Location in Locations)
            {
                chklstLocations.Items.Add(Location);
            }

            // The editors stay disabled until a group is chosen, so checks cannot be made with no
            // group to receive them.
            grpTopic.Enabled = lstDoctors.Enabled = chklstLocations.Enabled = false;
        }

        #region Properties-Fields
        /// <summary>
        /// Dynamic στοιχεία ομάδων γιατρών
        /// </summary>
        public List<DoctorGroup> ModifiedGroups
        {
            get { return modifiedGroups; }
            private set { modifiedGroups = value; }
        }
        private List<DoctorGroup> modifiedGroups;

        /// <summary>
        /// Τρέχουσα Ομάδα
        /// </summary>
        private DoctorGroup SelectedGroup;
        #endregion

        #region Events

        #region Buttons
        /// <summary>
        /// Αποθήκευση ομάδων γιατρών
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Runs first so that edits to the group still open are part of the check below.
            SaveSelected();

            foreach (DoctorGroup D in ModifiedGroups)
            {
                // Groups marked for deletion are skipped, so an empty deleted group does not block
                // the save.
                if (D.SaveStatus != SaveStatus.ToDelete)
                {
                    if (D.DoctorIndexes.Count == 0)
                    {
                        // The first group without a doctor shows a message and returns, leaving
                        // the dialog open and DialogResult unset.
                        DialogResult R = MessageBox.Show(string.Format(ResourceStrings.NoDoctorInGroupString, D.Name));
                        return;
                    }
                    if (D.LocationIndexes.Count == 0)
                    {
                        DialogResult R = MessageBox.Show(string.Format(ResourceStrings.NoLocationInGroupString, D.Name));
                        return;
                    }
                }
            }

            // Setting DialogResult closes the modal form and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Aκύρωση αλλαγών στις ομάδες γιατρών
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Αποθήκευση
        /// </summary>
        private void SaveSelected()
        {
            // Does nothing when no group is open, which also makes a nested call harmless.
            if (SelectedGroup != null)
            {
                SelectedGroup.Name = txtGroupName.Text;
                SelectedGroup.Notes = txtNotes.Text;

                // Finds the list row whose Tag is the open group, so its visible name and notes
                // match the text boxes.
                foreach (ListViewItem I in lvGroups.Items)
                {
                    if (I.Tag == SelectedGroup)
                    {
                        I.Text = txtGroupName.Text;
                        I.SubItems[1].Text = txtNotes.Text;

                        DoctorGroup G = I.Tag as DoctorGroup;
                        // Only Existing becomes ToEdit; a ToAdd group stays ToAdd so the caller
                        // still inserts it. This runs whenever the group is left, even if nothing
                        // changed.
                        if (G.SaveStatus == SaveStatus.Existing)
                        {
                            G.SaveStatus = SaveStatus.ToEdit;
                        }

                        //όλες οι επιλογές σβήστε τες τις ομάδες από την ομάδα
                        G.DoctorIndexes.Clear();

                        for (int i = 0; i < lstDoctors.CheckedIndices.Count; i++)
                        {
                            // CheckedItems and CheckedIndices have the same count, so index i is
                            // valid for both.
                            Doctor D = lstDoctors.CheckedItems[i].Tag as Doctor;
                            G.AddDoctorIndex(D.DoctorIndex);
                        }

                        G.LocationIndexes.Clear();

                        foreach (int Index in chklstLocations.CheckedIndices)
                        {
                            AppointmentLocation Location = chklstLocations.Items[Index] as AppointmentLocation;
                            // Locations are stored by IndexBaseZero, the same key the selection
                            // handler uses to restore the checks.
                            G.AddLocationIndex(Location.IndexBaseZero);
                        }
                        break;
                    }
                }
                // SelectedGroup is cleared before the selection is cleared, so if clearing raises
                // lvGroups_SelectedIndexChanged, its call to SaveSelected returns at once.
                SelectedGroup = null;
                lvGroups.SelectedItems.Clear();
            }
        }
        #endregion

        #region Ομάδες
        /// <summary>
        /// Αλλαγή ομάδας
        /// </summary>
        private void lvGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSelected();

            // With no row chosen, every check and text box is reset and the editors are disabled,
            // so nothing from the previous group is still shown.
            if (lvGroups.SelectedItems.Count == 0)
            {
                txtGroupName.Text = txtNotes.Text = "";
                SelectedGroup = null;

                for (int i = 0; i < lstDoctors.Items.Count; i++)
                {
                    lstDoctors.Items[i].Checked = false;
                }

                for (int i = 0; i < chklstLocations.Items.Count; i++)
                {
                    chklstLocations.SetItemChecked(i, false);
                }

                grpTopic.Enabled = lstDoctors.Enabled = chklstLocations.Enabled = false;
                return;
            }

            // MultiSelect is off, so there is at most one chosen row.
            DoctorGroup G = lvGroups.SelectedItems[0].Tag as DoctorGroup;
            txtGroupName.Text = G.Name;
            txtNotes.Text = G.Notes;
            SelectedGroup = G;

            grpTopic.Enabled = lstDoctors.Enabled = chklstLocations.Enabled = true;

            for (int i = 0; i < lstDoctors.Items.Count; i++)
            {
                Doctor D = lstDoctors.Items[i].Tag as Doctor;
                // A doctor is checked when its DoctorIndex is in the group; for example, a group
                // holding indexes 3 and 7 checks exactly those two doctors.
                bool Checked = G.DoctorIndexes.Contains(D.DoctorIndex);
                lstDoctors.Items[i].Checked = Checked;
            }

            for (int i = 0; i < chklstLocations.Items.Count; i++)
            {
                AppointmentLocation Location = chklstLocations.Items[i] as AppointmentLocation;
                bool Checked = G.LocationIndexes.Contains(Location.IndexBaseZero);
                chklstLocations.SetItemChecked(i, Checked);
            }
        }

        /// <summary>
        /// Προσθήκη ομάδας
        /// </summary>
        private void tsbtnNewGroup_Click(object sender, EventArgs e)
        {
            SaveSelected();

            // The new group starts with a default name from the resources and gets the ToAdd
            // status.
            DoctorGroup G = new DoctorGroup(Name = ResourceStrings2.GetString(10097));
            G.SaveStatus = SaveStatus.ToAdd;
            ModifiedGroups.Add(G);

            ListViewItem I = lvGroups.Items.Add(G.Name);
            ListViewItem.ListViewSubItem Sub = I.SubItems.Add(G.Notes);
            I.Tag = G;
            // Selecting the row raises lvGroups_SelectedIndexChanged, which loads the new group
            // into the editors; the name text is then selected so typing replaces it.
            I.Selected = true;
            lvGroups.EnsureVisible(I.Index);
            txtGroupName.Select(0, txtGroupName.TextLength);
        }

        /// <summary>
        /// Διαγραφή ομάδας
        /// </summary>
        private void tsbtnDeleteGroup_Click(object sender, EventArgs e)
        {
            if (lvGroups.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem I = lvGroups.SelectedItems[0];
            DoctorGroup G = I.Tag as DoctorGroup;
            // The group stays in ModifiedGroups marked ToDelete so the caller can remove it; only
            // its row goes away.
            G.SaveStatus = SaveStatus.ToDelete;
            I.Remove();
            // Cleared so that a later SaveSelected does not write editor text into the removed
            // group.
            SelectedGroup = null;
        }
        #endregion

        #region Select all

        /// <summary>
        /// Επιλογή όλων των γιατρών
        /// </summary>
        private void btnSelectAllDoctors_Click(object sender, EventArgs e)
        {
            // Works as a toggle: when nothing is checked every doctor is checked, otherwise all
            // are unchecked; with 2 of 5 checked, one click clears all 5.
            bool Check = lstDoctors.CheckedIndices.Count == 0;
            for (int i = 0; i < lstDoctors.Items.Count; i++)
            {
                lstDoctors.Items[i].Checked = Check;
            }
        }
        /// <summary>
        /// Επιλογή όλων των τοποθεσιών
        /// </summary>
        private void btnSelectAllLocations_Click(object sender, EventArgs e)
        {
            // Same toggle as the doctor list; a single checked location makes the click uncheck
            // every location.
            bool Check = chklstLocations.CheckedIndices.Count == 0;
            for (int i = 0; i < chklstLocations.Items.Count; i++)
            {
                chklstLocations.SetItemChecked(i, Check);
            }
        }
        #endregion
        #region Sorting
        /// <summary>
        /// Column starts at 0, so the first sort is by full name.
        /// </summary>
        private DoctorListViewSorter Sorter = new DoctorListViewSorter();
        private void lstDoctors_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sort reorders the items through DoctorListViewSorter.Compare using this column.
            Sorter.Column = e.Column;
            lstDoctors.Sort();
        }
        #endregion
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private GroupBox grpTopic;
        private TextBox txtNotes;
        private TextBox txtGroupName;
        private Label lblGroupName;
        private Label lblNotes;
        private Button btnSave;
        private ListView lvGroups;
        private ColumnHeader colGroupName;
        private ColumnHeader colGroupNotes;
        private GroupBox grpGroups;
        private GroupBox grpDoctors;
        private GroupBox grpLocations;
        private CheckedListBox chklstLocations;
        private ToolStrip tsGroups;
        private ToolStripButton tsbtnNewGroup;
        private ToolStripButton tsbtnDeleteGroup;
        private Button btnSelectAllDoctors;
        private Button btnSelectAllLocations;
        private GroupBox grpInfo;
        private Label lblInfo;
        private ListView lstDoctors;
        private ColumnHeader colDoctorName;
        private ColumnHeader colProfession;

        /// <summary>
        /// The container is disposed only on explicit disposal and only when it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names and resource keys come from ResourceStrings2 by numeric id, and layout is
        /// suspended while the child controls are added, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoctorGroupEditorForm));
            this.btnCancel = new Button();
            this.grpTopic = new GroupBox();
            this.txtNotes = new TextBox();
            this.txtGroupName = new TextBox();
            this.lblGroupName = new Label();
            this.lblNotes = new Label();
            this.lvGroups = new ListView();
            this.colGroupName = new ColumnHeader();
            this.colGroupNotes = new ColumnHeader();
            this.grpGroups = new GroupBox();
            this.tsGroups = new ToolStrip();
            this.tsbtnNewGroup = new ToolStripButton();
            this.tsbtnDeleteGroup = new ToolStripButton();
            this.grpDoctors = new GroupBox();
            this.lstDoctors = new ListView();
            this.colDoctorName = new ColumnHeader();
            this.colProfession = new ColumnHeader();
            this.btnSelectAllDoctors = new Button();
            this.grpLocations = new GroupBox();
            this.btnSelectAllLocations = new Button();
            this.chklstLocations = new CheckedListBox();
            this.grpInfo = new GroupBox();
            this.lblInfo = new Label();
            this.btnSave = new Button();
            this.grpTopic.SuspendLayout();
            this.grpGroups.SuspendLayout();
            this.tsGroups.SuspendLayout();
            this.grpDoctors.SuspendLayout();
            this.grpLocations.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, ResourceStrings2.GetString(589));
            this.btnCancel.Name = ResourceStrings2.GetString(589);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // grpTopic
            // 
            this.grpTopic.Controls.Add(this.txtNotes);
            this.grpTopic.Controls.Add(this.txtGroupName);
            this.grpTopic.Controls.Add(this.lblGroupName);
            this.grpTopic.Controls.Add(this.lblNotes);
            resources.ApplyResources(this.grpTopic, ResourceStrings2.GetString(10108));
            this.grpTopic.Name = ResourceStrings2.GetString(10108);
            this.grpTopic.TabStop = false;
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            resources.ApplyResources(this.txtNotes, ResourceStrings2.GetString(10149));
            this.txtNotes.Name = ResourceStrings2.GetString(10149);
            // 
            // txtGroupName
            // 
            resources.ApplyResources(this.txtGroupName, ResourceStrings2.GetString(10174));
            this.txtGroupName.Name = ResourceStrings2.GetString(10174);
            // 
            // lblGroupName
            // 
            resources.ApplyResources(this.lblGroupName, ResourceStrings2.GetString(665));
            this.lblGroupName.Name = ResourceStrings2.GetString(665);
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, ResourceStrings2.GetString(695));
            this.lblNotes.Name = ResourceStrings2.GetString(695);
            // 
            // lvGroups
            // 
            resources.ApplyResources(this.lvGroups, ResourceStrings2.GetString(7492));
            this.lvGroups.Columns.AddRange(new ColumnHeader[] { this.colGroupName, this.colGroupNotes });
            this.lvGroups.FullRowSelect = true;
            this.lvGroups.GridLines = true;
            this.lvGroups.HideSelection = false;
            this.lvGroups.MultiSelect = false;
            this.lvGroups.Name = ResourceStrings2.GetString(7492);
            this.lvGroups.UseCompatibleStateImageBehavior = false;
            this.lvGroups.View = View.Details;
            this.lvGroups.SelectedIndexChanged += new EventHandler(this.lvGroups_SelectedIndexChanged);
            // 
            // colGroupName
            // 
            resources.ApplyResources(this.colGroupName, ResourceStrings2.GetString(7511));
            // 
            // colGroupNotes
            // 
            resources.ApplyResources(this.colGroupNotes, ResourceStrings2.GetString(7538));
            // 
            // grpGroups
            // 
            this.grpGroups.Controls.Add(this.tsGroups);
            this.grpGroups.Controls.Add(this.lvGroups);
            resources.ApplyResources(this.grpGroups, ResourceStrings2.GetString(1269));
            this.grpGroups.Name = ResourceStrings2.GetString(1269);
            this.grpGroups.TabStop = false;
            // 
            // tsGroups
            // 
            this.tsGroups.GripStyle = ToolStripGripStyle.Hidden;
            this.tsGroups.Items.AddRange(new ToolStripItem[] { this.tsbtnNewGroup, this.tsbtnDeleteGroup });
            resources.ApplyResources(this.tsGroups, ResourceStrings2.GetString(7812));
            this.tsGroups.Name = ResourceStrings2.GetString(7812);
            this.tsGroups.Stretch = true;
            // 
            // tsbtnNewGroup
            // 
            this.tsbtnNewGroup.Image = ImageResources.AddIconLarge;
            resources.ApplyResources(this.tsbtnNewGroup, ResourceStrings2.GetString(10197));
            this.tsbtnNewGroup.Name = ResourceStrings2.GetString(10197);
            this.tsbtnNewGroup.Click += new EventHandler(this.tsbtnNewGroup_Click);
            // 
            // tsbtnDeleteGroup
            // 
            this.tsbtnDeleteGroup.Image = ImageResources.navigate_minus1;
            resources.ApplyResources(this.tsbtnDeleteGroup, ResourceStrings2.GetString(10230));
            this.tsbtnDeleteGroup.Name = ResourceStrings2.GetString(10230);
            this.tsbtnDeleteGroup.Click += new EventHandler(this.tsbtnDeleteGroup_Click);
            // 
            // grpDoctors
            // 
            this.grpDoctors.Controls.Add(this.lstDoctors);
            this.grpDoctors.Controls.Add(this.btnSelectAllDoctors);
            resources.ApplyResources(this.grpDoctors, ResourceStrings2.GetString(1288));
            this.grpDoctors.Name = ResourceStrings2.GetString(1288);
            this.grpDoctors.TabStop = false;
            // 
            // lstDoctors
            // 
            resources.ApplyResources(this.lstDoctors, ResourceStrings2.GetString(10263));
            this.lstDoctors.CheckBoxes = true;
            this.lstDoctors.Columns.AddRange(new ColumnHeader[] { this.colDoctorName, this.colProfession });
            this.lstDoctors.FullRowSelect = true;
            this.lstDoctors.GridLines = true;
            this.lstDoctors.Name = ResourceStrings2.GetString(10263);
            this.lstDoctors.UseCompatibleStateImageBehavior = false;
            this.lstDoctors.View = View.Details;
            this.lstDoctors.ColumnClick += new ColumnClickEventHandler(this.lstDoctors_ColumnClick);
            // 
            // colDoctorName
            // 
            resources.ApplyResources(this.colDoctorName, ResourceStrings2.GetString(7565));
            // 
            // colProfession
            // 
            resources.ApplyResources(this.colProfession, ResourceStrings2.GetString(7592));
            // 
            // btnSelectAllDoctors
            // 
            resources.ApplyResources(this.btnSelectAllDoctors, ResourceStrings2.GetString(430));
            this.btnSelectAllDoctors.Name = ResourceStrings2.GetString(430);
            this.btnSelectAllDoctors.UseVisualStyleBackColor = true;
            this.btnSelectAllDoctors.Click += new EventHandler(this.btnSelectAllDoctors_Click);
            // 
            // grpLocations
            // 
            this.grpLocations.Controls.Add(this.btnSelectAllLocations);
            this.grpLocations.Controls.Add(this.chklstLocations);
            resources.ApplyResources(this.grpLocations, ResourceStrings2.GetString(1322));
            this.grpLocations.Name = ResourceStrings2.GetString(1322);
            this.grpLocations.TabStop = false;
            // 
            // btnSelectAllLocations
            // 
            resources.ApplyResources(this.btnSelectAllLocations, ResourceStrings2.GetString(1231));
            this.btnSelectAllLocations.Name = ResourceStrings2.GetString(1231);
            this.btnSelectAllLocations.UseVisualStyleBackColor = true;
            this.btnSelectAllLocations.Click += new EventHandler(this.btnSelectAllLocations_Click);
            // 
            // chklstLocations
            // 
            resources.ApplyResources(this.chklstLocations, ResourceStrings2.GetString(10294));
            this.chklstLocations.CheckOnClick = true;
            this.chklstLocations.FormattingEnabled = true;
            this.chklstLocations.Name = ResourceStrings2.GetString(10294);
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.grpInfo, ResourceStrings2.GetString(10339));
            this.grpInfo.Name = ResourceStrings2.GetString(10339);
            this.grpInfo.TabStop = false;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, ResourceStrings2.GetString(652));
            this.lblInfo.ForeColor = SystemColors.Desktop;
            this.lblInfo.Name = ResourceStrings2.GetString(652);
            // 
            // btnSave
            // 
            this.btnSave.Image = ImageResources.check;
            resources.ApplyResources(this.btnSave, ResourceStrings2.GetString(321));
            this.btnSave.Name = ResourceStrings2.GetString(321);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // DoctorGroupEditorForm
            // 
            resources.ApplyResources(this, ResourceStrings2.GetString(727));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpLocations);
            this.Controls.Add(this.grpDoctors);
            this.Controls.Add(this.grpGroups);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpTopic);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings2.GetString(10358);
            this.grpTopic.ResumeLayout(false);
            this.grpTopic.PerformLayout();
            this.grpGroups.ResumeLayout(false);
            this.grpGroups.PerformLayout();
            this.tsGroups.ResumeLayout(false);
            this.tsGroups.PerformLayout();
            this.grpDoctors.ResumeLayout(false);
            this.grpLocations.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Compares two doctor rows through the Doctor objects in their Tag, not through the row
        /// text.
        /// </summary>
        private class DoctorListViewSorter : System.Collections.IComparer
        {
            public DoctorListViewSorter()
            {
            }
            public int Compare(object x, object y)
            {
                ListViewItem ItemX = x as ListViewItem;
                ListViewItem ItemY = y as ListViewItem;
                Doctor DoctorX = ItemX.Tag as Doctor;
                Doctor DoctorY = ItemY.Tag as Doctor;
                // Column 0 compares full names and column 1 compares professions, both ignoring
                // case; any other column returns 0, so all rows count as equal.
                switch (Column)
                {
                case 0:
                    return string.Compare(DoctorX.FullName, DoctorY.FullName, true);
                case 1:
                    return string.Compare(DoctorX.Profession, DoctorY.Profession, true);
                }
                return 0;
            }
            public int Column { get { return column; } set { column = value; } }
            private int column;
        }
    }
}
