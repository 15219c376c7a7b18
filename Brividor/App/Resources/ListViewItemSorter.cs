/*
 * Orders ListView rows by the text of the column chosen by SortColumn, and serves as an IComparer
 * for a ListView's sorter. SortType picks integer, currency-style float or plain string
 * comparison. Ascending then flips the sign of the result.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace App.Resources
{
    class ListViewItemSorter : IComparer
    {
        public int SortColumn;
        public int SortType;
        public Boolean Ascending = true;
        public ListViewItemSorter()
        {
        }

        public int Compare(Object x, Object y)
        {
            ListViewItem lvix = (ListViewItem)x;
            ListViewItem lviy = (ListViewItem)y;

            String strx = lvix.SubItems[SortColumn].Text;
            String stry = lviy.SubItems[SortColumn].Text;


            int result = 0;

            // Integer sort: text that fails to parse counts as 0. For example, "12" against "9"
            // gives 1 here, where a string compare would give -1.
            if (SortType == 0 || SortType == 1)
            {
                int ix = 0, iy = 0;
                Boolean on1 = Int32.TryParse(strx, out ix);
                Boolean on2 = Int32.TryParse(stry, out iy);

                if (ix - iy < 0)
                    result = -1;
                else if(ix - iy > 0)
                    result = 1;
                else
                    result = 0; 
            }
            else
            if (SortType == 11 || SortType == 12 || SortType == 13)
            {
                // Float sort: the " €" suffix is stripped first, and an empty cell counts as 0. If
                // either cell fails to parse, the catch leaves result at 0, so the two rows
                // compare as equal.
                try
                {
                    float ix = 0.0f, iy = 0.0f;
                    if (strx.Length > 0)
                        ix = float.Parse(strx.Replace(" €",""), NumberStyles.Any);
                    if (stry.Length > 0)
                        iy = float.Parse(stry.Replace(" €", ""), NumberStyles.Any);

                    if (ix - iy < 0.0f)
                        result = -1;
                    else if(ix - iy > 0.0f)
                        result = 1;
                    else
                        result = 0;
                }
                catch
                {

                }
            }
            else
                result = string.Compare(strx, stry);


            if (!Ascending)
                result *= -1;

            return result;
        }
    }
}
