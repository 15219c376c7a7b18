/*
 * Copies the state of the billing options panel's controls into billOptions in one pass, one
 * control per setting. Fonts and text colours come from the preview buttons' Font and ForeColor,
 * and fill colours come from BackColor. Flags come from check boxes and radio buttons, labels and
 * preset names from text and combo boxes, and numbers from numeric up-downs or parsed text. When
 * text does not parse as an integer, the code either falls back to a default or keeps the previous
 * value, depending on the field.
 */
namespace Brividor.Billing.BillingControlLibrary {
    
    public partial class BillingOptionsPanel : System.Windows.Forms.UserControl {
        
        /// <summary>
        /// Reads the controls and assigns each setting to billOptions without changing any control.
        /// </summary>
        private void ApplyOptionsFromControls() {
            // The header button doubles as a preview: its Font and ForeColor are the chosen header
            // font and colour.
            this.billOptions.ColumnHeadersFont = this.columnHeadersButton.Font;
            this.billOptions.ColumnHeadersColour = this.columnHeadersButton.ForeColor;
            try {
                // Any failure to parse, such as empty, non-numeric or out-of-range text, resets
                // the height to 20, so "abc" gives 20 while "28" gives 28.
                this.billOptions.ColumnHeadersHeight = int.Parse(this.columnHeadersHeightBox.Text);
            }
            catch {
                this.billOptions.ColumnHeadersHeight = 20;
            }

            // Cleared first so that unticked columns drop out; each ticked box then ORs in its
            // flag, so ticking only Ordinal and Quantity gives Ordinal | Quantity.
            this.billOptions.BillColumnsToPrint = 0;
            if (this.printOrdinalCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Ordinal;
            }
            if (this.printCodeCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Code;
            }
            if (this.printUnitNameCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.UnitName;
            }
            if (this.printQuantityCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Quantity;
            }
            if (this.printUnitPriceCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.UnitPrice;
            }
            if (this.printVatCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Vat;
            }
            if (this.printAmountPlusVatCheck.Checked) {
                this.billOptions.BillColumnsToPrint = this.billOptions.BillColumnsToPrint | Brividor.Billing.BillingControlLibrary.BillColumnFlags.AmountPlusVat;
            }
            // The on-screen set is built the same way but separately from the printed set, so a
            // column can be shown and not printed, or printed and not shown.
            this.billOptions.BillColumnsToShow = 0;
            if (this.showOrdinalCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Ordinal;
            }
            if (this.showCodeCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Code;
            }
            if (this.showUnitNameCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.UnitName;
            }
            if (this.showQuantityCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Quantity;
            }
            if (this.showUnitPriceCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.UnitPrice;
            }
            if (this.showVatCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.Vat;
            }
            if (this.showAmountPlusVatCheck.Checked) {
                this.billOptions.BillColumnsToShow = this.billOptions.BillColumnsToShow | Brividor.Billing.BillingControlLibrary.BillColumnFlags.AmountPlusVat;
            }
            // Titles are copied as typed, empty ones included.
            this.billOptions.ColumnStrings[0] = this.columnTitleBox0.Text;
            this.billOptions.ColumnStrings[1] = this.columnTitleBox1.Text;
            this.billOptions.ColumnStrings[2] = this.columnTitleBox2.Text;
            this.billOptions.ColumnStrings[3] = this.columnTitleBox3.Text;
            this.billOptions.ColumnStrings[4] = this.columnTitleBox4.Text;
            this.billOptions.ColumnStrings[5] = this.columnTitleBox5.Text;
            this.billOptions.ColumnStrings[6] = this.columnTitleBox6.Text;
            this.billOptions.ColumnStrings[7] = this.columnTitleBox7.Text;
            this.billOptions.ColumnStrings[8] = this.columnTitleBox8.Text;
            try {
                // Unlike the header height, a width that fails to parse is skipped and the
                // previous width is kept, so blank text leaves the old value in place.
                this.billOptions.ColumnWidths[0] = int.Parse(this.columnWidthBox0.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[1] = int.Parse(this.columnWidthBox1.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[3] = int.Parse(this.columnWidthBox3.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[4] = int.Parse(this.columnWidthBox4.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[5] = int.Parse(this.columnWidthBox5.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[6] = int.Parse(this.columnWidthBox6.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[7] = int.Parse(this.columnWidthBox7.Text);
            }
            catch {
            }
            try {
                this.billOptions.ColumnWidths[8] = int.Parse(this.columnWidthBox8.Text);
            }
            catch {
            }
            try {
                // Row height follows the same rule: bad text keeps the previous value.
                this.billOptions.RowHeight = int.Parse(this.rowHeightBox.Text);
            }
            catch {
            }
            this.billOptions.RowFont = this.button9.Font;
            this.billOptions.RowColour = this.button9.ForeColor;
            this.billOptions.DrawSeparators = this.drawSeparatorsCheck.Checked;
            // Here the colour comes from BackColor, because this button shows its colour as a fill
            // rather than as text.
            this.billOptions.SeparatorColour = this.separatorColourButton.BackColor;
            this.billOptions.DontPrintZeroAmounts = this.checkBox33.Checked;
            this.billOptions.AddDoctorToBillItemFromTask = this.addDoctorToItemCheck.Checked;
            this.billOptions.AddDoctorNotesToBillItemFromTask = this.addDoctorNotesCheck.Checked;
            this.billOptions.AddDoctorInfoOnNewLine = this.addDoctorInfoNewLineCheck.Checked;
            this.billOptions.ClientInfoFonts[0] = this.button5.Font;
            this.billOptions.ClientInfoFonts[1] = this.clientInfoButton1.Font;
            this.billOptions.ClientInfoFonts[2] = this.button6.Font;
            // Info slots 3 and 4 both take button7's font through one chained assignment, and the
            // label fonts pair slots 0 and 1 and slots 3 and 4 the same way.
            this.billOptions.ClientInfoFonts[3] = this.billOptions.ClientInfoFonts[4] = this.button7.Font;
            this.billOptions.ClientLabelFonts[0] = this.billOptions.ClientLabelFonts[1] = this.button2.Font;
            this.billOptions.ClientLabelFonts[2] = this.button3.Font;
            this.billOptions.ClientLabelFonts[3] = this.billOptions.ClientLabelFonts[4] = this.button4.Font;
            this.billOptions.ClientInfoColours[0] = this.button5.ForeColor;
            this.billOptions.ClientInfoColours[1] = this.clientInfoButton1.ForeColor;
            this.billOptions.ClientInfoColours[2] = this.button6.ForeColor;
            // The colours use the same slot pairing as the fonts above, so paired slots always get
            // the same colour.
            this.billOptions.ClientInfoColours[3] = this.billOptions.ClientInfoColours[4] = this.button7.ForeColor;
            this.billOptions.ClientLabelColours[0] = this.billOptions.ClientLabelColours[1] = this.button2.ForeColor;
            this.billOptions.ClientLabelColours[2] = this.button3.ForeColor;
            this.billOptions.ClientLabelColours[3] = this.billOptions.ClientLabelColours[4] = this.button4.ForeColor;
            // The frame colour is read from the button's fill.
            this.billOptions.ClientFrameColour = this.button18.BackColor;
            this.billOptions.TotalsLabelFont = this.totalsLabelButton.Font;
            this.billOptions.TotalsLabelColour = this.totalsLabelButton.ForeColor;
            // Text holds the selected item's text, or whatever was typed if the box allows typing,
            // and is stored as the preset name.
            this.billOptions.TotalRowsDefaultPresetName = this.totalRowsPresetCombo.Text;
            this.billOptions.StampPresetName = this.stampPresetCombo.Text;
            // NumericUpDown.Value is a decimal, so it is converted to double here and to float for
            // PrintingRatio below.
            this.billOptions.StampMinimumAmount = ((double)(this.numericUpDown3.Value));
            this.billOptions.EstimatePresetName = this.estimatePresetCombo.Text;
            this.billOptions.PrintEndNotes = this.printEndNotesCheck.Checked;
            this.billOptions.NoTaxExemptionsPreset = this.noTaxExemptionsCombo.Text;
            this.billOptions.RecalculateFeesAutomatically = this.recalculateFeesCheck.Checked;
            this.billOptions.CheckForAllBillFields = this.checkAllBillFieldsCheck.Checked;
            this.billOptions.BackgroundColour = this.backgroundColourButton.BackColor;
            this.billOptions.DrawItemsGrid = this.drawItemsGridCheck.Checked;
            this.billOptions.DrawTotalsGrid = this.drawTotalsGridCheck.Checked;
            this.billOptions.ClientBackgroundColour = this.clientBackgroundButton.BackColor;
            this.billOptions.HeadingsBackgroundColour = this.headingsBackgroundButton.BackColor;
            // The selected position is cast straight to the BorderStyle enum, so the combo's items
            // must stay in enum order: None (0), FixedSingle (1), Fixed3D (2).
            this.billOptions.TextBoxBorder = (System.Windows.Forms.BorderStyle)(this.textBoxBorderCombo.SelectedIndex);
            this.billOptions.MultiLineTabs = this.multiLineTabsCheck.Checked;
            this.billOptions.DisableManualBilling = this.disableManualBillingCheck.Checked;
            this.billOptions.BillItemsFromTaskListOnly = this.billItemsFromTaskCheck.Checked;
            this.billOptions.WarnWhenModifying = this.warnWhenModifyingCheck.Checked;
            this.billOptions.ShowTaskNotes = this.showTaskNotesCheck.Checked;
            this.billOptions.DateFont = this.button11.Font;
            this.billOptions.DateColour = this.button11.ForeColor;
            this.billOptions.BillNumberFont = this.billNumberButton.Font;
            this.billOptions.BillNumberColour = this.billNumberButton.ForeColor;
            this.billOptions.PageNumberFont = this.button13.Font;
            this.billOptions.PageNumberColour = this.button13.ForeColor;
            this.billOptions.PrintPageNumber = this.printPageNumberCheck.Checked;
            this.billOptions.BillNumberLabel = this.billNumberLabelBox.Text;
            this.billOptions.BillNumberSuffix = this.billNumberSuffixBox.Text;
            this.billOptions.RefundNumberLabel = this.refundNumberLabelBox.Text;
            this.billOptions.EstimateNumberLabel = this.estimateNumberLabelBox.Text;
            this.billOptions.ClientLabel = this.clientLabelBox.Text;
            this.billOptions.SocietyLabel = this.societyLabelBox.Text;
            this.billOptions.AddressLabel = this.addressLabelBox.Text;
            this.billOptions.TaxID1Label = this.taxId1LabelBox.Text;
            this.billOptions.TaxID2Label = this.taxId2LabelBox.Text;
            this.billOptions.EstimateReferenceOnBill = this.checkBox30.Checked;
            this.billOptions.PrintingRatio = ((float)(this.numericUpDown4.Value));
            this.billOptions.CurrencySymbol = this.currencySymbolBox.Text;
            // Each up-down step counts as 10 units, so X 3 and Y -2 give (30, -20); the int cast
            // drops any fraction first, so 2.7 gives 20.
            this.billOptions.ClientInfoOffset = new System.Drawing.Point(((int)(this.clientInfoOffsetXBox.Value)) * 10, ((int)(this.clientInfoOffsetYBox.Value)) * 10);
            this.billOptions.OffsetTaxID = this.offsetTaxIdCheck.Checked;
            this.billOptions.ExportFullPatientDetails = this.checkBox37.Checked;
            this.billOptions.PrintPaymentMethod = this.printPaymentMethodCheck.Checked;
            this.billOptions.PrintPaid = this.printPaidCheck.Checked;
            this.billOptions.PrintNotPaid = this.printNotPaidCheck.Checked;
            this.billOptions.ShowAndPrintPaymentCode = this.showPaymentCodeCheck.Checked;
            this.billOptions.PrintAdvance = this.printAdvanceCheck.Checked;
            // The int cast truncates the decimal, so 150.9 becomes 150.
            this.billOptions.CashWarningLimit = ((int)(this.cashWarningLimitBox.Value));
            // The combo's position maps by number onto PaymentMethodType, so its items must follow
            // the enum's order; with no selection (-1), the method falls back to the enum's zero
            // value.
            if ((this.comboBox4.SelectedIndex != -1)) {
                this.billOptions.DefaultPaymentMethod = ((Brividor.Billing.PaymentMethodType)(this.comboBox4.SelectedIndex));
            }
            else {
                this.billOptions.DefaultPaymentMethod = 0;
            }
            // Only the right-hand radio is read, so any other choice in its group stores false.
            this.billOptions.PrintPaymentOnRight = this.paymentOnRightRadio.Checked;
            this.billOptions.AllowUnregisteredPatient = this.allowUnregisteredCheck.Checked;
        }
    }
}
