/*
 * Grid column whose cells hold an image index as text and paint the matching image from the
 * column's ImageList instead of the number. Double-clicking a cell opens an ImageListChooser over
 * that list, preselected with the current index, and writes the chosen index back as a string.
 * Painting parses the value on each pass and looks the image up through the column, so the shown
 * image follows the column's current ImageList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace Brividor.DorriVio
{
    public class DataGridViewImageChooserColumn : DataGridViewColumn
    {
        private ImageList m_ImageList = null;

        public DataGridViewImageChooserColumn()
            : base()
        {
            CellTemplate = new DataGridViewImageChooserCell();
        }

        public ImageList ImageList
        {
            get { return m_ImageList; }
            set { m_ImageList = value; }
        }

        public override object Clone()
        {
            DataGridViewImageChooserColumn c = base.Clone() as DataGridViewImageChooserColumn;
            try
            {
                // The clone refers to the same ImageList object, not a copy.
                c.ImageList = ImageList;
            }
            catch { throw new Exception("Could not set the new datagridviewimagechoosencolumn properties!"); }
            return c;
        }
    }

    public class DataGridViewImageChooserCell : DataGridViewTextBoxCell
    {
        private Image m_Image = null;
        /// <summary>
        /// -1 means no image; Paint recomputes it from the cell value.
        /// </summary>
        private int m_ImageIndex = -1;

        public DataGridViewImageChooserCell()
            : base()
        {
        }
        public override object Clone()
        {
            DataGridViewImageChooserCell obj = base.Clone() as DataGridViewImageChooserCell;
            if (obj != null) obj.ImageIndex = ImageIndex;
            return obj;
        }
        [Bindable(true)]
        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set
            {
                m_ImageIndex = value;
                // Without an owning column only the index is stored and m_Image is left unchanged.
                DataGridViewImageChooserColumn col = (DataGridViewImageChooserColumn)OwningColumn;
                if (col == null)
                    return;
                ImageList imglst = col.ImageList;
                if (m_ImageIndex != -1 && imglst != null)
                    m_Image = imglst.Images[m_ImageIndex];
                else m_Image = null;
            }
        }

        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            DataGridViewImageChooserColumn col = (DataGridViewImageChooserColumn)DataGridView.Columns[ColumnIndex];
            ImageList imglst = col.ImageList;
            if (imglst == null) return;
            ImageListChooser chooser = new ImageListChooser(imglst);
            int selected;
            // A null or non-numeric value opens the chooser with nothing selected.
            if (Value == null || !int.TryParse(Value.ToString(), out selected))
                chooser.SelectedIndex = -1;
            else
                chooser.SelectedIndex = selected;

            if (chooser.ShowDialog() == DialogResult.OK)
            {
                // Stored as a string such as "3", which Paint parses back into an index.
                Value = chooser.SelectedIndex.ToString();
            }
            chooser.Dispose();
        }
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Dropping the content foreground keeps the base text box from drawing the index as
            // text; background, borders and selection are still painted.
            paintParts &= ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            m_ImageIndex = -1;
            if (value == null)
                return;
            // A failed parse resets m_ImageIndex to -1, so non-numeric values show no image.
            if (!int.TryParse(value.ToString(), out m_ImageIndex))
                m_ImageIndex = -1;

            DataGridViewImageChooserColumn col = (DataGridViewImageChooserColumn)DataGridView.Columns[ColumnIndex];
            ImageList imglst = col.ImageList;
            if (m_ImageIndex != -1 && imglst != null)
                m_Image = imglst.Images[m_ImageIndex];
            else m_Image = null;

            // The image is a square as tall as the cell, centered horizontally: a 100 by 20 cell
            // draws a 20 by 20 image starting 40 pixels in.
            if (m_Image != null)
                graphics.DrawImage(m_Image, cellBounds.X + (cellBounds.Width - cellBounds.Height) / 2, cellBounds.Y, cellBounds.Height, cellBounds.Height);
        }
    }
}
