/*
 * Owner-draws every item: OwnerDrawFixed makes the combo call OnDrawItem, which paints the
 * background, the image at the item's own index when there is one, and then the text moved past
 * it. Setting ImageList grows ItemHeight to the image height but never shrinks it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	/// <summary>
	/// Combo box that draws, before each item's text, the image of its ImageList with the item's
	/// index.
	/// </summary>
	public class ComboBoxWithImageList : ComboBox
	{
		private ImageList m_ImageList = null;

		public ComboBoxWithImageList()
			: base()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		public ImageList ImageList
		{
			get { return m_ImageList; }
			set
			{
				m_ImageList = value;
				if (m_ImageList != null && this.ItemHeight < m_ImageList.ImageSize.Height)
				{
					this.ItemHeight = m_ImageList.ImageSize.Height;
				}
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			int iOffset = 2;
			if (e.Index >= 0 && m_ImageList != null && e.Index < m_ImageList.Images.Count)
			{
				m_ImageList.Draw(e.Graphics, e.Bounds.Left + iOffset, e.Bounds.Top, e.Index);
				// The text moves past the image, so with 16-pixel images it starts at 2 + 2 + 16 =
				// 20 pixels from the left.
				iOffset += 2 + m_ImageList.ImageSize.Width;
			}
			if (e.Index >= 0)
			{
				using (SolidBrush tBrush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, tBrush, e.Bounds.Left + iOffset, e.Bounds.Top);
				}
			}
			base.OnDrawItem(e);
		}
	}
}
