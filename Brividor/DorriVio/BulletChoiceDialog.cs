/*
 * Lets the user pick a bullet image. The list gets one item per image in the small image list,
 * numbered from 1, and the size combo box decides which of three image lists SelectedBullet reads,
 * and how the image is scaled. The list index is used unchanged in all three image lists, so they
 * must keep the same order and count. Double-clicking stores the index and sets DialogResult to
 * OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
	public class BulletChoiceDialog : Form
	{
		private ListView listBullets;
		private ImageList imageListSmall;
		private ComboBox comboBoxSize;
		private ImageList imageListIcons;
		private ImageList imageListNumbers;
		private Label label1;
		private Label label2;
		private int _selectedBulletIndex = 0;
		private IContainer components = null;

        public BulletChoiceDialog()
		{
			InitializeComponent();
			for(int i = 0; i < imageListSmall.Images.Count; i++)
				listBullets.Items.Add((i+1).ToString(), i);
			// Preselects the first bullet and size 1, which returns the icon image unscaled.
			listBullets.SelectedIndices.Add(0);
			comboBoxSize.SelectedIndex = 1;
		}

        public int SelectedBulletIndex
		{
			get { return _selectedBulletIndex; }
			set { _selectedBulletIndex = value;
			try
			{
				// An index with no list item leaves the selection unchanged, but the value is
				// still stored.
				listBullets.Items[_selectedBulletIndex].Selected = true;
			}
			catch { }
			}
		}
		public int SelectedBulletSizeIndex
		{
			get { return comboBoxSize.SelectedIndex; }
			set { comboBoxSize.SelectedIndex = value; }
		}

		public Image SelectedBullet
		{
			get
			{
				switch (comboBoxSize.SelectedIndex)
				{
					case 0:
						return new Bitmap(imageListIcons.Images[_selectedBulletIndex], new Size(8, 8));
					case 1:
						return imageListIcons.Images[_selectedBulletIndex];
					case 2:
						return imageListNumbers.Images[_selectedBulletIndex];
					case 3:
						return imageListSmall.Images[_selectedBulletIndex];
					case 4:
						return new Bitmap(imageListSmall.Images[_selectedBulletIndex], new Size(48, 48));
					default:
						return imageListIcons.Images[_selectedBulletIndex];
				}
			}
		}
		
		private void listBullets_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// With nothing selected, the index falls back to 0, the first bullet.
			if (listBullets.SelectedItems.Count > 0)
				_selectedBulletIndex = listBullets.SelectedIndices[0];
			else
				_selectedBulletIndex = 0;
			this.DialogResult = DialogResult.OK;
		}
		

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulletChoiceDialog));
			this.listBullets = new System.Windows.Forms.ListView();
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.comboBoxSize = new System.Windows.Forms.ComboBox();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.imageListNumbers = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listBullets
			// 
			resources.ApplyResources(this.listBullets, "listBullets");
			this.listBullets.LargeImageList = this.imageListSmall;
			this.listBullets.MultiSelect = false;
			this.listBullets.Name = "listBullets";
			this.listBullets.SmallImageList = this.imageListSmall;
			this.listBullets.UseCompatibleStateImageBehavior = false;
			this.listBullets.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBullets_MouseDoubleClick);
			// 
			// imageListSmall
			// 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSmall.Images.SetKeyName(0, "1.gif");
			this.imageListSmall.Images.SetKeyName(1, "2.gif");
			this.imageListSmall.Images.SetKeyName(2, "3.gif");
			this.imageListSmall.Images.SetKeyName(3, "4.gif");
			this.imageListSmall.Images.SetKeyName(4, "5.gif");
			this.imageListSmall.Images.SetKeyName(5, "6.gif");
			this.imageListSmall.Images.SetKeyName(6, "7.gif");
			this.imageListSmall.Images.SetKeyName(7, "8.gif");
			this.imageListSmall.Images.SetKeyName(8, "9.gif");
			this.imageListSmall.Images.SetKeyName(9, "10.gif");
			this.imageListSmall.Images.SetKeyName(10, "11.gif");
			this.imageListSmall.Images.SetKeyName(11, "12.gif");
			this.imageListSmall.Images.SetKeyName(12, "13.gif");
			this.imageListSmall.Images.SetKeyName(13, "14.gif");
			this.imageListSmall.Images.SetKeyName(14, "15.gif");
			this.imageListSmall.Images.SetKeyName(15, "16.gif");
			this.imageListSmall.Images.SetKeyName(16, "17.gif");
			this.imageListSmall.Images.SetKeyName(17, "18.gif");
			this.imageListSmall.Images.SetKeyName(18, "19.gif");
			this.imageListSmall.Images.SetKeyName(19, "20.gif");
			this.imageListSmall.Images.SetKeyName(20, "21.gif");
			this.imageListSmall.Images.SetKeyName(21, "22.gif");
			this.imageListSmall.Images.SetKeyName(22, "24.gif");
			this.imageListSmall.Images.SetKeyName(23, "23.gif");
			this.imageListSmall.Images.SetKeyName(24, "25.gif");
			this.imageListSmall.Images.SetKeyName(25, "26.gif");
			this.imageListSmall.Images.SetKeyName(26, "27.gif");
			this.imageListSmall.Images.SetKeyName(27, "28.gif");
			this.imageListSmall.Images.SetKeyName(28, "29.gif");
			this.imageListSmall.Images.SetKeyName(29, "30.gif");
			this.imageListSmall.Images.SetKeyName(30, "31.gif");
			this.imageListSmall.Images.SetKeyName(31, "32.gif");
			this.imageListSmall.Images.SetKeyName(32, "33.gif");
			this.imageListSmall.Images.SetKeyName(33, "34.gif");
			this.imageListSmall.Images.SetKeyName(34, "35.gif");
			this.imageListSmall.Images.SetKeyName(35, "37.gif");
			this.imageListSmall.Images.SetKeyName(36, "36.gif");
			this.imageListSmall.Images.SetKeyName(37, "38.gif");
			this.imageListSmall.Images.SetKeyName(38, "39.gif");
			this.imageListSmall.Images.SetKeyName(39, "40.gif");
			this.imageListSmall.Images.SetKeyName(40, "41.gif");
			this.imageListSmall.Images.SetKeyName(41, "42.gif");
			this.imageListSmall.Images.SetKeyName(42, "43.gif");
			this.imageListSmall.Images.SetKeyName(43, "44.gif");
			this.imageListSmall.Images.SetKeyName(44, "45.gif");
			this.imageListSmall.Images.SetKeyName(45, "46.gif");
			this.imageListSmall.Images.SetKeyName(46, "47.gif");
			this.imageListSmall.Images.SetKeyName(47, "48.gif");
			this.imageListSmall.Images.SetKeyName(48, "49.gif");
			this.imageListSmall.Images.SetKeyName(49, "50.gif");
			this.imageListSmall.Images.SetKeyName(50, "51.gif");
			this.imageListSmall.Images.SetKeyName(51, "52.gif");
			this.imageListSmall.Images.SetKeyName(52, "53.gif");
			// 
			// comboBoxSize
			// 
			resources.ApplyResources(this.comboBoxSize, "comboBoxSize");
			this.comboBoxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSize.FormattingEnabled = true;
            this.comboBoxSize.Items.AddRange(new object[] {
            resources.GetString("comboBoxSize.Items"),
            resources.GetString("comboBoxSize.Items1"),
            resources.GetString("comboBoxSize.Items2"),
            resources.GetString("comboBoxSize.Items3"),
            resources.GetString("comboBoxSize.Items4")});
			this.comboBoxSize.Name = "comboBoxSize";
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "1.gif");
			this.imageListIcons.Images.SetKeyName(1, "2.gif");
			this.imageListIcons.Images.SetKeyName(2, "3.gif");
			this.imageListIcons.Images.SetKeyName(3, "4.gif");
			this.imageListIcons.Images.SetKeyName(4, "5.gif");
			this.imageListIcons.Images.SetKeyName(5, "6.gif");
			this.imageListIcons.Images.SetKeyName(6, "7.gif");
			this.imageListIcons.Images.SetKeyName(7, "8.gif");
			this.imageListIcons.Images.SetKeyName(8, "9.gif");
			this.imageListIcons.Images.SetKeyName(9, "10.gif");
			this.imageListIcons.Images.SetKeyName(10, "11.gif");
			this.imageListIcons.Images.SetKeyName(11, "12.gif");
			this.imageListIcons.Images.SetKeyName(12, "13.gif");
			this.imageListIcons.Images.SetKeyName(13, "14.gif");
			this.imageListIcons.Images.SetKeyName(14, "15.gif");
			this.imageListIcons.Images.SetKeyName(15, "16.gif");
			this.imageListIcons.Images.SetKeyName(16, "17.gif");
			this.imageListIcons.Images.SetKeyName(17, "18.gif");
			this.imageListIcons.Images.SetKeyName(18, "19.gif");
			this.imageListIcons.Images.SetKeyName(19, "20.gif");
			this.imageListIcons.Images.SetKeyName(20, "21.gif");
			this.imageListIcons.Images.SetKeyName(21, "22.gif");
			this.imageListIcons.Images.SetKeyName(22, "24.gif");
			this.imageListIcons.Images.SetKeyName(23, "23.gif");
			this.imageListIcons.Images.SetKeyName(24, "25.gif");
			this.imageListIcons.Images.SetKeyName(25, "26.gif");
			this.imageListIcons.Images.SetKeyName(26, "27.gif");
			this.imageListIcons.Images.SetKeyName(27, "28.gif");
			this.imageListIcons.Images.SetKeyName(28, "29.gif");
			this.imageListIcons.Images.SetKeyName(29, "30.gif");
			this.imageListIcons.Images.SetKeyName(30, "31.gif");
			this.imageListIcons.Images.SetKeyName(31, "32.gif");
			this.imageListIcons.Images.SetKeyName(32, "33.gif");
			this.imageListIcons.Images.SetKeyName(33, "34.gif");
			this.imageListIcons.Images.SetKeyName(34, "37.gif");
			this.imageListIcons.Images.SetKeyName(35, "35.gif");
			this.imageListIcons.Images.SetKeyName(36, "36.gif");
			this.imageListIcons.Images.SetKeyName(37, "38.gif");
			this.imageListIcons.Images.SetKeyName(38, "39.gif");
			this.imageListIcons.Images.SetKeyName(39, "40.gif");
			this.imageListIcons.Images.SetKeyName(40, "41.gif");
			this.imageListIcons.Images.SetKeyName(41, "42.gif");
			this.imageListIcons.Images.SetKeyName(42, "43.gif");
			this.imageListIcons.Images.SetKeyName(43, "44.gif");
			this.imageListIcons.Images.SetKeyName(44, "45.gif");
			this.imageListIcons.Images.SetKeyName(45, "46.gif");
			this.imageListIcons.Images.SetKeyName(46, "47.gif");
			this.imageListIcons.Images.SetKeyName(47, "48.gif");
			this.imageListIcons.Images.SetKeyName(48, "49.gif");
			this.imageListIcons.Images.SetKeyName(49, "50.gif");
			this.imageListIcons.Images.SetKeyName(50, "51.gif");
			this.imageListIcons.Images.SetKeyName(51, "52.gif");
			this.imageListIcons.Images.SetKeyName(52, "53.gif");
			// 
			// imageListNumbers
			// 
			this.imageListNumbers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNumbers.ImageStream")));
			this.imageListNumbers.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListNumbers.Images.SetKeyName(0, "1.gif");
			this.imageListNumbers.Images.SetKeyName(1, "2.gif");
			this.imageListNumbers.Images.SetKeyName(2, "3.gif");
			this.imageListNumbers.Images.SetKeyName(3, "4.gif");
			this.imageListNumbers.Images.SetKeyName(4, "5.gif");
			this.imageListNumbers.Images.SetKeyName(5, "6.gif");
			this.imageListNumbers.Images.SetKeyName(6, "7.gif");
			this.imageListNumbers.Images.SetKeyName(7, "8.gif");
			this.imageListNumbers.Images.SetKeyName(8, "9.gif");
			this.imageListNumbers.Images.SetKeyName(9, "10.gif");
			this.imageListNumbers.Images.SetKeyName(10, "11.gif");
			this.imageListNumbers.Images.SetKeyName(11, "12.gif");
			this.imageListNumbers.Images.SetKeyName(12, "13.gif");
			this.imageListNumbers.Images.SetKeyName(13, "14.gif");
			this.imageListNumbers.Images.SetKeyName(14, "15.gif");
			this.imageListNumbers.Images.SetKeyName(15, "16.gif");
			this.imageListNumbers.Images.SetKeyName(16, "17.gif");
			this.imageListNumbers.Images.SetKeyName(17, "18.gif");
			this.imageListNumbers.Images.SetKeyName(18, "19.gif");
			this.imageListNumbers.Images.SetKeyName(19, "20.gif");
			this.imageListNumbers.Images.SetKeyName(20, "21.gif");
			this.imageListNumbers.Images.SetKeyName(21, "22.gif");
			this.imageListNumbers.Images.SetKeyName(22, "24.gif");
			this.imageListNumbers.Images.SetKeyName(23, "23.gif");
			this.imageListNumbers.Images.SetKeyName(24, "25.gif");
			this.imageListNumbers.Images.SetKeyName(25, "26.gif");
			this.imageListNumbers.Images.SetKeyName(26, "27.gif");
			this.imageListNumbers.Images.SetKeyName(27, "28.gif");
			this.imageListNumbers.Images.SetKeyName(28, "29.gif");
			this.imageListNumbers.Images.SetKeyName(29, "30.gif");
			this.imageListNumbers.Images.SetKeyName(30, "31.gif");
			this.imageListNumbers.Images.SetKeyName(31, "32.gif");
			this.imageListNumbers.Images.SetKeyName(32, "33.gif");
			this.imageListNumbers.Images.SetKeyName(33, "34.gif");
			this.imageListNumbers.Images.SetKeyName(34, "35.gif");
			this.imageListNumbers.Images.SetKeyName(35, "37.gif");
			this.imageListNumbers.Images.SetKeyName(36, "36.gif");
			this.imageListNumbers.Images.SetKeyName(37, "38.gif");
			this.imageListNumbers.Images.SetKeyName(38, "39.gif");
			this.imageListNumbers.Images.SetKeyName(39, "40.gif");
			this.imageListNumbers.Images.SetKeyName(40, "41.gif");
			this.imageListNumbers.Images.SetKeyName(41, "42.gif");
			this.imageListNumbers.Images.SetKeyName(42, "43.gif");
			this.imageListNumbers.Images.SetKeyName(43, "44.gif");
			this.imageListNumbers.Images.SetKeyName(44, "45.gif");
			this.imageListNumbers.Images.SetKeyName(45, "46.gif");
			this.imageListNumbers.Images.SetKeyName(46, "47.gif");
			this.imageListNumbers.Images.SetKeyName(47, "48.gif");
			this.imageListNumbers.Images.SetKeyName(48, "49.gif");
			this.imageListNumbers.Images.SetKeyName(49, "50.gif");
			this.imageListNumbers.Images.SetKeyName(50, "51.gif");
			this.imageListNumbers.Images.SetKeyName(51, "52.gif");
			this.imageListNumbers.Images.SetKeyName(52, "53.gif");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// BulletChoiceDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxSize);
			this.Controls.Add(this.listBullets);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "BulletChoiceDialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
