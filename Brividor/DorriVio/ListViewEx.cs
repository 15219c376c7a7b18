using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
	public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

	/// <summary>
	/// Item and sub item (column index) that were clicked or begin editing.
	/// </summary>
	public class SubItemEventArgs : EventArgs
	{
		private ListViewItem _item;
		private int _subItem;

		public SubItemEventArgs(ListViewItem item, int subItem)
		{
			_item = item;
			_subItem = subItem;
		}

		public ListViewItem Item
		{
			get { return _item; }
		}

		public int SubItem
		{
			get { return _subItem; }
		}
	}

	/// <summary>
	/// Item, sub item and the text the editor holds when editing ends. DisplayText may be changed
	/// by the handler; Cancel keeps the sub item's old text.
	/// </summary>
	public class SubItemEndEditingEventArgs : SubItemEventArgs
	{
		private string _text;
		private bool _cancel;

		public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
			: base(item, subItem)
		{
			_text = display;
			_cancel = cancel;
		}

		public string DisplayText
		{
			get { return _text; }
			set { _text = value; }
		}

		public bool Cancel
		{
			get { return _cancel; }
			set { _cancel = value; }
		}
	}

	/// <summary>
	/// List view in details view whose sub items are edited in place: a click (or a double click
	/// with DoubleClickActivation) raises SubItemClicked, the handler calls StartEditing with the
	/// editor control, and Enter, Escape or leaving the editor ends editing, raising
	/// SubItemEndEditing.
	/// </summary>
	public class ListViewEx : ListView
	{
		private bool _doubleClickActivation = false;
		private Control _editingControl;
		private ListViewItem _editItem;
		private int _editSubItem;

		public event SubItemEventHandler SubItemClicked;
		public event SubItemEventHandler SubItemBeginEditing;
		public event SubItemEndEditingEventHandler SubItemEndEditing;

		public ListViewEx()
		{
			this.FullRowSelect = true;
			this.View = View.Details;
		}

		/// <summary>
		/// When true, editing starts on a double click instead of a single click.
		/// </summary>
		public bool DoubleClickActivation
		{
			get { return _doubleClickActivation; }
			set { _doubleClickActivation = value; }
		}

		/// <summary>
		/// Column index under the x position (client coordinates), or -1.
		/// </summary>
		public int GetSubItemAt(int x, int y, out ListViewItem item)
		{
			item = this.GetItemAt(x, y);
			if (item == null) return -1;
			int start = 0;
			foreach (ColumnHeader column in GetOrderedColumns())
			{
				int pos = start - GetScrollX();
				if (x >= pos && x < pos + column.Width)
				{
					return column.Index;
				}
				start += column.Width;
			}
			return -1;
		}

		private int GetScrollX()
		{
			if (this.Items.Count == 0) return 0;
			// The first item's bounds move left as the list is scrolled.
			return -this.Items[0].Bounds.Left;
		}

		private ColumnHeader[] GetOrderedColumns()
		{
			ColumnHeader[] ordered = new ColumnHeader[this.Columns.Count];
			foreach (ColumnHeader column in this.Columns)
			{
				int order = column.DisplayIndex;
				if (order < 0 || order >= ordered.Length || ordered[order] != null) order = column.Index;
				ordered[order] = column;
			}
			return ordered;
		}

		/// <summary>
		/// Bounds of a sub item in client coordinates.
		/// </summary>
		public Rectangle GetSubItemBounds(ListViewItem item, int subItem)
		{
			Rectangle itemBounds = item.GetBounds(ItemBoundsPortion.Entire);
			int x = itemBounds.Left;
			foreach (ColumnHeader column in GetOrderedColumns())
			{
				if (column == null) continue;
				if (column.Index == subItem)
				{
					return new Rectangle(x, itemBounds.Top, column.Width, itemBounds.Height);
				}
				x += column.Width;
			}
			return Rectangle.Empty;
		}

		private void RaiseSubItemClicked(int x, int y)
		{
			ListViewItem item;
			int subItem = GetSubItemAt(x, y, out item);
			if (subItem >= 0 && SubItemClicked != null)
			{
				SubItemClicked(this, new SubItemEventArgs(item, subItem));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!_doubleClickActivation && e.Button == MouseButtons.Left)
			{
				RaiseSubItemClicked(e.X, e.Y);
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (_doubleClickActivation && e.Button == MouseButtons.Left)
			{
				RaiseSubItemClicked(e.X, e.Y);
			}
		}

		/// <summary>
		/// Places the editor over the sub item, fills it with the sub item's text and focuses it.
		/// </summary>
		public void StartEditing(Control c, ListViewItem item, int subItem)
		{
			if (c == null || item == null) return;
			EndEditing(true);

			if (SubItemBeginEditing != null)
			{
				SubItemBeginEditing(this, new SubItemEventArgs(item, subItem));
			}

			item.EnsureVisible();
			Rectangle rcSubItem = GetSubItemBounds(item, subItem);
			if (rcSubItem.X < 0)
			{
				rcSubItem.Width += rcSubItem.X;
				rcSubItem.X = 0;
			}
			if (rcSubItem.X + rcSubItem.Width > this.ClientSize.Width)
			{
				rcSubItem.Width = this.ClientSize.Width - rcSubItem.Left;
			}

			// The editor sits on the list's parent, over the sub item.
			Control host = this.Parent ?? this;
			Point origin = host == this ? Point.Empty : host.PointToClient(this.PointToScreen(Point.Empty));
			rcSubItem.Offset(origin);
			if (c.Parent != host) c.Parent = host;
			c.Bounds = rcSubItem;
			if (subItem < item.SubItems.Count)
			{
				c.Text = item.SubItems[subItem].Text;
			}
			c.Visible = true;
			c.BringToFront();
			c.Focus();

			_editingControl = c;
			_editingControl.Leave += new EventHandler(_editControl_Leave);
			_editingControl.KeyPress += new KeyPressEventHandler(_editControl_KeyPress);
			_editItem = item;
			_editSubItem = subItem;
		}

		private void _editControl_Leave(object sender, EventArgs e)
		{
			EndEditing(true);
		}

		private void _editControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)(int)Keys.Escape:
					EndEditing(false);
					e.Handled = true;
					break;
				case (char)(int)Keys.Enter:
					EndEditing(true);
					e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// Ends editing: raises SubItemEndEditing and, when accepted and not cancelled, writes the
		/// text into the sub item.
		/// </summary>
		public void EndEditing(bool acceptChanges)
		{
			if (_editingControl == null) return;

			Control c = _editingControl;
			ListViewItem item = _editItem;
			int subItem = _editSubItem;
			_editingControl = null;
			_editItem = null;
			c.Leave -= new EventHandler(_editControl_Leave);
			c.KeyPress -= new KeyPressEventHandler(_editControl_KeyPress);

			SubItemEndEditingEventArgs e = new SubItemEndEditingEventArgs(item, subItem,
				acceptChanges ? c.Text : (subItem < item.SubItems.Count ? item.SubItems[subItem].Text : string.Empty),
				!acceptChanges);
			if (SubItemEndEditing != null)
			{
				SubItemEndEditing(this, e);
			}
			if (!e.Cancel)
			{
				while (item.SubItems.Count <= subItem) item.SubItems.Add(string.Empty);
				item.SubItems[subItem].Text = e.DisplayText;
			}

			c.Visible = false;
		}
	}
}
