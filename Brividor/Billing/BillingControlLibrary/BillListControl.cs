/*
 * Shows Bill objects in a details-view ListView with one row and nine columns per bill. The user
 * sorts by clicking a column header and confirms a selection by double-clicking. Initialize must
 * run after construction and before BillsList is assigned. It supplies the BillingControl that the
 * setter reads and installs the comparer that both the setter's final Sort and header clicks
 * depend on. Each row keeps its Bill in Tag, which is how the comparer, SelectedBills and
 * SortedBills get back to the data.
 */
using BillPrinting;
using Brividor;
using Brividor.Billing.BillingControlLibrary;
using Brividor.GenericDatabaseLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    public class BillListControl : UserControl
    {
        /// <summary>
        /// A single comparer instance. Header clicks change its column and direction, and then Sort
        /// reapplies it.
        /// </summary>
        private BillListItemComparer lvwColumnSorter;

        private List<Bill> billsList;

        private BillingControl billingControl;

        private IContainer components;

        private ListView listView1;

        private ColumnHeader colHeaderNumber;

        private ColumnHeader colHeaderDate;

        private ColumnHeader colHeaderClient;

        private ColumnHeader colHeaderTotalIVA;

        private ColumnHeader colHeaderTotal;

        private ColumnHeader colHeaderPaymentMethod;

        private ColumnHeader colHeaderPaymentDate;

        private ColumnHeader colHeaderPreset;

        private ColumnHeader columnHeader1;

        /// <summary>
        /// Write-only. Each assignment clears every row and rebuilds them. Subitems must be added
        /// in the same order as the comparer's column indexes: number, date, client, the two
        /// totals, then payment method, payment date, preset and advance payment. A null list
        /// throws at GetEnumerator.
        /// </summary>
        public List<Bill> BillsList
        {
            set
            {
                billsList = value;
                listView1.Items.Clear();
                List<Bill>.Enumerator enumerator = value.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Bill current = enumerator.Current;
                        ListViewItem item = new ListViewItem();
                        switch (current.Type)
                        {
                            case BillType.Bill:
                                // These indexes follow the order in which Initialize adds the
                                // images: 0 paid bill, 1 unpaid bill, 2 refund, 3 estimate, 4
                                // advance receipt. Any other type keeps the item's default image
                                // index.
                                item.ImageIndex = (current.Paid ? 0 : 1);
                                break;
                            case BillType.Refund:
                                item.ImageIndex = 2;
                                break;
                            case BillType.Estimate:
                                item.ImageIndex = 3;
                                break;
                            case BillType.AdvanceReceipt:
                                item.ImageIndex = 4;
                                break;
                        }
                        item.Tag = current;
                        item.Text = current.NumberWithSuffix;
                        // In overview mode, and only when billing is not shared, the doctor's
                        // surname is appended to the number text. The number column sorts on
                        // Bill.Number, so the suffix does not change the order.
                        if (billingControl.OverviewMode && !billingControl.BillingDB.MainDB.BillingIsShared)
                        {
                            item.Text += string.Format(BillPrinting.ResourceStrings.GetString(3585), Doctor.GetByDoctorIndex(current.DoctorIndex).Surname);
                        }
                        string text = string.Format(BillPrinting.ResourceStrings.GetString(13199), current.Date);
                        item.SubItems.Add(text);
                        item.SubItems.Add(current.ClientFullName);
                        string firstTotalText = current.FirstTotal.ToString(Bill.NumberFormatString);
                        item.SubItems.Add(firstTotalText);
                        string finalTotalText = current.FinalTotal.ToString(Bill.NumberFormatString);
                        item.SubItems.Add(finalTotalText);
                        item.SubItems.Add(current.PaymentMethodString);
                        // A bill with no payment date shows a fixed resource string in this column
                        // instead of a date.
                        if (current.PaymentDate.HasValue)
                        {
                            text = current.PaymentDate.Value.ToShortDateString();
                            item.SubItems.Add(text);
                        }
                        else
                        {
                            item.SubItems.Add(BillPrinting.ResourceStrings.GetString(13228));
                        }
                        text = current.FormatPresetName;
                        item.SubItems.Add(text);
                        text = current.AdvancedPaymentString;
                        item.SubItems.Add(text);
                        ((ListView.ListViewItemCollection)listView1.Items).Add(item);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
                // Sorts once after all rows are added, using the comparer's current column and
                // direction.
                listView1.Sort();
            }
        }

        /// <summary>
        /// Returns the bills of the selected rows in the list view's selection order. A row whose
        /// Tag is not a Bill adds null.
        /// </summary>
        public List<Bill> SelectedBills
        {
            get
            {
                List<Bill> list = new List<Bill>();
                IEnumerator enumerator = listView1.SelectedItems.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ListViewItem item = (ListViewItem)enumerator.Current;
                        list.Add(item.Tag as Bill);
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Returns every bill in the current display order, which reflects the last Sort.
        /// </summary>
        public List<Bill> SortedBills
        {
            get
            {
                List<Bill> list = new List<Bill>();
                IEnumerator enumerator = listView1.Items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ListViewItem item = (ListViewItem)enumerator.Current;
                        list.Add(item.Tag as Bill);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                return list;
            }
        }

        public event EventHandler SelectionOK;

        public BillListControl()
        {
            InitializeComponent();
        }

        public void Initialize(BillingControl billingControl)
        {
            this.billingControl = billingControl;
            lvwColumnSorter = new BillListItemComparer(billingControl);
            // The list starts sorted by date, ascending by the comparer's default.
            lvwColumnSorter.SortColumn = 1;
            listView1.ListViewItemSorter = lvwColumnSorter;
            // The order of images here fixes the ImageIndex values that BillsList assigns.
            listView1.SmallImageList = new ImageList
            {
                ImageSize = new Size(16, 16),
                ColorDepth = ColorDepth.Depth32Bit,
                Images = {
                BillPrinting.BillingStrings.currency_euro_16,
                BillPrinting.BillingStrings.currency_euro_red,
                BillPrinting.BillingStrings.undo1,
                BillPrinting.BillingStrings.information2,
                BillPrinting.ImageResources.hand_money
            }
            };
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click with nothing selected raises nothing. The handler is copied to a
            // local so it cannot become null between the check and the call, and the event
            // arguments are passed as null.
            if (listView1.SelectedIndices.Count > 0)
            {
                EventHandler handler = SelectionOK;
                if (handler != null)
                {
                    handler(this, null);
                }
            }
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current column toggles the direction, and a new column starts
            // ascending. For example, the first click on Date after Initialize switches it to
            // descending.
            if (lvwColumnSorter.SortColumn == e.Column)
            {
                lvwColumnSorter.SortDirection = ((lvwColumnSorter.SortDirection == SortOrder.Ascending)
                    ? SortOrder.Descending
                    : SortOrder.Ascending);
            }
            else
            {
                lvwColumnSorter.SortDirection = SortOrder.Ascending;
                lvwColumnSorter.SortColumn = e.Column;
            }
            listView1.Sort();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in AddRange gives each header the index that the comparer's switch uses, so
        /// reordering these headers changes what each index sorts on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BillListControl));
            listView1 = new ListView();
            colHeaderNumber = new ColumnHeader();
            colHeaderDate = new ColumnHeader();
            colHeaderClient = new ColumnHeader();
            colHeaderTotalIVA = new ColumnHeader();
            colHeaderTotal = new ColumnHeader();
            colHeaderPaymentMethod = new ColumnHeader();
            colHeaderPaymentDate = new ColumnHeader();
            colHeaderPreset = new ColumnHeader();
            columnHeader1 = new ColumnHeader();
            this.SuspendLayout();
            componentResourceManager.ApplyResources(listView1, BillPrinting.ResourceStrings.GetString(13235));
            listView1.Columns.AddRange(new ColumnHeader[9]
            {
                colHeaderNumber,
                colHeaderDate,
                colHeaderClient,
                colHeaderTotalIVA,
                colHeaderTotal,
                colHeaderPaymentMethod,
                colHeaderPaymentDate,
                colHeaderPreset,
                columnHeader1
            });
            listView1.Name = BillPrinting.ResourceStrings.GetString(13235);
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.ColumnClick += listView1_ColumnClick;
            listView1.MouseDoubleClick += listView1_MouseDoubleClick;
            componentResourceManager.ApplyResources(colHeaderNumber, BillPrinting.ResourceStrings.GetString(2471));
            componentResourceManager.ApplyResources(colHeaderDate, BillPrinting.ResourceStrings.GetString(2498));
            componentResourceManager.ApplyResources(colHeaderClient, BillPrinting.ResourceStrings.GetString(12896));
            componentResourceManager.ApplyResources(colHeaderTotalIVA, BillPrinting.ResourceStrings.GetString(12035));
            componentResourceManager.ApplyResources(colHeaderTotal, BillPrinting.ResourceStrings.GetString(12062));
            componentResourceManager.ApplyResources(colHeaderPaymentMethod, BillPrinting.ResourceStrings.GetString(12118));
            componentResourceManager.ApplyResources(colHeaderPaymentDate, BillPrinting.ResourceStrings.GetString(12145));
            componentResourceManager.ApplyResources(colHeaderPreset, BillPrinting.ResourceStrings.GetString(12923));
            componentResourceManager.ApplyResources(columnHeader1, BillPrinting.ResourceStrings.GetString(12869));
            componentResourceManager.ApplyResources(this, BillPrinting.ResourceStrings.GetString(719));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(listView1);
            this.Name = BillPrinting.ResourceStrings.GetString(13262);
            this.ResumeLayout(false);
        }
    }
}
