/*
 * Loads one byte array from an embedded resource once, in the static constructor, and hands out
 * strings read from it by offset. ReadPackedString parses a length prefix at the offset and
 * decodes the bytes after it.
 */
namespace ScheduleIcons {
    using System;
    
    
    internal class PackedResourceData {
        internal static readonly byte[] ResourceData;
        static PackedResourceData() {
            if ((ResourceData == null)) {
                string resourceName = "U2NoZWR1bGVDdXN0b21JY29uczFMaWJyYXJ5JA==";
                byte[] nameBytes = System.Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                System.IO.Stream resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                ResourceData = c60f9aef71844037012a9506ed58620a9.c87706be53dad99f2afe5e57ae1c97a24(97, resourceStream);
            }
        }
        public PackedResourceData() {
        }
        /// <summary>
        /// The first byte's top bits choose the prefix: 0 means a 1-byte length up to 127, 10 a
        /// 2-byte length, 11 a 4-byte length. Length counts UTF-16 little-endian bytes, so 0x0A
        /// gives 5 characters from offset+1, and 0x81 0x04 gives 260 bytes from offset+2.
        /// </summary>
        internal static string ReadPackedString(int offset) {
            int length = 0;
            if (((ResourceData[offset] 
                        & 128) 
                        == 0)) {
                length = ResourceData[offset];
                offset++;
            }
            else {
                if (((ResourceData[offset] 
                            & 64) 
                            == 0)) {
                    length = ((ResourceData[offset] 
                                & -129) 
                                << 8);
                    length = (length 
                                | ResourceData[(offset + 1)]);
                    offset = (offset + 2);
                }
                else {
                    length = ((ResourceData[offset] 
                                & -193) 
                                << 24);
                    length = (length 
                                | (ResourceData[(offset + 1)] 
                                    << 16));
                    length = (length 
                                | (ResourceData[(offset + 2)] 
                                    << 8));
                    length = (length 
                                | ResourceData[(offset + 3)]);
                    offset = (offset + 4);
                }
            }
            // A zero length returns String.Empty without reading past the prefix.
            if ((length < 1)) {
                return string.Empty;
            }
            string text = System.Text.Encoding.Unicode.GetString(ResourceData, offset, length);
            // Interning lets repeated reads of the same text share one string instance.
            return string.Intern(text);
        }
    }
}
