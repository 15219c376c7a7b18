/*
 * Converts between System.Drawing images and byte arrays. The static constructor scans the
 * installed GDI+ encoders once and keeps those whose FormatDescription matches one of four
 * string-table entries in public fields. ImageToByteArray uses jpegICI for JPEG so it can pass a
 * quality setting, and saves other formats by ImageFormat alone.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Brividor.VelriTra.Images
{
    public static class ImageHelpers
    {
        static ImageCodecInfo[] encoders;
        public static ImageCodecInfo jpegICI = null;
        public static ImageCodecInfo gifICI = null;
        public static ImageCodecInfo bmpICI = null;
        public static ImageCodecInfo pngICI = null;

        static ImageHelpers()
        {
            encoders = ImageCodecInfo.GetImageEncoders();
            // Every encoder is checked against all four descriptions. If two encoders share a
            // description, the later one wins, and a field with no match stays null.
            for (int i = 0; i < encoders.Length; ++i)
            {
                if (encoders[i].FormatDescription.Equals(App.Resources.StringTable.Get(13422)))
                    jpegICI = encoders[i];
                if (encoders[i].FormatDescription.Equals(App.Resources.StringTable.Get(13431)))
                    gifICI = encoders[i];
                if (encoders[i].FormatDescription.Equals(App.Resources.StringTable.Get(13438)))
                    bmpICI = encoders[i];
                if (encoders[i].FormatDescription.Equals(App.Resources.StringTable.Get(13445)))
                    pngICI = encoders[i];
            }
        }

        /// <summary>
        /// Converts an Image into a byte[]
        /// </summary>
        /// <param name="imageToConvert"></param>
        /// <param name="imageFormat">The file format, ex BMP, PNG, JPEG, TIFF</param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public static byte[] ImageToByteArray(Image imageToConvert, ImageFormat imageFormat, int quality)
        {
            try
            {
                using (MemoryStream ms=new MemoryStream())
                {
                    // Only the JPEG branch uses quality; for every other format that argument is
                    // ignored.
                    if(imageFormat==System.Drawing.Imaging.ImageFormat.Jpeg)
                    {
                        System.Drawing.Imaging.EncoderParameters encoderParameters;
                        System.Drawing.Imaging.EncoderParameter encoderParameter;
                        // The parameterless EncoderParameters has exactly one slot, which is
                        // filled at index 0. Quality is passed as a long on the 0 to 100 scale of
                        // the JPEG encoder, for example 90 for a high-quality, larger file.
                        encoderParameters = new System.Drawing.Imaging.EncoderParameters();
                        encoderParameter = new System.Drawing.Imaging.EncoderParameter
                            (System.Drawing.Imaging.Encoder.Quality, quality);
                        encoderParameters.Param[0] = encoderParameter;
                        imageToConvert.Save(ms, jpegICI, encoderParameters);
                        return ms.ToArray();
                    }
                    else
                    {
                        imageToConvert.Save(ms, imageFormat);
                        return ms.ToArray();
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // This is reached only when saving throws: the exception is swallowed and the caller
            // gets null.
            return null;
        }
        public static Image ByteArrayToImage(byte[] array)
        {
            MemoryStream ms = new MemoryStream(array, 0, array.Length);
            try
            {
                ms.Write(array, 0, array.Length);

                // On success the stream stays open, because GDI+ reads from it for as long as the
                // returned Image exists.
                return Image.FromStream(ms, true);
            }
            catch
            {
                // On failure the stream is disposed, and throw; rethrows the original exception
                // with its stack trace.
                if (ms != null)
                    ms.Dispose();
                throw;
            }
        }

    }
}
