/*
 * Combo box column whose cells report a preferred size from measured text, so row auto-sizing
 * leaves room for the shown value. The column only swaps in the custom cell template, and the cell
 * measures the formatted value, or the raw value when formatting fails.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Brividor.DorriVio
{
    public class DataGridViewComboBoxColumn2 : DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxColumn2()
            : base()
        {
            this.CellTemplate = new DataGridViewComboBoxCell2();
        }
    }
    public class DataGridViewComboBoxCell2 : DataGridViewComboBoxCell
    {
        public DataGridViewComboBoxCell2()
            : base()
        {

        }
        //The formattedvalue was always empty and so the preferencesize was wrong and the height of the row wasn't big enough, so now I guess it.
        protected override System.Drawing.Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, System.Drawing.Size constraintSize)
        {
            string formattedValue = null;
            try
            {
                formattedValue = GetFormattedValue(GetValue(rowIndex), rowIndex, ref cellStyle, null, null, DataGridViewDataErrorContexts.Formatting).ToString();
            }
            catch { }
            try
            {
                if (formattedValue == null)
                    formattedValue = GetValue(rowIndex).ToString();

                // Width is bounded by the content width plus 2, then padding is added: a 50 by 15
                // measurement gives 62 by 23.
                SizeF measuredSize = graphics.MeasureString(formattedValue, cellStyle.Font, GetContentBounds(rowIndex).Width + 2);
                return new Size((int)measuredSize.Width + 12, (int)measuredSize.Height + 8);
            }
            catch
            {
                // Any failure, such as a null value, yields an empty size.
                return Size.Empty;
            }
        }
    }
}
