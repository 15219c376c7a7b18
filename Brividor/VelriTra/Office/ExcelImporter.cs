/*
 * Reads tabular data into a two-dimensional array, either from an Excel worksheet through Office
 * automation or from a delimited text file. The Excel path asks for a file if none is given,
 * switches the thread culture to Excel's UI language, and picks a sheet (asking the user when
 * there are several). It then reads each cell by its A1 address, raising ProgressTracking as it
 * goes, and restores the culture before returning. The text path detects the encoding, then either
 * masks quoted content in FixQuotes or reads plain lines, and both paths end in
 * GetMatrixFromTextLines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Common = App.Resources.LocalizedStrings;
using Brividor.CommonElleliaHelpers;

namespace Brividor.VelriTra.Office
{
    public static class ExcelImporter
    {
        /// <summary>
        /// Raised once for each cell that throws, with that exception's message, and once after
        /// every row with a null message; the arguments are the zero-based row and the total row
        /// count.
        /// </summary>
        public static event TrackerHandler ProgressTracking;

        /// <summary>
        /// Passes a null file name, so the file dialog is always shown.
        /// </summary>
        public static Object[,] ImportFromExcel(int rowCount, int columnCount)
        {
            return ImportFromExcel(null, rowCount, columnCount);
        }


        /// <summary>
        /// A rowCount or columnCount of 0 means the UsedRange size is used for that dimension.
        /// Reading always starts at A1, not at the UsedRange's first cell. Returns null on cancel
        /// or on any failure before the cells are read.
        /// </summary>
        public static Object[,] ImportFromExcel(string fileName = null, int rowCount = 0, int columnCount = 0)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "Select the spreadsheet file";
                dialog.Filter = "Excel spreadsheet files (*.xlsx;*.xls)|*.xlsx;*.xls";

                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    dialog.Dispose();
                    return null;
                }
                fileName = dialog.FileName;
                dialog.Dispose();
            }

            Excel.Application excel = null;

            try
            {
                // If Excel cannot be created, the user sees the message and null is returned; the
                // culture has not been changed yet, so nothing needs restoring.
                excel = new ApplicationClass();
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(Common.NoOfficePIAString + " Detailed message: " + ex.Message, "Excel Integration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }

            // Excel's UI language arrives as an LCID. The previous culture is saved first so that
            // every later exit can put it back.
            int xlSheetLanguageId = excel.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI);

            CultureInfo prevControlCultureInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(xlSheetLanguageId);

            if (excel == null)
            {
                DialogResult result = MessageBox.Show(Common.CantStartExcelString);
                Thread.CurrentThread.CurrentCulture = prevControlCultureInfo;
                return null;
            }

            excel.Visible = true;
            Workbook workbook = null;

            try
            {
                    // If the workbook fails to open, its message is shown, the culture is restored
                    // and null is returned.
                    workbook =
                    excel.Workbooks.Open(fileName, 0, false, 5, "",
                        "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "",
                        true, false, 0, true, false, false);
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
                Thread.CurrentThread.CurrentCulture = prevControlCultureInfo;
                return null;
            }



            Worksheet worksheet = null;


            if (workbook.Worksheets.Count > 1)
            {
                // Worksheets is one-based, so the single-sheet branch below uses index 1.
                ExcelSheetSelectionDialog sheetDialog = new ExcelSheetSelectionDialog(workbook.Worksheets.Count);

                DialogResult result = sheetDialog.ShowDialog();
                worksheet = (Worksheet)workbook.Worksheets[sheetDialog.SelectedSheet];
                sheetDialog.Dispose();
            }
            else
                worksheet = (Worksheet)workbook.Worksheets[1];

            if (worksheet == null)
            {
                DialogResult result = MessageBox.Show(Common.CantCreateWorksheetString);
                Thread.CurrentThread.CurrentCulture = prevControlCultureInfo;
                return null;
            }

            Exception error = null;
            int errorCount = 0;

            // Interaction and screen updates stay off while the cells are read one by one, and
            // both are switched back on after the loop.
            excel.Interactive = false;
            excel.ScreenUpdating = false;

            worksheet.Activate();

            // For example, a used range of 10 rows by 4 columns gives a 10 by 4 array.
            if(rowCount == 0)
                rowCount = worksheet.UsedRange.Rows.Count;
            if(columnCount == 0)
                columnCount = worksheet.UsedRange.Columns.Count;

            object[,] tabularText = new object[rowCount, columnCount];

            for (int row = 0; row < rowCount; row++)
            {
                for (int column = 0; column < columnCount; column++)
                {
                    try
                    {
                        // Using the same address for both ends selects one cell. For array index
                        // [0, 27] this is "AB1". Value2 gives the raw cell value, so dates come
                        // back as numbers.
                        tabularText[row, column] =
                        worksheet.get_Range(Helpers.GetExcelCellString(row + 1, column + 1),
                                                        Helpers.GetExcelCellString(row + 1, column + 1)).Value2;
                    }
                    catch (Exception ex1)
                    {
                        // A failed cell stays null in the array. The count of failures and the
                        // last exception are kept for the summary below.
                        if(ProgressTracking != null) ProgressTracking(row, rowCount, ex1.Message);
                        errorCount++; error = ex1;
                    }
                }

                if(ProgressTracking != null) ProgressTracking(row, rowCount, null);
            }

            if (error != null)
            {
                // Shown only once, after all rows are read, rather than once per failure.
                DialogResult result = Win32MessageBox.Show(string.Format("There were {0} errors during the import. The last error message was:{1}", errorCount, error.Message), "", true);
            }

            excel.Interactive = true;
            excel.ScreenUpdating = true;

            Thread.CurrentThread.CurrentCulture = prevControlCultureInfo;

            GC.Collect();

            return tabularText;
        }


        /// <summary>
        /// The separator and the quote-qualifier choice come from the dialog, and the file is then
        /// handed to ImportFromCSV.
        /// </summary>
        public static Object[,] ImportFromCSVAskSeparator(string fileName = null)
        {
            SeparatorCharDialog dialog = new SeparatorCharDialog();
            DialogResult result = dialog.ShowDialog();
            char character = dialog.Separator;
            bool quotesAsTextQualifier = dialog.QuotesAsTextQualifier;
            dialog.Dispose();

            return ImportFromCSV(fileName, character, quotesAsTextQualifier);
        }


        /// <summary>
        /// With an empty file name the user is asked for a file. Returns null on cancel.
        /// </summary>
        public static Object[,] ImportFromCSV(string fileName = null, char separator = '§', bool quotesAsTextQualifier=false)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "Select the CSV file";
                dialog.Filter = "Comma separated values files (*.csv)|*.csv";

                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    dialog.Dispose();
                    return null;
                }
                fileName = dialog.FileName;
                dialog.Dispose();
            }

            // When the detector gives no answer, the whole file is read once so that the reader's
            // CurrentEncoding reflects any byte order mark it found.
            Encoding enc = VelriTra.Text.TextFileEncodingDetector.DetectTextFileEncoding(fileName);

            if (enc == null)
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    string curLine = sr.ReadToEnd();
                    enc = sr.CurrentEncoding;
                }
            }

            object[,] importedData;

            if(quotesAsTextQualifier)
            {
                // This path reads the whole text at once in the detected encoding, with no strict
                // re-read.
                string fileContents = File.ReadAllText(fileName, enc);
                importedData = FixQuotes(fileContents, separator);
            }
            else 
            { 
                // On this path a UTF8 result is read strictly; a file whose bytes are not valid
                // UTF-8 is read again in the system default code page.
                if(enc == Encoding.UTF8) //it wasn't the BOM, it is really this encoding
                    enc = new UTF8Encoding(false, true);
                string[] fileLines;
                try { fileLines = File.ReadAllLines(fileName, enc); }
                catch (DecoderFallbackException) { enc = Encoding.Default; fileLines = File.ReadAllLines(fileName, enc); }
                importedData = GetMatrixFromTextLines(fileLines, separator);
            }

            return importedData;
        }

        /// <summary>
        /// Doubled quotes are first hidden behind a placeholder. Each remaining quote then toggles
        /// an in-quote flag, and inside quotes the separator, LF and CR are swapped for control
        /// characters 5, 6 and 7 so the line and field splits pass over them. After the split, all
        /// four are restored. The surrounding quotes stay in the cell text: a,"x,y",b gives a,
        /// "x,y" and b.
        /// </summary>
        static string[,] FixQuotes(string fileContents, char separator)
        {
            StringBuilder fileS = new StringBuilder(fileContents);
            fileS = fileS.Replace("\"\"", @"¡!?=");
            List<string> lines = new List<string>();
            bool inquote = false;


            for (int i = 0; i < fileS.Length; i++)
            {
                if (fileS[i] == '\"')
                {
                    if (!inquote)
                        inquote = true;
                    else if (inquote)
                        inquote = false;
                }
                else if (inquote)
                {
                    if (fileS[i] == separator)
                        fileS[i] = '\x05';
                    else if (fileS[i] == '\n')
                        fileS[i] = '\x06';
                    else if (fileS[i] == '\r')
                        fileS[i] = '\x07';
                }
            }
            // Blank lines are dropped here, while line breaks inside quotes survive because they
            // were masked above.
            string[] substrs = fileS.ToString().Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
            string[,] cells = GetMatrixFromTextLines(substrs, separator);

            for (int row = 0; row < cells.GetLength(0); row++)
            {
                for (int column = 0; column < cells.GetLength(1); column++)
                {
                    // The placeholder becomes a single quote. So "say ""hi""" comes back as "say
                    // "hi"" with its outer quotes kept.
                    cells[row, column] = cells[row, column].Replace(@"¡!?=", "\"");
                    cells[row, column] = cells[row, column].Replace('\x05', separator);
                    cells[row, column] = cells[row, column].Replace('\x06', '\n');
                    cells[row, column] = cells[row, column].Replace('\x07', '\r');
                }
            }

            return cells;
        }

        /// <summary>
        /// The column count comes from the first line. A line with more fields is cut to that
        /// count, and a line with fewer fields gets empty fields for the missing ones. Empty
        /// lines are skipped and give no row.
        /// </summary>
        static string[,] GetMatrixFromTextLines(string[] textLines, char separator)
        {
            char[] separators = new char[] { separator };
            string[] firstLine = textLines[0].Split(separators);
            int columnCount = firstLine.Length;
            // Rows are counted only over non-empty lines, and the row index below advances only
            // for them. So the lines "a;b", "" and "c;d" give a 2 by 2 matrix.
            string[,] matrix = new string[Array.FindAll(textLines, line => !string.IsNullOrEmpty(line)).Length, columnCount];
            int row = 0;

            foreach (string line in textLines)
            {
                if (string.IsNullOrEmpty(line))
                    continue;

                string[] fields = line.Split(separators);
                // With 3 columns taken from the first line, "1;2" fills "1", "2" and "", while
                // "1;2;3;4" loses its "4".
                for (int column = 0; column < columnCount; column++)
                    matrix[row, column] = column < fields.Length ? fields[column] : "";
                row++;
            }

            return matrix;
        }
    }
}
