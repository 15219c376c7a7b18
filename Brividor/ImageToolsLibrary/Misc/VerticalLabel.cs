/*
 * Draws the control's text turned a quarter turn and centred in the control. It repaints whenever
 * the text, rendering hint, direction or background setting changes: each setter stores its value
 * and calls Invalidate. OnPaint measures the text as if it were unrotated, moves the origin and
 * rotates the drawing, so the measured width runs along the control's height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Brividor.ImageToolsLibrary.Misc
{
    /// <summary>
    /// Direction in which a VerticalLabel writes its text.
    /// </summary>
    public enum DrawMode
    {
        TopDown,
        BottomUp
    }

    /// <summary>
    /// A label that writes its text turned a quarter turn, read from bottom to top or from top to
    /// bottom.
    /// </summary>
    public class VerticalLabel : Control
    {
        private TextRenderingHint renderingMode = TextRenderingHint.SystemDefault;
        private DrawMode textDrawMode = DrawMode.BottomUp;
        private bool transparentBackground;

        public VerticalLabel()
        {
            // SupportsTransparentBackColor lets TransparentBackground set Color.Transparent as
            // BackColor. ResizeRedraw repaints on every resize, so the centring is worked out
            // again. The other three styles send all drawing through OnPaint into an off-screen
            // buffer.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        [DefaultValue(TextRenderingHint.SystemDefault)]
        public TextRenderingHint RenderingMode
        {
            get { return renderingMode; }
            set { renderingMode = value; Invalidate(); }
        }

        [DefaultValue(DrawMode.BottomUp)]
        public DrawMode TextDrawMode
        {
            get { return textDrawMode; }
            set { textDrawMode = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool TransparentBackground
        {
            get { return transparentBackground; }
            set
            {
                transparentBackground = value;
                // Turning transparency off gives SystemColors.Control, not whatever BackColor was
                // before it was turned on.
                BackColor = value ? Color.Transparent : SystemColors.Control;
                Invalidate();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = renderingMode;
            // The size is measured unrotated. After the quarter turn its Width becomes the
            // vertical extent and its Height the horizontal one, which is why the two are swapped
            // in the offsets below.
            SizeF textSize = g.MeasureString(Text, Font);
            if (textDrawMode == DrawMode.BottomUp)
            {
                // Example: a 40x200 control and 100x16 text move the origin to (12, 150). Rotating
                // by 270 makes the text run upward from y 150 to y 50, with its height filling x
                // 12 to 28, so it is centred both ways.
                g.TranslateTransform((Width - textSize.Height) / 2, (Height + textSize.Width) / 2);
                g.RotateTransform(270);
            }
            else
            {
                // For the same sizes the origin goes to (28, 50). After rotating by 90 the text
                // runs down to y 150, and its height reaches back to x 12.
                g.TranslateTransform((Width + textSize.Height) / 2, (Height - textSize.Width) / 2);
                g.RotateTransform(90);
            }
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                g.DrawString(Text, Font, brush, 0, 0);
            }
            // Undoes the move and the rotation, so nothing drawn later on this Graphics is turned.
            g.ResetTransform();
        }
    }
}
