using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Brividor.VelriTra.Images;

namespace Brividor.ImageToolsLibrary
{
    /// <summary>
    /// Conversions between images, files and byte arrays, and square thumbnails.
    /// </summary>
    public static class ImageToolsHelper
    {
        public static byte[] ImageToByteArray(Image imageToConvert, ImageFormat imageFormat, int quality)
        {
            return ImageHelpers.ImageToByteArray(imageToConvert, imageFormat, quality);
        }

        public static Image ByteArrayToImage(byte[] array)
        {
            return ImageHelpers.ByteArrayToImage(array);
        }

        public static byte[] FileToByteArray(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Saves in the format that the file's extension names (bmp, png, jpg, tif, gif, ico);
        /// any other extension is saved as PNG.
        /// </summary>
        public static void SaveImageToFile(Image image, string fileName)
        {
            ImageFormat format;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".bmp": format = ImageFormat.Bmp; break;
                case ".jpg":
                case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".tif":
                case ".tiff": format = ImageFormat.Tiff; break;
                case ".gif": format = ImageFormat.Gif; break;
                case ".ico": format = ImageFormat.Icon; break;
                default: format = ImageFormat.Png; break;
            }
            image.Save(fileName, format);
        }

        /// <summary>
        /// The largest centred square of the image, scaled to size x size pixels.
        /// </summary>
        public static Image GetSquareThumbnail(Image image, int size)
        {
            int side = System.Math.Min(image.Width, image.Height);
            Rectangle source = new Rectangle((image.Width - side) / 2, (image.Height - side) / 2, side, side);
            Bitmap thumbnail = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(thumbnail))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, size, size), source, GraphicsUnit.Pixel);
            }
            return thumbnail;
        }
    }

    /// <summary>
    /// Loads cursors, colour ones included, from .cur files.
    /// </summary>
    public static class ColourCursorHelper
    {
        public static Cursor GetColourCursorFromFile(string fileName)
        {
            return new Cursor(fileName);
        }
    }
}
