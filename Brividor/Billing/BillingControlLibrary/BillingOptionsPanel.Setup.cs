/*
 * Loads a BillConfigurationOptions object into the billing options panel's controls and handles
 * the panel's font, colour, preset and help buttons. SetupOptionsPanel keeps the options in
 * billOptions, so it must run before EditTotalRowsPresets or OpenFatturaElettronicaExport use that
 * field. Font and colour settings are held on buttons: a button's Font, ForeColor or BackColor
 * stands for the setting, and ChooseFont and ChooseColour change it through the common dialogs.
 * PopulatePresetCombos fills four combo boxes from the same preset list and selects each one's
 * stored preset by name. EditTotalRowsPresets calls it again after the preset list is edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillPrinting;
using Brividor.Billing.BillingControlLibrary;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillingOptionsPanel : UserControl
    {
        public void SetupOptionsPanel(BillConfigurationOptions options)
        {
            // Stored before anything else because the preset and export handlers read billOptions
            // later. The options object is also changed in place below: null client arrays are
            // replaced and a zero PrintingRatio is set to 1.
            billOptions = options;
            // Missing colour arrays get ClientLayout.nRows default (empty) colours, so the indexed
            // reads further down do not fail on null.
            if (options.ClientInfoColours == null)
            {
                options.ClientInfoColours = new Color[ClientLayout.nRows];
            }
            if (options.ClientLabelColours == null)
            {
                options.ClientLabelColours = new Color[ClientLayout.nRows];
            }
            // When the colour array has exactly four entries, the options object is asked to
            // resize its font and colour arrays before they are read by index.
            if (options.ClientInfoColours.Length == 4)
            {
                options.ResizeFontsAndColourArrays();
            }
            columnHeadersButton.Font = options.ColumnHeadersFont;
            columnHeadersButton.ForeColor = options.ColumnHeadersColour;
            columnHeadersHeightBox.Text = options.ColumnHeadersHeight.ToString();
            // Each check box shows one bit of the flags value: the AND leaves that flag or zero,
            // and Convert.ToBoolean turns non-zero into true. For example, if BillColumnsToPrint
            // holds Code and Quantity, only printCodeCheck and printQuantityCheck end up checked
            // among these seven.
            printOrdinalCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.Ordinal);
            printCodeCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.Code);
            printUnitNameCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.UnitName);
            printQuantityCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.Quantity);
            printUnitPriceCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.UnitPrice);
            printVatCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.Vat);
            printAmountPlusVatCheck.Checked = Convert.ToBoolean(options.BillColumnsToPrint & BillColumnFlags.AmountPlusVat);
            showOrdinalCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.Ordinal);
            showCodeCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.Code);
            showUnitNameCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.UnitName);
            showQuantityCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.Quantity);
            showUnitPriceCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.UnitPrice);
            showVatCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.Vat);
            showAmountPlusVatCheck.Checked = Convert.ToBoolean(options.BillColumnsToShow & BillColumnFlags.AmountPlusVat);
            // Indices 0 to 8 are read, so ColumnStrings needs at least nine entries or an
            // IndexOutOfRangeException is thrown. ColumnWidths below has the same requirement.
            columnTitleBox0.Text = options.ColumnStrings[0];
            columnTitleBox1.Text = options.ColumnStrings[1];
            columnTitleBox2.Text = options.ColumnStrings[2];
            columnTitleBox3.Text = options.ColumnStrings[3];
            columnTitleBox4.Text = options.ColumnStrings[4];
            columnTitleBox5.Text = options.ColumnStrings[5];
            columnTitleBox6.Text = options.ColumnStrings[6];
            columnTitleBox7.Text = options.ColumnStrings[7];
            columnTitleBox8.Text = options.ColumnStrings[8];
            columnWidthBox0.Text = options.ColumnWidths[0].ToString();
            columnWidthBox1.Text = options.ColumnWidths[1].ToString();
            columnWidthBox3.Text = options.ColumnWidths[3].ToString();
            columnWidthBox4.Text = options.ColumnWidths[4].ToString();
            columnWidthBox5.Text = options.ColumnWidths[5].ToString();
            columnWidthBox6.Text = options.ColumnWidths[6].ToString();
            columnWidthBox7.Text = options.ColumnWidths[7].ToString();
            columnWidthBox8.Text = options.ColumnWidths[8].ToString();
            rowHeightBox.Text = options.RowHeight.ToString();
            button9.Font = options.RowFont;
            button9.ForeColor = options.RowColour;
            // Colour-only settings are shown as the button's background, with ApplyButtonColour
            // choosing readable text.
            ApplyButtonColour(separatorColourButton, options.SeparatorColour);
            drawSeparatorsCheck.Checked = options.DrawSeparators;
            checkBox33.Checked = options.DontPrintZeroAmounts;
            addDoctorToItemCheck.Checked = options.AddDoctorToBillItemFromTask;
            addDoctorNotesCheck.Checked = options.AddDoctorNotesToBillItemFromTask;
            addDoctorInfoNewLineCheck.Checked = options.AddDoctorInfoOnNewLine;
            // ClientInfoFonts and ClientInfoColours are read at indices 0 to 3 and need at least
            // four entries.
            button5.Font = options.ClientInfoFonts[0];
            clientInfoButton1.Font = options.ClientInfoFonts[1];
            button6.Font = options.ClientInfoFonts[2];
            button7.Font = options.ClientInfoFonts[3];
            button2.Font = options.ClientLabelFonts[0];
            button3.Font = options.ClientLabelFonts[2];
            button4.Font = options.ClientLabelFonts[3];
            button5.ForeColor = options.ClientInfoColours[0];
            clientInfoButton1.ForeColor = options.ClientInfoColours[1];
            button6.ForeColor = options.ClientInfoColours[2];
            button7.ForeColor = options.ClientInfoColours[3];
            button2.ForeColor = options.ClientLabelColours[0];
            button3.ForeColor = options.ClientLabelColours[2];
            button4.ForeColor = options.ClientLabelColours[3];
            ApplyButtonColour(button18, options.ClientFrameColour);
            totalsLabelButton.Font = options.TotalsLabelFont;
            totalsLabelButton.ForeColor = options.TotalsLabelColour;
            // PopulatePresetCombos then clears and refills this combo and selects the item whose
            // name matches the stored preset name.
            totalRowsPresetCombo.Text = options.TotalRowsDefaultPresetName;
            PopulatePresetCombos(options);
            // NumericUpDown throws ArgumentOutOfRangeException if the value lies outside its
            // Minimum and Maximum. The same holds for the other up-down assignments below.
            numericUpDown3.Value = (decimal)options.StampMinimumAmount;
            noTaxExemptionsCombo.Text = options.NoTaxExemptionsPreset;
            recalculateFeesCheck.Checked = options.RecalculateFeesAutomatically;
            checkAllBillFieldsCheck.Checked = options.CheckForAllBillFields;
            printEndNotesCheck.Checked = options.PrintEndNotes;
            ApplyButtonColour(backgroundColourButton, options.BackgroundColour);
            ApplyButtonColour(clientBackgroundButton, options.ClientBackgroundColour);
            ApplyButtonColour(headingsBackgroundButton, options.HeadingsBackgroundColour);
            drawItemsGridCheck.Checked = options.DrawItemsGrid;
            drawTotalsGridCheck.Checked = options.DrawTotalsGrid;
            // The enum's integer value is used as the list position, so it must be less than the
            // combo's item count.
            textBoxBorderCombo.SelectedIndex = (int)options.TextBoxBorder;
            multiLineTabsCheck.Checked = options.MultiLineTabs;
            disableManualBillingCheck.Checked = options.DisableManualBilling;
            billItemsFromTaskCheck.Checked = options.BillItemsFromTaskListOnly;
            warnWhenModifyingCheck.Checked = options.WarnWhenModifying;
            showTaskNotesCheck.Checked = options.ShowTaskNotes;
            button11.Font = options.DateFont;
            button11.ForeColor = options.DateColour;
            billNumberButton.Font = options.BillNumberFont;
            billNumberButton.ForeColor = options.BillNumberColour;
            button13.Font = options.PageNumberFont;
            button13.ForeColor = options.PageNumberColour;
            printPageNumberCheck.Checked = options.PrintPageNumber;
            billNumberLabelBox.Text = options.BillNumberLabel;
            billNumberSuffixBox.Text = options.BillNumberSuffix;
            refundNumberLabelBox.Text = options.RefundNumberLabel;
            estimateNumberLabelBox.Text = options.EstimateNumberLabel;
            clientLabelBox.Text = options.ClientLabel;
            societyLabelBox.Text = options.SocietyLabel;
            addressLabelBox.Text = options.AddressLabel;
            taxId1LabelBox.Text = options.TaxID1Label;
            taxId2LabelBox.Text = options.TaxID2Label;
            checkBox30.Checked = options.EstimateReferenceOnBill;
            // A zero ratio is written back to the options as 1 before it is shown, so both the
            // control and the stored options hold 1.
            if (options.PrintingRatio == 0)
            {
                options.PrintingRatio = 1;
            }
            numericUpDown4.Value = (decimal)options.PrintingRatio;
            currencySymbolBox.Text = options.CurrencySymbol;
            // The stored offset is shown divided by ten. For example, an X of 150 appears as 15.
            clientInfoOffsetXBox.Value = (decimal)(options.ClientInfoOffset.X / 10);
            clientInfoOffsetYBox.Value = (decimal)(options.ClientInfoOffset.Y / 10);
            offsetTaxIdCheck.Checked = options.OffsetTaxID;
            checkBox37.Checked = options.ExportFullPatientDetails;
            printPaymentMethodCheck.Checked = options.PrintPaymentMethod;
            printPaidCheck.Checked = options.PrintPaid;
            printNotPaidCheck.Checked = options.PrintNotPaid;
            showPaymentCodeCheck.Checked = options.ShowAndPrintPaymentCode;
            printAdvanceCheck.Checked = options.PrintAdvance;
            cashWarningLimitBox.Value = (decimal)options.CashWarningLimit;
            comboBox4.SelectedIndex = (int)options.DefaultPaymentMethod;
            // Exactly one radio button of the pair is checked, depending on the flag.
            if (options.PrintPaymentOnRight)
            {
                paymentOnRightRadio.Checked = true;
            }
            else
            {
                paymentOnLeftRadio.Checked = true;
            }
            allowUnregisteredCheck.Checked = options.AllowUnregisteredPatient;
        }

        /// <summary>
        /// The four combos share one preset array, so they all offer the same presets in the same
        /// order.
        /// </summary>
        private void PopulatePresetCombos(BillConfigurationOptions order)
        {
            // Copied to an array so that AddRange can add every preset to each combo.
            TotalRowsPreset[] presets = order.TotalRowsPresets.ToArray();
            stampPresetCombo.Items.Clear();
            totalRowsPresetCombo.Items.Clear();
            estimatePresetCombo.Items.Clear();
            noTaxExemptionsCombo.Items.Clear();
            stampPresetCombo.Items.AddRange(presets);
            totalRowsPresetCombo.Items.AddRange(presets);
            estimatePresetCombo.Items.AddRange(presets);
            noTaxExemptionsCombo.Items.AddRange(presets);
            // Names are compared case-insensitively against each preset's ToString, so a stored
            // "STANDARD" selects a preset shown as "Standard". If no preset matches, that combo
            // keeps the empty selection left by Clear. If several match, the last one is selected.
            foreach (object i in totalRowsPresetCombo.Items)
            {
                if (String.Compare(i.ToString(), order.StampPresetName, true) == 0)
                {
                    stampPresetCombo.SelectedItem = i;
                }
                if (String.Compare(i.ToString(), order.TotalRowsDefaultPresetName, true) == 0)
                {
                    totalRowsPresetCombo.SelectedItem = i;
                }
                if (String.Compare(i.ToString(), order.EstimatePresetName, true) == 0)
                {
                    estimatePresetCombo.SelectedItem = i;
                }
                if (String.Compare(i.ToString(), order.NoTaxExemptionsPreset, true) == 0)
                {
                    noTaxExemptionsCombo.SelectedItem = i;
                }
            }
        }

        /// <summary>
        /// Shared click handler for the font buttons. The dialog starts from the button's current
        /// font and colour, and only OK writes the choice back, so Cancel leaves the setting
        /// unchanged. A sender that is not a Button is ignored.
        /// </summary>
        private void ChooseFont(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }
            FontDialog dlg = new FontDialog();
            dlg.ShowColor = true;
            dlg.Font = button.Font;
            dlg.Color = button.ForeColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                button.Font = dlg.Font;
                button.ForeColor = dlg.Color;
            }
        }

        /// <summary>
        /// Shared click handler for the colour buttons. The dialog starts from the current
        /// background colour, and the button is recoloured only on OK.
        /// </summary>
        private void ChooseColour(object sender, EventArgs e)
        {
            Button button = sender as Button;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = button.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ApplyButtonColour(button, dlg.Color);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Picks black or white text from the HSL lightness so the label stays readable. For
        /// example, Color.Yellow has brightness exactly 0.5, which is not above 0.5, so it gets
        /// white text. Light grey (211, 211, 211) is about 0.83 and gets black text.
        /// </summary>
        private void ApplyButtonColour(Button button, Color c)
        {
            if (c.GetBrightness() > 0.5)
            {
                button.ForeColor = Color.Black;
            }
            else
            {
                button.ForeColor = Color.White;
            }
            button.BackColor = c;
        }

        private void OnNoOpClick(object sender, EventArgs e)
        {
        }

        private void EditTotalRowsPresets(object sender, EventArgs e)
        {
            // Any subscriber is notified before the presets dialog opens, so open bills can be
            // closed before the presets they use are replaced.
            if (closeAllBillsHandler != null)
            {
                closeAllBillsHandler(this, null);
            }
            // The dialog starts from the current preset list and default name. Its results replace
            // both only on OK, so Cancel leaves billOptions untouched.
            BillFormatsDialog formatDlg = new BillFormatsDialog(billOptions.TotalRowsPresets, billOptions.TotalRowsDefaultPresetName);
            if (formatDlg.ShowDialog() == DialogResult.OK)
            {
                billOptions.TotalRowsPresets = formatDlg.Presets;
                billOptions.TotalRowsDefaultPresetName = formatDlg.DefaultPresetName;
                // Refills the four combos so they offer the edited presets and reselect the stored
                // names.
                PopulatePresetCombos(billOptions);
            }
            formatDlg.Dispose();
        }

        private void ShowDisableManualBillingHelp(object sender, EventArgs e)
        {
            // Uses a resource string as the message box title instead of the default title of
            // ShowInfoMessage.
            ShowInfoMessage(BillingStrings.DisableManualBillingHelpString, ResourceStrings.GetString(48220));
        }

        /// <summary>
        /// Shows an OK-only information box. The default title is used when the caller passes none.
        /// </summary>
        private void ShowInfoMessage(string message, string title = "Informazioni utili sul programma")
        {
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Opens the electronic invoice export dialog modally on the options object held by
        /// billOptions, then disposes it once it closes.
        /// </summary>
        private void OpenFatturaElettronicaExport(object sender, EventArgs e)
        {
            FatturaElettronicaExportDialog optionsDlg = new FatturaElettronicaExportDialog(billOptions.FatturaElettronicaOptions, 0);
            DialogResult dr = optionsDlg.ShowDialog();
            optionsDlg.Dispose();
        }

        /// <summary>
        /// Standard control disposal: the components container is disposed only on an explicit
        /// Dispose call (disposing true), then the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
