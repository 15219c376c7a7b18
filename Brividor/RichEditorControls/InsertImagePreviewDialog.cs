/*
 * Previews an image in a fixed dialog and, on OK, scales it to the percentage chosen from 1 to
 * 100. Both fields start as the given image, and okButton_Click replaces only image, so Image
 * returns the caller's object unless a size other than 100 was picked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// Shows an image about to be inserted and lets its size be changed (in percent, keeping the
	/// proportions). Image is the image to insert: the original, or a resized copy.
	/// </summary>
	public class InsertImagePreviewDialog : Form
	{
		private Image original;
		private Image image;
		private PictureBox pictureBox;
		private NumericUpDown percentNumeric;
		private Button okButton;
		private Button cancelButton;

		public InsertImagePreviewDialog(Image image)
		{
			this.original = image;
			this.image = image;
			InitializeComponent();
			this.pictureBox.Image = image;
		}

		public Image Image
		{
			get { return image; }
		}

		private void InitializeComponent()
		{
			this.pictureBox = new PictureBox();
			this.percentNumeric = new NumericUpDown();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.pictureBox.Location = new Point(8, 8);
			this.pictureBox.Size = new Size(384, 288);
			this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.percentNumeric.Location = new Point(8, 304);
			this.percentNumeric.Minimum = 1;
			this.percentNumeric.Maximum = 100;
			this.percentNumeric.Value = 100;
			this.okButton.Text = "OK";
			this.okButton.Location = new Point(232, 304);
			this.okButton.Click += new EventHandler(okButton_Click);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(316, 304);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(400, 336);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { pictureBox, percentNumeric, okButton, cancelButton });
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			int percent = (int)percentNumeric.Value;
			if (percent != 100)
			{
				// Integer math truncates: 640x480 at 15% gives 96x72, and Math.Max keeps at least
				// one pixel when a side would drop to 0, e.g. 5 px at 1%.
				int width = Math.Max(1, original.Width * percent / 100);
				int height = Math.Max(1, original.Height * percent / 100);
				image = new Bitmap(original, width, height);
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
