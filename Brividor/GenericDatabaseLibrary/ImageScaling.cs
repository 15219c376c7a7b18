using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// Resizing of images, e.g. a signature scaled to fit a document line.
    /// </summary>
    public static class ImageScaling
    {
        /// <summary>
        /// Returns a new bitmap of the given size with the image drawn stretched into it; the
        /// source image is left as it is.
        /// </summary>
        public static Image ResizeImage(Image image, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}
