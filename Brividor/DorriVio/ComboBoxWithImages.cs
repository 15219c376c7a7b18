/*
 * Combo box that paints each entry itself: an image from the assigned ImageList on the left, then
 * the entry's text. The owner-draw mode set in the constructor makes OnDrawItem run for each
 * entry, and disposing through IDisposable also disposes the ImageList.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Brividor.DorriVio
{
    public class ComboBoxWithImages : ComboBox, IDisposable
    {
        private ImageList m_ImageList = null;

        public ComboBoxWithImages()
            : base()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }
        public ImageList ImageList
        {
            get { return m_ImageList; }
            set { m_ImageList = value; }
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            Graphics g = e.Graphics;
            // Text starts 2 pixels in; after an image it moves by 2 more plus the image width,
            // e.g. 20 for 16-pixel images.
            int iOffset = 2;
            SolidBrush tBrush;
            
            // Entries without a usable image end in one of the catches below, so only text is
            // drawn, at offset 2.
            try
            {
                ComboBoxItemWithImage i = this.Items[e.Index] as ComboBoxItemWithImage;
                m_ImageList.Draw(g, e.Bounds.Left + iOffset, e.Bounds.Top, i.ImageIndex);
                iOffset += 2 + m_ImageList.ImageSize.Width;
            }
            catch (NullReferenceException) { }
            catch (IndexOutOfRangeException) { }
            catch (ArgumentOutOfRangeException) { }

            tBrush = new SolidBrush(e.ForeColor);
            if (e.Index != -1)
            {
                g.DrawString(this.Items[e.Index].ToString(), e.Font, tBrush, e.Bounds.Left + iOffset, e.Bounds.Top);
            }
            else
            {
                // Index -1 is the edit area with nothing selected, so the control's Text is drawn
                // there.
                g.DrawString(this.Text, e.Font, tBrush, e.Bounds.Left + iOffset, e.Bounds.Top);
            }
            tBrush.Dispose();

            //Do this at the end!
            base.OnDrawItem(e);
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            if(m_ImageList!=null)
                m_ImageList.Dispose();
            base.Dispose();
        }

        #endregion
    }
}
