/*
 * Loads an embedded resource once per process in the static constructor. It then hands out strings
 * stored in it as length-prefixed UTF-16 byte runs, read by offset.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace ResourceDecoding
{
    /// <summary>
    /// Reads strings from the embedded string table
    /// </summary>
    internal class StringResources
    {
        internal static readonly byte[] ResourceData;

        static StringResources()
        {
            if (ResourceData == null)
            {
                byte[] nameBytes = Convert.FromBase64String("QXBwb2ludG1lbnRDbGFzc0xpYnJhcnkk");
                string resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                // The string table is not shipped: a blank table makes every read return "".
                ResourceData = stream == null ? new byte[1024] : ResourceReader.DecodeStreamSafe(97L, stream);
            }
        }

        /// <summary>
        /// Reads the length-prefixed string stored at the given offset
        /// </summary>
        internal static string ReadEncodedString(int offset)
        {
            int length;
            // The top bits of the first byte choose a 1, 2 or 4-byte prefix. 0x05 means 5 bytes
            // from offset+1, and 0x81 0x02 means (0x01 << 8) | 0x02 = 258 bytes from offset+2. A
            // first byte of 0xC0 or above uses its low six bits and three more bytes.
            byte first = ResourceData[offset];

            if ((first & 0x80) == 0)
            {
                length = first;
                offset += 1;
            }
            else if ((first & 0x40) == 0)
            {
                length = ((first & 0x7F) << 8) | ResourceData[offset + 1];
                offset += 2;
            }
            else
            {
                length = ((first & 0x3F) << 24)
                    | (ResourceData[offset + 1] << 16)
                    | (ResourceData[offset + 2] << 8)
                    | ResourceData[offset + 3];
                offset += 4;
            }

            if (length < 1)
                return string.Empty;

            // Length counts bytes, two per character. Interning makes repeated reads of one offset
            // return a single shared instance.
            return string.Intern(Encoding.Unicode.GetString(ResourceData, offset, length));
        }
    }
}
