namespace Metadata {
    using System;
    
    internal class StringPool {

        /// <summary>
        /// Byte buffer that ReadString reads from, filled once by the static constructor before any
        /// offset is read.
        /// </summary>
        internal static readonly byte[] Payload;

        static StringPool() {

            if ((Payload == null)) {
                string c = "SWNvbnNQcm92aWRlciQ=";
                byte[] bytes1 = System.Convert.FromBase64String(c);
                c = System.Text.Encoding.UTF8.GetString(bytes1, 0, bytes1.Length);
                // Opens the executing assembly's embedded resource named by the decoded Base64
                // text; the helper's result for that stream and 97L becomes Payload.
                System.IO.Stream str = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(c);
                Payload = c60f9aef71844037012a9506ed58620a9.c87706be53dad99f2afe5e57ae1c97a24(97L, str);
            }
        }

        /// <summary>
        /// Reads a length-prefixed UTF-16 string at offset; the prefix counts bytes, not
        /// characters.
        /// </summary>
        internal static string ReadString(int offset) {
        
            int num = 0;
            // High bit clear means a one-byte length from 0 to 127.
            if (((Payload[offset] & 128) 
                        == 0)) {
                num = Payload[offset];
                offset++;
            }
            else {
                if (((Payload[offset] & 64) 
                            == 0)) {
                    // Clearing bit 7 leaves a 14-bit big-endian length, e.g. 0x81 0x04 gives 260
                    // bytes, so 130 characters.
                    num = ((Payload[offset] & -129) 
                                << 8);
                    num = (num 
                                | Payload[(offset + 1)]);
                    offset = (offset + 2);
                }
                else {
                    // With both top bits set, clearing them leaves a 30-bit big-endian length
                    // across four bytes.
                    num = ((Payload[offset] & -193) 
                                << 24);
                    num = (num | (Payload[(offset + 1)] 
                                    << 16));
                    num = (num | (Payload[(offset + 2)] 
                                    << 8));
                    num = (num | Payload[(offset + 3)]);
                    offset = (offset + 4);
                }
            }
            if ((num < 1)) {
                return string.Empty;
            }
            string result = System.Text.Encoding.Unicode.GetString(Payload, offset, num);
            // Interning makes repeated reads of equal text return one shared instance.
            return string.Intern(result);
        }
    }
}
