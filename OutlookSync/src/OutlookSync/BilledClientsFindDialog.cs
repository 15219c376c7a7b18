/*
 * A fixed modal form with two amount boxes and two date pickers. The caller shows it and, on OK,
 * reads the four properties as the bounds of a search. With showDates false the pickers are hidden
 * but still hold the widest range the control allows, so a caller can pass the dates on unchanged.
 * Nothing here checks that a from bound lies below its to bound.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookSync
{
    /// <summary>
    /// Range of billed amounts and of bill dates for finding the patients billed in it.
    /// </summary>
    public class BilledClientsFindDialog : Form
    {
        private NumericUpDown fromAmountBox;
        private NumericUpDown toAmountBox;
        private DateTimePicker fromDatePicker;
        private DateTimePicker toDatePicker;

        /// <param name="showDates">Whether the date range is shown; hidden, it spans every date.</param>
        public BilledClientsFindDialog(bool showDates)
        {
            // Amounts open at 0 and 999999999, the whole span the boxes accept, so left untouched
            // they exclude no amount.
            fromAmountBox = NewAmountBox(12, 0);
            toAmountBox = NewAmountBox(140, 999999999);

            fromDatePicker = new DateTimePicker();
            fromDatePicker.Location = new Point(12, 40);
            fromDatePicker.Width = 120;
            fromDatePicker.Format = DateTimePickerFormat.Short;
            // When shown, the range defaults to the past year, from today one year earlier through
            // today. When hidden, the control's own minimum and maximum make the range span every
            // date.
            fromDatePicker.Value = showDates ? DateTime.Today.AddYears(-1) : DateTimePicker.MinimumDateTime;
            fromDatePicker.Visible = showDates;

            toDatePicker = new DateTimePicker();
            toDatePicker.Location = new Point(140, 40);
            toDatePicker.Width = 120;
            toDatePicker.Format = DateTimePickerFormat.Short;
            toDatePicker.Value = showDates ? DateTime.Today : DateTimePicker.MaximumDateTime;
            toDatePicker.Visible = showDates;

            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(104, 72);
            buttonOk.DialogResult = DialogResult.OK;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(185, 72);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { fromAmountBox, toAmountBox, fromDatePicker, toDatePicker, buttonOk, buttonCancel });
            ClientSize = new Size(272, 107);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private static NumericUpDown NewAmountBox(int left, decimal value)
        {
            NumericUpDown box = new NumericUpDown();
            box.Location = new Point(left, 12);
            box.Width = 120;
            box.DecimalPlaces = 2;
            // Maximum is raised before Value is set. NumericUpDown's default Maximum is 100, and a
            // Value above the current Maximum throws, so the upper box's 999999999 would fail in
            // the other order. Minimum stays at its default of 0.
            box.Maximum = 999999999;
            box.Value = value;
            return box;
        }

        public float FromAmount
        {
            // The conversion from decimal to float keeps about seven significant digits, so large
            // amounts with cents come back rounded.
            get { return (float)fromAmountBox.Value; }
        }

        public float ToAmount
        {
            get { return (float)toAmountBox.Value; }
        }

        public DateTime FromDate
        {
            // The date part only, so a from bound always starts at midnight.
            get { return fromDatePicker.Value.Date; }
        }

        public DateTime ToDate
        {
            // Unlike FromDate, this is the picker value as it stands, time of day included.
            get { return toDatePicker.Value; }
        }
    }
}
