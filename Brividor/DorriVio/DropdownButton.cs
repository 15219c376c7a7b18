/*
 * Shows its context menu strip just below itself on each click, after the base click handling has
 * run. An empty menu is not shown. The button creates the menu and disposes it with itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	/// <summary>
	/// Button that shows its drop down menu under itself when clicked.
	/// </summary>
	public class DropdownButton : Button
	{
		private ContextMenuStrip dropDown;

		public DropdownButton()
		{
			this.dropDown = new ContextMenuStrip();
		}

		public DropdownButton(IContainer container)
		{
			// With a container, the menu strip is also added to that container.
			this.dropDown = new ContextMenuStrip(container);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ContextMenuStrip DropDown
		{
			get { return dropDown; }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (dropDown.Items.Count > 0)
			{
				// (0, Height) is in the button's client coordinates, so the menu opens at the
				// button's bottom-left corner.
				dropDown.Show(this, new Point(0, this.Height));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && dropDown != null)
			{
				dropDown.Dispose();
				dropDown = null;
			}
			base.Dispose(disposing);
		}
	}
}
