/*
 * Builds and keeps up the totals grid shown under a bill, reading its figures from the separate
 * bill item grid. ApplyBill rebuilds the grid as a fixed first total in row 0 plus one row per
 * TotalRow, each with a label in column 1 and a value box in column 2, and lays an end-notes
 * heading over column 0. RecalculateTotals then writes the item-grid sum into row 0 and evaluates
 * each TotalRow in list order. Sums come from TextBoxes at column positions derived from the
 * visible-column flags. Typing into an editable total stores its CustomValue and re-evaluates
 * every total row below it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.RichEditorControls;

namespace BillPrinting
{
	internal class BillTotalsView : BillingSheetBase
	{
		/// <summary>
		/// Cleared while HandleTotalValueInput rewrites a box's text itself, so the TextChanged
		/// raised by that write returns at once instead of re-entering the handler.
		/// </summary>
		private bool acceptTotalInput = true;

		/// <summary>
		/// The bill item grid whose cells are summed; row 0 of it is skipped by every sum.
		/// </summary>
		private TableLayoutPanel billGridTableLayoutPanel;
		/// <summary>
		/// Only its cell border style is touched, kept in step with the totals grid in ApplyBill.
		/// </summary>
		private TableLayoutPanel endNotesControlHost;

		public BillTotalsView(TableLayoutPanel totalsGridTableLayoutPanel, BillConfigurationOptions options, TableLayoutPanel billGridTableLayoutPanel, TableLayoutPanel endNotesControlHost)
			: base(totalsGridTableLayoutPanel, options)
		{
			this.billGridTableLayoutPanel = billGridTableLayoutPanel;
			this.endNotesControlHost = endNotesControlHost;
		}

		private void AddTotalsRow(TotalRow row)
		{
			Label totalNameLabel = new Label();
			totalNameLabel.BackColor = Color.Transparent;
			totalNameLabel.Font = ConfigOptions.TotalsLabelFont;
			totalNameLabel.Dock = DockStyle.Fill;
			totalNameLabel.AutoSize = true;
			totalNameLabel.TextAlign = ContentAlignment.MiddleLeft;

			TextBox totalValueBox = new TextBox();
			totalValueBox.ReadOnly = true;
			totalValueBox.BorderStyle = ConfigOptions.TextBoxBorder;
			totalValueBox.Dock = DockStyle.Fill;
			totalValueBox.TextAlign = HorizontalAlignment.Right;
			totalNameLabel.Anchor = AnchorStyles.Left;
			// The TotalRow in Tag lets the input handler and the propagation loop get from a value
			// box back to its total; for the fixed first total it is null.
			totalValueBox.Tag = totalNameLabel.Tag = row;

			// Special case : Show one single total line
			if (row == null)
			{
				// The fixed first total takes row 0, which ApplyBill has already created, so no
				// row is added here.
				totalNameLabel.Text = ParentBillingControl.FirstTotalString;
				LayoutPanel.Controls.Add(totalNameLabel, 1, 0);
				LayoutPanel.Controls.Add(totalValueBox, 2, 0);
			}
			else
			{
				LayoutPanel.RowCount++;
				LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, (float)DefaultCellHeight));
				totalNameLabel.Text = row.Name;
				LayoutPanel.Controls.Add(totalNameLabel, 1, row.Index);

				// RULE: Only Total with CustomValue is user-editable
				if (row.OperationToPerform == Operation.None)
				{
					// Only totals with Operation.None get an editable box starting at zero; every
					// other box stays read-only and is filled by UpdateTotal.
					totalValueBox.Text = 0.ToString("N2");
					totalValueBox.ReadOnly = false;
					totalValueBox.TextChanged += new EventHandler(totalValueBox_TextChanged);
				}


				LayoutPanel.Controls.Add(totalValueBox, 2, row.Index);

			}
		}

		private void HandleTotalValueInput(object sender)
		{
			if (!acceptTotalInput)
				return;

			TextBox tb = (TextBox)sender;

			double value = 0.0;
			// Set before parsing, so an invalid entry that gets reset to zero also marks the bill
			// as modified.
			ParentBillingControl.ModificationsPending = true;

			// RULE: User typed an invalid number.
			if (!double.TryParse(tb.Text, out value))
			{
				acceptTotalInput = false;
				// A failed TryParse leaves value at 0, so the box is reset to zero in N2 format.
				tb.Text = value.ToString("N2");
				acceptTotalInput = true;
			}
			else
			{
				TotalRow original = (TotalRow)tb.Tag;
				int row = original.Index;
				original.CustomValue = value;

				// RULE: propagate change to all totals below it
				int unloadedTotalRows = 1;
				// Walks column 2 downward from the edited row and stops at the first empty cell.
				// Example: editing row 2 with totals in rows 3 and 4 updates row 3, then row 4,
				// and stops when row 5 returns null.
				Control totalValueControl = LayoutPanel.GetControlFromPosition(2, row + unloadedTotalRows);
				while (totalValueControl != null)
				{
					UpdateTotal(totalValueControl.Tag as TotalRow);
					unloadedTotalRows++;
					totalValueControl = LayoutPanel.GetControlFromPosition(2, row + unloadedTotalRows);
				}
			}
		}

		private double GetFirstTotalValue()
		{
			// When FirstTotalByAmount is false, the first total is the sum of the amount-plus-VAT
			// column; otherwise it is the plain amount column.
			if (!ParentBillingControl.FirstTotalByAmount)
				return getGridColumnTotals(BillColumnNames.AmountPlusVat);
			else
				return getGridColumnTotals(BillColumnNames.Amount);
		}

		private double getGridColumnTotals(BillColumnNames colName)
		{
			int cellIndex = GridColumnIndex(colName);

			switch (colName)
			{
				case BillColumnNames.Quantity:
					return SumGridColumn(cellIndex);
				case BillColumnNames.UnitPrice:
					// Unit price is divided by the bill grid's RowCount rather than summed.
					return SumGridColumn(cellIndex) / billGridTableLayoutPanel.RowCount ;
				case BillColumnNames.Amount:
					return SumGridColumn(cellIndex);
				case BillColumnNames.Vat:
					// VAT is worked out row by row from amount and percentage instead of being
					// read as a column sum.
					return SumVatGridColumn();
				case BillColumnNames.AmountPlusVat:
					return SumGridColumn(cellIndex);
				default:
					return billGridTableLayoutPanel.RowCount;
			}
		}

		private double SumVatGridColumn()
		{
			// With the VAT column hidden there are no percentages to read, so the VAT total is
			// zero.
			if (!Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Vat))
				return 0.0;

			int colValue = GridColumnIndex(BillColumnNames.Vat);
			// GridColumnIndex always puts Amount immediately before a shown Vat column, so the
			// amount sits one column to the left. Example: amount 200 with percentage 21 adds 42.
			int colAmount = colValue - 1;
			double result = 0.0;
			for (int i = 1; i < billGridTableLayoutPanel.RowCount; i++ )
			{
				TextBox cellValue = billGridTableLayoutPanel.GetControlFromPosition(colAmount, i) as TextBox;
				TextBox cellPercentage = billGridTableLayoutPanel.GetControlFromPosition(colValue, i) as TextBox;
				
				// No code... no totals
				if (cellValue == null || cellPercentage == null)
					continue;

				// A cell whose text does not parse is swallowed and adds nothing, so one bad row
				// does not stop the sum.
				try
				{
					double amount = double.Parse(cellValue.Text, NumberParseStyles);
					double ivaPercentage = double.Parse(cellPercentage.Text, NumberParseStyles);
					double vat = amount * (ivaPercentage / 100.0);
					result += vat;
				}
				catch
				{
				}
			}
			return result;

		}

		private double SumGridColumn(int gridControlColumnIdx)
		{
			double result = 0.0;
			for (int i = 1; i < billGridTableLayoutPanel.RowCount; i++)
			{
				TextBox columnValue = billGridTableLayoutPanel.GetControlFromPosition(gridControlColumnIdx, i) as TextBox;

				// No code... no totals
				if (columnValue == null)
					continue;

				try
				{
					// Unparsable text is caught below and that row adds nothing.
					result += double.Parse(columnValue.Text, NumberParseStyles);
				}
				catch
				{
				}

			}

			return result;
		}

		private int GridColumnIndex(BillColumnNames cName)
		{
			// Column 0 holds the Id, and each optional column advances the index only when its
			// flag is set. Example: with only Ordinal and Quantity shown, Ordinal is 1,
			// Description 2, Quantity 3 and Amount 4.
			int billColIdx = 0;
			billColIdx++; //Id column
			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Ordinal))
			{
				if (cName == BillColumnNames.Ordinal)
					return billColIdx;
				billColIdx++;
			}
			// CODE
			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Code))
			{
				if (cName == BillColumnNames.Code)
					return billColIdx;
				billColIdx++;
			}

			if (cName == BillColumnNames.Description)
				return billColIdx;
			billColIdx++;

			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.UnitName))
			{
				if (cName == BillColumnNames.UnitName)
					return (int)billColIdx;
				billColIdx++;
			}

			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Quantity))
			{
				if (cName == BillColumnNames.Quantity)
					return (int)billColIdx;
				billColIdx++;
			}

			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.UnitPrice))
			{
				if (cName == BillColumnNames.UnitPrice)
					return (int)billColIdx;
				billColIdx++;
			}

			int amountIdx = billColIdx;
			if (cName == BillColumnNames.Amount)
				return amountIdx;
			billColIdx++;

			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Vat))
			{
				if (cName == BillColumnNames.Vat)
					return (int)billColIdx;
				billColIdx++;
			}

			// The amount-plus-VAT column is tied to the same Vat flag.
			if (Convert.ToBoolean(ParentBillingControl.BillColumnsToShow & BillColumnFlags.Vat))
			{
				if (cName == BillColumnNames.AmountPlusVat)
					return (int)billColIdx;
				billColIdx++;
			}

			// A name whose column is hidden falls back to the Amount column.
			return amountIdx;
		}

		void UpdateTotal(TotalRow total)
		{
			double firstValue, secondValue;

			// Get first operand
			if (total.FirstOperandRowIndex != -1)
				firstValue = GetCellDouble(total.FirstOperandRowIndex, 2);
			else
				firstValue = total.CustomValue;

			// Get second operand
			if (total.SecondOperandRowIndex != -1)
				secondValue = GetCellDouble(total.SecondOperandRowIndex, 2);
			else
				secondValue = total.CustomValue;

			// Perform operation 
			double result = 0.0;
			switch (total.OperationToPerform)
			{
				// These operations ignore both operands and take the sum straight from the item
				// grid.
				case Operation.ShowTotalVAT:
					result = getGridColumnTotals(BillColumnNames.Vat);
					break;
				case Operation.ShowTotalAmount:
					result = getGridColumnTotals(BillColumnNames.Amount);
					break;
				case Operation.ShowTotalAmountPlusVat:
					result = getGridColumnTotals(BillColumnNames.AmountPlusVat);
					break;
				default:
					result = total.PerformSimpleOperation(firstValue, secondValue);
					break;
			}

			// Commit result to the grid
			bool success = SetCellDouble(total.Index, 2, result);
		}

		internal void RecalculateTotals(List<TotalRow> totalRows)
		{
			double first = this.GetFirstTotalValue();
			// Row 0 is written first because later totals may use it as an operand.
			bool success = SetCellDouble(0, 2, first);
			foreach (TotalRow total in totalRows)
			{
				UpdateTotal(total);
			}
		}

		public override void ApplyBill(Bill bill)
		{
			// An existing end-notes heading is taken out before Controls.Clear so the same
			// instance can be put back after the rows are rebuilt.
			PageHeading endNotes = this.LayoutPanel.GetControlFromPosition(0, 0) as PageHeading;
			if (endNotes == null)
			{
				endNotes = new PageHeading();
				endNotes.Dock = DockStyle.Fill;
				endNotes.BorderStyle = BorderStyle.FixedSingle;
			}
			else
			{
				this.LayoutPanel.Controls.Remove(endNotes);
			}

			LayoutPanel.Controls.Clear();
			if (ConfigOptions.DrawTotalsGrid)
			{
				this.LayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
				this.endNotesControlHost.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single; 
			}
			else
			{
				this.LayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
				this.endNotesControlHost.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
			}

			LayoutPanel.RowStyles.Clear();
			// Resets the grid to the single row used by the fixed first total.
			LayoutPanel.RowCount = 1;
			LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, (float)DefaultCellHeight));

			AddTotalsRow(null);

			if (bill != null)
				foreach (TotalRow row in bill.TotalRows)
					AddTotalsRow(row);


			// Leave endnotes at a fixed position, making them span all current rows of the totals grid
			LayoutPanel.Controls.Add(endNotes, 0, 0);
			// Set after all rows are added so the heading spans every total row.
			LayoutPanel.SetRowSpan(endNotes, LayoutPanel.RowCount);
			endNotes.Visible = ConfigOptions.ShowEndNotes;

		}

		internal void ApplyFormatting()
		{
			// Reformats column 2 of every row, the fixed first total included.
			for (int i = 0; i < LayoutPanel.RowCount; i++)
				SetCellText(i, 2, DecimalFormat);
		}

		internal double GetFirstValue()
		{
			return GetCellDouble(0, 2);
		}

		internal double GetLastValue()
		{
			// The last row holds the final total in the chain.
			return GetCellDouble(LayoutPanel.RowCount - 1, 2);
		}

		void totalValueBox_TextChanged(object sender, EventArgs e)
		{
			HandleTotalValueInput(sender);
		}
	}
}
