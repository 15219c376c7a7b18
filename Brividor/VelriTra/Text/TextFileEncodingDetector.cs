using System;
using System.IO;
using System.Text;

namespace Brividor.VelriTra.Text
{
    /// <summary>
    /// Finds a text file's encoding from its byte order mark.
    /// </summary>
    public static class TextFileEncodingDetector
    {
        /// <summary>
        /// Returns the encoding that the file's byte order mark names, or null when the file has
        /// none.
        /// </summary>
        public static Encoding DetectTextFileEncoding(string fileName)
        {
            byte[] bom = new byte[4];
            int read;
            using (FileStream stream = File.OpenRead(fileName))
            {
                read = stream.Read(bom, 0, 4);
            }
            if (read >= 3 && bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF)
                return Encoding.UTF8;
            if (read >= 4 && bom[0] == 0xFF && bom[1] == 0xFE && bom[2] == 0 && bom[3] == 0)
                return Encoding.UTF32;
            if (read >= 2 && bom[0] == 0xFF && bom[1] == 0xFE)
                return Encoding.Unicode;
            if (read >= 2 && bom[0] == 0xFE && bom[1] == 0xFF)
                return Encoding.BigEndianUnicode;
            return null;
        }
    }
}
