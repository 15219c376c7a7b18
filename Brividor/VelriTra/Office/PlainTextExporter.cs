/*
 * Renders a rectangular object array as plain text, one numbered line per row, with each cell
 * written as its column heading, a colon and its value; Export does all the work and returns the
 * builder it filled.
 */
using System;
using System.Text;

namespace Brividor.VelriTra.Office
{
    public static class PlainTextExporter
    {
        public enum ColumnType
        {
            String,
            Int,
            Currency,
            Percentage,
            Decimal,
            Date,
            Time,
            DateTime
        }

        public static StringBuilder Export(object[,] array, string[] headers)
        {
            StringBuilder sb = new StringBuilder();
            // Dimension 0 counts rows and dimension 1 counts columns; headers needs at least
            // columnCount entries or the headers[c] lookup throws.
            int columnCount = array.GetLength(1);
            int rowCount = array.GetLength(0);
            int maxColIndex = columnCount - 1;
            string cellContent = null;

            for (int r = 0; r < rowCount; r++)
            {
                sb = sb.AppendFormat("{0}. ", r + 1);

                for (int c = 0; c < columnCount; c++)
                {
                    if (array[r, c] != null)
                        cellContent = array[r, c].ToString();
                    else
                        cellContent = "";
                    // Only the first marker found in a cell is replaced, so "aWWb[[c" becomes "a
                    // b[[c".
                    if (cellContent.Contains("WW"))
                        cellContent = cellContent.Replace("WW", "   ");
                    else if (cellContent.Contains("[["))
                        cellContent = cellContent.Replace("[[", "   ");
                    else if (cellContent.Contains("}}"))
                        cellContent = cellContent.Replace("}}", "   ");

                    // Nothing is written between cells: headers {"A","B"} and row {1, 2} give "1.
                    // A: 1B: 2" followed by a line break.
                    sb = sb.AppendFormat("{0}: {1}", headers[c], cellContent);                    
                    if (c == maxColIndex)
                        sb = sb.AppendLine();
                }
            }
            return sb;
        }

    }
}
