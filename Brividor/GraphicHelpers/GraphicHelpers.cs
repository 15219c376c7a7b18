using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brividor.GraphicHelpers
{
    /// <summary>
    /// Drawing of rectangles with rounded corners.
    /// </summary>
    public static class GraphicHelpers
    {
        /// <summary>
        /// The outline of the rectangle with each corner rounded by a quarter circle of the given
        /// radius; a radius of 0 gives the plain rectangle.
        /// </summary>
        private static GraphicsPath GetRoundedRectanglePath(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = radius * 2;
            if (diameter <= 0)
            {
                path.AddRectangle(rectangle);
                return path;
            }
            path.AddArc(rectangle.Left, rectangle.Top, diameter, diameter, 180, 90);
            path.AddArc(rectangle.Right - diameter, rectangle.Top, diameter, diameter, 270, 90);
            path.AddArc(rectangle.Right - diameter, rectangle.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(rectangle.Left, rectangle.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        public static void FillRoundedRectangle(Graphics g, Brush brush, Rectangle rectangle, int radius)
        {
            using (GraphicsPath path = GetRoundedRectanglePath(rectangle, radius))
            {
                g.FillPath(brush, path);
            }
        }

        public static void DrawRoundedRectangle(Graphics g, Pen pen, Rectangle rectangle, int radius)
        {
            using (GraphicsPath path = GetRoundedRectanglePath(rectangle, radius))
            {
                g.DrawPath(pen, path);
            }
        }
    }
}
