/*
 * Recovers payload bytes from a stream laid out as three header bytes, an inverted flags byte and
 * a body that may be DES-encrypted, deflate-compressed, both or neither. UnpackCore decrypts into
 * one shared static buffer when the encryption flag is set. It then inflates, from that buffer or
 * from the raw stream, into a second shared buffer when the compression flag is set, and returns
 * the last stage's bytes. UnpackLocked serialises calls on a static lock because both buffers are
 * shared, and Unpack retries without the lock when a HostProtectionException is thrown.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace Brividor.Prestations
{

    internal class StreamUnpacker
    {
        /// <summary>
        /// These buffers are shared by every call, so concurrent unpacks must go through
        /// UnpackLocked.
        /// </summary>
        static readonly MemoryStream captureStream =
            new MemoryStream(0);

        static readonly MemoryStream decryptionStream =
            new MemoryStream(0);

        static readonly object someLockHandle = new Object();

        /// <summary>
        /// Returns the 8 token bytes from the assembly's full name in written order, or null when
        /// the name has no token, the token reads null, or parsing throws.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                String FullName;
                FullName = assembly.FullName;
                int pktPos = FullName.IndexOf("PublicKeyToken=");

                if (pktPos < 0)
                    pktPos = FullName.IndexOf("publickeytoken=");
                if (pktPos < 0)
                    return null;

                // 15 is the length of "PublicKeyToken=", which moves pktPos onto the first token
                // character.
                pktPos += 15;

                if (FullName[pktPos] == 'n' ||
                    FullName[pktPos] == 'N')
                {
                    return null;
                }

                string strKeyToken = FullName.Substring(pktPos, 16);
                long key = Int64.Parse(
                    strKeyToken,
                    System.Globalization.NumberStyles.HexNumber);

                // BitConverter puts the low byte first on little-endian machines, so reversing
                // restores the written order: "0123456789abcdef" becomes 01 23 45 67 89 ab cd ef.
                byte[] retVal = BitConverter.GetBytes(key);
                Array.Reverse(retVal);
                return retVal;
            }
            catch
            { }

            return null;
        }


        internal static byte[] UnpackLocked(System.IO.Stream stream)
        {
            lock (someLockHandle)
            {
                return UnpackCore(97L, stream);
            }
        }

        internal static byte[] Unpack(long marker, System.IO.Stream stream)
        {
            try
            {
                return UnpackLocked(stream);
            }
            catch (System.Security.HostProtectionException)
            {
                return UnpackCore(97L, stream);
            }
        }


        internal static byte[] UnpackCore(long marker, System.IO.Stream stream)
        {
            System.IO.Stream Of = stream;
            System.IO.MemoryStream retn = null;

            int i;
            // Skips the three header bytes that come before the flags byte.
            for (i = 1; i < 4; i++)
            {
                stream.ReadByte();
            }

            ushort bfields = (ushort)stream.ReadByte();
            // The flags are stored complemented, so after inverting, mask 2 marks encryption and
            // mask 8 marks compression.
            bfields = (ushort)(~bfields);  // convert to bits to look at

            if ((bfields & (ushort)02) != 0) // encrypted?
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();

                byte[] iv = new byte[8];
                // An 8-byte IV and an 8-byte key follow the flags byte, so the ciphertext starts
                // after them.
                stream.Read(iv, 0, iv.Length); // need to read the IV
                des.IV = iv;

                byte[] keyVal = new byte[8];
                stream.Read(keyVal, 0, keyVal.Length);

                // Check to see if the signing key is zero; if so,
                // we will replace with the strong name token 
                bool isZero = true;
                foreach (byte d in keyVal)
                    if (d != 0)
                    {
                        isZero = false;
                        break;
                    }
                // A key read as all zeros is replaced by the executing assembly's public key
                // token.
                if (isZero)
                {
                    keyVal =
                        GetPublicKeyToken(
                        Assembly.GetExecutingAssembly());
                }

                des.Key = keyVal;

                captureStream.Position = 0;

                int inBufSize;
                int readBytes;
                ICryptoTransform transform = des.CreateDecryptor();
                {
                    int inputBlockSize = transform.InputBlockSize;
                    inBufSize = transform.OutputBlockSize;
                    byte[] outBuf = new byte[transform.OutputBlockSize];
                    byte[] inBuf = new byte[transform.InputBlockSize];

                    int currentData = (int)stream.Position;
                    int outpos;
                    // Whole blocks go through TransformBlock only while more than one block
                    // remains, which leaves the last one for TransformFinalBlock. With 8-byte
                    // blocks and 24 bytes left, two pass through the loop and the third is
                    // finished below.
                    while (currentData + inputBlockSize <
                        stream.Length)
                    {
                        stream.Read(inBuf, 0, inputBlockSize);
                        outpos = transform.TransformBlock(inBuf, 0,
                            inputBlockSize, outBuf, 0);
                        captureStream.Write(outBuf, 0, outpos);
                        currentData += inputBlockSize;

                    }

                    // Process the final buffer from the input stream
                    readBytes = stream.Read(inBuf, 0,
                        (int)(stream.Length - currentData));
                    byte[] finalBlock = transform.TransformFinalBlock(
                        inBuf, 0, (int)(stream.Length - currentData));
                    captureStream.Write(finalBlock, 0, finalBlock.Length );

                    // Later stages read the decrypted bytes instead of the original stream.
                    Of = captureStream;
                    Of.Position = 0;
                    retn = captureStream;
                }
            }

            if ((bfields & (ushort)8) != 0) // Compressed?
            {
                decryptionStream.Position = 0;

                // Of is the decrypted buffer when the encryption flag was set, and otherwise the
                // original stream positioned just after the flags byte.
                DeflateStream z =
                    new DeflateStream(Of,
                    CompressionMode.Decompress);
                int count = 1000;
                int n = 0;
                byte[] workArea = new byte[count];
                do
                {
                    // Read n bytes from stream
                    n = z.Read(workArea, // buffer
                        0,                 // offset
                        count);        // count
                    if (n > 0)
                    {
                        decryptionStream.Write(workArea, 0, n);
                    }
                }
                while (n >= count);
                retn = decryptionStream;
            }

            // retn is null only when neither flag was set, and then the rest of the stream is
            // returned as it is.
            if (retn != null)
                return retn.ToArray();

            byte[] streamBytes =
                new byte[stream.Length -
                    stream.Position];

            stream.Read(streamBytes, 0, streamBytes.Length);
            return streamBytes;
        }
    }
}
