using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AutomationDaemon
{
    /// <summary>
    /// Lists the automation rules; a ticked box enables the rule, Delete removes the selected one.
    /// </summary>
    public class AutomationsDialog : Form
    {
        private SqlConnection connection;
        private ListView listView;
        private Button deleteButton;
        private Button closeButton;

        public AutomationsDialog(SqlConnection connection)
        {
            this.connection = connection;
            listView = new ListView { View = View.Details, CheckBoxes = true, FullRowSelect = true, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(460, 300) };
            listView.Columns.Add("", 400);
            deleteButton = new Button { Text = "Delete", Location = new System.Drawing.Point(316, 322), Size = new System.Drawing.Size(75, 23) };
            closeButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(397, 322), Size = new System.Drawing.Size(75, 23) };
            deleteButton.Click += new EventHandler(deleteButton_Click);
            ClientSize = new System.Drawing.Size(484, 357);
            Controls.AddRange(new Control[] { listView, deleteButton, closeButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            RefreshList();
            listView.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
        }

        private void RefreshList()
        {
            listView.Items.Clear();
            foreach (AutomationRule rule in DatabaseHelpers.GetAutomationRules())
            {
                listView.Items.Add(new ListViewItem(rule.Name) { Tag = rule, Checked = rule.Enabled });
            }
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var rule = (AutomationRule)e.Item.Tag;
            rule.Enabled = e.Item.Checked;
            DatabaseHelpers.ModifyAutomationRule(rule);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            DatabaseHelpers.DeleteAutomationRule((AutomationRule)listView.SelectedItems[0].Tag);
            RefreshList();
        }
    }
}
