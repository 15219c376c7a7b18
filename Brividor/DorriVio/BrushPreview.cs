/*
 * Renders a brush preview as the PictureBox image: a solid fill of the back colour when no hatch
 * style is set, otherwise a hatch of the fore colour over the back colour. Each property setter
 * stores its value and then calls ColourChanged. That method builds a fresh bitmap the size of the
 * control, fills it and swaps it in, then disposes the previous image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brividor.DorriVio
{
    public class BrushPreview : PictureBox, IDisposable
    {
        private Color _BackColour = Color.White;
        private Color _ForeColour = Color.Gray;
        private HatchStyle? _HatchStyle = null;

        public BrushPreview()
            : base()
        {
        }

        public Color AlphaBackColour
        {
            get
            {
                return this._BackColour;
            }
            set
            {
                this._BackColour = value;
                this.ColourChanged();
            }
        }

        public Color AlphaForeColour
        {
            get
            {
                return this._ForeColour;
            }
            set
            {
                this._ForeColour = value;
                this.ColourChanged();
            }
        }

        public HatchStyle? HatchStyle
        {
            get
            {
                return this._HatchStyle;
            }
            set
            {
                this._HatchStyle = value;
                this.ColourChanged();
            }
        }

        public void ColourChanged()
        {
            Brush b = this.getBrush();
            // The bitmap takes the control's size at the time of the call, so after a resize
            // ColourChanged must run again to match. A zero width or height makes the Bitmap
            // constructor throw.
            Bitmap newImage = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(newImage);
            g.FillRectangle(b, 0, 0, newImage.Width, newImage.Height);
            b.Dispose();
            g.Dispose();

            if (this.Image != null)
            {
                // The old image is replaced before it is disposed, so the control never holds a
                // disposed image.
                Image oldImage = this.Image;
                this.Image = newImage;
                oldImage.Dispose();
            }
            else
                this.Image = newImage;
        }

        private Brush getBrush()
        {
            // With no hatch style the fore colour is ignored.
            if (this._HatchStyle == null)
                return new SolidBrush(this._BackColour);
            else
                return new HatchBrush(this._HatchStyle.Value, this._ForeColour, this._BackColour);
        }

        /// <summary>
        /// Releases the preview bitmap before the base control is disposed.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (this.Image != null)
            {
                Image oldImage = this.Image;
                this.Image = null;
                oldImage.Dispose();
            }

            base.Dispose();
        }
    }
}
