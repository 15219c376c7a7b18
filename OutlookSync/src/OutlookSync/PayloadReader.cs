/*
 * Turns a stream made of a small header and an optionally DES-encrypted, optionally
 * DEFLATE-compressed body back into plain bytes. ReadPayload skips three bytes, reads a flag byte
 * stored with its bits inverted, then decrypts into the shared ps_inputStream and inflates into
 * the shared ps_plainStream as the flags require. Both static streams are reused across calls, so
 * ReadPayloadSynchronized runs ReadPayload under DecompressLock. ReadPayloadSafe falls back to
 * calling ReadPayload without the lock when a HostProtectionException is thrown.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Security;

namespace OutlookSync
{
    internal class PayloadReader
    {
        /*
         * This private object is for thread locking during decompression/decryption.
         */
        static readonly Object DecompressLock = new Object();

        /*
		 * This is an arbitrary size corresponding to the largest buffer
		 * capacity that will be set before first reuse; otherwise default size (0).
		 */
        static readonly int MAX_DECOMPRESS = int.MaxValue;
        /// <summary>
        /// Like MAX_DECOMPRESS this is a sentinel: int.MinValue picks a capacity of twice the
        /// compressed length instead of a fixed size.
        /// </summary>
        static readonly int MAX_POSTCOMPRESS = int.MinValue;
        /*
         * The memory streams below (i.e. ps_...) are reused:
         * once memory is used, it is left for the next call.
         */
        static MemoryStream ps_inputStream = null;
        static MemoryStream ps_plainStream = null;


        /// <summary>
        /// Both streams start at zero capacity, so the == null checks in ReadPayload already find
        /// them set, and the streams grow as writes need.
        /// </summary>
        static PayloadReader()
        {
            /*
             * If no memory is already occupied, then get it at the beg. of the program.
             */
            ps_plainStream = new MemoryStream(0);
            ps_inputStream = new MemoryStream(0);
        }

        /// <summary>
        /// Returns the text of FullName before the first comma, e.g. "Foo, Culture=neutral" gives
        /// "Foo"; a name with no comma is returned whole.
        /// </summary>
        private static string ps_GET_TOKEN_NAME(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int pos = fullName.IndexOf(',');
            if (pos >= 0)
            {
                fullName = fullName.Substring(0, pos);
            }

            return fullName;
        }

        /// <summary>
        /// Parses the 16 hex digits after the token marker into a long and, on a little-endian
        /// machine, returns its eight bytes in text order, e.g. 0011223344556677 gives 00 11 22 33
        /// 44 55 66 77. Returns null when the marker is missing, the token reads null, or anything
        /// throws.
        /// </summary>
        private static byte[] ps_GET_2_TOKEN(Assembly assembly)
        {
            try
            {
                string fullName = assembly.FullName;
                int start = fullName.IndexOf("PublicKeyToken=");

                // For CF v1.0 compatability
                if (start < 0)
                    start = fullName.IndexOf("publickeytoken=");

                if (start < 0)
                    return null;

                // 15 is the length of "PublicKeyToken=", so start now points at the first token
                // character.
                start += 15;

                // An assembly without a token shows "null" there, recognised by its first letter.
                if (fullName[start] == 'n' || fullName[start] == 'N')
                    return null;

                string token = fullName.Substring(start, 16);

                long ll = Int64.Parse(token, System.Globalization.NumberStyles.HexNumber);

                byte[] ret = BitConverter.GetBytes(ll);
                Array.Reverse(ret);

                return ret;
            }
            catch { }
            return null;
        }


        /// <summary>
        /// Holding DecompressLock keeps two callers from writing into the shared ps_ streams at the
        /// same time.
        /// </summary>
        internal static byte[] ReadPayloadSynchronized(System.IO.Stream _input)
        {
            byte[] result;
            lock (DecompressLock)
            {
                result = ReadPayload(0x61, _input);
            }
            return result;
        }

        internal static byte[] ReadPayloadSafe(Int64 token, System.IO.Stream _input)
        {
            try
            {
                return ReadPayloadSynchronized(_input);
            }
            catch (System.Security.HostProtectionException)
            {
                // Here ReadPayload runs with no lock around it.
                return ReadPayload(0x61, _input);
            }
        }

        #region Decode APIs

        /*
		 * This function implements both decode functions.
		 * It first attempts to decrypt using DES and then decompress using DEFLATE.
		 * This function takes a Stream that provides encrypted and compressed bytes.
		 */
        internal static byte[] ReadPayload(Int64 token, System.IO.Stream input)
        {
            // plainStream stays null unless a decrypt or decompress branch runs; that null is what
            // selects the raw-copy return at the end.
            MemoryStream plainStream = null;
            System.IO.Stream stream = input;
            int i;
            // Skips three header bytes without checking their values.
            for (i = 1; i < 4; i++)
            {

                int y = input.ReadByte(); // 00 00 00 
            }

            // The flags are stored inverted, e.g. a stored 0xF5 flips to 0xFF0A, whose bits 0x2
            // (encrypted) and 0x8 (compressed) are both set. At end of stream ReadByte gives -1,
            // which flips to 0, so no branch runs.
            ushort flags = (ushort)input.ReadByte();
            flags = (ushort)(~flags & 0xffff); // flip bits

            if ((flags & 0x2) != 0) // is encrypted
            {
                // DES uses 8-byte blocks, so the next eight bytes fill the IV and the eight after
                // them the key.
                DESCryptoServiceProvider cryptoSP = new DESCryptoServiceProvider();
                byte[] temp = new byte[cryptoSP.IV.Length];
                input.Read(temp, 0, 8);
                cryptoSP.IV = temp;

                temp = new byte[cryptoSP.IV.Length];
                input.Read(temp, 0, 8);

                bool allZero = true;  // if PublicKeyToken=null
                foreach (byte b in temp)
                    if (b != 0)
                    {
                        allZero = false;
                        break;
                    }

                // When all eight key bytes are zero, the key is taken from the executing
                // assembly's public key token instead.
                if (allZero)
                    temp = ps_GET_2_TOKEN(Assembly.GetExecutingAssembly());
                
                cryptoSP.Key = temp;

                if (PayloadReader.ps_inputStream == null)
                {
                    if (PayloadReader.MAX_DECOMPRESS == int.MaxValue)
                        PayloadReader.ps_inputStream.Capacity = (int)input.Length;
                    else
                        PayloadReader.ps_inputStream.Capacity = MAX_DECOMPRESS;
                }

                // Decrypted output is written from the start of the reused stream.
                PayloadReader.ps_inputStream.Position = 0;
                using (ICryptoTransform decryptor = cryptoSP.CreateDecryptor())
                {
                    int count, blockSize1 = decryptor.InputBlockSize;
                    count = decryptor.OutputBlockSize;
                    byte[] decryptedBytes = new byte[decryptor.OutputBlockSize];
                    byte[] encryptedBytes = new byte[decryptor.InputBlockSize];
                    int pos = (int)input.Position;
                    // Whole blocks are decrypted while more than one block remains, leaving the
                    // last one to eight bytes for TransformFinalBlock, which strips padding. E.g.
                    // a 56-byte input at position 16 with 8-byte blocks: the loop handles bytes 16
                    // to 47 and the final call the last 8. Input.Length and Position are read, so
                    // input must be seekable.
                    while (pos + blockSize1 < input.Length)
                    {
                        int bytesRead = input.Read(encryptedBytes, 0, blockSize1);
                        count = decryptor.TransformBlock(encryptedBytes, 0, blockSize1,
                                                             decryptedBytes, 0);
                        // count, not blockSize1, is written because a decrypting transform may
                        // hold a block back until the final call.
                        PayloadReader.ps_inputStream.Write(decryptedBytes, 0, count);
                        pos += blockSize1;
                    }
                    int mm = input.Read(encryptedBytes, 0, (int)(input.Length - pos));
                    byte[] finalDecrypted = decryptor.TransformFinalBlock(encryptedBytes, 0, (int)(input.Length - pos));
                    PayloadReader.ps_inputStream.Write(finalDecrypted, 0, finalDecrypted.Length);
                    // The decrypted bytes, rewound to 0, become the source for decompression.
                    stream = PayloadReader.ps_inputStream;
                    stream.Position = 0;

                    plainStream = PayloadReader.ps_inputStream;
                }
            }

            if ((flags & 0x8) != 0) // is compressed
            {
                if (PayloadReader.ps_plainStream == null)
                {
                    if (PayloadReader.MAX_POSTCOMPRESS == int.MinValue)
                        PayloadReader.ps_plainStream.Capacity = (int)stream.Length * 2;
                    else
                        PayloadReader.ps_plainStream.Capacity = MAX_POSTCOMPRESS;
                }

                // Inflated output overwrites the reused stream from its start.
                PayloadReader.ps_plainStream.Position = 0;          // force overwrite
                DeflateStream decompressionStream =
                    new DeflateStream(stream, CompressionMode.Decompress);
                int bytesRead;
                int MAX_DECOMP = 1000;
                byte[] tempBuffer = new byte[MAX_DECOMP];
                // Reads in 1000-byte chunks and stops after the first read that returns fewer than
                // 1000 bytes.
                do
                {
                    bytesRead = decompressionStream.Read(tempBuffer, 0, MAX_DECOMP);
                    if (bytesRead > 0)
                    {
                        PayloadReader.ps_plainStream.Write(tempBuffer, 0, bytesRead);
                    }
                } while (bytesRead >= MAX_DECOMP);
                // When both flags are set, the inflated stream replaces the decrypted one as the
                // result.
                plainStream = PayloadReader.ps_plainStream;
            }

            if (plainStream != null) return plainStream.ToArray();
            else
            {
                // With neither flag set, the bytes from the current position to the end of input
                // are returned as they are.
                byte[] bytes = new byte[input.Length - input.Position];

                int length = input.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }
        #endregion
    }

}
