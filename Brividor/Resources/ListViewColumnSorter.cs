/*
 * Sorts the rows of a WinForms ListView by a chosen column. For the quantity, cost, date and
 * pathology columns it compares the WarehouseItem stored in each row's Tag; for other columns it
 * compares the displayed text. SetSortColumn records the column, sets or flips the ListView's
 * Sorting property, and then calls Sort. Compare takes effect only when the ListView uses this
 * object as its ListViewItemSorter. It reads both the stored column and the direction back from
 * the ListView, so the two methods share that state.
 */
namespace Resources
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using Brividor.WarehouseClassLibrary;

    internal class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Index of the column currently sorted on; it starts at 0.
        /// </summary>
        private int sortColumn;
        private ListView listView;
        public ListViewColumnSorter(ListView listView)
        {
            this.listView = listView;
        }

        public void SetSortColumn(int column)
        {
            // A repeat call with the same column flips between Descending and Ascending, while a
            // new column always starts as Descending. For example, calling with 7 and then 7 again
            // gives Descending, then Ascending.
            if (sortColumn == column)
            {
                if (listView.Sorting == SortOrder.Descending)
                {
                    listView.Sorting = SortOrder.Ascending;
                }
                else
                {
                    listView.Sorting = SortOrder.Descending;
                }
            }
            else
            {
                listView.Sorting = SortOrder.Descending;
            }

            // The column has to be stored before Sort runs, because Sort calls back into Compare,
            // which reads sortColumn.
            sortColumn = column;
            listView.Sort();
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = x as ListViewItem;
            ListViewItem itemY = y as ListViewItem;
            WarehouseItem warehouseItemX = itemX.Tag as WarehouseItem;
            WarehouseItem warehouseItemY = itemY.Tag as WarehouseItem;
            // A row whose Tag holds no WarehouseItem compares as equal to every other row.
            if (warehouseItemX == null || warehouseItemY == null)
            {
                return 0;
            }

            int direction;
            // Descending keeps the natural comparison result (factor 1), and any other Sorting
            // value reverses it (factor -1).
            if (listView.Sorting == SortOrder.Descending)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }

            int result;
            switch (sortColumn)
            {
                case 5:
                    result = Comparer.Default.Compare(warehouseItemX.QuantityAdded, warehouseItemY.QuantityAdded);
                    break;
                case 6:
                    result = Comparer.Default.Compare(warehouseItemX.QuantityRemoved, warehouseItemY.QuantityRemoved);
                    break;
                case 7:
                    result = Comparer.Default.Compare(warehouseItemX.QuantityAvailable, warehouseItemY.QuantityAvailable);
                    break;
                case 8:
                    result = Comparer.Default.Compare(warehouseItemX.WarningTreshold, warehouseItemY.WarningTreshold);
                    break;
                case 9:
                    result = Comparer.Default.Compare(warehouseItemX.CostRetail, warehouseItemY.CostRetail);
                    break;
                case 10:
                    result = Comparer.Default.Compare(warehouseItemX.CostInternal, warehouseItemY.CostInternal);
                    break;
                // A missing expiration date ranks below any present date, and two missing dates
                // are equal. So with factor 1, rows without a date come first.
                case 12:
                    if (warehouseItemX.ExpirationDate.HasValue)
                    {
                        if (warehouseItemY.ExpirationDate.HasValue)
                        {
                            result = DateTime.Compare(warehouseItemX.ExpirationDate.Value, warehouseItemY.ExpirationDate.Value);
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                    else if (warehouseItemY.ExpirationDate.HasValue)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }

                    break;
                case 13:
                    result = DateTime.Compare(warehouseItemX.FirstAdded, warehouseItemY.FirstAdded);
                    break;
                case 14:
                    result = DateTime.Compare(warehouseItemX.LastAdded, warehouseItemY.LastAdded);
                    break;
                case 15:
                    result = DateTime.Compare(warehouseItemX.LastRemoved, warehouseItemY.LastRemoved);
                    break;
                case 16:
                    result = string.Compare(warehouseItemX.Pathology, warehouseItemY.Pathology);
                    break;
                default:
                    // Column indexes without their own case, such as 11, compare the sub-item
                    // text. An index at or beyond the column count yields 0, so no rows are
                    // reordered.
                    if (sortColumn >= listView.Columns.Count)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = string.Compare(itemX.SubItems[sortColumn].Text, itemY.SubItems[sortColumn].Text);
                    }

                    break;
            }

            return result * direction;
        }
    }
}
