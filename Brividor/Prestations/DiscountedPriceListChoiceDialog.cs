/*
 * Shows the given discounted price lists in a list view and lets the user pick one or more of
 * them. The constructor fills the view once, and each edit to the search box rebuilds it, keeping
 * only lists whose name contains the search text regardless of case. Each row carries its list in
 * Tag, which SelectedLists and the notes box read back. Double-clicking a row closes the dialog
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.Prestations;

namespace Brividor.Prestations
{
    public partial class DiscountedPriceListChoiceDialog : Form
    {
        private List<DiscountedPriceList> _lists;

        public DiscountedPriceListChoiceDialog(List<DiscountedPriceList> lists)
        {
            InitializeComponent();
            // Only the reference is stored, so each rebuild shows the caller's list as it stands
            // at that moment.
            _lists = lists;
            RefreshView();
        }

        public List<DiscountedPriceList> SelectedLists
        {
            get
            {
                var retVal = new List<DiscountedPriceList>();
                foreach (ListViewItem item in listViewResult.SelectedItems)
                {
                    retVal.Add(item.Tag as DiscountedPriceList);
                }
                return retVal;
            }
        }

        private void listViewPrestations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewResult.SelectedItems.Count > 0)
            {
                ListViewItem sel = listViewResult.SelectedItems[0];
                // When several rows are selected, only the first selected row's notes are shown.
                textBoxNote.Text = (sel.Tag as DiscountedPriceList).Notes;
            }
            else
            {
                textBoxNote.Text = "";
            }
        }

        private void textBoxRechercher_TextChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void RefreshView()
        {
            var items = new List<ListViewItem>();
            // Both sides are upper-cased so the match ignores case: searching "eco" keeps a list
            // named "Economy".
            string search = textBoxSearch.Text.ToUpper();
            foreach (DiscountedPriceList list in _lists)
            {
                if (!string.IsNullOrEmpty(search) && !list.Name.ToUpper().Contains(search))
                    continue;
                var item = new ListViewItem(list.Name);
                var disc = item.SubItems.Add(list.DefaultDiscountPercent.ToString());
                var not = item.SubItems.Add(list.Notes);
                var count = item.SubItems.Add(list.DiscountedPrices.Count.ToString());
                item.Tag = list;
                items.Add(item);
            }
            listViewResult.Items.Clear();
            listViewResult.Items.AddRange(items.ToArray());
        }

        private void listViewResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

    }
}
