/*
 * Holds the fill, border and text colours for a box, with an optional hatch pattern, and turns the
 * fill into a GDI+ brush through CreateBrush. The int properties let each colour be read or
 * written as one packed ARGB integer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brividor.WeeklyScheduleControl
{
    [Serializable]
    public class BoxColourSetting
    {
        public BoxColourSetting()
        {
        }

        /// <summary>
        /// Leaves hatchStyle null, so brushes made from this setting are solid.
        /// </summary>
        public BoxColourSetting(Color backFillColour, Color borderColour, Color textColour)
        {
            this.backFillColour = backFillColour;
            this.borderColour = borderColour;
            this.textColour = textColour;
        }

        public BoxColourSetting(HatchStyle hatchStyle, Color backFillColour, Color foreFillColour, Color borderColour, Color textColour)
        {
            this.hatchStyle = hatchStyle;
            this.backFillColour = backFillColour;
            this.foreFillColour = foreFillColour;
            this.borderColour = borderColour;
            this.textColour = textColour;
        }

        /// <summary>
        /// When null, CreateBrush fills with backFillColour alone and foreFillColour is unused;
        /// when set, the hatch lines are drawn in foreFillColour over backFillColour.
        /// </summary>
        public HatchStyle? hatchStyle = null;
        public Color backFillColour = Color.White;
        public Color foreFillColour = Color.Gray;
        public Color borderColour = Color.Black;
        public Color textColour = Color.Black;

        /// <summary>
        /// FromArgb keeps the alpha, red, green and blue values, but a named colour such as
        /// Color.White comes back as an unnamed colour.
        /// </summary>
        public int BackFillColourInt
        {
            get
            {
                return backFillColour.ToArgb();
            }
            set
            {
                backFillColour = Color.FromArgb(value);
            }
        }

        public int ForeFillColourInt
        {
            get
            {
                return foreFillColour.ToArgb();
            }
            set
            {
                foreFillColour = Color.FromArgb(value);
            }
        }

        public int BorderColourInt
        {
            get
            {
                return borderColour.ToArgb();
            }
            set
            {
                borderColour = Color.FromArgb(value);
            }
        }

        public int TextColourInt
        {
            get
            {
                return textColour.ToArgb();
            }
            set
            {
                textColour = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Each call returns a new brush; the caller owns it and should dispose it, because Brush
        /// is IDisposable.
        /// </summary>
        public Brush CreateBrush()
        {
            if (hatchStyle.HasValue)
            {
                return new HatchBrush(hatchStyle.Value, foreFillColour, backFillColour);
            }
            else
            {
                return new SolidBrush(backFillColour);
            }
        }
    }
}
