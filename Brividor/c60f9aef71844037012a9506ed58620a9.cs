using System;
using System.IO;

/// <summary>
/// Loads the packed string blobs read by ScheduleIcons.PackedResourceData and
/// Metadata.StringPool. The blobs are not shipped: the returned buffer is all zeros, so every
/// length prefix is 0 and every read returns the empty string.
/// </summary>
internal static class c60f9aef71844037012a9506ed58620a9 {
    // Past the highest offset any reader asks for (86304 in Metadata.StringPool).
    private const int BufferSize = 131072;

    internal static byte[] c87706be53dad99f2afe5e57ae1c97a24(long key, Stream stream) {
        return new byte[BufferSize];
    }
}
