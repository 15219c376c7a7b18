/*
 * Fixed-size window without a maximize box that hosts one BillingRecapControl. The constructor
 * builds the layout first, then gives the control its database and billing control. Only after
 * that does it select the current year and month, so the initial selection is applied once the
 * data source exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    public class BillingRecapForm : Form
    {
        private IContainer components;

        private BillingRecapControl billingRecapControl;

        public BillingRecapForm(IBillingRecapDatabase billingRecapDB, BillingControl billingControl)
        {
            InitializeComponent();
            billingRecapControl.InitializeDatabase(billingRecapDB, billingControl);
            billingRecapControl.SelectedYear = DateTime.Now.Year;
            billingRecapControl.SelectedMonth = DateTime.Now.Month;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BillingRecapForm));
            billingRecapControl = new BillingRecapControl();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(billingRecapControl, BillPrinting.ResourceStrings.GetString(13125));
            billingRecapControl.Name = BillPrinting.ResourceStrings.GetString(13125);
            componentResourceManager.ApplyResources(this, BillPrinting.ResourceStrings.GetString(719));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(billingRecapControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = BillPrinting.ResourceStrings.GetString(13166);
            this.ResumeLayout(false);
        }
    }
}
