/*
 * Shows a list of WarehouseItem objects in a details-style ListView, one row per item, and turns
 * mouse and selection activity on those rows back into WarehouseItem events for the host. Callers
 * hand over the full list through WarehouseList, which rebuilds the rows through RefreshList and
 * CreateItem, keeping only items that pass the name and pathology filters. Each row keeps its
 * source item in Tag, and the selection, search and event code all read the item back from there.
 * OverviewMode and BillingPermission change only rows built afterwards, so they should be set
 * before the list is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resources;

namespace Brividor.WarehouseClassLibrary
{
	public partial class WarehouseListControl : UserControl
	{
		event WarehouseEventHandler ItemDoubleClickedEvent;

		public event WarehouseEventHandler ItemDoubleClicked
		{
			add { ItemDoubleClickedEvent += value; }
			remove { ItemDoubleClickedEvent -= value; }
		}

		event WarehouseEventHandler ItemRightClickedEvent;

		public event WarehouseEventHandler ItemRightClicked
		{
			add { ItemRightClickedEvent += value; }
			remove { ItemRightClickedEvent -= value; }
		}

		event WarehouseEventHandler ItemSelectedEvent;

		public event WarehouseEventHandler ItemSelected
		{
			add { ItemSelectedEvent += value; }
			remove { ItemSelectedEvent -= value; }
		}

		/// <summary>
		/// Called with an item's DoctorIndex to fill the extra doctor column; if no handler is
		/// attached, that cell is not added.
		/// </summary>
		event DoctorNameHandler GetDoctorNameHandler;

		public event DoctorNameHandler GetDoctorName
		{
			add { GetDoctorNameHandler += value; }
			remove { GetDoctorNameHandler -= value; }
		}

		ListViewColumnSorter listViewItemComparer = null;

		List<WarehouseItem> warehouseListData;

		bool overviewMode = false;

		string nameFilter;

		string pathologyFilter;

		public WarehouseListControl()
		{
			InitializeComponent();
			// The same sorter is kept in a field so that column clicks can change its sort column
			// later.
			this.warehouseItemList.ListViewItemSorter = listViewItemComparer = new ListViewColumnSorter(this.warehouseItemList);
			this.doctorHeader.Text = UiResources.DoctorString;
			this.doctorHeader.Width = 80;
		}

		/// <summary>
		/// Always has one entry per current column, so it includes the doctor column in overview
		/// mode. An array saved in one mode and applied in the other can have too many entries; the
		/// exception that follows is swallowed, and widths already set stay applied.
		/// </summary>
		public int[] ColumnsWidth
		{
			get
			{
				int[] widths = new int[this.warehouseItemList.Columns.Count];
				for (int i = 0; i < warehouseItemList.Columns.Count; i++)
				{
					widths[i] = warehouseItemList.Columns[i].Width;
				}
				return widths;
			}
			set
			{
				try
				{
					for (int i = 0; i < value.Length; i++)
					{
						warehouseItemList.Columns[i].Width = value[i];
					}
				}
				catch
				{
				}
			}
		}

		public int[] ColumnsOrder
		{
			get
			{
				int[] columnOrder = new int[this.warehouseItemList.Columns.Count];
				for (int i = 0; i < warehouseItemList.Columns.Count; i++)
				{
					columnOrder[i] = warehouseItemList.Columns[i].DisplayIndex;
				}
				return columnOrder;
			}
			set
			{
				try
				{
					for (int i = 0; i < value.Length; i++)
					{
						warehouseItemList.Columns[i].DisplayIndex = value[i];
					}
				}
				catch
				{
				}
			}
		}

		public bool MultiSelect
		{
			get
			{
				return warehouseItemList.MultiSelect;
			}
			set
			{
				warehouseItemList.MultiSelect = value;
			}
		}

		bool viewPermission = true;

		/// <summary>
		/// Write-only and true by default. When false, CreateItem shows a fixed resource string
		/// instead of the retail price; rows already built keep their text until the list is
		/// refreshed.
		/// </summary>
		public bool BillingPermission
		{
			set { viewPermission = value; }
		}

		/// <summary>
		/// Only adds or removes the doctor column, which is placed after every designer column so
		/// it lines up with the doctor cell CreateItem adds last. Rows that already exist are not
		/// rebuilt.
		/// </summary>
		public bool OverviewMode
		{
			set
			{
				this.overviewMode = value;
				if (overviewMode)
				{
					if (!this.warehouseItemList.Columns.Contains(doctorHeader))
					{
						this.warehouseItemList.Columns.Add(doctorHeader);
					}
				}
				else
				{
					if (this.warehouseItemList.Columns.Contains(doctorHeader))
					{
						this.warehouseItemList.Columns.Remove(doctorHeader);
					}
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<WarehouseItem> WarehouseList
		{
			get { return warehouseListData; }
			set
			{
				warehouseListData = value;
				RefreshList();
			}
		}

		/// <summary>
		/// The list is hidden while rows are cleared and rebuilt, and shown again on both exit
		/// paths. Setting NameFilter or PathologyFilter has no effect until this runs again.
		/// </summary>
		internal void RefreshList()
		{
			this.warehouseItemList.Visible = false;
			ClearWarehouseList();

			if (warehouseListData == null || warehouseListData.Count == 0)
			{
				this.warehouseItemList.Visible = true;
				return;
			}

			List<ListViewItem> tempItemList = new List<ListViewItem>();
			string name = null;
			// The name match is case-insensitive because both sides are upper-cased; for example,
			// a filter of "asp" matches a name containing "Asp".
			if (!String.IsNullOrEmpty(NameFilter))
				name = NameFilter.ToUpper();
			string[] pathology = null;
			try
			{
				if (!String.IsNullOrEmpty(PathologyFilter))
				{
					// A filter of "flu, Cold" becomes {"FLU", "COLD"}. Items with an empty
					// Pathology are dropped whenever a pathology filter is set.
					pathology = PathologyFilter.Split(new char[] { ',' });
					for (int i = 0; i < pathology.Length; i++)
						pathology[i] = pathology[i].Trim().ToUpper();
				}
			}
			catch
			{ }
			foreach (WarehouseItem item in warehouseListData)
			{
				if (String.IsNullOrEmpty(name) || item.Name.ToUpper().Contains(name))
				{
					if (pathology == null || (!String.IsNullOrEmpty(item.Pathology) && item.HasAnyPathology(pathology)))
						tempItemList.Add(CreateItem(item));
				}
			}

			// All rows are added in one AddRange call rather than one at a time.
			this.warehouseItemList.Items.AddRange(tempItemList.ToArray());
			this.warehouseItemList.Visible = true;
		}

		public ListViewItem CreateItem(WarehouseItem item)
		{
			string retailCost;

			if (!viewPermission)
			{
				retailCost = EmbeddedStrings.ReadString(11141);
			}
			else
			{
				retailCost = item.CostRetailString;
				// When a custom VAT is set, a second, formatted price is appended, worked out as
				// CostRetail * (100 + CustomVAT) / 100; for example, a cost of 10 with a VAT of 22
				// gives 10 * 122 / 100.
				if (item.CustomVAT != 0)
				{
					retailCost += String.Format(EmbeddedStrings.ReadString(11148), (item.CostRetail * (100 + item.CustomVAT) / 100).ToString(EmbeddedStrings.ReadString(350)));
				}
			}

			ListViewItem newItem = new ListViewItem(item.Name);
			if (item.Description != null)
				newItem.SubItems.Add(item.Description.Replace("\n", " "));
			else
				newItem.SubItems.Add("");
			newItem.SubItems.Add(item.Category);
			newItem.SubItems.Add(item.Code);
			newItem.SubItems.Add(item.BarCode);
			newItem.SubItems.Add(item.QuantityAdded.ToString());
			newItem.SubItems.Add(item.QuantityRemoved.ToString());
			newItem.SubItems.Add(item.QuantityAvailable.ToString());
			newItem.SubItems.Add(item.WarningTreshold.ToString());
			newItem.SubItems.Add(retailCost);
			newItem.SubItems.Add(item.CostInternalString);
			newItem.SubItems.Add(item.SupplierName);
			newItem.SubItems.Add(item.ExpirationDate.HasValue ? item.ExpirationDate.Value.ToShortDateString() : "");
			newItem.SubItems.Add(item.FirstAdded.ToShortDateString());
			newItem.SubItems.Add(item.LastAdded.ToShortDateString());
			newItem.SubItems.Add(item.LastRemoved.ToShortDateString());
			newItem.SubItems.Add(item.Pathology);
			if (overviewMode && GetDoctorNameHandler != null)
			{
				newItem.SubItems.Add(GetDoctorNameHandler(item.DoctorIndex));
			}
			newItem.Tag = item;

			if (item.AvailableForRetail)
				newItem.ForeColor = Color.Blue;

			// Low stock takes precedence: when QuantityAvailable is 5 and WarningTreshold is 5,
			// the row is red and the expiry colours are skipped. Otherwise, an item that expires
			// in under a day, or has already expired (the span is negative), is orange, and one
			// that expires in under three days is yellow.
			if (item.QuantityAvailable <= item.WarningTreshold)
			{
				newItem.BackColor = Color.Red;
			}
			else if (item.ExpirationDate.HasValue)
			{
				TimeSpan span = item.ExpirationDate.Value - DateTime.Now;
				if (span.TotalDays < 1)
					newItem.BackColor = Color.Orange;
				else if (span.TotalDays < 3)
					newItem.BackColor = Color.Yellow;
			}

			return newItem;
		}

		public void ClearWarehouseList()
		{
			this.warehouseItemList.Items.Clear();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<WarehouseItem> SelectedItems
		{
			get
			{
				List<WarehouseItem> selectedItems = new List<WarehouseItem>();
				foreach (ListViewItem item in warehouseItemList.SelectedItems)
					selectedItems.Add(item.Tag as WarehouseItem);
				return selectedItems;
			}
			// Rows are matched with List.Contains on the tagged item, and every row that doesn't
			// match is deselected.
			set
			{
				foreach (ListViewItem item in warehouseItemList.Items)
				{
					if (value.Contains(item.Tag as WarehouseItem))
						item.Selected = true;
					else
						item.Selected = false;
				}
			}
		}

		/// <summary>
		/// Matches on both Code and Name and selects only the first match. Other rows keep whatever
		/// selection they already had.
		/// </summary>
		public bool SelectSingleItem(WarehouseItem selectedItem)
		{
			foreach (ListViewItem item in warehouseItemList.Items)
			{
				WarehouseItem warehouseItem = item.Tag as WarehouseItem;
				if (warehouseItem.Code == selectedItem.Code
					&& warehouseItem.Name == selectedItem.Name)
				{
					item.Selected = true;
					return true;
				}
			}
			return false;
		}

		public bool ScrollToSelectedItem()
		{
			if (warehouseItemList.SelectedIndices.Count == 0)
				return false;
			this.warehouseItemList.EnsureVisible(this.warehouseItemList.SelectedIndices[0]);
			return true;
		}

		#region Events

		private void OnWarehouseItemDoubleClick(object sender, MouseEventArgs e)
		{
			if (ItemDoubleClickedEvent == null)
				return;

			ListViewItem clickedItem = null;
			ListViewHitTestInfo info = warehouseItemList.HitTest(e.Location);
			clickedItem = info.Item;
			if (clickedItem != null)
			{
				if (clickedItem.Tag != null)
				{
					bool res = ItemDoubleClickedEvent(clickedItem.Tag as WarehouseItem);
				}
			}
		}

		/// <summary>
		/// Attached to MouseClick, so only clicks with the right button go on to the hit test.
		/// </summary>
		private void OnWarehouseItemRightClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (ItemRightClickedEvent == null)
					return;

				ListViewItem clickedItem = null;
				ListViewHitTestInfo info = warehouseItemList.HitTest(e.Location);
				clickedItem = info.Item;

				if (clickedItem != null)
				{
					if (clickedItem.Tag != null)
					{
						ItemRightClickedEvent(clickedItem.Tag as WarehouseItem);
					}
				}
			}
		}

		private void OnWarehouseListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			listViewItemComparer.SetSortColumn(e.Column);
		}

		private void warehouseItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ItemSelectedEvent == null)
				return;

			ListViewItem selectedItem = null;
			if (warehouseItemList.SelectedItems.Count > 0)
				selectedItem = warehouseItemList.SelectedItems[0];
			if (selectedItem != null && selectedItem.Tag != null)
			{
				ItemSelectedEvent(selectedItem.Tag as WarehouseItem);
				return;
			}
			// When nothing is selected, subscribers get null, so they also learn when the
			// selection is cleared.
			bool result = ItemSelectedEvent(null);
		}

		#endregion

		/// <summary>
		/// The code comparison is case-sensitive. Only the first match is selected and focused, and
		/// any exception during the scan, such as a row without a WarehouseItem tag, makes the
		/// method return false.
		/// </summary>
		internal bool SelectByCode(string code)
		{
			try
			{
				foreach (ListViewItem item in warehouseItemList.Items)
				{
					if (String.Compare((item.Tag as WarehouseItem).Code, code, false) == 0)
					{
						item.Selected = true;
						item.Focused = true;
						return true;
					}
				}
			}
			catch
			{ }
			return false;
		}

		public string NameFilter
		{
			get { return nameFilter; }
			set { nameFilter = value; }
		}

		public string PathologyFilter
		{
			get { return pathologyFilter; }
			set { pathologyFilter = value; }
		}
	}
}
