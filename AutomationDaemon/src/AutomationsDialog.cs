/*
 * Shows the automation rules stored in the database as checkable rows and writes each change
 * straight back through DatabaseHelpers. The constructor first points DatabaseHelpers' static
 * Connection at the connection it is given. RefreshList rebuilds the rows from GetAutomationRules
 * and keeps each rule object in its row's Tag, where the check and delete handlers read it back. A
 * tick is saved at once, while Add and Delete save and then rebuild the whole list. The list must
 * be filled before the check handler is attached.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AutomationDaemon
{
    /// <summary>
    /// Lists the automation rules; a ticked box enables the rule, Add edits a new rule's properties
    /// and saves it, Delete removes the selected one. It works on the connection it is handed.
    /// </summary>
    public class AutomationsDialog : Form
    {
        private SqlConnection connection;
        private ListView listView;
        private Button addButton;
        private Button deleteButton;
        private Button closeButton;

        public AutomationsDialog(SqlConnection connection)
        {
            this.connection = connection;
            // Set before RefreshList below, which makes the first DatabaseHelpers query of this
            // dialog.
            DatabaseHelpers.Connection = connection;
            listView = new ListView { View = View.Details, CheckBoxes = true, FullRowSelect = true, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(460, 300) };
            // One column with a blank header, so each row shows only the rule's name.
            listView.Columns.Add("", 400);
            addButton = new Button { Text = "Add", Location = new System.Drawing.Point(235, 322), Size = new System.Drawing.Size(75, 23) };
            deleteButton = new Button { Text = "Delete", Location = new System.Drawing.Point(316, 322), Size = new System.Drawing.Size(75, 23) };
            closeButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(397, 322), Size = new System.Drawing.Size(75, 23) };
            addButton.Click += new EventHandler(addButton_Click);
            deleteButton.Click += new EventHandler(deleteButton_Click);
            ClientSize = new System.Drawing.Size(484, 357);
            Controls.AddRange(new Control[] { listView, addButton, deleteButton, closeButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            RefreshList();
            // The handler is attached only after the first fill, so setting Checked while building
            // the initial rows cannot reach it and write back to the database.
            listView.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
        }

        private void RefreshList()
        {
            listView.Items.Clear();
            foreach (AutomationRule rule in DatabaseHelpers.GetAutomationRules())
            {
                // Tag holds the rule instance itself, which the handlers later edit or delete, and
                // Checked mirrors its stored Enabled flag.
                listView.Items.Add(new ListViewItem(rule.Name) { Tag = rule, Checked = rule.Enabled });
            }
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var rule = (AutomationRule)e.Item.Tag;
            // Each tick or untick is saved immediately, and closing the dialog does not undo it.
            rule.Enabled = e.Item.Checked;
            DatabaseHelpers.ModifyAutomationRule(rule);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            var rule = new AutomationRule();
            using (var editor = new Form { Text = "Add", ClientSize = new System.Drawing.Size(384, 457), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent })
            {
                var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(216, 422), Size = new System.Drawing.Size(75, 23) };
                var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(297, 422), Size = new System.Drawing.Size(75, 23) };
                // The grid edits the new rule object in place, so when OK returns, the rule
                // already holds what was typed.
                editor.Controls.AddRange(new Control[] { new PropertyGrid { SelectedObject = rule, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(360, 400) }, okButton, cancelButton });
                editor.AcceptButton = okButton;
                editor.CancelButton = cancelButton;
                // Cancel, or closing the editor, returns without saving anything, and the using
                // block disposes the editor either way.
                if (editor.ShowDialog(this) != DialogResult.OK) return;
            }
            DatabaseHelpers.CreateNewAutomationRule(rule);
            // Reloads from the database, so the new row appears with the state that was stored.
            RefreshList();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            // Only the first selected row's rule is removed, even when several rows are selected.
            DatabaseHelpers.DeleteAutomationRule((AutomationRule)listView.SelectedItems[0].Tag);
            RefreshList();
        }
    }
}
