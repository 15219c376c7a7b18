/*
 * Turns an embedded resource stream into a byte array. The stream starts with four header bytes,
 * and the complement of the fourth is a flag set saying whether the body is DES-encrypted,
 * deflate-compressed, both or neither. Decryption writes into one static buffer and inflation into
 * another. Because those buffers are shared, callers are serialized through a lock on a shared
 * object. DecodeWithFallback tries the locked path first and, if the host forbids the lock, runs
 * the same decode without it.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace EmbeddedResources
{
	internal class ResourceDecoder
	{
		// Fields
		private static readonly object syncRoot;
		private static readonly int decryptCapacity;
		private static readonly int inflateCapacity;
		/// <summary>
		/// Both buffers are reused across calls: each decode rewinds Position to 0 instead of
		/// allocating a new buffer, which is why callers go through the lock.
		/// </summary>
		private static readonly MemoryStream decryptBuffer;
		private static readonly MemoryStream inflateBuffer;
		private static readonly byte reserved;

		// Constructors
		static ResourceDecoder()
		{
			decryptBuffer = null;
			inflateBuffer = null;
			decryptCapacity = int.MaxValue;
			inflateCapacity = int.MinValue;
			decryptBuffer = new MemoryStream(0);
			inflateBuffer = new MemoryStream(0);
			syncRoot = new object();
		}

		// Methods
		private static string GetAssemblyName(Assembly assembly)
		{
			string name;
			int commaIndex;
			name = assembly.FullName;
			commaIndex = name.IndexOf(',');
			if (commaIndex >= 0)
			{
				name = name.Substring(0, commaIndex);
			}
			return name;
		}

		/// <summary>
		/// Reads the 16 hex digits after PublicKeyToken= in the full assembly name and returns them
		/// as 8 bytes. Returns null when the marker is absent, when the token reads as null, or
		/// when anything fails to parse.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly)
		{
			string name;
			int position;
			string tokenText;
			byte[] tokenBytes;
			long value;
			try
			{
				name = assembly.FullName;
				position = name.IndexOf("PublicKeyToken=");
				if (position < 0)
				{
					position = name.IndexOf("publickeytoken=");
				}
				if (position < 0)
				{
					return null;
				}
				// Skips the 15 characters of the marker itself; a following 'n' means the token is
				// null.
				position += 15;
				if ((name[position] == 'n') || (name[position] == 'N'))
				{
					return null;
				}
				tokenText = name.Substring(position, 16);
				value = long.Parse(tokenText, NumberStyles.HexNumber);
				tokenBytes = BitConverter.GetBytes(value);
				// BitConverter gives bytes in the machine's byte order; on a little-endian machine
				// the reversal restores the order the hex digits were written in, so the first two
				// digits become byte 0.
				Array.Reverse(tokenBytes);
				return tokenBytes;
			}
			catch
			{
				return null;
			}
		}

		internal static byte[] DecodeSynchronized(Stream stream)
		{
			// The lock guards the two static buffers that DecryptAndInflate reuses.
			lock (syncRoot)
			{
				return DecryptAndInflate(0x61L, stream);
			}
		}

		internal static byte[] DecodeWithFallback(long seed, Stream stream)
		{
			try
			{
				return DecodeSynchronized(stream);
			}
			catch (System.Security.HostProtectionException)
			{
				// Runs the same decode without the lock when taking it raises a host-protection
				// exception.
				return DecryptAndInflate(0x61L, stream);
			}
		}

		internal static byte[] DecryptAndInflate(long seed, Stream stream)
		{
			Stream source;
			MemoryStream result;
			int loop, read;
			ushort flags;
			DESCryptoServiceProvider key;
			byte[] iv;
			byte[] keyBytes;
			bool empty;
			ICryptoTransform transform;
			int inputSize, outputSize;
			byte[] outputBlock, inputBlock;
			long position;
			int blockSize;
			byte[] finalBlock;

			source = stream;
			result = null;

			// Discards the first three header bytes; the fourth is stored complemented, so flag
			// bits are tested on its inverse.
			for (loop = 1; loop < 4; ++loop)
				stream.ReadByte();
			flags = (ushort)stream.ReadByte();
			flags = (ushort)~flags;

			// Bit 2 selects DES decryption: the next 8 bytes are the IV and the 8 after them are
			// the key.
			if ((flags & 2) != 0)
			{
				key = new DESCryptoServiceProvider();
				iv = new byte[8];
				stream.Read(iv, 0, 8);
				key.IV = iv;
				keyBytes = new byte[8];
				stream.Read(keyBytes, 0, 8);
				empty = true;
				foreach (byte keyByte in keyBytes)
				{
					if (keyByte != 0)
					{
						empty = false;
						break;
					}
				}
				// An all-zero key means the key is taken from the executing assembly's public key
				// token.
				if (empty)
					keyBytes = GetPublicKeyToken(Assembly.GetExecutingAssembly());
				key.Key = keyBytes;
				if (decryptBuffer == null)
				{
					if (decryptCapacity == int.MaxValue)
						decryptBuffer.Capacity = (int)stream.Length;
					else
						decryptBuffer.Capacity = decryptCapacity;
				}
				decryptBuffer.Position = 0;
				transform = key.CreateDecryptor();
				inputSize = transform.InputBlockSize;
				outputSize = transform.OutputBlockSize;
				outputBlock = new byte[transform.OutputBlockSize];
				inputBlock = new byte[transform.InputBlockSize];
				position = stream.Position;
				// Transforms whole blocks while more than one block's worth remains, which leaves
				// 1 to InputBlockSize bytes for TransformFinalBlock to strip the padding from.
				// With 8-byte blocks, position 20 and length 40, the loop handles bytes 20 to 36
				// and the final call gets the last 4.
				for (; position + inputSize < stream.Length; position += inputSize)
				{
					stream.Read(inputBlock, 0, inputSize);
					blockSize = transform.TransformBlock(inputBlock, 0, inputSize, outputBlock, 0);
					decryptBuffer.Write(outputBlock, 0, blockSize);
				}
				read = stream.Read(inputBlock, 0, (int)(stream.Length - position));
				finalBlock = transform.TransformFinalBlock(inputBlock, 0, (int)(stream.Length - position));
				decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
				// Later stages read the decrypted bytes from the start of the buffer instead of
				// from the original stream.
				source = decryptBuffer;
				source.Position = 0;
				result = decryptBuffer;
			}

			// Bit 8 selects deflate decompression of whatever source now holds, decrypted or raw.
			if ((flags & 8) != 0)
			{
				if (inflateBuffer == null)
				{
					if (inflateCapacity == int.MinValue)
						inflateBuffer.Capacity = (int)source.Length * 2;
					else
						inflateBuffer.Capacity = inflateCapacity;
				}
				inflateBuffer.Position = 0;

				DeflateStream inflater = new DeflateStream(source, CompressionMode.Decompress);

				int maxRead = 1000;
				byte[] buffer;
				buffer = new byte[1000];
				// Reads in 1000-byte chunks until the inflater reports zero bytes, which means the
				// compressed data is exhausted.
				do
				{
					read = inflater.Read(buffer, 0, maxRead);
					if (read > 0)
						inflateBuffer.Write(buffer, 0, read);
				} while (read > 0);

				result = inflateBuffer;
			}

			// With neither flag set, the body after the header is returned as it stands.
			if (result != null)
				return result.ToArray();

			byte[] remaining;
			remaining = new byte[stream.Length - stream.Position];
			int remainingRead = stream.Read(remaining, 0, remaining.Length);

			return remaining;
		}
	}
}
