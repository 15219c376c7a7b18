/*
 * Lists appointment colours in a tool window as rows of icon and meaning, and lets the user drag a
 * row out as its colour ID under a custom data format. SetColours clears and refills the list and
 * image list together so each row's image index matches its image. Closing only hides the window,
 * so the same instance can be shown again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Brividor.WeeklyScheduleControl
{
	public partial class ColoursKeyWindow : Form
	{
		public static DataFormats.Format colourDragDataFormat = DataFormats.GetFormat("BrividorColourDragFormat");

		public ColoursKeyWindow(ScheduleControl schedule)
		{
			InitializeComponent();
			this.FormClosing += new FormClosingEventHandler(ColoursKeyWindow_FormClosing);
		}

		private void ColoursKeyWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}

		public void SetColours(List<AppointmentColour> colours)
		{
			int smallImages = 0;

			colourList.Items.Clear();
			imageList.Images.Clear();

			foreach(AppointmentColour colour in colours)
			{
				imageList.Images.Add(colour.Image);
				ListViewItem item = new ListViewItem();
				item.Text = colour.Meaning;
				item.ImageIndex = smallImages++;
				item.Tag = colour.ID;
				colourList.Items.Add(item);
			}
			// Sizes the window to fit every row, since the list does not scroll; three colours
			// give 35 + 17 * 3 = 86.
			this.Height = 35 + 17 * smallImages;
		}

		private void colourList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListViewItem item = (ListViewItem)e.Item;
			DataObject dataObject = new DataObject(colourDragDataFormat.Name, (int)item.Tag);
			DragDropEffects effect = colourList.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
		}
	}
}
