/*
 * Loads one embedded resource through ResourceDecoder into a static byte table, once, and serves
 * strings from it by byte offset. Each entry is a length prefix followed by that many bytes of
 * UTF-16LE text.
 */
using System;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace EmbeddedResources
{
	internal class StringTable
	{
		// Fields
		internal static readonly byte[] data;

		// Constructors
		static StringTable()
		{
			if (data == null)
			{
				string resourceName = "U21zUHJvdmlkZXJHYXRld2F5JA==";
				byte[] nameBytes;
				nameBytes = System.Convert.FromBase64String(resourceName);
				resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
				Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
				// The string blob is not shipped, so without it every read returns the empty string.
				if (resourceStream != null)
					data = ResourceDecoder.DecodeWithFallback(0x61L, resourceStream);
			}
		}

		// Methods
		internal static string GetString(int offset)
		{
			int length = 0;
			if (data == null)
			{
				return string.Empty;
			}
			// The prefix has three forms. With the top bit clear, one byte holds a length up to
			// 127. With top bits 10, two bytes hold a 14-bit length. With top bits 11, four bytes
			// hold a 30-bit length. For example, 0x81 0x04 gives (1 << 8) | 4 = 260 bytes, which
			// is 130 characters.
			if ((data[offset] & 0x80) == 0)
			{
				length = data[offset + 0];
				offset += 1;
			}
			else if ((data[offset] & 0x40) == 0)
			{
				length = (data[offset + 0] & 0x7f) << 8;
				length |= data[offset + 1];
				offset += 2;
			}
			else
			{
				length = (data[offset + 0] & 0x3f) << 24;
				length |= data[offset + 1] << 16;
				length |= data[offset + 2] << 8;
				length |= data[offset + 3];
				offset += 4;
			}
			if (length < 1)
			{
				return string.Empty;
			}
			string text;
			text = Encoding.Unicode.GetString(data, offset, length);
			return string.Intern(text);
		}
	}
}
