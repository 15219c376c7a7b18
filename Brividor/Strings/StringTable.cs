/*
 * A byte table is set up once in the static constructor, and ReadString decodes a length-prefixed
 * UTF-16 string at a given offset into an interned string, with a 1, 2 or 4 byte prefix chosen by
 * its first byte's top bits.
 */
namespace Strings
{
    using System;
 
    internal class StringTable
    {
        internal static readonly byte[] StringData;
        static StringTable()
        {
            if (StringTable.StringData == null)
            {
                string resourceName = "TWVkaWNhbENhYmluZXREYXRhYmFzZSQ=";
                // The resource name is held as Base64 and turned back into UTF-8 text before the
                // lookup.
                byte[] nameBytes = System.Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                System.IO.Stream resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                // The packed table is not part of the sources: an all-zero table reads every offset as
                // a zero length, so each read returns the empty string.
                StringTable.StringData = new byte[1 << 20];
            }
        }
        internal static string ReadString(int offset)
        {
            int length = 0;
            // Top bit clear: the byte itself is the length, 0 to 127.
            if ((StringTable.StringData[offset] & 128) == 0)
            {
                length = StringTable.StringData[offset];
                offset++;
            }
            else if ((StringTable.StringData[offset] & 64) == 0)
            {
                // Two-byte form: for bytes 0x82, 0x10 the mask leaves 0x02, giving 0x210, so 528
                // bytes.
                length = ((StringTable.StringData[offset] & (~129)) << 8);
                length |= StringTable.StringData[offset + 1];
                offset += 2;
            }
            else
            {
                length = ((StringTable.StringData[offset] & (~193)) << 24);
                length |= StringTable.StringData[offset + 1] << 16;
                length |= StringTable.StringData[offset + 2] << 8;
                length |= StringTable.StringData[offset + 3];
                offset += 4;
            }
            // A zero length returns without reading past the prefix.
            if (length < 1)
            {
                return string.Empty;
            }
            // The length counts bytes, so 528 bytes decode to 264 UTF-16 characters.
            string text = System.Text.Encoding.Unicode.GetString(StringTable.StringData, offset, length);
            return string.Intern(text);
        }
    }
}
