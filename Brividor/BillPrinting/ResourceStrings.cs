/*
 * Loads a block of bytes from an embedded manifest resource once, in the static constructor, and
 * decodes length-prefixed UTF-16 strings from it on request. GetString is given an offset to a
 * header, reads a big-endian byte length from 1, 2 or 4 bytes, then decodes that many bytes and
 * interns the text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace BillPrinting
{
    internal class ResourceStrings
    {
        internal static readonly byte[] resourceData;

        static ResourceStrings()
        {
            if (resourceData == null)
            {
                string resourceName = "QmlsbGluZ0NvbnRyb2wk";
                byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                resourceData = ResourceByteReader.ReadBytes(97L, stream);
            }
        }

        /// <summary>
        /// The top bits of the first byte choose the header size. A clear high bit means one byte
        /// holding 0–127. Bits 10 mean a 14-bit length over two bytes, so 0x81 0x02 gives 258. Bits
        /// 11 mean a 30-bit length over four bytes. The length counts bytes, not characters.
        /// </summary>
        internal static string GetString(int offset)
        {
            int length = 0;
            if ((resourceData[offset] & 128) == 0)
            {
                length = resourceData[offset];
                offset++;
            }
            else if ((resourceData[offset] & 64) == 0)
            {
                length = (resourceData[offset] & -129) << 8;
                length |= resourceData[offset + 1];
                offset += 2;
            }
            else
            {
                length = (resourceData[offset] & -193) << 24;
                length |= resourceData[offset + 1] << 16;
                length |= resourceData[offset + 2] << 8;
                length |= resourceData[offset + 3];
                offset += 4;
            }
            // A zero length returns an empty string without decoding anything.
            if (length < 1)
            {
                return string.Empty;
            }
            string text = Encoding.Unicode.GetString(resourceData, offset, length);
            // Interning makes calls with equal text return one shared string instance.
            return string.Intern(text);
        }
    }
}
