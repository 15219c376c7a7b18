/*
 * Shows a list of lab file tests in a dialog and exports it on request. The constructor hands the
 * list to the embedded list control and keeps it, together with the caller's options, for the
 * export paths. The export button asks for a target format and sends the data to an RTF document
 * in a rich editor, to one of two spreadsheet exports, or to a report preview. The RTF and
 * spreadsheet paths build their table through GetExportData, so headers and cell order are defined
 * in one place. The spreadsheet paths also store their exporter settings in the options object
 * between calls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brividor.LabClassLibrary;

namespace Brividor.LabInterfaceLibrary
{
    public partial class LabFileTestsFoundDialog : Form
    {
        /// <summary>
        /// Options object shared with the caller. ExportToExcel creates and replaces its export
        /// settings, so those changes outlive this dialog.
        /// </summary>
        private LabOptions lOptions;
        /// <summary>
        /// The list being shown. Every export path reads it and uses its order as the row order.
        /// </summary>
        private List<LabFileTest> lfTestList;

        public LabFileTestsFoundDialog(List<LabFileTest> list, LabOptions labOptions)
        {
            // This must run first, because it creates labFileTestList1, which the next lines use.
            InitializeComponent();

            lfTestList = list; lOptions = labOptions;
            labFileTestList1.LabFileTestList = list;
        }

        private void exportButton_Click(object sender, System.EventArgs e)
        {
            // Se creeaza formularul pentru preluarea optiunilor de export al tabelului
            Brividor.GenericDatabaseLibrary.ExportFormatDialog exportFormatDlg =
                new Brividor.GenericDatabaseLibrary.ExportFormatDialog(
                    Brividor.GenericDatabaseLibrary.TargetExportFormat.Report, null, null);
            // Se afiseaza formularul
            if(exportFormatDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A format that is not one of the four cases below falls through, and nothing is
                // exported.
                switch(exportFormatDlg.TargetExportFormat)
                {
                    case Brividor.GenericDatabaseLibrary.TargetExportFormat.PlainText:
                        // The plain-text choice builds an RTF table, with dates as text, and shows
                        // it in an editor.
                        ExportToOpenOffice();
                        break;
                    case Brividor.GenericDatabaseLibrary.TargetExportFormat.Excel1:
                        ExportToExcel(0);
                        break;
                    case Brividor.GenericDatabaseLibrary.TargetExportFormat.Excel2:
                        ExportToExcel(1);
                        break;
                    case Brividor.GenericDatabaseLibrary.TargetExportFormat.Report:
                        PrintPreview();
                        break;
                }
            }
            // The format dialog is disposed whether or not the user confirmed it.
            exportFormatDlg.Dispose();
        }

        private void ExportToOpenOffice()
        {
            List<string> columns; object[,] cells;
            GetExportData(false, out columns, out cells);

            string openOfficeDoc =
                RichEditorControls.RichTextComposerHelper.ExportToRtf(
                    cells, columns.ToArray(), SystemFonts.CaptionFont, SystemFonts.DefaultFont);
            RichEditorControls.RichEditorForm richEditorForm = new RichEditorControls.RichEditorForm();
            richEditorForm.RTFText = openOfficeDoc; richEditorForm.ShowDialog();
            richEditorForm.Dispose();
        }
        /// <summary>
        /// ix picks one of two separate settings slots. 0 uses slot 1, created in Excel mode if
        /// missing. 1 uses slot 2, created in OpenOffice mode if missing. Any other value throws
        /// before any data is built.
        /// </summary>
        private void ExportToExcel(int ix)
        {
            Brividor.VelriTra.Office.ImportExportMode mode;
            if(ix == 0)
            {
                if(lOptions.ExportLabFileTestsSettings1 == null)
                    lOptions.ExportLabFileTestsSettings1 = new Brividor.VelriTra.Office.ImportExportOptions(Brividor.VelriTra.Office.ImportExportMode.Excel);
                mode = lOptions.ExportLabFileTestsSettings1.Mode;
            }
            else if(ix == 1)
            {
                if(lOptions.ExportLabFileTestsSettings2 == null)
                    lOptions.ExportLabFileTestsSettings2 = new Brividor.VelriTra.Office.ImportExportOptions(Brividor.VelriTra.Office.ImportExportMode.OpenOffice);
                mode = lOptions.ExportLabFileTestsSettings2.Mode;
            }
            else throw new System.Exception("ubas4vb7o");

            // Only Excel mode keeps dates as date values. For example, slot 2 left in its default
            // OpenOffice mode exports the two date columns as text.
            bool forExcel = mode == Brividor.VelriTra.Office.ImportExportMode.Excel;

            List<string> columns; object[,] cells;
            GetExportData(forExcel, out columns, out cells);
            // Export returns settings that replace the slot's current ones, so choices made during
            // this export are reused the next time.
            if(ix == 0)
                lOptions.ExportLabFileTestsSettings1 = Brividor.VelriTra.Office.ExcelExporter.Export(
                    cells, columns.ToArray(), lOptions.ExportLabFileTestsSettings1);
            else if(ix == 1)
                lOptions.ExportLabFileTestsSettings2 = Brividor.VelriTra.Office.ExcelExporter.Export(
                    cells, columns.ToArray(), lOptions.ExportLabFileTestsSettings2);
        }
        /// <summary>
        /// Builds 23 headers and a grid with one row per test and 23 columns, in list order; an
        /// empty list gives zero rows. The assignments in the loop must follow the header order,
        /// since i moves one column per assignment; adding a header without a matching assignment
        /// shifts every later column.
        /// </summary>
        private void GetExportData(bool forExcel, out List<string> columns, out object[,] cells)
        {
            columns = new List<string>();
            columns.Add(A.Resources.Code);
            columns.Add(A.Resources.Description);

            columns.Add(A.Resources.Days);
            columns.Add(A.Resources.Quantity);
            columns.Add(A.Resources.UnitPrice);
            columns.Add(A.Resources.TotalPrice);

            // Campurile specifice sumarului de analize sub forma de lista
            columns.Add(A.Resources.BloodSample2);
            columns.Add(A.Resources.Materials);
            columns.Add(A.Resources.RegionalCode);
            columns.Add(A.Resources.OfficialDescription);
            columns.Add(A.Resources.Notes);
            // Campuri cu informatii despre buletinul de analize
            columns.Add(A.Resources.Date);
            columns.Add(A.Resources.NumberString);
            columns.Add(A.Resources.Location);
            columns.Add(A.Resources.Patient);
            columns.Add(A.Resources.Company);
            columns.Add(A.Resources.ReadyForPickup);

            columns.Add(A.Resources.Urgent);
            columns.Add(A.Resources.Printed);
            columns.Add(A.Resources.Handed);
            columns.Add(A.Resources.SendByEmail);
            columns.Add(A.Resources.PrescribingDoctor);
            columns.Add(A.Resources.WorkingPlace);


            // Se completeaza tabelul
            cells = new object[lfTestList.Count, columns.Count];
            // j is the row and i the column. i restarts at 0 for each test, while j grows once per
            // test.
            int i = 0, j = 0;
            foreach(LabFileTest labFileTest in lfTestList)
            {
                LabFileTest lft = labFileTest;

                i = 0;

                cells[j, i++] = lft.LabTest.Code;
                cells[j, i++] = lft.LabTest.Description;

                cells[j, i++] = lft.LabTest.DaysRequired;
                cells[j, i++] = lft.Quantity;
                cells[j, i++] = lft.Price;
                cells[j, i++] = lft.TotalPrice;

                cells[j, i++] = lft.LabTest.BloodSampleCode;
                cells[j, i++] = lft.LabTest.LabMaterialCode;
                cells[j, i++] = lft.LabTest.RegionaleCode;
                cells[j, i++] = lft.LabTest.OfficialDescription;
                cells[j, i++] = lft.LabTest.Notes;

                // With forExcel, the raw date goes into the cell. Otherwise it becomes
                // day.month.year text with a two-digit day and month, so the RTF and OpenOffice
                // outputs show no time part.
                if(forExcel) cells[j, i++] = lft.LabFile.Date;
                else cells[j, i++] = lft.LabFile.Date.ToString("dd.MM.yyyy");

                cells[j, i++] = lft.LabFile.Number;
                cells[j, i++] = lft.LabFile.LocationName;
                cells[j, i++] = lft.LabFile.PatientFullName;
                cells[j, i++] = lft.LabFile.CompanyName;
                
                if(forExcel) cells[j, i++] = lft.LabFile.ReadyForPickup;
                else cells[j, i++] = lft.LabFile.ReadyForPickup.ToString("dd.MM.yyyy");

                // These columns take the string forms the lab file provides rather than raw
                // values.
                cells[j, i++] = lft.LabFile.UrgentString;
                cells[j, i++] = lft.LabFile.PrintedString;
                cells[j, i++] = lft.LabFile.HandedString;
                cells[j, i++] = lft.LabFile.SendByEmailString;
                cells[j, i++] = lft.LabFile.PrescribingDoctorName;
                cells[j, i++] = lft.LabFile.PatientWorkplace;


                ++j;
            }
        }

        /// <summary>
        /// Opens the report dialog over the whole list, passing the Date field and the caption text
        /// "Data", and disposes it once it closes.
        /// </summary>
        private void PrintPreview()
        {
            Brividor.LabInterfaceLibrary.Reports.LabFileTestReportDialog printDlg =
                new Reports.LabFileTestReportDialog(lfTestList, LabClassLibrary.LabFile.LabFileField.Date, "Data");
            printDlg.ShowDialog(); printDlg.Dispose();
        }

        private void viewFileButton_Click(object sender, System.EventArgs e)
        {

        }
    }
}
