/*
 * Shows each custom icon as a large-icon list item labelled with its meaning, and lets the user
 * rename the label in place. Each item carries its CustomIcon in Tag, so when an edit ends the new
 * text is written straight into that object of the list given. GetCustomIcons then hands back that
 * same list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.IconsProvider;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Lists the custom appointment icons with their meaning; the meaning is edited in place
    /// (click a selected item or press F2). GetCustomIcons returns the edited list.
    /// </summary>
    public class CustomIconsManagementDialog : Form
    {
        private ListView lvwIcons;
        private Button btnOk;
        private Button btnCancel;
        private List<CustomIcon> customIcons;

        public CustomIconsManagementDialog(List<CustomIcon> customIcons)
        {
            // A null list becomes an empty one, so the loop below and GetCustomIcons never meet
            // null.
            this.customIcons = customIcons ?? new List<CustomIcon>();

            lvwIcons = new ListView();
            btnOk = new Button();
            btnCancel = new Button();

            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(32, 32);
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            lvwIcons.LargeImageList = imageList;
            lvwIcons.LabelEdit = true;
            lvwIcons.Location = new Point(12, 12);
            lvwIcons.Size = new Size(360, 240);
            lvwIcons.AfterLabelEdit += new LabelEditEventHandler(lvwIcons_AfterLabelEdit);

            foreach (CustomIcon icon in this.customIcons)
            {
                // Icons without an image get index -1 and show no picture. For icons A (image), B
                // (none) and C (image) the indexes are 0, -1 and 1, since only added images are
                // counted.
                int imageIndex = -1;
                if (icon.Image != null)
                {
                    imageList.Images.Add(icon.Image);
                    imageIndex = imageList.Images.Count - 1;
                }
                ListViewItem item = lvwIcons.Items.Add(icon.Meaning ?? "", imageIndex);
                // AfterLabelEdit finds the icon to change through this Tag.
                item.Tag = icon;
            }

            btnOk.Location = new Point(216, 262);
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(297, 262);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(384, 297);
            this.Controls.Add(lvwIcons);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// e.Item is the position of the edited item in Items, which follows the order of the icon
        /// list.
        /// </summary>
        private void lvwIcons_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit was cancelled.
            if (e.Label != null)
                ((CustomIcon)lvwIcons.Items[e.Item].Tag).Meaning = e.Label;
        }

        public List<CustomIcon> GetCustomIcons()
        {
            return customIcons;
        }
    }
}
