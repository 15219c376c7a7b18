/*
 * Builds a two-dimensional table of bill data and hands it, with a header list, to
 * ExcelExporter.Export. Depending on the export level, the table has one row per bill or one row
 * per bill item. The static constructor splits the header strings once, by UI culture.
 * ExportToExcelOrCSV then assembles the headers, sizes the table, loads warehouse items, lab codes
 * and optionally full patients into static fields, and walks the bills. Each fill helper takes a
 * row and a starting column and returns the next free column, so the order of calls fixes the
 * column layout. All working state lives in static fields that each export call resets or
 * overwrites.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

using BillPrinting;

using Brividor.VelriTra.Office;
using Brividor.VelriTra.People;

using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.WarehouseClassLibrary;

namespace Brividor.Billing.BillingControlLibrary
{
    public static class ExportHelper
    {
        /// <summary>
        /// BillsOnly gives one row per bill; BillItems gives one row per item and repeats the
        /// bill's columns on each of them.
        /// </summary>
        public enum ExportLevel { BillsOnly, BillItems }

        /// <summary>
        /// Each of these resource strings holds a whole header list in one string, which the static
        /// constructor splits into column names.
        /// </summary>
        static string columnsBillsPart1English = ResourceStrings.GetString(16352);
        static string columnsBillsPart1Italian = ResourceStrings.GetString(17132);
        static string columnsItems2English = ResourceStrings.GetString(17936);
        static string columnsItems2Italian = ResourceStrings.GetString(17936);
        static string columnsItems1English = ResourceStrings.GetString(18752);
        static string columnsItems1Italian = ResourceStrings.GetString(18998);
        static string columnsBillsPart2English = ResourceStrings.GetString(19464);
        static string columnsBillsPart2Italian = ResourceStrings.GetString(19569);
        /// <summary>
        /// Split header names. The order of the names must match the order in which the fill
        /// helpers write cells, or headers and values drift apart.
        /// </summary>
        static string[] columnsBillsPart1;
        static string[] columnsBillsPart2;
        static string[] columnsItems1;
        static string[] columnsItems2;

        /// <summary>
        /// Set at the start of every export so the private helpers, which take no control
        /// parameter, can reach its options, database and suppliers.
        /// </summary>
        static BillingControl _billingControl;

        /// <summary>
        /// Item codes that matched more than one prestation or warehouse item. It is cleared at the
        /// start of each export, filled without duplicates by fillDataForBillItem, and shown to the
        /// user after the export.
        /// </summary>
        static List<string> columnsWithMultipleOccurrences = new List<string>();
        static List<WarehouseItem> warehouseItems = new List<WarehouseItem>();
        static List<string> prestationLabCodes = new List<string>();
        /// <summary>
        /// Stays null until an export with full patient details loads it; fillDataForPatient finds
        /// each bill's patient here by client ID.
        /// </summary>
        static List<Patient> fullPatients = null;

        /// <summary>
        /// Greatest referral depth among the loaded patients. It is reset to 0 at each export, so
        /// the number of referral columns reflects only the current bills.
        /// </summary>
        static int maxReferralLevels = 0;

        /// <summary>
        /// As a static constructor this runs once per process, so the header language follows the
        /// UI culture at first use of the class; a later change of culture does not re-split the
        /// headers.
        /// </summary>
        static ExportHelper()
        {
            string[] sep = new string[] { ResourceStrings.GetString(973) };
            // If the two-letter UI language equals this resource value, the Italian-named strings
            // are used; every other language falls back to the English-named ones.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == ResourceStrings.GetString(19703))
            {
                columnsBillsPart1 = columnsBillsPart1Italian.Split(sep, StringSplitOptions.None);
                columnsItems1 = columnsItems1Italian.Split(sep, StringSplitOptions.None);
                columnsItems2 = columnsItems2Italian.Split(sep, StringSplitOptions.None);
                columnsBillsPart2 = columnsBillsPart2Italian.Split(sep, StringSplitOptions.None);
            }
            else
            {
                columnsBillsPart1 = columnsBillsPart1English.Split(sep, StringSplitOptions.None);
                columnsItems1 = columnsItems1English.Split(sep, StringSplitOptions.None);
                columnsItems2 = columnsItems2English.Split(sep, StringSplitOptions.None);
                columnsBillsPart2 = columnsBillsPart2English.Split(sep, StringSplitOptions.None);
            }
        }

        /// <summary>
        /// Each run rebuilds the table from scratch. The value ExcelExporter.Export returns
        /// replaces the stored options for that export level, so the next export of the same level
        /// starts from it. skipInterface and fileName are only passed through to Export.
        /// </summary>
        public static void ExportToExcelOrCSV(ExportLevel exportLevel,
            List<Bill> bills, BillingControl _billingControl, bool skipInterface = false, string fileName = null)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(ResourceStrings.GetString(16143));

            // The parameter hides the static field of the same name, so the class name is needed
            // here to store it.
            ExportHelper._billingControl = _billingControl;

            List<String> columns = new List<string>();
            columnsWithMultipleOccurrences.Clear();

            // Header order: bill part 1; for BillItems, item part 1 and then bill part 2; after
            // those come the patient columns and the referral columns.
            columns.AddRange(columnsBillsPart1);
            if (exportLevel == ExportLevel.BillItems)
            {
                columns.AddRange(columnsItems1);
                columns.AddRange(columnsBillsPart2);
            }

            maxReferralLevels = 0;

            if (ExportHelper._billingControl.Options.ExportFullPatientDetails)
            {
                columns.AddRange(columnsItems2);

                // Patients are loaded once for all the bills, and their referral depths also
                // decide how many referral columns the table gets.
                fullPatients = ExportHelper._billingControl.BillingDB.LoadFullPatients(bills);
                foreach (Patient p in fullPatients)
                {
                    if (p.ReferralLevel != null)
                    {
                        // The root level gets no column. Depth counts the levels above the
                        // patient's own, the root included, so a path of Depth n needs n columns.
                        // The widest path among the loaded patients decides how many referral
                        // columns every row gets.
                        if (p.ReferralLevel.Depth > maxReferralLevels)
                        {
                            maxReferralLevels = p.ReferralLevel.Depth;
                        }
                    }
                }

                // For example, if the deepest loaded path has Depth 3, three headers are added,
                // formatted with 1, 2 and 3.
                for (int i = 0; i < maxReferralLevels; i++)
                {
                    columns.Add(string.Format(ResourceStrings.GetString(16154), i + 1));
                }
            }

            // In BillsOnly mode there is one row per bill; otherwise the rows are the sum of item
            // counts. For example, bills with 2, 0 and 3 items give 5 rows, and the bill with no
            // items gets no row at all.
            int totalRows = 0;

            if (exportLevel == ExportLevel.BillsOnly)
            {
                totalRows = bills.Count;
            }
            else
            {
                foreach (Bill b in bills)
                {
                    totalRows += b.Items.Count;
                }
            }

            // The table is sized before filling; any cell a helper skips stays null.
            object[,] data = new object[totalRows, columns.Count];

            // Both lists are loaded once per export so that fillDataForBillItem can search them in
            // memory for every item.
            warehouseItems = ExportHelper._billingControl.WarehouseSupplier.GetItemsList(false);
            prestationLabCodes = ExportHelper._billingControl.PrestationsSupplier.GetLabTestCodes();

            // The row index is threaded through the helpers, and each one returns the next free
            // row.
            int rowIndex = 0;
            foreach (Bill b in bills)
            {
                if (exportLevel == ExportLevel.BillsOnly)
                {
                    rowIndex = fillDataForBillOnly(rowIndex, data, b);
                }
                else
                {
                    rowIndex = fillDataForBillWithItems(rowIndex, data, b, exportLevel);
                }
            }

            if (exportLevel == ExportLevel.BillsOnly)
            {
                _billingControl.Options.ExportToExcel1Options = ExcelExporter.Export(
                    data, columns.ToArray(), _billingControl.Options.ExportToExcel1Options,
                    null, null,
                    skipInterface, fileName);
            }
            else
            {
                _billingControl.Options.ExportToExcel2Options = ExcelExporter.Export(
                    data, columns.ToArray(), _billingControl.Options.ExportToExcel2Options,
                    null, null,
                    skipInterface, fileName);
            }

            // The message lists the codes with multiple matches, joined by the same separator used
            // to split the headers, and is shown only after the export has finished.
            if (ExportHelper.columnsWithMultipleOccurrences.Count > 0)
            {
                DialogResult res = MessageBox.Show(
                    ResourceStrings.GetString(16165) +
                    string.Join(ResourceStrings.GetString(973), ExportHelper.columnsWithMultipleOccurrences.ToArray()));
            }
        }

        /// <summary>
        /// Writes the bill columns from column 0, adds the patient columns when that option is on,
        /// and moves on by exactly one row.
        /// </summary>
        private static int fillDataForBillOnly(int rowIndex, object[,] data, Bill bill)
        {
            int columnIndex = fillDataForBill(rowIndex, data, bill);
            if (_billingControl.Options.ExportFullPatientDetails)
            {
                columnIndex = fillDataForPatient(rowIndex, columnIndex, data, bill);
            }

            rowIndex++;
            return rowIndex;
        }

        /// <summary>
        /// For each item, the bill columns are rewritten from column 0, so each item row carries
        /// its bill's data. The counter is 1-based and restarts for every bill.
        /// </summary>
        private static int fillDataForBillWithItems(int rowIndex, object[,] data, Bill bill, ExportLevel exportLevel)
        {
            int itemCounter = 1;
            foreach (BillItem billItem in bill.Items)
            {
                int columnIndex = fillDataForBill(rowIndex, data, bill);

                data[rowIndex, columnIndex++] = itemCounter++;
                data[rowIndex, columnIndex++] = billItem.Code;
                data[rowIndex, columnIndex++] = billItem.Description;
                data[rowIndex, columnIndex++] = billItem.Quantity;
                data[rowIndex, columnIndex++] = billItem.UnitName;
                data[rowIndex, columnIndex++] = billItem.UnitPrice;
                data[rowIndex, columnIndex++] = billItem.Amount;
                data[rowIndex, columnIndex++] = billItem.VatPercent;
                data[rowIndex, columnIndex++] = billItem.VatAmount;
                data[rowIndex, columnIndex++] = billItem.AmountPlusVat;
                data[rowIndex, columnIndex++] = billItem.DiscountedPriceListName;
                data[rowIndex, columnIndex++] = billItem.DiscountedPriceCompanyName;

                // Each branch of fillDataForBillItem writes exactly four cells: doctor index,
                // doctor name, category text and fee.
                columnIndex = fillDataForBillItem(rowIndex, columnIndex, data, billItem);

                if (_billingControl.Options.ExportFullPatientDetails)
                {
                    columnIndex = fillDataForPatient(rowIndex, columnIndex, data, bill);
                }

                rowIndex++;
            }

            return rowIndex;
        }


        /// <summary>
        /// Takes the first loaded patient whose ID equals the bill's client ID and writes sixteen
        /// detail cells. It returns the column after those sixteen. The referral names are written
        /// at offsets past that column without advancing the returned index.
        /// </summary>
        private static int fillDataForPatient(int rowIndex, int columnIndex, object[,] data, Bill bill)
        {
            Patient fp = fullPatients.Find(pa => pa.ID == bill.ClientID);
            // If no patient is found, the column index is moved past as many cells as there are
            // patient headers, and those cells are left null.
            if (fp == null)
            {
                columnIndex += columnsItems2.Length;
                return columnIndex;
            }

            data[rowIndex, columnIndex++] = fp.BirthPlace;
            data[rowIndex, columnIndex++] = fp.Nationality;
            data[rowIndex, columnIndex++] = fp.PhoneNumber;
            data[rowIndex, columnIndex++] = fp.MobileNumber;
            data[rowIndex, columnIndex++] = fp.OfficeNumber;
            data[rowIndex, columnIndex++] = fp.EmailorPEC;
            data[rowIndex, columnIndex++] = fp.OtherID;
            data[rowIndex, columnIndex++] = fp.SSNumber;
            data[rowIndex, columnIndex++] = fp.InsuranceAsl;
            data[rowIndex, columnIndex++] = fp.InsuranceType;
            data[rowIndex, columnIndex++] = fp.InsuranceName;
            data[rowIndex, columnIndex++] = fp.Profession;
            data[rowIndex, columnIndex++] = fp.Category;
            data[rowIndex, columnIndex++] = fp.ReferralFullPath;
            data[rowIndex, columnIndex++] = fp.GenderLetter;
            data[rowIndex, columnIndex++] = fp.CreationDate.ToShortDateString();

            if (fp.ReferralLevel != null)
            {
                ReferralLevel rl = fp.ReferralLevel;
                int lenght = rl.Depth - 1;
                int fillPos = 0;
                // The loop also ends if a level's chain runs out, so a path shorter than its Depth
                // leaves its leading referral cells null.
                while (rl != null && rl.Parent != null)
                {
                    // The referral path is written from the patient's own level upward, so the
                    // top-level name lands in the first referral column. The root (the level with
                    // no parent) is never written. For example, with Depth 2 the length is 1: the
                    // patient's level goes to offset 1, its parent to offset 0, and the root is
                    // skipped.
                    data[rowIndex, (columnIndex + (lenght - fillPos))] = rl.Name;
                    ReferralLevel rlsup = rl.Parent;
                    rl = rlsup;

                    fillPos++;
                }
            }

            return columnIndex;
        }

        /// <summary>
        /// Always starts at column 0, so it defines the leading columns of every row. Each branch
        /// writes the same number of cells, 34 in all, so every later column always starts at the
        /// same index.
        /// </summary>
        private static int fillDataForBill(int rowIndex, object[,] data, Bill bill)
        {
            int columnIndex = 0;

            data[rowIndex, columnIndex++] = bill.Number;
            data[rowIndex, columnIndex++] = bill.Suffix;
            data[rowIndex, columnIndex++] = bill.Date.ToShortDateString();
            data[rowIndex, columnIndex++] = bill.ClientFullName;
            data[rowIndex, columnIndex++] = bill.ClientSurname;
            data[rowIndex, columnIndex++] = bill.ClientName;
            data[rowIndex, columnIndex++] = bill.ClientTaxIDNumber;
            data[rowIndex, columnIndex++] = bill.ClientTaxIDNumber2;
            data[rowIndex, columnIndex++] = bill.ClientFullAddress;

            // A non-empty legacy address is parsed into four parts and takes precedence over the
            // structured address fields. Both branches write four cells, which keeps the columns
            // aligned.
            if (!String.IsNullOrEmpty(bill.ClientLegacyAddress))
            {
                AddressHelper.Address a = AddressHelper.ParseFullAddress(bill.ClientLegacyAddress);
                data[rowIndex, columnIndex++] = a.Street;
                data[rowIndex, columnIndex++] = a.PostalCode;
                data[rowIndex, columnIndex++] = a.City;
                data[rowIndex, columnIndex++] = a.Province;
            }
            else
            {
                data[rowIndex, columnIndex++] = bill.ClientAddress;
                data[rowIndex, columnIndex++] = bill.ClientPostalCode;
                data[rowIndex, columnIndex++] = bill.ClientCity;
                data[rowIndex, columnIndex++] = bill.ClientProvince;
            }

            data[rowIndex, columnIndex++] = bill.ClientBirthDate.ToShortDateString();
            data[rowIndex, columnIndex++] = bill.FirstTotal;
            data[rowIndex, columnIndex++] = bill.FinalTotal;
            if (bill.Paid)
            {
                data[rowIndex, columnIndex++] = BillingStrings.PaidString;
            }
            else
            {
                data[rowIndex, columnIndex++] = BillingStrings.NotPaidString;
            }
            data[rowIndex, columnIndex++] = bill.PaymentMethodString;

            // A missing payment date becomes an empty string rather than a null cell.
            if (bill.PaymentDate.HasValue)
            {
                data[rowIndex, columnIndex++] = bill.PaymentDate.Value.ToShortDateString();
            }
            else
            {
                data[rowIndex, columnIndex++] = "";
            }

            data[rowIndex, columnIndex++] = bill.FormatPresetName;
            data[rowIndex, columnIndex++] = bill.TypeString; //il tipo di documento
            data[rowIndex, columnIndex++] = bill.AdvancedPayment;
            data[rowIndex, columnIndex++] = bill.AdvancePaymentMethodString;
            data[rowIndex, columnIndex++] = bill.Stamps;
            data[rowIndex, columnIndex++] = bill.VatSum;
            data[rowIndex, columnIndex++] = bill.Ritenuta;

            // Amounts at the fixed rates 0, 4, 10 and 22; the zero rate gets an amount column but
            // no VAT column.
            data[rowIndex, columnIndex++] = bill.AmountForVATRate(0.0);
            data[rowIndex, columnIndex++] = bill.AmountForVATRate(4.0);
            data[rowIndex, columnIndex++] = bill.VATForRate(4.0);
            data[rowIndex, columnIndex++] = bill.AmountForVATRate(10.0);
            data[rowIndex, columnIndex++] = bill.VATForRate(10.0);
            data[rowIndex, columnIndex++] = bill.AmountForVATRate(22.0);
            data[rowIndex, columnIndex++] = bill.VATForRate(22.0);

            // A location group ID of 0 means no group and uses the placeholder group's name.
            // Otherwise the group is loaded through the main database, once for every row written.
            if (bill.LocationGroupID == 0)
            {
                data[rowIndex, columnIndex++] = AppointmentLocationGroup.NoLocationGroup.Name;
            }
            else
            {
                AppointmentLocationGroup alg = ((Brividor.GenericDatabaseLibrary.ILocationsSupplier)_billingControl.BillingDB.MainDB).GetAppointmentLocationGroup(bill.LocationGroupID);

                data[rowIndex, columnIndex++] = alg.Name;
            }

            return columnIndex;
        }

        /// <summary>
        /// Looks the item up in a fixed order: prestations by code, then warehouse items, then lab
        /// test codes, and finally the item's own doctor index. The first source that matches wins.
        /// Every path writes four cells and returns the column after them.
        /// </summary>
        private static int fillDataForBillItem(int rowIndex, int columnIndex, object[,] data, BillItem billItem)
        {
            bool done = false;

            #region searching for it in the prestations
            List<Brividor.Prestations.Prestation> prests = _billingControl.PrestationsSupplier.FindPrestationByCode(billItem.Code);
            if (prests.Count > 0)
            {
                done = true;
                // In this branch a code counts as duplicated only when it is non-empty and more
                // than one prestation matched; the first match is used either way.
                if (!String.IsNullOrEmpty(billItem.Code))
                {
                    if (prests.Count > 1)
                    {
                        if (!columnsWithMultipleOccurrences.Contains(billItem.Code))
                        {
                            columnsWithMultipleOccurrences.Add(billItem.Code);
                        }
                    }
                }

                Brividor.Prestations.Prestation prest = prests[0];
                data[rowIndex, columnIndex++] = prest.DoctorIndex;
                // A doctor index of 0 means no doctor, so the name cell is left empty instead of
                // being looked up.
                if (prest.DoctorIndex != 0)
                {
                    data[rowIndex, columnIndex++] = Brividor.GenericDatabaseLibrary.Doctor.GetByDoctorIndex(prest.DoctorIndex).FullNameNoTitle;
                }
                else
                {
                    data[rowIndex, columnIndex++] = "";
                }

                //pasting category
                if (prest.Category != null)
                {
                    data[rowIndex, columnIndex++] = prest.Category.Name;
                }
                else
                {
                    data[rowIndex, columnIndex++] = "";
                }
                
                //pasting fee
                double thisFee = 0.0;
                // Without a discounted price, the fee is scaled only when the prestation cost
                // differs from the item's unit price and automatic recalculation is enabled. For
                // example, cost 50, unit price 40 and fee 20 give a change of 0.8 and a fee of
                // 16.00.
                if (billItem.DiscountedPriceID == 0)
                {
                    if (prest.Cost != billItem.UnitPrice)
                    {
                        if (_billingControl.Options.RecalculateFeesAutomatically)
                        {
                            //recalculate the doctor fee to account for
                            //the changed unit price
                            double change = billItem.UnitPrice / prest.Cost;
                            thisFee = Math.Round(prest.DoctorFee * change, 2);
                        }
                        else
                        {
                            thisFee = prest.DoctorFee;
                        }
                    }
                    else
                    {
                        thisFee = prest.DoctorFee;
                    }
                }
                else
                {
                    // With a discounted price, that price's doctor fee is used; if the price
                    // cannot be loaded, the prestation's own fee applies.
                    Brividor.Prestations.DiscountedPrice dpf = _billingControl.PrestationsSupplier.LoadDiscountedPriceFromID(billItem.DiscountedPriceID, null, true);
                    if (dpf != null)
                    {
                        thisFee = dpf.DoctorFee;
                    }
                    else
                    {
                        thisFee = prest.DoctorFee;
                    }
                }

                // The fee is rounded again, which also brings unscaled fees to two decimals.
                data[rowIndex, columnIndex++] = Math.Round(thisFee, 2);
            }

            if (done)
            {
                return columnIndex;
            }

            #endregion

            #region searching for it in the warehouse

            // Uses an exact code match against the warehouse list loaded at the start of the
            // export; unlike the prestation branch, an empty code can match here as well.
            List<WarehouseItem> wis = warehouseItems.FindAll(wi => wi.Code == billItem.Code);
            if (wis.Count > 0)
            {
                done = true;
                if (wis.Count > 1)
                {
                    if (!columnsWithMultipleOccurrences.Contains(billItem.Code))
                    {
                        columnsWithMultipleOccurrences.Add(billItem.Code);
                    }
                }

                WarehouseItem wi = wis[0];
                data[rowIndex, columnIndex++] = wi.DoctorIndex;
                if (wi.DoctorIndex != 0)
                {
                    data[rowIndex, columnIndex++] = Brividor.GenericDatabaseLibrary.Doctor.GetByDoctorIndex(wi.DoctorIndex).FullNameNoTitle;
                }
                else
                {
                    data[rowIndex, columnIndex++] = "";
                }
                // Warehouse items get a fixed category text from the resources and a fee of 0.
                data[rowIndex, columnIndex++] = ResourceStrings.GetString(4014);
                data[rowIndex, columnIndex++] = 0;
            }

            if (done)
            {
                return columnIndex;
            }

            #endregion

            #region check for lab tests

            // Lab tests get no doctor, a fixed category text and a fee of 0.
            if (prestationLabCodes.Contains(billItem.Code))
            {
                done = true;
                data[rowIndex, columnIndex++] = 0;
                data[rowIndex, columnIndex++] = "";
                data[rowIndex, columnIndex++] = ResourceStrings.GetString(16329);
                data[rowIndex, columnIndex++] = 0;
            }

            if (done)
            {
                return columnIndex;
            }

            #endregion

            //finally
            data[rowIndex, columnIndex++] = billItem.DoctorIndex;
            if (billItem.DoctorIndex != 0)
            {
                data[rowIndex, columnIndex++] = Brividor.GenericDatabaseLibrary.Doctor.GetByDoctorIndex(billItem.DoctorIndex).FullNameNoTitle;
            }
            else
            {
                data[rowIndex, columnIndex++] = "";
            }
            data[rowIndex, columnIndex++] = "";
            data[rowIndex, columnIndex++] = 0;

            return columnIndex;
        }

    }
}
