/*
 * Modal dialog that shows a date in a resource-formatted label and lets the user pick one integer
 * from a supplied list, read back with GetChosenNumber.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class ChooseBillNumberDialog : Form
    {
        public ChooseBillNumberDialog(DateTime date, List<int> availableNumbers)
        {
            InitializeComponent();
            dateLabel.Text = string.Format(BillPrinting.ResourceStrings.GetString(38913), date);
            foreach (int number in availableNumbers)
                numberCombo.Items.Add(number);
            // Preselects the first number; an empty list makes this throw
            // ArgumentOutOfRangeException.
            numberCombo.SelectedIndex = 0;
        }

        public int GetChosenNumber()
        {
            return (int)numberCombo.SelectedItem;
        }
    }
}
