using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.DoctorsOffice;

namespace OutlookSync
{
    /// <summary>
    /// Shows what a save file holds (who made it, when, and how many patients, visits, bills and
    /// tasks) before it is written or read; Cancel stops the transfer.
    /// </summary>
    public class SaveFileImportForm : Form
    {
        public SaveFileImportForm(DOSaveFile saveFile)
        {
            ListView contentsList = new ListView();
            contentsList.Location = new Point(12, 12);
            contentsList.Size = new Size(360, 160);
            contentsList.View = View.Details;
            contentsList.HeaderStyle = ColumnHeaderStyle.None;
            contentsList.Columns.Add("", 180);
            contentsList.Columns.Add("", 170);
            AddRow(contentsList, "User", saveFile.user);
            AddRow(contentsList, "Date", saveFile.creationDate.ToString());
            AddRow(contentsList, "Patients", Count(saveFile.patientsWithoutVisits));
            AddRow(contentsList, "Visits", Count(saveFile.visits));
            AddRow(contentsList, "Bills", Count(saveFile.bills));
            AddRow(contentsList, "Tasks", Count(saveFile.tasks));

            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(216, 180);
            buttonOk.DialogResult = DialogResult.OK;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(297, 180);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { contentsList, buttonOk, buttonCancel });
            ClientSize = new Size(384, 215);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private static void AddRow(ListView list, string name, string value)
        {
            list.Items.Add(new ListViewItem(new string[] { name, value ?? "" }));
        }

        private static string Count(System.Collections.ICollection items)
        {
            return items == null ? "0" : items.Count.ToString();
        }
    }
}
