/*
 * Lists every image of the given image list as a large icon labelled with its index, with OK and
 * Cancel buttons, all built in the constructor. The caller can preselect an image through
 * SelectedIndex before ShowDialog and read it afterwards. A double click on a selected item closes
 * the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	/// <summary>
	/// Shows the images of an image list; the chosen image's index is SelectedIndex (-1 for none).
	/// </summary>
	public class ImageListChooser : Form
	{
		private ListView listView;
		private Button okButton;
		private Button cancelButton;

		public ImageListChooser(ImageList imageList)
		{
			this.listView = new ListView();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.listView.Dock = DockStyle.Top;
			this.listView.Height = 200;
			this.listView.MultiSelect = false;
			this.listView.HideSelection = false;
			this.listView.View = View.LargeIcon;
			this.listView.LargeImageList = imageList;
			for (int i = 0; i < imageList.Images.Count; i++)
			{
				// Item i shows image i and the text "i", so a list item's index is also its image
				// index, which is what SelectedIndex returns.
				this.listView.Items.Add(new ListViewItem(i.ToString(), i));
			}
			this.listView.DoubleClick += new EventHandler(listView_DoubleClick);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(8, 208);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(96, 208);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(300, 240);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { listView, okButton, cancelButton });
		}

		public int SelectedIndex
		{
			// MultiSelect is off, so at most one index is selected and the first one is the
			// choice.
			get { return listView.SelectedIndices.Count > 0 ? listView.SelectedIndices[0] : -1; }
			set
			{
				listView.SelectedIndices.Clear();
				// Out-of-range values, such as -1, leave nothing selected after the clear above.
				if (value >= 0 && value < listView.Items.Count)
				{
					listView.Items[value].Selected = true;
				}
			}
		}

		private void listView_DoubleClick(object sender, EventArgs e)
		{
			// With no selection, the double click is ignored and the dialog stays open.
			if (SelectedIndex >= 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
