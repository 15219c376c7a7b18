/*
 * Sorts ListView rows by the text of the subitem at ColumnIndex, using CurrentSortOrder to pick
 * the direction. Compare reads both fields on every call, so set them before sorting.
 * ToggleSortOrder cycles Descending to Ascending to None and back to Descending.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
namespace BillPrinting
{
    class ListViewItemComparer : IComparer
    {
        public int ColumnIndex;
        public SortOrder CurrentSortOrder = SortOrder.Ascending;
        public int Compare(object x, object y)
        {
            ListViewItem firstItem = (ListViewItem)x;
            ListViewItem secondItem = (ListViewItem)y;

            int result = string.Compare(firstItem.SubItems[ColumnIndex].Text, secondItem.SubItems[ColumnIndex].Text);

            // Descending negates the string comparison. None returns 0, so every pair counts as
            // equal.
            if (CurrentSortOrder == SortOrder.Descending)
                result *= -1;
            else if (CurrentSortOrder == SortOrder.None)
                result = 0;

            return result;
        }
        internal void ToggleSortOrder()
        {
            if (CurrentSortOrder == SortOrder.Descending)
                CurrentSortOrder = SortOrder.Ascending;
            else if (CurrentSortOrder == SortOrder.Ascending)
                CurrentSortOrder = SortOrder.None;
            else
                CurrentSortOrder = SortOrder.Descending;
        }
    }
}
