/*
 * Turns a two-dimensional object array, indexed as [row, column], into either an Excel workbook or
 * a delimited text file, asking the user where and how. The options-based Export copies the chosen
 * columns into a new array, with an optional header row and optional upper-casing. It remaps
 * per-column types and formats to the exported order, then hands the result to the Excel path or
 * the CSV path. The Excel path first drives Excel through COM interop, optionally one worksheet
 * per distinct value of a split column, and falls back to writing a file through ExcelLibrary when
 * an exception escapes. The interop path temporarily switches the current thread's culture to
 * Excel's UI language and sets it back at the end of each sheet's pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Text;
using ExcelLibrary.SpreadSheet;
using Excel = Microsoft.Office.Interop.Excel;
using App.Resources;
using Brividor.CommonElleliaHelpers;
using Translations = App.Resources.LocalizedStrings;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// Stateless static helpers; every public entry point can open modal dialogs or message boxes,
    /// so calls block until the user answers.
    /// </summary>
    public static class ExcelExporter
    {
        /// <summary>
        /// Picks the default number format that the interop path applies to a whole column; the
        /// ExcelLibrary and CSV paths never read it.
        /// </summary>
        public enum ColumnType
        {
            String = 0,
            Int = 1,
            Currency = 2,
            Percentage = 3,
            Decimal = 4,
            Date = 5,
            Time = 6,
            DateTime = 7
        }

        /// <summary>
        /// Shows a dialog on how to export the array
        /// </summary>
        public static void Export(object[,] array)
        {
			// Convenience overload: uses a table-supplied separator with string quoting and
			// newline preservation both on.
			Export(array, StringTable.Get(15043), true, true);
        }
        /// <summary>
        /// Shows a dialog on how to export the array
        /// </summary>
        /// <param name="csvSeparator">CSV separator. If uses ";", use quotes as string qualifier, otherwise could reopen in Excel and got reduced to 10 columns</param>
        public static void Export(object[,] array, string csvSeparator, bool csvUseQuotes, bool csvPreserveNewLines)
        {
			// Yes goes to the interop Excel path with no header row, No goes to CSV with the given
			// settings, and Cancel exports nothing.
			DialogResult res = MessageBox.Show(Translations.ExportDirectToExcelString, StringTable.Get(15437), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                ExportToExcel(array);
            }
            else if (res == DialogResult.No)
            {
                ExportInCSV(array, csvSeparator, csvUseQuotes, csvPreserveNewLines);
            }
            else if (res == DialogResult.Cancel)
            { }
        }

        /// <summary>
        /// Exports a table in XLS/Excel/CSV
        /// </summary>
        /// <param name="fullArray">The 2d array of objects to export</param>
        /// <param name="fullColumnList">The full list of column names, manual filter dialog will give indexes number of columns from this list</param>
        public static ImportExportOptions Export(object[,] fullArray, string[] fullColumnList, ImportExportOptions options, ColumnType[] columnTypes = null, string[] columnsFormatting = null, bool skipInterface = false, string fileName = null)
        {
            // With skipInterface true, options must be non-null, because it is dereferenced below
            // without a check.
            if (!skipInterface)
            {
                ImportExportSettingsDialog settingsDialog = new ImportExportSettingsDialog(fullColumnList);
                // A non-null options object presets the dialog, so the value returned by an
                // earlier call can be passed back in.
                if (options != null) settingsDialog.Options = options;
                if (settingsDialog.ShowDialog() == DialogResult.Cancel)
                {
                    settingsDialog.Dispose();
                    // On cancel nothing is exported and the incoming options, possibly null, are
                    // returned unchanged.
                    return options;
                }
                options = settingsDialog.Options;
                settingsDialog.Dispose();
            }

            // Each entry maps an exported column position to a source column, e.g. [3, 0] puts
            // source column 3 first and column 0 second; every entry must be a valid column of
            // fullArray and fullColumnList.
            List<int> columnsIndex = options.ColumnIndexesToExport;

            // The header adds one row, so 10 data rows become 11 output rows.
            int rows = fullArray.GetLength(0) + (options.FirstRowIsHeader ? 1 : 0);
            int cols = options.ColumnCountToExport;

            // When columnTypes or columnsFormatting is null, these stay at their defaults: String
            // (value 0) and null format.
            ColumnType[] columnTypes2 = new ColumnType[cols];
            string[] columnsFormatting2 = new string[cols];

            object[,] resultArray = new object[rows, cols];

            int r = 0;
            if (options.FirstRowIsHeader)
            {
                for (int c = 0; c < cols; c++)
                {
                    resultArray[0, c] = fullColumnList[columnsIndex[c]];

                    // Types and formats are remapped to the exported column order in this
                    // branch and in the one without a header.
                    if (columnTypes != null)
                        columnTypes2[c] = columnTypes[columnsIndex[c]];
                    if (columnsFormatting != null)
                        columnsFormatting2[c] = columnsFormatting[columnsIndex[c]];
                }
                // Data copying then starts at row 1, below the header.
                r++;
            }
            else
            {
                for (int c = 0; c < cols; c++)
                {
                    if (columnTypes != null)
                        columnTypes2[c] = columnTypes[columnsIndex[c]];
                    if (columnsFormatting != null)
                        columnsFormatting2[c] = columnsFormatting[columnsIndex[c]];
                }
            }

            // origRow runs separately from r because r is offset by the header: with a header,
            // output rows 1..10 read source rows 0..9.
            int origRow = 0;
            for (; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    resultArray[r, c] = fullArray[origRow, columnsIndex[c]];
                }
                origRow++;
            }

            // Starts at row 0, so header names are upper-cased too; only string values change, and
            // ToUpper follows the current culture.
            if (options.ConvertToUppercase)
            {
                r = 0;
                for (; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        object val = resultArray[r, c];

                        if (val is string)
                            resultArray[r, c] = ((string)val).ToUpper();
                    }
                }
            }

            // SplitByColumnIndex indexes resultArray, so it refers to the exported column
            // position, not the source column; the CSV branch ignores types, formats and
            // splitting.
            if (options.Mode == ImportExportMode.Excel)
                ExportToExcel(resultArray, options.FirstRowIsHeader, columnTypes2, columnsFormatting2, fileName, options.SplitByColumnIndex);
            else
                ExportInCSV(resultArray, options.Separator, options.CSVUseQuotesForStrings, options.CSVPreserveNewLines, fileName);

            return options;
        }

        /// <summary>
        /// Exports a table in XLS/Excel
        /// </summary>
        /// <param name="array">Colums titles must be in the first row</param>
        public static void ExportToExcel(object[,] array, ColumnType[] types = null, string[] columnFormatting = null)
        {
            // Passes firstRowHeaders as false, so the interop path neither bolds row one nor holds
            // it back as a header when splitting.
            ExportToExcel(array, false, types, columnFormatting);
        }

        /// <summary>
        /// Exports a table in XLS/Excel
        /// </summary>
        /// <param name="fileName">File name (type determined by extension)</param>
        public static void ExportToExcel(object[,] array, bool firstRowHeaders, ColumnType[] columnTypes = null, string[] columnsFormatting = null, string fileName = null, int splitByColumnIndex = -1)
        {
            // With a file name, interop is skipped and ExcelLibrary writes the file directly;
            // without one, Excel is driven interactively, and only an exception that escapes that
            // call triggers the ExcelLibrary fallback, which then asks for a file name.
            if (fileName != null)
            {
                if (fileName.EndsWith(StringTable.Get(15456)))
                {
                    // string.Replace substitutes every occurrence in the whole path, not only at
                    // its end.
                    fileName = fileName.Replace(StringTable.Get(15463), StringTable.Get(15472));
                }

                _ExportToCSVviaExcelLibrary(array, firstRowHeaders, columnTypes, columnsFormatting, fileName);
            }
            else
            {
                try
                {
                    _ExportToExcelOLE(array, firstRowHeaders, columnTypes, columnsFormatting, splitByColumnIndex);
                }
                catch
                {
                    _ExportToCSVviaExcelLibrary(array, firstRowHeaders, columnTypes, columnsFormatting, fileName);
                }
            }
        }

        private static void _ExportToCSVviaExcelLibrary(object[,] array, bool firstRowHeaders, ColumnType[] columnTypes, string[] columnsFormatting, string fileName = null)
		{
			// fileName is null only on the fallback from interop; cancelling the dialog ends the
			// export silently.
			if (fileName == null)
			{
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Title = StringTable.Get(15481);
				sfd.Filter = StringTable.Get(15552);
				sfd.FilterIndex = 0;

				if (sfd.ShowDialog() == DialogResult.Cancel)
				{
					sfd.Dispose();
					return;
				}

				fileName = sfd.FileName;
				sfd.Dispose();
			}

			// Only the array and file name go on; the header flag, types and formats have no
			// effect on this path.
			ExportToExcelHelper(array, fileName);
		}

		/// <summary>
        /// Exports into CSV/Excel.
        /// Columns headers and object array data columns must match.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="fileName"></param>
        /// <param name="showSplashAndMessages"></param>
        public static void ExportToExcelHelper(object[,] array, string fileName, bool showSplashAndMessages = true)
        {
            // Writes a single worksheet, named after the file name without its extension, using
            // zero-based cell positions that match the array indexes.
            Workbook workbook = new Workbook();
            Worksheet worksheet = new Worksheet(Path.GetFileNameWithoutExtension(fileName));

            string exArg = null;
            int An = 0;

            int rows = array.GetLength(0);
            int cols = array.GetLength(1);

            if (showSplashAndMessages)
            {
                SplashScreen.StatusText = StringTable.Get(15587);
                SplashScreen.StartSplashScreen(true, true, true);
                SplashScreen.Progress = 0;
                SplashScreen.ProgressBarMaximum = rows;
            }

            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    try
                    {
                        object val = array[r, c];
                        // float values are converted to decimal before wrapping; every other value
                        // goes into the Cell as it is.
                        if (val is float f)
                            val = (decimal)f;
                        worksheet.Cells[r, c] = new Cell(val);
                    }
                    catch (Exception ex)
                    {
                        // A failed cell is counted and skipped, and only the most recent error
                        // text is kept, so a report of five failures shows one message.
                        An++;
                        exArg = ExceptionHelper.MakeExceptionTextual(ex);
                    }
                }
                if (showSplashAndMessages)
                    SplashScreen.Progress++;
            }

            // Excel 2007 bug, go to end of range
            for (int r = rows; r < 200; r++)
            {
                // Fills column 0 with empty cells only up to row 199; for tables of 200 or more
                // rows this loop does nothing.
                worksheet.Cells[r, 0] = new Cell(null);
            }

            workbook.Worksheets.Add(worksheet);
            // Save is not inside a try, so write errors propagate to the caller.
            workbook.Save(fileName);

            if (showSplashAndMessages)
                SplashScreen.CloseForm();

            // Cell failures are reported only when messages are enabled; otherwise they pass
            // without notice.
            if (exArg != null)
            {
                if (showSplashAndMessages)
                {
                    Win32MessageBox.Show(string.Format(StringTable.Get(15630), An, exArg), "", true);
                }
            }
        }

        /// <summary>
        /// Writes the array into a visible Excel instance through COM, one cell per call. It
        /// applies column formats, bolds the header row and autofits the columns. It handles its
        /// own setup failures by showing a message and returning, so it rarely throws.
        /// </summary>
        private static void _ExportToExcelOLE(object[,] sourceArray, bool firstRowHeaders, ColumnType[] columnTypes = null, string[] columnsFormatting = null, int splitByColumnIndex = -1)
        {
			CultureInfo ci, previousCi;

            try
            {
                Excel.Application excelApp = null;
            }
            catch (FileNotFoundException)
            {
                DialogResult res = MessageBox.Show(StringTable.Get(15687));
                return;
            }

            Excel.Application excelAppl = null;
            try
            {
                // A creation failure shows a message and returns normally, so the caller's
                // ExcelLibrary fallback does not run in this case.
                excelAppl = new Excel.ApplicationClass();
            }
            catch (Exception ex)
            {
				MessageBox.Show(Translations.NoOfficePIAString + StringTable.Get(15885) + ex.Message, StringTable.Get(15894), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The LCID of Excel's UI language; culture-sensitive conversions on this thread then
            // follow Excel rather than the application.
            int app_ln = excelAppl.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI);

			previousCi = Thread.CurrentThread.CurrentCulture;
			ci = new CultureInfo(app_ln);
			Thread.CurrentThread.CurrentCulture = ci;

            if (excelAppl == null)
            {
                DialogResult res = MessageBox.Show(Translations.CantStartExcelString);
                Thread.CurrentThread.CurrentCulture = previousCi;
                return;
            }
            excelAppl.Visible = true;

            // xlWBATWorksheet creates a workbook with a single worksheet, which becomes sheet 1
            // below.
            Excel.Workbook wb = excelAppl.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);

            List<object[,]> list_arrays = new List<object[,]>();
            List<object> list_keys = new List<object>();

            int toalLoopCount;

            // -1 means no splitting: the whole array, header included, goes onto sheet 1.
            if (splitByColumnIndex == -1)
            {
                list_arrays.Add(sourceArray);
                toalLoopCount = 1;
            }
            else
            {

                // Reading easily grouping into new list and arrays
                int rowCount = sourceArray.GetLength(0);
                int colCount = sourceArray.GetLength(1);

                // Groups rows by the value in the split column; equality is object.Equals, so a
                // boxed int 1 and a boxed long 1 form separate groups.
                Dictionary<object, List<object[]>> dic = new Dictionary<object, List<object[]>>();

                int c = 0;

                object[] headers = null;
                // The header row is read once from row 0, copied to the top of every group sheet,
                // and skipped when grouping.
                if (firstRowHeaders)
                {
                    headers = new object[colCount];
                    for (int i = 0; i < colCount; i++)
                    {
                        headers[i] = sourceArray[c, i];
                    }
                    c++;
                }

                for (; c < rowCount; c++)
                {
                    // Dictionary keys cannot be null, so null values are grouped under
                    // DBNull.Value; e.g. values A, B, A, null give three groups holding 2, 1 and 1
                    // rows.
                    object value = sourceArray[c, splitByColumnIndex] ?? DBNull.Value;

                    if (!dic.ContainsKey(value))
                        dic.Add(value, new List<object[]>());

                    object[] row = new object[colCount];
                    for (int i = 0; i < colCount; i++)
                    {
                        row[i] = sourceArray[c, i];
                    }

                    dic[value].Add(row);
                }

                foreach (KeyValuePair<object, List<object[]>> kvp in dic)
                {
                    int rowCount2 = kvp.Value.Count;

                    // One extra row is reserved for the repeated header.
                    if (firstRowHeaders) rowCount2++;

                    object[,] new_list_arrays = new object[rowCount2, colCount];
                    int startRow = 0;

                    if (firstRowHeaders)
                    {
                        startRow = 1;
                        for (int i = 0; i < colCount; i++)
                        {
                            new_list_arrays[0, i] = headers[i];
                        }
                    }

                    for (int i = 0; i < kvp.Value.Count; i++)
                    {
                        for (int j = 0; j < colCount; j++)
                        {
                            new_list_arrays[i + startRow, j] = kvp.Value[i][j];
                        }
                    }

                    list_arrays.Add(new_list_arrays);
                    list_keys.Add(kvp.Key);

                    // One sheet is added per group, so that index wa_loopIndex + 1 exists for each
                    // group in the loop below.
                    var added_wrkst = wb.Worksheets.Add();
                }
                // With no data rows there are no groups, and no sheet is filled.
                toalLoopCount = dic.Count;
            }

            for (int wa_loopIndex = 0; wa_loopIndex < toalLoopCount; wa_loopIndex++)
            {
                // The Worksheets collection is 1-based, hence the + 1.
                Excel.Worksheet worksheet = (Excel.Worksheet)wb.Worksheets[wa_loopIndex + 1];
                object[,] sheetData = list_arrays[wa_loopIndex];


                if (worksheet == null)
                {
                    MessageBox.Show(Translations.CantCreateWorksheetString);
                    Thread.CurrentThread.CurrentCulture = previousCi;
                    return;
                }

                string exArg = null;
                int An = 0;

                // Blocks user input in Excel while cells are written; it is turned back on at the
                // end of this sheet's pass.
                excelAppl.Interactive = false;

                Excel.Range range = worksheet.Cells;
				// The whole sheet first gets a table-supplied number format; column types below
				// then override it column by column.
				range.NumberFormat = StringTable.Get(1504);

				int rows = sheetData.GetLength(0);
                int cols = sheetData.GetLength(1);

				SplashScreen.StatusText = StringTable.Get(15587);
				SplashScreen.StartSplashScreen(true, true, true);
				SplashScreen.Progress = 0;
				SplashScreen.ProgressBarMaximum = rows;
                // Excel stays hidden during the cell writes and is shown again after formatting.
                excelAppl.Visible = false;
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        // Excel cells are 1-based, so array [r, c] goes to cell (r + 1, c + 1); a
                        // failed write is counted and does not stop the loop.
                        try
                        {
                            ((Excel._Worksheet)worksheet).Cells[r + 1, c + 1] = sheetData[r, c]; //this is superfast
                        }
                        catch (Exception ex)
                        {
                            An++;
                            exArg = ExceptionHelper.MakeExceptionTextual(ex);
                        }
                    }
					SplashScreen.Progress++;
                }

                // Types are applied by position up to columnTypes.Length, and in split mode every
                // sheet gets the same types.
                if (columnTypes != null)
                {
                    char startChar = 'A';
                    for (int c = 0; c < columnTypes.Length; c++)
                    {
                        string first;

                        // Column letters: c = 0 gives A and c = 25 gives Z; above that c = 26
                        // gives A,A (AA), c = 52 gives B,A (BA), and c = 701 gives Z,Z (ZZ), the
                        // last two-letter result.
                        if (c < 26) first = ((char)(startChar + c)).ToString();
                        else
                        {
                            char first1 = (char)((c / 26) + startChar - 1);
                            char last1 = (char)((c % 26) + startChar);
                            first = first1.ToString() + last1.ToString();
                        }

                        // EntireColumn widens the single-cell reference to the full column.
                        Excel.Range column = ((Excel._Worksheet)worksheet).get_Range(first + StringTable.Get(15949), Type.Missing).EntireColumn;

                        string format;

                        // An explicit format for the column wins over its type; a null entry falls
                        // back to the type's default format.
                        if (columnsFormatting != null && columnsFormatting[c] != null)
                            format = columnsFormatting[c];
                        else
                        {
                            // Each type maps to a table-supplied format string; any value outside
                            // the enum gets the same format as String.
                            switch (columnTypes[c])
                            {
                                case ColumnType.String:
                                    format = StringTable.Get(1504);
                                    break;
                                case ColumnType.Int:
                                    format = StringTable.Get(488);
                                    break;
                                case ColumnType.Currency:
                                    format = StringTable.Get(15952);
                                    break;
                                case ColumnType.Percentage:
                                    format = StringTable.Get(723);
                                    break;
                                case ColumnType.Decimal:
                                    format = StringTable.Get(15971);
                                    break;
                                case ColumnType.Date:
                                    format = StringTable.Get(16034);
                                    break;
                                case ColumnType.Time:
                                    format = StringTable.Get(16055);
                                    break;
                                case ColumnType.DateTime:
                                    format = StringTable.Get(16066);
                                    break;
                                default:
                                    format = StringTable.Get(1504);
                                    break;
                            }
                        }

                        column.NumberFormat = format;
                    }
                }

                // Every sheet, including each split sheet, carries the header in row 1, so each
                // one gets it bolded.
                if (firstRowHeaders)
                {
                    ((Excel._Worksheet)worksheet).get_Range(Helpers.GetExcelCellString(1, 1), Helpers.GetExcelCellString(1, sheetData.GetLength(1) + 1)).Font.Bold = true;
                }
                excelAppl.Visible = true;

				SplashScreen.CloseForm();

				// Cell errors are reported per sheet after the splash closes, with the failure
				// count and the last error text.
				if (exArg != null)
                {
                    DialogResult res = Win32MessageBox.Show(string.Format(StringTable.Get(15630), An, exArg), "", true);
                }

                ((Excel._Worksheet)worksheet).UsedRange.Columns.AutoFit();

                excelAppl.Interactive = true;

                // The culture is set back at the end of every sheet's pass, not once after the
                // loop.
                Thread.CurrentThread.CurrentCulture = previousCi;

                GC.Collect();
            }
        }












        /// <summary>
        /// Shows a dialog on how to export the array in CSV
        /// </summary>
        public static void ExportInCSV(object[,] array)
        {
			// Convenience overload with string quoting and newline preservation both off.
			ExportInCSV(array, StringTable.Get(15043), false, false);
        }

        /// <summary>
        /// Export into CSV this table
        /// </summary>
        public static void ExportInCSV(object[,] array, string separator, bool useQuotesAsStringQualifier, bool preserveNewLines, string fileName = null)
        {
            // Show dialog
            if (fileName == null)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = StringTable.Get(16099);
                sfd.AddExtension = true;
				sfd.DefaultExt = StringTable.Get(15456);
				sfd.Filter = StringTable.Get(16150);

				// Cancel leaves fileName null, so nothing is written and no message appears.
				if (sfd.ShowDialog() == DialogResult.OK)
                {
                    fileName = sfd.FileName;
                }
                sfd.Dispose();
            }

            // OK custom filename, export
            if (fileName != null)
            {
                // Write array in file big string builder
                StringBuilder sb = new StringBuilder();

                // Cache
                int cols = array.GetLength(1);
                // All rows are formatted into one StringBuilder first, then written with a single
                // WriteAllText call.
                int rows = array.GetLength(0);
                int cols_m1 = cols - 1;

                string val = null;

                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        // null becomes an empty field; non-string values use ToString under the
                        // current culture, so a number may contain the separator, e.g. a comma
                        // decimal mark.
                        if (array[r, c] == null) val = string.Empty;
                        else if (array[r, c] is string && useQuotesAsStringQualifier)
                        {
                            val = array[r, c].ToString();

                            // The substitution runs before wrapping, so the characters added by
                            // the wrapping format are not themselves replaced.
                            val = val.Replace(StringTable.Get(16217), StringTable.Get(16220));

							val = string.Format(StringTable.Get(16225), val);
						}
                        else
                        {
                            val = array[r, c].ToString();
                        }

                        // The three table-supplied sequences are checked in order, and only the
                        // first one found is replaced in a value; non-string values pass through
                        // this step too.
                        if (!preserveNewLines)
                        {
                            if (val.Contains(StringTable.Get(7998))) val = val.Replace(StringTable.Get(7998), StringTable.Get(4923));
                            else if (val.Contains(StringTable.Get(8578))) val = val.Replace(StringTable.Get(8578), StringTable.Get(4923));
                            else if (val.Contains(StringTable.Get(8575))) val = val.Replace(StringTable.Get(8575), StringTable.Get(4923));
                        }

                        // The last column uses its own format, which takes no separator argument.
                        if (c != cols_m1)
                            sb = sb.AppendFormat(StringTable.Get(16236), val, separator);
                        else
							sb = sb.AppendFormat(StringTable.Get(16249), val);
					}
                }

                // A write failure shows the message with the exception type as the title and is
                // not rethrown.
                try
                {
                    // With Encoding.UTF8, WriteAllText writes a byte-order mark at the start of
                    // the file.
                    File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
					DialogResult res = MessageBox.Show(StringTable.Get(16260) + ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
