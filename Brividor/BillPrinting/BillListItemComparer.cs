/*
 * Sorts the rows of a bill list view by the column the user picked, reading the Bill stored in
 * each row's Tag. Column 0 compares bill numbers, column 1 dates, column 2 the row's displayed
 * text without regard to case, and columns 3 and 4 the two totals. Any other column gives 0. The
 * owning control sets SortColumn and SortDirection before it calls Sort, and Compare applies the
 * direction last by negating or zeroing the result.
 */
using Brividor;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using System.Collections;
using System.Windows.Forms;

namespace BillPrinting
{
    internal class BillListItemComparer : IComparer
    {
        /// <summary>
        /// Used only for column 2, where the subitem text is compared instead of a Bill field.
        /// </summary>
        private CaseInsensitiveComparer comparer;

        private SortOrder sortOrder;

        private int sortColumn;

        private BillingControl billingControl;

        public int SortColumn
        {
            get
            {
                return sortColumn;
            }
            set
            {
                sortColumn = value;
            }
        }

        public SortOrder SortDirection
        {
            get
            {
                return sortOrder;
            }
            set
            {
                sortOrder = value;
            }
        }

        public BillListItemComparer(BillingControl billingControl)
        {
            // The defaults are ascending order on column 0, and callers may change both
            // afterwards.
            sortOrder = SortOrder.Ascending;
            sortColumn = 0;
            comparer = new CaseInsensitiveComparer();
            this.billingControl = billingControl;
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            int result = 0;
            Bill billX = itemX.Tag as Bill;
            Bill billY = itemY.Tag as Bill;
            // A row whose Tag is not a Bill counts as equal to every other row, so it gets no
            // defined position.
            if (billX == null || billY == null)
            {
                return 0;
            }
            switch (sortColumn)
            {
                case 0:
                    // Only the sign matters here. For example, numbers 12 and 7 give 5, so
                    // ascending order puts 7 first.
                    result = billX.Number - billY.Number;
                    break;
                case 1:
                    if (billX.Date > billY.Date)
                    {
                        result = 1;
                    }
                    else if (billX.Date < billY.Date)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                    break;
                case 2:
                    // This compares the text shown in the cell, so "smith" and "Smith" count as
                    // equal.
                    result = comparer.Compare(itemX.SubItems[sortColumn].Text, itemY.SubItems[sortColumn].Text);
                    break;
                case 3:
                    result = billX.FirstTotal.CompareTo(billY.FirstTotal);
                    break;
                case 4:
                    result = billX.FinalTotal.CompareTo(billY.FinalTotal);
                    break;
            }
            // Descending order flips the sign. SortOrder.None makes every pair equal, which leaves
            // the order to the list view.
            if (sortOrder == SortOrder.Descending)
            {
                result *= -1;
            }
            else if (sortOrder == SortOrder.None)
            {
                result = 0;
            }
            return result;
        }
    }
}
