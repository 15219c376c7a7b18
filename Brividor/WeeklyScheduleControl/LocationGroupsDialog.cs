/*
 * Keeps a working copy of the location groups and edits it through a list box and two text boxes.
 * Selecting a group loads its name and notes into the text boxes, and typing writes back into the
 * selected copy at once. Add and remove change the copied list, then RefreshList rebuilds the list
 * box from it and keeps the selection when the selected group is still there. The caller gets the
 * edited copy from LocationGroups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Edits the list of location groups: add, remove, and change name and notes. The caller
    /// reads LocationGroups after OK; Cancel leaves the given list untouched.
    /// </summary>
    public class LocationGroupsDialog : Form
    {
        private ListBox lstGroups;
        private TextBox txtName;
        private TextBox txtNotes;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnOk;
        private Button btnCancel;
        private List<AppointmentLocationGroup> locationGroups;

        public LocationGroupsDialog(List<AppointmentLocationGroup> locationGroups)
        {
            // Edits go to copies, so Cancel keeps the caller's groups as they were.
            this.locationGroups = new List<AppointmentLocationGroup>();
            // A null list gives an empty working list.
            if (locationGroups != null)
            {
                foreach (AppointmentLocationGroup group in locationGroups)
                    this.locationGroups.Add(new AppointmentLocationGroup(group.ID, group.Name, group.Notes));
            }

            lstGroups = new ListBox();
            txtName = new TextBox();
            txtNotes = new TextBox();
            btnAdd = new Button();
            btnRemove = new Button();
            btnOk = new Button();
            btnCancel = new Button();

            lstGroups.Location = new Point(12, 12);
            lstGroups.Size = new Size(200, 200);
            lstGroups.SelectedIndexChanged += new EventHandler(lstGroups_SelectedIndexChanged);
            txtName.Location = new Point(224, 12);
            txtName.Size = new Size(200, 20);
            // Name and notes are stored on every keystroke, so there is no separate apply step.
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            txtNotes.Location = new Point(224, 40);
            txtNotes.Size = new Size(200, 120);
            txtNotes.Multiline = true;
            txtNotes.TextChanged += new EventHandler(txtNotes_TextChanged);
            btnAdd.Location = new Point(224, 170);
            btnAdd.Text = "+";
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.Location = new Point(305, 170);
            btnRemove.Text = "-";
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnOk.Location = new Point(268, 222);
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(349, 222);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(436, 257);
            this.Controls.AddRange(new Control[] { lstGroups, txtName, txtNotes, btnAdd, btnRemove, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;

            RefreshList();
        }

        /// <summary>
        /// Holds the copies with every edit made, including groups added with ID 0 and leaving out
        /// removed ones.
        /// </summary>
        public List<AppointmentLocationGroup> LocationGroups
        {
            get { return locationGroups; }
        }

        /// <summary>
        /// Null when nothing is selected, which the handlers that read it check.
        /// </summary>
        private AppointmentLocationGroup SelectedGroup
        {
            get { return lstGroups.SelectedItem as AppointmentLocationGroup; }
        }

        /// <summary>
        /// The selection is matched by the same object. After a removal the removed group is no
        /// longer in Items, so nothing is selected again.
        /// </summary>
        private void RefreshList()
        {
            object selected = lstGroups.SelectedItem;
            lstGroups.Items.Clear();
            foreach (AppointmentLocationGroup group in locationGroups)
                lstGroups.Items.Add(group);
            if (selected != null && lstGroups.Items.Contains(selected))
                lstGroups.SelectedItem = selected;
        }

        private void lstGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppointmentLocationGroup group = SelectedGroup;
            // With no group selected both boxes are emptied, so typing then changes nothing.
            txtName.Text = group == null ? "" : group.Name;
            txtNotes.Text = group == null ? "" : group.Notes;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            AppointmentLocationGroup group = SelectedGroup;
            // The comparison skips the echo when the text box was just filled from the group on a
            // selection change.
            if (group != null && group.Name != txtName.Text)
            {
                group.Name = txtName.Text;
                // Putting the same object back into its slot makes the list box redraw that entry
                // with the changed group.
                lstGroups.Items[lstGroups.SelectedIndex] = group;
            }
        }

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            AppointmentLocationGroup group = SelectedGroup;
            if (group != null)
                group.Notes = txtNotes.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new group has ID 0 until the database gives it one.
            AppointmentLocationGroup group = new AppointmentLocationGroup(0, "", "");
            // The new group goes to the end of the working list and is then selected, which loads
            // its empty name and notes into the boxes. Focus then moves to the name box so the
            // name can be typed at once.
            locationGroups.Add(group);
            RefreshList();
            lstGroups.SelectedItem = group;
            txtName.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            AppointmentLocationGroup group = SelectedGroup;
            if (group == null)
                return;
            // Only the working list loses the group; the caller's list is not changed.
            locationGroups.Remove(group);
            RefreshList();
        }
    }
}
