using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Prestations
{
    /// <summary>
    /// Lets the user pick one prestation category from Prestation.Categories. SelectedCategory is
    /// null when nothing was picked.
    /// </summary>
    public class CategoryListDialog : Form
    {
        private ListBox lstCategories;
        private Button btnOk;
        private Button btnCancel;

        public CategoryListDialog()
        {
            lstCategories = new ListBox();
            btnOk = new Button();
            btnCancel = new Button();

            lstCategories.Location = new Point(12, 12);
            lstCategories.Size = new Size(260, 200);
            lstCategories.DisplayMember = "Name";
            foreach (Category category in Prestation.Categories)
                lstCategories.Items.Add(category);
            lstCategories.DoubleClick += new EventHandler(lstCategories_DoubleClick);

            btnOk.Location = new Point(116, 222);
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(197, 222);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(284, 257);
            this.Controls.Add(lstCategories);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public Category SelectedCategory
        {
            get { return lstCategories.SelectedItem as Category; }
        }

        private void lstCategories_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedCategory != null)
                DialogResult = DialogResult.OK;
        }
    }
}
