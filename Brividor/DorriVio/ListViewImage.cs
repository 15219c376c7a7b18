/*
 * Draws a ListView's column headers and item cells into a bitmap scaled to a target width, with
 * the title placed below the table. The Image getter renders on first access, once a ListView is
 * set, and then keeps returning the cached bitmap. Later changes to ListView, Title or
 * AvailableWidth have no effect until a new instance renders. The bitmap belongs to this object
 * and Dispose releases it.
 */
using StringTable = A.cc079945ca350b46c7e6da194a0b50e39;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
    public class ListViewImage : IDisposable
    {
        private ListView listView;
        private string title;
        private int availableWidth = 800;

        private int imageHeight = 0;
        /// <summary>
        /// Null means nothing has been rendered yet, so the Image getter will render.
        /// </summary>
        private Image image = null;

        public ListViewImage() { }
        public ListViewImage(string title, ListView listView, int availableWidth)
        {
            this.listView = listView;
            this.title = title;
            this.availableWidth = availableWidth;
        }
        public int ImageHeight
        {
            get { return imageHeight; }
            set { imageHeight = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public int AvailableWidth
        {
            get { return availableWidth; }
            set { availableWidth = value; }
        }
        public ListView ListView
        {
            get { return listView; }
            set { listView = value; }
        }

        public Image Image
        {
            get
            {
                if (image == null)
                {
                    if (listView == null) return null;
                    RenderImage();
                }
                return image;
            }
        }

        private void RenderImage()
        {
            try
            {
                // On the first render image is null; the empty catch absorbs the resulting
                // exception.
                image.Dispose();
            }
            catch { }
            image = null;
            if (listView == null)
                return;

            // Maps on-screen pixels to image pixels, e.g. availableWidth 800 over a 400-wide
            // ListView gives scale 2, so each 20-pixel row becomes 40.
            double scale = ((double)availableWidth) / ((double)listView.Width);

            // Room for the header row, one row per item and one spare row; with 5 items at scale 2
            // that is (5+2)*20*2 = 280.
            imageHeight = (int)((listView.Items.Count + 2) * 20 * scale);

            image = new Bitmap(availableWidth, imageHeight);
            var graphics = Graphics.FromImage(image);
            Font regularFont = new Font(StringTable.c46a0ac037d845e9f1c6842f1c56435e2(5315), (float)(listView.Font.Size * scale), FontStyle.Regular);
            Font boldFont = new Font(StringTable.c46a0ac037d845e9f1c6842f1c56435e2(5315), (float)(listView.Font.Size * scale), FontStyle.Bold);
            float x, y, w, h, bottom;
            double offsetX = 0;
            bottom = 0;
            h = (float)(20 * scale);
            RectangleF r;



            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            foreach (ColumnHeader ch in listView.Columns)
            {
                // offsetX sums the unscaled column widths and is scaled only here, so columns sit
                // side by side at the image scale.
                x = (float)(offsetX * scale);
                offsetX += ch.Width;
                y = 0;
                w = (float)(ch.Width * scale);

                r = new RectangleF(x, y, w, h);
                switch (ch.TextAlign)
                {
                    case HorizontalAlignment.Center: sf.Alignment = StringAlignment.Center; break;
                    case HorizontalAlignment.Left: sf.Alignment = StringAlignment.Near; break;
                    case HorizontalAlignment.Right: sf.Alignment = StringAlignment.Far; break;
                }

                graphics.DrawString(ch.Text, boldFont, Brushes.Black, r, sf);
                r.Offset(0, h);

                foreach (ListViewItem lvi in listView.Items)
                {
                    graphics.DrawRectangle(Pens.DarkGray, Rectangle.Round(r));
                    try
                    {
                        // An item with fewer subitems than columns throws here; that cell keeps
                        // its frame but gets no text.
                        graphics.DrawString(lvi.SubItems[ch.Index].Text, regularFont, Brushes.Black, r, sf);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    r.Offset(0, h);
                }
                // After the header and N items, r.Bottom is (N+2)*h, which is the same for every
                // column.
                bottom = r.Bottom;
                r = new RectangleF(x, y, w, h);
                graphics.DrawRectangle(Pens.Black, Rectangle.Round(r));
            }
            // bottom - h is the row just below the last item, where the title band goes.
            r = new Rectangle(0, (int)(bottom - h), (int)(listView.Width * scale), (int)(30 * scale));
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            graphics.DrawString(title, boldFont, Brushes.Black, r, sf);
            regularFont.Dispose();
            boldFont.Dispose();
            graphics.Dispose();
            // With 5 items at scale 2, bottom is 280, so ImageHeight reports 290.
            imageHeight = (int)bottom + 10;
        }

        public void Dispose()
        {
            // Throws and is ignored when no image was ever rendered.
            try { image.Dispose(); }
            catch { }
        }
    }
}
