/*
 * Edits a BillFindData through form controls. The constructor builds the controls, then loads a
 * default BillFindData through the FindData setter. The setter fills the controls from the data,
 * and each read of the getter builds a new copy from the controls. Round trips stay stable because
 * of sentinels read as "no condition", which leave their check box cleared: a number range of
 * exactly Int32.MinValue to Int32.MaxValue, and a date range with the Any preset or a low bound
 * not above SqlDateTime's minimum.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
	/// <summary>
	/// Asks for the bill search conditions: patient name, bill types, number range, date range
	/// and paid state. FindData reads them back as a BillFindData.
	/// </summary>
	public class FindBillsDialog : Form
	{
		private BillConfigurationOptions options;
		private BillingControl billingControl;
		private BillFindData findData = new BillFindData();

		private TextBox surnameTextBox;
		private TextBox nameTextBox;
		private CheckBox billsCheckBox;
		private CheckBox refundsCheckBox;
		private CheckBox estimatesCheckBox;
		private CheckBox advancesCheckBox;
		private CheckBox numberCheckBox;
		private NumericUpDown numberLowUpDown;
		private NumericUpDown numberHighUpDown;
		private CheckBox dateCheckBox;
		private DateTimePicker dateLowPicker;
		private DateTimePicker dateHighPicker;
		private ComboBox paidComboBox;
		private Button okButton;
		private Button cancelButton;

		public FindBillsDialog(BillConfigurationOptions options, BillingControl billingControl)
		{
			this.options = options;
			this.billingControl = billingControl;
			// InitializeComponent has to come first, because the FindData setter writes straight
			// into the controls, which are null until it runs.
			InitializeComponent();
			FindData = findData;
		}

		/// <summary>
		/// The search conditions. The getter returns a copy of the data last set, with the fields
		/// shown in the dialog replaced by what was entered.
		/// </summary>
		public BillFindData FindData
		{
			get
			{
				BillFindData fd = (BillFindData)findData.Clone();
				fd.surname = surnameTextBox.Text.Trim();
				fd.name = nameTextBox.Text.Trim();
				fd.findBills = billsCheckBox.Checked;
				fd.findRefunds = refundsCheckBox.Checked;
				fd.findEstimates = estimatesCheckBox.Checked;
				fd.findAdvances = advancesCheckBox.Checked;
				if (numberCheckBox.Checked)
				{
					fd.numberLow = (int)numberLowUpDown.Value;
					fd.numberHigh = (int)numberHighUpDown.Value;
				}
				else
				{
					fd.numberLow = Int32.MinValue;
					fd.numberHigh = Int32.MaxValue;
				}
				if (dateCheckBox.Checked)
				{
					// The high bound takes the whole of its day.
					fd.billDatePreset = DateRangePreset.Custom;
					fd.dateLow = dateLowPicker.Value.Date;
					// Picking the same day in both pickers gives a range from that day's midnight
					// to one tick before the next midnight, so bills at any hour of that day
					// match.
					fd.dateHigh = dateHighPicker.Value.Date.AddDays(1).AddTicks(-1);
				}
				else
				{
					fd.billDatePreset = DateRangePreset.Any;
					fd.dateLow = SqlDateTime.MinValue.Value;
					fd.dateHigh = SqlDateTime.MaxValue.Value;
				}
				// The indexes follow the combo items added in InitializeComponent. Index 0 is the
				// blank item, and -1 (nothing selected) also falls to null, which means either
				// state.
				switch (paidComboBox.SelectedIndex)
				{
					case 1:
						fd.paid = true;
						break;
					case 2:
						fd.paid = false;
						break;
					default:
						fd.paid = null;
						break;
				}
				return fd;
			}
			set
			{
				findData = (value == null) ? new BillFindData() : value;
				surnameTextBox.Text = findData.surname ?? "";
				nameTextBox.Text = findData.name ?? "";
				billsCheckBox.Checked = findData.findBills;
				refundsCheckBox.Checked = findData.findRefunds;
				estimatesCheckBox.Checked = findData.findEstimates;
				advancesCheckBox.Checked = findData.findAdvances;
				numberCheckBox.Checked = findData.numberLow != Int32.MinValue || findData.numberHigh != Int32.MaxValue;
				if (numberCheckBox.Checked)
				{
					// Each bound is clamped to its control's range. With numberLow at
					// Int32.MinValue and numberHigh at 50, the box is checked, the low control
					// shows its default minimum of 0, and reading FindData back gives 0 instead of
					// Int32.MinValue.
					numberLowUpDown.Value = Math.Max(numberLowUpDown.Minimum, findData.numberLow);
					numberHighUpDown.Value = Math.Min(numberHighUpDown.Maximum, findData.numberHigh);
				}
				dateCheckBox.Checked = findData.billDatePreset != DateRangePreset.Any
					&& findData.dateLow > SqlDateTime.MinValue.Value;
				if (dateCheckBox.Checked)
				{
					dateLowPicker.Value = findData.dateLow;
					// .Date drops the end-of-day time that the getter adds, so the picker shows
					// the day itself and the getter extends it again on the next read.
					dateHighPicker.Value = findData.dateHigh.Date;
				}
				if (findData.paid == null)
					paidComboBox.SelectedIndex = 0;
				else
					paidComboBox.SelectedIndex = findData.paid.Value ? 1 : 2;
			}
		}

		private void InitializeComponent()
		{
			TableLayoutPanel table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.ColumnCount = 3;
			table.Padding = new Padding(8);

			surnameTextBox = new TextBox();
			nameTextBox = new TextBox();
			billsCheckBox = new CheckBox();
			billsCheckBox.Text = BillingStrings.BillString;
			refundsCheckBox = new CheckBox();
			refundsCheckBox.Text = BillingStrings.RefundString;
			estimatesCheckBox = new CheckBox();
			estimatesCheckBox.Text = BillingStrings.EstimateString;
			advancesCheckBox = new CheckBox();
			advancesCheckBox.Text = BillingStrings.AdvanceReceiptString;
			numberCheckBox = new CheckBox();
			numberCheckBox.Text = BillingStrings.NumberString;
			numberLowUpDown = new NumericUpDown();
			numberLowUpDown.Maximum = Int32.MaxValue;
			numberHighUpDown = new NumericUpDown();
			numberHighUpDown.Maximum = Int32.MaxValue;
			dateCheckBox = new CheckBox();
			dateCheckBox.Text = BillingStrings.DateString;
			dateLowPicker = new DateTimePicker();
			dateLowPicker.Format = DateTimePickerFormat.Short;
			dateHighPicker = new DateTimePicker();
			dateHighPicker.Format = DateTimePickerFormat.Short;
			paidComboBox = new ComboBox();
			paidComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			paidComboBox.Items.AddRange(new object[] { "", BillingStrings.PaidString, BillingStrings.NotPaidString });

			okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			cancelButton = new Button();
			cancelButton.Text = "Annulla";
			cancelButton.DialogResult = DialogResult.Cancel;

			table.Controls.Add(new Label { Text = BillingStrings.SurnameString, AutoSize = true }, 0, 0);
			table.Controls.Add(surnameTextBox, 1, 0);
			table.Controls.Add(new Label { Text = BillingStrings.FirstNameString, AutoSize = true }, 0, 1);
			table.Controls.Add(nameTextBox, 1, 1);
			table.Controls.Add(billsCheckBox, 0, 2);
			table.Controls.Add(refundsCheckBox, 1, 2);
			table.Controls.Add(estimatesCheckBox, 0, 3);
			table.Controls.Add(advancesCheckBox, 1, 3);
			table.Controls.Add(numberCheckBox, 0, 4);
			table.Controls.Add(numberLowUpDown, 1, 4);
			table.Controls.Add(numberHighUpDown, 2, 4);
			table.Controls.Add(dateCheckBox, 0, 5);
			table.Controls.Add(dateLowPicker, 1, 5);
			table.Controls.Add(dateHighPicker, 2, 5);
			table.Controls.Add(new Label { Text = BillingStrings.PaidString, AutoSize = true }, 0, 6);
			table.Controls.Add(paidComboBox, 1, 6);
			table.Controls.Add(okButton, 1, 7);
			table.Controls.Add(cancelButton, 2, 7);

			this.Controls.Add(table);
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.ClientSize = new Size(420, 280);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
