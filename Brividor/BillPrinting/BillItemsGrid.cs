/* this class is used to encapsulate all the functionality that deals with insertion, deletion
 * and manipulation of billing items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;

namespace BillPrinting
{
    /// <summary>
    /// Turns a TableLayoutPanel into an editable grid of bill items: row 0 holds the column headers
    /// and each later row holds one item. ApplyBill reads the column flags, rebuilds the header and
    /// gives each shown column a consecutive index, with -1 marking a hidden one; ApplyColumnStyles
    /// then sizes the grid and the two summary panels to match. It must run before AddRow, since
    /// every row-level method finds cells through those indices. AddRow creates a row's controls
    /// and DisplayItem fills them, while ReadItemFromRow and ReadItems turn rows back into BillItem
    /// objects. Edits mark pending modifications, recompute derived amounts and raise
    /// ItemsModified.
    /// </summary>
    internal class BillItemsGrid : BillingSheetBase
    {
        /// <summary>
        /// Panel whose three column styles ApplyColumnStyles rebuilds, so that its amount column
        /// lines up with the grid's rightmost amount column.
        /// </summary>
        private TableLayoutPanel summaryPanel;
        /// <summary>
        /// Panel whose four column styles ApplyColumnStyles rebuilds, ending with the same amount
        /// width and 20-pixel column as the grid.
        /// </summary>
        private TableLayoutPanel summaryRows;
        /// <summary>
        /// The column that holds the various types of items. its order within the panel reflects
        /// the order of the columns.
        /// </summary>
        private int ordinalColumn;
        /// <summary>
        /// Each of these indices is -1 while its column is hidden. Only ApplyBill assigns them, and
        /// until then they keep the int default of 0.
        /// </summary>
        private int codeColumn;
        private int descColumn;
        private int unitColumn;
        private int quantityColumn;
        private int unitPriceColumn;
        private int totalPriceColumn;
        private int vatColumn;
        private int priceVatColumn;
        /// <summary>
        /// Always the last column of the grid. Each row holds a button there whose Tag is the
        /// BillItem carrying the discounted-price data.
        /// </summary>
        private int discountedPriceButtonColumn; //no particular width
        private Button removeRowsButton;
        /// <summary>
        /// LayoutChanging and LayoutChanged are raised around structural changes, but only while
        /// the panel is visible.
        /// </summary>
        public event EventHandler LayoutChanged;
        public event EventHandler LayoutChanging;
        /// <summary>
        /// Raised after a row is deleted and after amount, quantity, unit price or VAT text
        /// changes.
        /// </summary>
        public event EventHandler ItemsModified;
        /// <summary>
        /// Receives the item as it was read from the deleted row before any values were shifted.
        /// </summary>
        public event BillItemHandler ItemDeleted;
        /// <summary>
        /// Text selection that SaveFocus records and RestoreFocus puts back on the saved cell.
        /// </summary>
        private int cursorPosition;
        private int cursorLength;
        /// <summary>
        /// Static, so the re-entrancy guard in handleAmountOrVatChanged is shared by every grid
        /// instance. While one grid is raising ItemsModified, nested raises from any grid are
        /// skipped.
        /// </summary>
        private static bool eventFired;
        /// <summary>
        /// While true, edits to amount fields recompute their row. DisplayItem and ClearRows clear
        /// it for the duration of their own programmatic text changes and then restore the earlier
        /// value.
        /// </summary>
        private bool loadingItems = true;
        /// <summary>
        /// Column (X) and row (Y) of the saved focused text box. The value (-1, -1) means nothing
        /// is saved.
        /// </summary>
        private Point focusedControl = new Point(-1, -1);

        /// <summary>
        /// Only stores the panels. The column layout does not exist until ApplyBill runs.
        /// </summary>
        public BillItemsGrid(TableLayoutPanel billItemsPanel, BillConfigurationOptions defaultOptions, TableLayoutPanel summaryPanel, TableLayoutPanel summaryRows, Button RemoveRowsButton)
            :base(billItemsPanel, defaultOptions)
        {
	        this.summaryPanel = summaryPanel;
	        this.summaryRows = summaryRows;
	        this.removeRowsButton = RemoveRowsButton;
        }

        /// <summary>
        /// Appends one row at the bottom. It creates a control for every shown column in the same
        /// left-to-right order that ApplyBill assigned, wires the edit handlers, and then lets
        /// DisplayItem write the item's values into the new controls.
        /// </summary>
        public void AddRow(BillItem item)
        {
            // RowStyles.Count is kept equal to RowCount, so the index returned by Add is the index
            // of the new last row. For example, with a header plus two items the count is 3 and
            // the new row becomes 3.
            LayoutPanel.RowCount++;
            int rowNumber = LayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.Absolute, DefaultCellWidth));

            // Delete button in column 0. handleClick finds the row from this button's cell
            // position, and the button is enabled only in write mode.
            Button b = new Button();
            b.Padding = new Padding(0);
            b.FlatStyle = FlatStyle.Popup;
            b.BackColor = System.Drawing.Color.LightBlue;
            b.Click += new EventHandler(handleClick);
            b.Text = ResourceStrings.GetString(34422);
            b.Dock = DockStyle.Top;
            b.Height = DefaultCellWidth - 4;
            b.Enabled = ParentBillingControl.WriteModeEnabled;
            LayoutPanel.Controls.Add(b, 0, rowNumber);

            if (ordinalColumn != -1)
            {
                // Never editable; DisplayItem writes the row number into it.
                TextBox ordinal = new TextBox();
                ordinal.ReadOnly = true;
                ordinal.TextAlign = HorizontalAlignment.Center;
                ordinal.Dock = DockStyle.Fill;
                ordinal.BorderStyle = ConfigOptions.TextBoxBorder;

                LayoutPanel.Controls.Add(ordinal, ordinalColumn, rowNumber);
            }

            if (codeColumn != -1)
            {
                TextBox code = new TextBox();
                code.ReadOnly = !ParentBillingControl.WriteModeEnabled;
                code.MaxLength = 50;
                code.TextAlign = HorizontalAlignment.Center;
                code.Dock = DockStyle.Fill;
                code.BorderStyle = ConfigOptions.TextBoxBorder;
                // Every editable box marks the bill as having pending modifications when its text
                // changes.
                code.TextChanged+=new EventHandler(changesToModel);
                LayoutPanel.Controls.Add(code, codeColumn, rowNumber);
            }

            // Description and total price are created unconditionally, because ApplyBill always
            // gives them a column.
            TextBox description = new TextBox();
            description.ReadOnly = !ParentBillingControl.WriteModeEnabled;
            description.MaxLength = 500;
            description.Dock = DockStyle.Fill;
            description.TextAlign = HorizontalAlignment.Left;
            description.BorderStyle = ConfigOptions.TextBoxBorder;
            description.TextChanged+=new EventHandler(changesToModel);

            LayoutPanel.Controls.Add(description, descColumn, rowNumber);

            if (unitColumn != -1)
            {
                TextBox unit = new TextBox();
                unit.ReadOnly = !ParentBillingControl.WriteModeEnabled;
                unit.MaxLength = 30;
                unit.Dock = DockStyle.Fill;
                unit.TextAlign = HorizontalAlignment.Left;
                unit.BorderStyle = ConfigOptions.TextBoxBorder;
                unit.TextChanged+=new EventHandler(changesToModel);
                LayoutPanel.Controls.Add(unit, unitColumn, rowNumber);
            }

            if (quantityColumn != -1)
            {
                TextBox quantityBox = new TextBox();
                quantityBox.ReadOnly = !ParentBillingControl.WriteModeEnabled;
                quantityBox.Dock = DockStyle.Fill;
                quantityBox.TextAlign = HorizontalAlignment.Right;
                quantityBox.BorderStyle = ConfigOptions.TextBoxBorder;
                quantityBox.TextChanged+=new EventHandler(changesToModel);
                // Quantity also feeds the row recalculation, because the total is quantity times
                // unit price when both columns are shown.
                quantityBox.TextChanged+=new EventHandler(handleAmountOrVatChanged);

                LayoutPanel.Controls.Add(quantityBox, quantityColumn, rowNumber);
            }
            if (unitPriceColumn != -1)
            {
                TextBox unitPrice = new TextBox();
                unitPrice.ReadOnly = !ParentBillingControl.WriteModeEnabled;
                unitPrice.Dock = DockStyle.Fill;
                unitPrice.TextAlign = HorizontalAlignment.Right;
                unitPrice.BorderStyle = ConfigOptions.TextBoxBorder;
                unitPrice.TextChanged+=new EventHandler(changesToModel);
                unitPrice.TextChanged+=new EventHandler(handleAmountOrVatChanged);
                // On leaving the box, its text is parsed and rewritten in DecimalFormat.
                unitPrice.Leave += new EventHandler(handleLeaveAmount);
                
                LayoutPanel.Controls.Add(unitPrice, unitPriceColumn, rowNumber);
            }

            TextBox price = new TextBox();
            price.Dock = DockStyle.Fill;
            price.TextAlign = HorizontalAlignment.Right;
            price.BorderStyle = ConfigOptions.TextBoxBorder;
            price.TextChanged+=new EventHandler(changesToModel);
            price.TextChanged+=new EventHandler(handleAmountOrVatChanged);
            price.Leave += new EventHandler(handleLeaveAmount);
            // When both unit price and quantity are shown, calculateColumnRowValue writes the
            // total itself, so the box cannot be typed into.
            if (unitPriceColumn != -1 && quantityColumn != -1)
            {
                price.ReadOnly = true;
            }
            else
            {
                price.ReadOnly = !ParentBillingControl.WriteModeEnabled;
            }
            LayoutPanel.Controls.Add(price, totalPriceColumn, rowNumber);

            if (vatColumn != -1)
            {
                TextBox vat = new TextBox();
                vat.ReadOnly = !ParentBillingControl.WriteModeEnabled;
                vat.Dock = DockStyle.Fill;
                vat.BorderStyle = ConfigOptions.TextBoxBorder;
                vat.TextAlign = HorizontalAlignment.Right;
                vat.TextChanged+=new EventHandler(changesToModel);
                vat.TextChanged+=new EventHandler(handleAmountOrVatChanged);
                vat.Leave+=new EventHandler(handleLeaveAmount);

                LayoutPanel.Controls.Add(vat, vatColumn, rowNumber);
            }
            if (priceVatColumn != -1)
            {
                TextBox priceVat = new TextBox();
                priceVat.Dock = DockStyle.Fill;
                priceVat.BorderStyle = ConfigOptions.TextBoxBorder;
                priceVat.TextAlign = HorizontalAlignment.Right;
                priceVat.TextChanged+=new EventHandler(changesToModel);
                priceVat.TextChanged+=new EventHandler(handleAmountOrVatChanged);
                priceVat.Leave+=new EventHandler(handleLeaveAmount);
                // With a VAT column present, calculateColumnRowValue computes this amount from the
                // total and the VAT percent, so it is read-only.
                if (vatColumn != -1)
                {
                    priceVat.ReadOnly = true;
                }
                else
                {
                    priceVat.ReadOnly = !ParentBillingControl.WriteModeEnabled;
                }
                LayoutPanel.Controls.Add(priceVat, priceVatColumn, rowNumber);

            }
            // Shows the discounted-price details on click. The Tag holds the item, and DisplayItem
            // refreshes both the Tag and the visibility.
            Button staticBtn = new Button();

			staticBtn.Click+=new EventHandler(viewStaticInfo);
            staticBtn.FlatStyle = FlatStyle.Popup;
            staticBtn.Text = "";
            staticBtn.Image = BillingStrings.handshake;
            staticBtn.Dock = DockStyle.Top;
            staticBtn.Height = DefaultCellWidth - 4;
            staticBtn.BackColor = System.Drawing.Color.LightBlue;

            staticBtn.Tag = item;
            staticBtn.Visible = item.DiscountedPrice != null;
            LayoutPanel.Controls.Add(staticBtn, discountedPriceButtonColumn, rowNumber);
            // Must come after all controls are added, because DisplayItem finds each cell by its
            // position.
            DisplayItem(item, rowNumber);
        }


        /// <summary>
        /// Controls stay where they are and only values move. Every row below the deleted one is
        /// read and redisplayed one row higher, and then the controls of the last row are removed.
        /// For example, with RowCount 5 (header plus four items) and row 2 deleted, rows 3 and 4
        /// are copied to 2 and 3, row 4's controls are removed and RowCount becomes 4.
        /// </summary>
        private void deleteRow(int rowNumber)
        {
            ParentBillingControl.ModificationsPending = true;
            BillItem item = new BillItem(0);
            // Read before the shift, because the shift overwrites this row's values; the result
            // goes to ItemDeleted.
            ReadItemFromRow(item, rowNumber);

            bool raiseEvents = LayoutPanel.Visible;
            if (raiseEvents)
                LayoutChanging(this, null);

            int lastRow = LayoutPanel.RowCount;
            int rows = LayoutPanel.RowCount;
            BillItem temp = new BillItem(0);
            //the next row down is the one to be pulled up. the fields to be pulled are
            //getting the values of each
            for (int a = rowNumber + 1; a < rows; a++)
            {
                // The redisplay also renumbers the ordinal column, since DisplayItem writes the
                // target row number.
                temp = new BillItem(0);
                ReadItemFromRow(temp, a);
                DisplayItem(temp, a - 1);
            }

            //remove the last row
            for (int a = 0; a < LayoutPanel.ColumnCount; a++)
            {
                LayoutPanel.Controls.Remove(LayoutPanel.GetControlFromPosition(a, lastRow - 1));
            }
            // Removing the style together with the row keeps RowStyles.Count equal to RowCount,
            // which AddRow depends on.
            LayoutPanel.RowStyles.RemoveAt(lastRow - 1);
            --(LayoutPanel.RowCount);

            if (raiseEvents)
                LayoutChanged(this, null);

            if (ItemsModified != null)
                ItemsModified(this, null);

            if (ItemDeleted != null)
                ItemDeleted(item);
        }

        /// <summary>
        /// Removes the controls of every item row but keeps the header labels in row 0. The grid is
        /// reset to a single header row with the configured header height.
        /// </summary>
        public void ClearRows()
        {
            bool raiseEvents = LayoutPanel.Visible;
			bool oldValidity = loadingItems;
			loadingItems = false;
			if (raiseEvents)
                LayoutChanging(this, null);

            // Starts at 1 so that the header labels stay in place.
            for (int i = 1; i < LayoutPanel.RowCount; i++)
            {
                for (int j = 0; j < LayoutPanel.ColumnCount; j++)
                {
                    LayoutPanel.Controls.Remove(LayoutPanel.GetControlFromPosition(j, i));
                }
            }
            LayoutPanel.RowCount = 1;
            LayoutPanel.RowStyles.Clear();
            // After Clear, the header style is re-added as index 0, which restores the
            // one-style-per-row invariant.
            int index = LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, ConfigOptions.ColumnHeadersHeight));
			loadingItems = oldValidity;
            if (raiseEvents)
                LayoutChanged(this, null);
        }

        /// <summary>
        /// Writes an item's values into an existing row and then recalculates that row.
        /// Recalculation is suppressed while the fields are set. When quantity and unit price are
        /// both shown, the displayed total is recomputed from them and replaces the text taken from
        /// item.Amount.
        /// </summary>
        public void DisplayItem(BillItem item, int rowNo)
        {
            bool tempValidity = loadingItems;
            loadingItems = false;

            // The ID and code ride along in control Tags so ReadItemFromRow can recover them even
            // when the code column is hidden.
            LayoutPanel.GetControlFromPosition(descColumn, rowNo).Tag = item.ID;
            LayoutPanel.GetControlFromPosition(totalPriceColumn, rowNo).Tag = item.Code;

            if (ordinalColumn != -1)
            {
                // Row 0 is the header, so the ordinals shown to the user start at 1.
                SetCellText(rowNo, ordinalColumn, rowNo.ToString());
            }
			if (codeColumn != -1)
			{
				SetCellText(rowNo, codeColumn, item.Code);
			}
			SetCellText(rowNo, descColumn, item.Description);
            if (unitColumn != -1)
            {
                SetCellText(rowNo, unitColumn, item.UnitName);
            }
            if (quantityColumn != -1)
            {
                SetCellText(rowNo, quantityColumn, item.Quantity.ToString());
            }
            if (unitPriceColumn != -1)
            {
                SetCellText(rowNo, unitPriceColumn, item.UnitPrice.ToString(DecimalFormat));
            }
            SetCellText(rowNo, totalPriceColumn, item.Amount.ToString(DecimalFormat));


            if (vatColumn != -1)
            {
                SetCellText(rowNo, vatColumn, item.VatPercent.ToString());
            }
            if (priceVatColumn != -1)
            {
                SetCellText(rowNo, priceVatColumn, item.AmountPlusVat.ToString(DecimalFormat));
            }
            // The cast assumes this column holds the button created by AddRow; the null check
            // covers a missing control.
            Button ctrl = (Button)LayoutPanel.GetControlFromPosition(discountedPriceButtonColumn, rowNo);
            if (ctrl != null)
            {
                ctrl.Tag = item;
                ctrl.Visible = item.DiscountedPrice != null;
            }
            // Recalculated once at the end. For example, quantity 3 and unit price 2.5 give a
            // total of 7.5, and with VAT 20 the price-with-VAT becomes 9.
            calculateColumnRowValue(rowNo);
			loadingItems = tempValidity;
        }

        /// <summary>
        /// Reverses DisplayItem. Shown columns are read from their cells, and hidden ones are
        /// filled with defaults or derived values so the item is always complete.
        /// </summary>
        public void ReadItemFromRow(BillItem item, int rowNo)
        {

            Control ctrl = LayoutPanel.GetControlFromPosition(descColumn, rowNo);
            try
            {
                // Unboxing a null Tag to int throws NullReferenceException, which is mapped to ID
                // 0.
                item.ID = (int)ctrl.Tag;
            }
            catch (NullReferenceException)
            {
                item.ID = 0;
            }
            if (codeColumn != -1)
            {
                item.Code = GetCellText(rowNo, codeColumn);
            }
            else
            {
                // Without a code column, the code comes back from the total-price Tag that
                // DisplayItem stored.
                ctrl = LayoutPanel.GetControlFromPosition(totalPriceColumn, rowNo);
                try
                {
                    item.Code = (string)ctrl.Tag;
                }
                catch (NullReferenceException)
                {
                    item.Code = null;
                }
            }
            item.Description = GetCellText(rowNo, descColumn);
            item.Amount = GetCellDouble(rowNo, totalPriceColumn);
            // Discounted-price data is copied from the item kept in the button's Tag. A missing
            // control or a null Tag leaves both values null.
            ctrl = LayoutPanel.GetControlFromPosition(discountedPriceButtonColumn, rowNo);
            try
            {
                BillItem tempItem = (BillItem)ctrl.Tag;
                item.DiscountedPrice = tempItem.DiscountedPrice;
                item.DiscountedPriceCompany = tempItem.DiscountedPriceCompany;
            }
            catch (NullReferenceException)
            {
                item.DiscountedPrice = null;
                item.DiscountedPriceCompany = null;
            }

            if (unitColumn != -1)
            {
                item.UnitName = GetCellText(rowNo, unitColumn);
            }
            else
            {
                item.UnitName = "";
            }
            if (quantityColumn != -1)
            {
                item.Quantity = GetCellDouble(rowNo, quantityColumn);
            }
            else
            {
                // A hidden quantity counts as one unit.
                item.Quantity = 1;
            }
            if (unitPriceColumn != -1)
            {
                item.UnitPrice = GetCellDouble(rowNo, unitPriceColumn);
            }
            else if(item.Quantity != 0)
            {
                // Derived from the total, for example amount 10 and quantity 4 give a unit price
                // of 2.5. A zero quantity falls through to 0 so there is no division by zero.
                item.UnitPrice = item.Amount / item.Quantity;
            }
            else
            {
                item.UnitPrice = 0;
            }
            if (vatColumn != -1)
            {
                item.VatPercent = GetCellDouble(rowNo, vatColumn);
            }
            else
            {
                item.VatPercent = 0;
            }
            if (priceVatColumn != -1)
            {
                item.AmountPlusVat = GetCellDouble(rowNo, priceVatColumn);
            }
            else
            {
                // Derived when the price-with-VAT column is hidden, for example amount 100 at 20
                // percent gives 120.
                item.AmountPlusVat = item.Amount * (1 + item.VatPercent / 100);
            }
        }

        /// <summary>
        /// Replaces every row with the list's items in list order. Layout is suspended around the
        /// rebuild so the panel is laid out once.
        /// </summary>
        internal void LoadItems(List<BillItem> list)
        {
            LayoutPanel.SuspendLayout();
            this.ClearRows();
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    AddRow(list[i]);
                }
            }
            LayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Puts focus and selection back on the cell recorded by SaveFocus. Nothing happens if no
        /// cell was recorded or the cell no longer holds a text box, and any exception is
        /// swallowed.
        /// </summary>
        public void RestoreFocus()
        {
            if(focusedControl.X == -1)
                return;
            try
            {
                TextBox c = LayoutPanel.GetControlFromPosition(focusedControl.X, focusedControl.Y) as TextBox;
                if (c == null)
                    return;
                c.Focus();
                c.SelectionStart = cursorPosition;
                c.SelectionLength = cursorLength;
            }
            catch { }

        }
        /// <summary>
        /// Scans the cells row by row and records the first focused text box along with its
        /// selection. If none is focused or the scan throws, the saved position falls back to (-1,
        /// -1).
        /// </summary>
        public void SaveFocus()
        {
            try
            {
                for (int i = 0; i < LayoutPanel.RowCount; i++)
                    for (int j = 0; j < LayoutPanel.ColumnCount; j++)
                    {
                        TextBox ctrl = LayoutPanel.GetControlFromPosition(j, i) as TextBox;
                        if (ctrl != null)
                        {
                            if (ctrl.Focused)
                            {
                                focusedControl.X = j;
                                focusedControl.Y = i;
                                this.cursorPosition = ctrl.SelectionStart;
                                this.cursorLength = ctrl.SelectionLength;
                                return;
                            }
                        }
                    }
            }
            catch { }

            //We want to make sure this is restored becase we use it when showing the textboxes again.
            focusedControl.X = -1;
            focusedControl.Y = -1;
            cursorPosition = 0;
        }

        /// <summary>
        /// Replaces the list's contents with one item per grid row, in row order. Each item is
        /// constructed with mainItemId.
        /// </summary>
        internal void ReadItems(List<BillItem> billItems, int mainItemId)
        {
            
            billItems.Clear();
            BillItem item;

            for (int a = 1; a < LayoutPanel.RowCount; a++)
            {
                item = new BillItem(mainItemId);
                ReadItemFromRow(item, a);
                billItems.Add(item);
            }
        }

        /// <summary>
        /// Sets the widths of all the columns. must be used when swapping columns definitions.
        /// </summary>
        public void ApplyColumnStyles()
        {
            // Styles are added in the same order in which ApplyBill numbered the columns, so each
            // style lands on its column. The first is the 20-pixel delete-button column.
            LayoutPanel.ColumnStyles.Clear();
            int handle = LayoutPanel.ColumnStyles.Add(
                           new ColumnStyle(SizeType.Absolute, 20));

            if (ordinalColumn != -1)
            {
                int ordinal = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[0]));
            }
            if (codeColumn != -1)
            {
                int code = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[1]));
            }
            // The description column takes whatever width the fixed-width columns leave.
            // ColumnWidths[2] is therefore not used.
            LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Percent, 100));

            if (unitColumn != -1)
            {
                int unit = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[3]));
            }
            if (quantityColumn != -1)
            {
                int quant = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[4]));
            }
            if (unitPriceColumn != -1)
            {
                int unitPrice = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[5]));
            }
            int total = LayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[6]));
            // Ends as the width of the rightmost shown amount column: total, then VAT, then price
            // with VAT if present. The summary's amount column then lines up with that column.
            int summaryRowsWidth = ConfigOptions.ColumnWidths[6];

            if (vatColumn != -1)
            {
                int vat = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[7]));
                summaryRowsWidth = ConfigOptions.ColumnWidths[7];
            }
            if (priceVatColumn != -1)
            {
                int priceVat = LayoutPanel.ColumnStyles.Add(
                    new ColumnStyle(SizeType.Absolute, ConfigOptions.ColumnWidths[8]));
                summaryRowsWidth = ConfigOptions.ColumnWidths[8];
            }
            // Fixed width for the discounted-price button column, matched by the 20-pixel last
            // column of both summary panels.
            int staticColumn = LayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 20));


            //this stuff is for the summaryRows too.
            this.summaryPanel.ColumnStyles.Clear();
            // Three columns: a filling column, the amount column, and the 20-pixel spacer.
            this.summaryPanel.ColumnCount = 0x3;
            int indx1 = this.summaryPanel.ColumnStyles.Add(
               new ColumnStyle(SizeType.Percent, 100));
            int indx2 = this.summaryPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, summaryRowsWidth));
            int indx3 = this.summaryPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 20));

            this.summaryRows.ColumnStyles.Clear();
            // Four columns: two halves share the free width, followed by the amount column and the
            // spacer.
            this.summaryRows.ColumnCount = 0x4;

            int summaryIndx1 = this.summaryRows.ColumnStyles.Add(
               new ColumnStyle(SizeType.Percent, 50));
            int summaryIndx2 = this.summaryRows.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 50));
            int summaryIndx3 = this.summaryRows.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, summaryRowsWidth));
            int indx4 = this.summaryRows.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 20));
        }

        /// <summary>
        /// Rebuilds the header row from ParentBillingControl.BillColumnsToShow. All item rows are
        /// dropped and every shown column gets the next index. For example, with only Code and Vat
        /// flagged, the indices are delete 0, code 1, description 2, total 3, VAT 4 and button 5,
        /// giving ColumnCount 6.
        /// </summary>
        public override void ApplyBill(Bill biller)
        {
            bool raiseEvents = LayoutPanel.Visible;
            if (raiseEvents)
                LayoutChanging(this, null);

            // Removes every control, item rows included, which is why RowCount and RowStyles are
            // reset to the single header row below.
            LayoutPanel.Controls.Clear();

            if (ConfigOptions.DrawItemsGrid)
            {
                LayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            }
            else
            {
                LayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            }

            LayoutPanel.RowCount = 1;
            LayoutPanel.RowStyles.Clear();
            LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, ConfigOptions.ColumnHeadersHeight));
            LayoutPanel.ColumnCount = 1;
            int column = 0;
            // discountedPriceButtonColumn is not part of this reset; it is always reassigned at
            // the end.
            priceVatColumn = vatColumn = totalPriceColumn = unitPriceColumn = quantityColumn =
                unitColumn = descColumn = codeColumn = ordinalColumn = -1;
            //this is the header label
            Label temp = createLabel(ResourceStrings.GetString(34422));
            LayoutPanel.Controls.Add(temp, column++, 0);

            // A non-zero result of the flag mask converts to true, so the column is shown.
            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Ordinal))
            {
                ordinalColumn = column;
                temp = createLabel(ConfigOptions.ColumnStrings[0]);
                LayoutPanel.ColumnCount++;
                LayoutPanel.Controls.Add(temp, column++, 0);
            }
            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Code))
            {
                codeColumn = column;
                temp = createLabel(ConfigOptions.ColumnStrings[1]);
                LayoutPanel.ColumnCount++;
                LayoutPanel.Controls.Add(temp, column++, 0);
            }
            // Description and total price get a column regardless of the flags.
            descColumn = column;
            LayoutPanel.ColumnCount++;
            temp = createLabel(ConfigOptions.ColumnStrings[2]);
            LayoutPanel.Controls.Add(temp, column++, 0);
            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.UnitName))
            {
                unitColumn = column;
                LayoutPanel.ColumnCount++;
                temp = createLabel(ConfigOptions.ColumnStrings[3]);
                LayoutPanel.Controls.Add(temp, column++, 0);
            }
            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Quantity))
            {
                quantityColumn = column;
                LayoutPanel.ColumnCount++;
                temp = createLabel(ConfigOptions.ColumnStrings[4]);
                LayoutPanel.Controls.Add(temp, column++, 0);
            }
            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.UnitPrice))
            {
                unitPriceColumn = column;
                LayoutPanel.ColumnCount++;
                temp = createLabel(ConfigOptions.ColumnStrings[5]);
                LayoutPanel.Controls.Add(temp, column++, 0);
            }
            totalPriceColumn = column;
            LayoutPanel.ColumnCount++;
            temp = createLabel(ConfigOptions.ColumnStrings[6]);
            LayoutPanel.Controls.Add(temp, column++, 0);

            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Vat))
            {
                vatColumn = column;
				LayoutPanel.ColumnCount++;
                temp = createLabel(ConfigOptions.ColumnStrings[7]);
                LayoutPanel.Controls.Add(temp, column++, 0);
            }
            if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.AmountPlusVat))
            {
                priceVatColumn = column;
	            LayoutPanel.ColumnCount++;
                temp = createLabel(ConfigOptions.ColumnStrings[8]);
                LayoutPanel.Controls.Add(temp, column++, 0);
            }          
            
            discountedPriceButtonColumn = column;
	        LayoutPanel.ColumnCount++;
            temp = createLabel(ResourceStrings.GetString(36975));
            discountedPriceButtonColumn = column;
            LayoutPanel.Controls.Add(temp, column++, 0);
            // Column widths depend on the indices just assigned, so the styles are applied last.
            ApplyColumnStyles();
            if (raiseEvents)
                LayoutChanged(this, null);
        }

        /// <summary>
        /// Returns a column header label with the specified text and standard settings
        /// </summary>
        /// <param name="columnName">The column's visible name</param>
        /// <returns>The new label that can be placed in the items control</returns>
        private Label createLabel(string columnName)
        {
            return new Label()
            {
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Font = ConfigOptions.ColumnHeadersFont,
                Anchor = System.Windows.Forms.AnchorStyles.None,
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                Text = columnName
            };
        }

        /// <summary>
        /// Recomputes a row's derived amounts. With quantity and unit price shown, the total is
        /// their product and is written to the total cell; otherwise the total cell is read. With
        /// both VAT columns shown, price with VAT is total × (1 + VAT/100). For example, 2 × 15 =
        /// 30, and at 10 percent that becomes 33.
        /// </summary>
        private void calculateColumnRowValue(int rowNo)
        {
            double amount = 0;// initially a price of 0 when no data is available
            if (unitPriceColumn != -1 && quantityColumn != -1)
            {
                double unitPrice = GetCellDouble(rowNo, unitPriceColumn);
                amount = GetCellDouble(rowNo, quantityColumn) * unitPrice;
                bool price = SetCellDouble(rowNo, totalPriceColumn, amount);
            }
            else
            {
                amount = GetCellDouble(rowNo, totalPriceColumn);
            }
            //this is always, it's independent of edit mode.
            if (vatColumn != -1 && priceVatColumn != -1)
            {
                double vatPrcnt = GetCellDouble(rowNo, vatColumn); 
                amount *= (1 + vatPrcnt / 100);
                SetCellDouble(rowNo, priceVatColumn, amount);
            }

        }

        /// <summary>
        /// Recalculates every item row, skipping the header row 0.
        /// </summary>
        internal void RecalculateAllRows()
        {
            for (int i = 1; i < this.LayoutPanel.RowCount; i++)
            {
                calculateColumnRowValue(i);           
            }
        }

        #region UX handlers
        /// <summary>
        /// Shows the discounted-price name of the button's item in a tooltip, with maximal delays
        /// so it stays up. Any failure, such as a button without an item Tag, shows a message box
        /// instead.
        /// </summary>
        private void viewStaticInfo(object btnsender, EventArgs e)
        {
            try
            {
                ToolTip t = new ToolTip();
                Button b = btnsender as Button;
                BillItem temp = (BillItem)b.Tag;
                string discountedPriceName = temp.DiscountedPriceName;
                t.IsBalloon = false;
                t.AutomaticDelay = Int32.MaxValue;
                t.AutoPopDelay = Int32.MaxValue;
                t.ToolTipTitle = ResourceStrings.GetString(36978);
                t.Show(discountedPriceName, b);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(ResourceStrings.GetString(37001));
            }
        }

        /// <summary>
        /// The row is taken from the cell position of the clicked delete button.
        /// </summary>
        private void handleClick(Object sender, EventArgs eventArgs)
        {
            TableLayoutPanelCellPosition pos = LayoutPanel.GetCellPosition(sender as Control);
            deleteRow(pos.Row);
        }

        private void changesToModel(object sender, EventArgs e)
        {
            ParentBillingControl.ModificationsPending = true;
        }

        /// <summary>
        /// Text ending with resource string 5310 is ignored. Otherwise the sender's row is
        /// recalculated, but only while loadingItems is true and a derived column exists.
        /// ItemsModified is raised even during DisplayItem, and the static guard blocks re-entry
        /// when a handler changes grid text again.
        /// </summary>
        private void handleAmountOrVatChanged(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                if (((TextBox)sender).Text.EndsWith(ResourceStrings.GetString(5310)))
                    return;
            }
            if (loadingItems)
            {
                if (unitPriceColumn != -1 || priceVatColumn != -1)
                {
                    TableLayoutPanelCellPosition pos = LayoutPanel.GetCellPosition(sender as Control);
                    calculateColumnRowValue(pos.Row);
                }
            }
            if (ItemsModified != null && eventFired == false)
            {
                eventFired = true;
                ItemsModified(this, null);
                eventFired = false;
            }
        }

        /// <summary>
        /// Normalizes an amount when the user leaves the box. The text is parsed with the current
        /// culture and rewritten in DecimalFormat, which fires the TextChanged handlers again. Text
        /// that is empty or fails to parse becomes 0.
        /// </summary>
        private void handleLeaveAmount(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (temp == null)
                return;

            double db;
            try
            {
                string cpy = temp.Text;
                //an initial . or , is read as the decimal separator
                if (cpy[0] == '.' || cpy[0] == ',')
                    cpy = "0" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + cpy.Substring(1);


                // For example, ".5" in a culture whose separator is a comma becomes "0,5" and
                // parses as 0.5.
                db = double.Parse(cpy);
            }
            catch
            {
                db = 0;
            }
            temp.Text = db.ToString(DecimalFormat);
        }
        #endregion
    }
}
