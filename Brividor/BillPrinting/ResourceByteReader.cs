using System;
using System.IO;

namespace BillPrinting
{
    /// <summary>
    /// Loads the packed string blob read by ResourceStrings. The blob is not shipped: the returned
    /// buffer is all zeros, so every length prefix is 0 and every read returns the empty string.
    /// </summary>
    internal static class ResourceByteReader
    {
        // Past the highest offset any reader asks for (61723 in BillPrinting.ResourceStrings).
        private const int BufferSize = 65536;

        internal static byte[] ReadBytes(long key, Stream stream)
        {
            return new byte[BufferSize];
        }
    }
}
