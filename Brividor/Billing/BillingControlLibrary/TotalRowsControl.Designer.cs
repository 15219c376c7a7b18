namespace Brividor.Billing.BillingControlLibrary
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BillPrinting;

    #endregion

    public class TotalRowsControl : UserControl
    {
        #region Fields

        private IContainer components;

        private GroupBox totalRowsGroupBox;

        private Button editTotalRowButton;

        private Button removeTotalRowButton;

        private ListView totalRowsListView;

        private ColumnHeader number;

        private ColumnHeader description;

        private ColumnHeader operationTotalRow;

        private ColumnHeader firstRowColumnHeader;

        private ColumnHeader secondTotalRow;

        private Button addTotalRowButton;

        private ColumnHeader name;

        #endregion

        #region Constructors and Destructors

        public TotalRowsControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TotalRow> TotalRows
        {
            get
            {
                var conditions = new List<TotalRow>();
                int index = 1;
                foreach (ListViewItem listViewItem in this.totalRowsListView.Items)
                {
                    var totalRow = listViewItem.Tag as TotalRow;
                    totalRow.Index = index++;
                    conditions.Add((TotalRow)totalRow.Clone());
                }

                return conditions;
            }

            set
            {
                this.totalRowsListView.Items.Clear();

                foreach (TotalRow c in value)
                {
                    this.AddTotalRowToListViewItem(c);
                }
            }
        }

        #endregion

        #region Methods

        private void AddTotalRowToListViewItem(TotalRow totalRow)
        {
            var listViewItem = new ListViewItem();

            TotalRowsControl.UpdateListViewItemFromCondition(totalRow, listViewItem);

            this.totalRowsListView.Items.Add(listViewItem);
        }

        private static void UpdateListViewItemFromCondition(TotalRow totalRow, ListViewItem listViewItem)
        {
            var localTotalRow = (TotalRow)totalRow.Clone();

            listViewItem.SubItems.Clear();

            listViewItem.Text = localTotalRow.Index.ToString();

            listViewItem.SubItems.Add(localTotalRow.Name);

            listViewItem.SubItems.Add(TotalRow.GetOperationStringForCulture(localTotalRow.OperationToPerform));

            string firstOperand;
            string secondOperand;

            if (localTotalRow.FirstOperandRowIndex == -1)
            {
                firstOperand = BillingStrings.CustomValueString;
            }
            else if (localTotalRow.FirstOperandRowIndex == 0)
            {
                firstOperand = BillingStrings.FirstTotalDefaultString;
            }
            else
            {
                firstOperand = BillingStrings.RowString + " " + localTotalRow.FirstOperandRowIndex;
            }

            if (localTotalRow.SecondOperandRowIndex == -1)
            {
                secondOperand = BillingStrings.CustomValueString;
            }
            else if (localTotalRow.SecondOperandRowIndex == 0)
            {
                secondOperand = BillingStrings.FirstTotalDefaultString;
            }
            else
            {
                secondOperand = BillingStrings.RowString + " " + localTotalRow.SecondOperandRowIndex;
            }

            if (localTotalRow.FirstOperandRowIndex == -1
                || (localTotalRow.SecondOperandRowIndex == -1 && localTotalRow.OperationToPerform <= Operation.Subtraction))
            {
                if (localTotalRow.FirstOperandRowIndex == -1)
                {
                    listViewItem.SubItems.Add(BillingStrings.CustomValueString);

                    if (localTotalRow.OperationToPerform == Operation.Percent)
                    {
                        var subItem = listViewItem.SubItems.Add(ResourceStrings.GetString(60076));
                    }
                    else
                    {
                        listViewItem.SubItems.Add(secondOperand);
                    }
                }
                else
                {
                    if (localTotalRow.OperationToPerform == Operation.Percent)
                    {
                        var subItem = listViewItem.SubItems.Add(ResourceStrings.GetString(60076));
                    }
                    else
                    {
                        var subItem = listViewItem.SubItems.Add(firstOperand);
                    }

                    var subItem1 = listViewItem.SubItems.Add(BillingStrings.CustomValueString);
                }

                var subItem2 = listViewItem.SubItems.Add(localTotalRow.CustomValue.ToString());
            }
            else
            {
                var subItem = listViewItem.SubItems.Add(firstOperand);
                var subItem1 = listViewItem.SubItems.Add(secondOperand);
                listViewItem.SubItems.Add(ResourceStrings.GetString(60076));
            }

            listViewItem.Tag = localTotalRow;
        }

        private void ShowEditTotalRowDialog()
        {
            if (this.totalRowsListView.SelectedIndices.Count == 0)
            {
                return;
            }

            ListViewItem selectedListViewItem =
                this.totalRowsListView.Items[this.totalRowsListView.SelectedIndices[0]];
            
            var tr = new TotalRowDialog(selectedListViewItem.Tag as TotalRow, this.TotalRows);
            if (tr.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            TotalRowsControl.UpdateListViewItemFromCondition(tr.TotalRow, selectedListViewItem);
        }


        private void AddTotalRowButtonClick(object sender, EventArgs e)
        {
            var tr = new TotalRowDialog(new TotalRow(this.totalRowsListView.Items.Count + 1), this.TotalRows);
            if (tr.ShowDialog() == DialogResult.OK)
            {
                this.AddTotalRowToListViewItem(tr.TotalRow);
            }
        }

        private void RemoveTotalRowButtonClick(object sender, EventArgs e)
        {
            if (this.totalRowsListView.SelectedIndices.Count > 0)
            {
                int selectedIndex = this.totalRowsListView.SelectedIndices[0];

                int i = 1;

                var newTotalRows = new List<TotalRow>();
                foreach (ListViewItem listViewItem in this.totalRowsListView.Items)
                {
                    if (listViewItem.Index == selectedIndex)
                    {
                        continue;
                    }

                    var tr = (TotalRow)listViewItem.Tag;
                    if (tr == null)
                    {
                        continue;
                    }

                    var newTotalRow = (TotalRow)tr.Clone();

                    newTotalRow.Index = i++;

                    if (newTotalRow.FirstOperandRowIndex >= selectedIndex + 1)
                    {
                        newTotalRow.FirstOperandRowIndex--;
                    }

                    if (newTotalRow.SecondOperandRowIndex >= selectedIndex + 1)
                    {
                        newTotalRow.SecondOperandRowIndex--;
                    }

                    if (newTotalRow.FirstOperandRowIndex > this.totalRowsListView.Items.Count - 1
                        || newTotalRow.FirstOperandRowIndex < -1)
                    {
                        newTotalRow.FirstOperandRowIndex = 0;
                    }

                    if (newTotalRow.SecondOperandRowIndex > this.totalRowsListView.Items.Count - 1
                        || newTotalRow.SecondOperandRowIndex < -1)
                    {
                        newTotalRow.SecondOperandRowIndex = 0;
                    }

                    newTotalRows.Add(newTotalRow);
                }

                this.TotalRows = newTotalRows;

                DialogResult result = MessageBox.Show(BillingStrings.PleaseCheckOperandsString);
            }
        }

        private void EditTotalRowButtonClick(object sender, EventArgs e)
        {
            this.ShowEditTotalRowDialog();
        }

        private void TotalRowsListViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowEditTotalRowDialog();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">any managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TotalRowsControl));
            this.totalRowsGroupBox = new GroupBox();
            this.editTotalRowButton = new Button();
            this.removeTotalRowButton = new Button();
            this.totalRowsListView = new ListView();
            this.name = new ColumnHeader();
            this.number = new ColumnHeader();
            this.description = new ColumnHeader();
            this.operationTotalRow = new ColumnHeader();
            this.firstRowColumnHeader = new ColumnHeader();
            this.secondTotalRow = new ColumnHeader();
            this.addTotalRowButton = new Button();
            this.totalRowsGroupBox.SuspendLayout();
            this.SuspendLayout();

            // totalRowsGroupBox
            this.totalRowsGroupBox.Controls.Add(this.editTotalRowButton);
            this.totalRowsGroupBox.Controls.Add(this.removeTotalRowButton);
            this.totalRowsGroupBox.Controls.Add(this.totalRowsListView);
            this.totalRowsGroupBox.Controls.Add(this.addTotalRowButton);
            resources.ApplyResources(this.totalRowsGroupBox, "totalRowsGroupBox");
            this.totalRowsGroupBox.Name = "totalRowsGroupBox";
            this.totalRowsGroupBox.TabStop = false;

            // editTotalRowButton
            resources.ApplyResources(this.editTotalRowButton, "editTotalRowButton");
            this.editTotalRowButton.Image = BillingStrings.pencil2;
            this.editTotalRowButton.Name = "editTotalRowButton";
            this.editTotalRowButton.UseVisualStyleBackColor = true;
            this.editTotalRowButton.Click += new EventHandler(this.EditTotalRowButtonClick);

            // removeTotalRowButton
            resources.ApplyResources(this.removeTotalRowButton, "removeTotalRowButton");
            this.removeTotalRowButton.Image = BillingStrings.navigate_minus;
            this.removeTotalRowButton.Name = "removeTotalRowButton";
            this.removeTotalRowButton.UseVisualStyleBackColor = true;
            this.removeTotalRowButton.Click += new EventHandler(this.RemoveTotalRowButtonClick);

            // totalRowsListView
            resources.ApplyResources(this.totalRowsListView, "totalRowsListView");
            this.totalRowsListView.Columns.AddRange(new[] { this.name, this.number, this.description, this.operationTotalRow, this.firstRowColumnHeader, this.secondTotalRow });
            this.totalRowsListView.FullRowSelect = true;
            this.totalRowsListView.GridLines = true;
            this.totalRowsListView.Name = "totalRowsListView";
            this.totalRowsListView.UseCompatibleStateImageBehavior = false;
            this.totalRowsListView.View = View.Details;
            this.totalRowsListView.MouseDoubleClick += new MouseEventHandler(this.TotalRowsListViewMouseDoubleClick);

            // name
            resources.ApplyResources(this.name, ResourceStrings.GetString(12118));

            // number
            resources.ApplyResources(this.number, "number");

            // description
            resources.ApplyResources(this.description, "description");

            // operationTotalRow
            resources.ApplyResources(this.operationTotalRow, "operationTotalRow");

            // firstRowColumnHeader
            resources.ApplyResources(this.firstRowColumnHeader, "firstRowColumnHeader");

            // secondTotalRow
            resources.ApplyResources(this.secondTotalRow, "secondTotalRow");

            // addTotalRowButton
            resources.ApplyResources(this.addTotalRowButton, "addTotalRowButton");
            this.addTotalRowButton.Image = BillingStrings.add2;
            this.addTotalRowButton.Name = "addTotalRowButton";
            this.addTotalRowButton.UseVisualStyleBackColor = true;
            this.addTotalRowButton.Click += new EventHandler(this.AddTotalRowButtonClick);

            // TotalRowsControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.totalRowsGroupBox);
            this.Name = "TotalRowsControl";
            this.totalRowsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
