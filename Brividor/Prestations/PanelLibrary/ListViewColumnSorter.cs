using System;
using System.Collections;
using System.Windows.Forms;

namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Sorts the prestation list by the clicked column: numbers by value, other text
    /// alphabetically. Clicking the same column again reverses the order.
    /// </summary>
    internal class ListViewColumnSorter : IComparer
    {
        private int sortColumn;
        private ListView listView;

        public ListViewColumnSorter(ListView listView)
        {
            this.listView = listView;
        }

        public void SetSortColumn(int column)
        {
            if (sortColumn == column)
            {
                if (listView.Sorting == SortOrder.Ascending)
                {
                    listView.Sorting = SortOrder.Descending;
                }
                else
                {
                    listView.Sorting = SortOrder.Ascending;
                }
            }
            else
            {
                listView.Sorting = SortOrder.Ascending;
            }

            sortColumn = column;
            listView.Sort();
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = x as ListViewItem;
            ListViewItem itemY = y as ListViewItem;
            string textX = sortColumn < itemX.SubItems.Count ? itemX.SubItems[sortColumn].Text : "";
            string textY = sortColumn < itemY.SubItems.Count ? itemY.SubItems[sortColumn].Text : "";

            int result;
            double numberX, numberY;
            if (double.TryParse(textX, out numberX) && double.TryParse(textY, out numberY))
            {
                result = numberX.CompareTo(numberY);
            }
            else
            {
                result = string.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
            }

            if (listView.Sorting == SortOrder.Descending)
            {
                return -result;
            }
            return result;
        }
    }
}
