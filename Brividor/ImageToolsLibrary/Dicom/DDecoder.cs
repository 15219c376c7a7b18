using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Brividor.ImageToolsLibrary.Dicom
{
    /// <summary>
    /// Reader of DICOM image files. Setting DicomFileName checks the file's DICOM preamble
    /// ("DICM" at offset 128); decoding the pixel data is not available in this build, so
    /// GetImage throws NotSupportedException.
    /// </summary>
    public class DDecoder
    {
        private string dicomFileName;

        /// <summary>
        /// True when the file set in DicomFileName was read and carries the DICOM preamble.
        /// </summary>
        public bool dicomFileReadSuccess;

        /// <summary>
        /// Width of a pixel in millimetres.
        /// </summary>
        public double pixelWidth = 1.0;

        /// <summary>
        /// Tags read from the file, by name.
        /// </summary>
        public Dictionary<string, string> properties = new Dictionary<string, string>();

        public string DicomFileName
        {
            get { return dicomFileName; }
            set
            {
                dicomFileName = value;
                dicomFileReadSuccess = false;
                properties.Clear();
                try
                {
                    using (FileStream stream = File.OpenRead(value))
                    {
                        byte[] header = new byte[132];
                        if (stream.Read(header, 0, header.Length) == header.Length)
                            dicomFileReadSuccess = header[128] == 'D' && header[129] == 'I' && header[130] == 'C' && header[131] == 'M';
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        public Bitmap GetImage()
        {
            throw new NotSupportedException("Decoding DICOM images is not available in this build.");
        }
    }
}
