/*
 * Two layers of byte handling: in-memory GZip compression and decompression, and a folder packer
 * that flattens a directory tree into one uncompressed byte array and restores it. PackFolder
 * walks the tree with GetAllFilePaths, writes a header of relative paths and file lengths, and
 * then appends every file's bytes in the same order. UnpackFolder reads that header back and
 * slices the content by the recorded lengths. A packed array can pass through GzipCompress or
 * GzipCompressToFile and come back through GZipDecompress before unpacking. Level 1 methods report
 * failure by returning null or false, while Level 2 methods let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Text;
#region GZipHelper
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
#endregion

namespace Brividor.VelriTra
{
    public static class GZipHelper
    {
        #region Level 1
        /// <summary>
        /// Gzip compress data (byte[]) without any modification
        /// </summary>
        /// <param name="uncompressedBytes"></param>
        /// <returns></returns>
        public static byte[] GzipCompress(byte[] uncompressedBytes)
        {
            try
            {
                // The GZipStream must be closed before ToArray so its final block and trailer are
                // written; ToArray still works after the memory stream is closed. Any exception,
                // including one from a null input, yields null.
                MemoryStream memoryStream = new MemoryStream();    
                GZipStream gs = new GZipStream(memoryStream, CompressionMode.Compress);
                gs.Write(uncompressedBytes, 0, uncompressedBytes.Length);
                gs.Close();
                byte[] compressed = memoryStream.ToArray();
                memoryStream.Close();
                return compressed;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Compress byte array to file without creating temporal file
        /// </summary>
        /// <param name="uncompressedBytes">Binary data</param>
        /// <param name="destinationFile">Full path to destination file</param>
        /// <returns>true - success, false - error</returns>
        public static bool GzipCompressToFile(byte[] uncompressedBytes, string destinationFile)
        {
            FileStream fileStream = null;
            GZipStream gzipStream = null;
            try
            {
                // FileMode.Create replaces an existing file or creates a new one; after a failure
                // the file may be left empty or partly written.
                fileStream = System.IO.File.Open(destinationFile, FileMode.Create);
                // leaveOpen false makes closing the GZipStream also close the file stream.
                gzipStream = new GZipStream(fileStream, CompressionMode.Compress, false);
                gzipStream.Write(uncompressedBytes, 0, uncompressedBytes.Length);
                // Close flushes the compressed trailer into the file before true is returned.
                gzipStream.Close();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Closing an already closed stream does nothing, so these calls are harmless after
                // success and release the handles after a failure.
                if (fileStream != null)
                    fileStream.Close();
                if (gzipStream != null)
                    gzipStream.Close();
            }
        }

        /// <summary>
        /// Gunzip decompression
        /// </summary>
        /// <param name="compressedBytes">compressed data</param>
        /// <returns>decompressed data, null if error occured</returns>
        public static byte[] GZipDecompress(byte[] compressedBytes)
        {
            // Uses 100000 bytes for both the growth step and the read size.
            return GZipDecompress(compressedBytes, 100000, 100000);
        }

        /// <summary>
        /// Gunzip decompression
        /// </summary>
        /// <param name="compressedBytes">compressed data</param>
        /// <param name="incrementStep">dynamic sized step</param>
        /// <param name="readStep">read step</param>
        /// <returns>decompressed data, null if error occured</returns>
        public static byte[] GZipDecompress(byte[] compressedBytes, int incrementStep, int readStep)
        {
            // Growth must be at least readStep, or else one resize could leave less room than the
            // next Read asks for.
            if (readStep > incrementStep)
                incrementStep = readStep;

            try
            {
                MemoryStream memoryStream = new MemoryStream(compressedBytes);
                GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Decompress);

                // The buffer starts at incrementStep bytes and grows only when fewer than readStep
                // bytes remain after totalSize.
                byte[] decompressedBytes = new byte[incrementStep];
                int size = 0, totalSize = 0, nBytes = 0;

                while (true)
                {
                    // e.g. with both steps at 100000, the first read fits the initial 100000
                    // bytes; if it returns 100000, then 100000 < 200000 grows the buffer to
                    // 200000, and so on.
                    if (decompressedBytes.Length < (totalSize + readStep))
                    {
                        Array.Resize<byte>(ref decompressedBytes, totalSize + incrementStep);
                    }

                    // size and totalSize advance together, so size is also the write offset. Read
                    // may return fewer than readStep bytes before the end; only 0 marks the end of
                    // data.
                    nBytes = gzipStream.Read(decompressedBytes, size, readStep);

                    if (nBytes == 0)
                        break;

                    size += nBytes;
                    totalSize += nBytes;
                }

                memoryStream.Close();
                gzipStream.Close();

                // Trims the spare capacity, so empty content yields a zero-length array. Null or
                // corrupt input throws inside the try and yields null.
                Array.Resize<byte>(ref decompressedBytes, totalSize);

                return decompressedBytes;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Level 2
        /// <summary>
        /// Packs all files and subfolders in a folder without compression
        /// </summary>
        /// <param name="folderPath">Path to folder</param>
        /// <returns>Binary data</returns>
        public static byte[] PackFolder(string folderPath)
        {
            // Output layout: a 4-byte header length from BitConverter in machine byte order, then
            // the header (an Int32 entry count, then for each file a length-prefixed path string
            // and an Int32 byte count), then all file contents back to back. An empty folder
            // yields 8 bytes: length 4 followed by count 0.
            List<byte> rawBytes = new List<byte>();
            List<byte> filesContent = new List<byte>();
            Dictionary<string, int> pathLengthMap = new Dictionary<string, int>();

            int rootPathLength = folderPath.Length;
            // Skips the separator after the root when folderPath lacks a trailing backslash; e.g.
            // root "data" (4 characters) gives 5, so "data\sub\a.txt" becomes "sub\a.txt".
            if (!folderPath.EndsWith("\\")) rootPathLength++;

            List<string> filePaths = GetAllFilePaths(folderPath);

            // read content of all files
            foreach (string filePath in filePaths)
            {
                // Contents are appended in the same order in which paths enter the map;
                // UnpackFolder depends on the map enumerating in that order to slice the content.
                byte[] currentFile = System.IO.File.ReadAllBytes(filePath);
                filesContent.AddRange(currentFile);

                string relativePath = filePath.Substring(rootPathLength);
                pathLengthMap.Add(relativePath, currentFile.Length);
            }

            // serialize files paths and files length
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            // BinaryWriter writes each string as UTF-8 with a 7-bit encoded length prefix, which
            // BinaryReader.ReadString in UnpackFolder reads back.
            writer.Write(pathLengthMap.Count);
            foreach (KeyValuePair<string, int> pair in pathLengthMap)
            {
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }
            // Flush moves buffered writer output into ms before ToArray.
            writer.Flush();
            byte[] pathLengthBytes = ms.ToArray();
            ms.Dispose();

            byte[] serializedBytesLength = BitConverter.GetBytes(pathLengthBytes.Length);
            byte[] unsignedLength = serializedBytesLength;
            rawBytes.AddRange(unsignedLength);
            rawBytes.AddRange(pathLengthBytes);
            rawBytes.AddRange(filesContent);

            return rawBytes.ToArray();
        }

        /// <summary>
        /// Gets paths of all files in a folder
        /// </summary>
        /// <param name="folder">folder</param>
        /// <returns></returns>
        static List<string> GetAllFilePaths(string folder)
        {
            // Lists the folder's own files before recursing into each subfolder, so the order is
            // depth-first, with a folder's files ahead of its subfolders' files.
            List<string> filePaths = new List<string>();
            foreach (string filePath in System.IO.Directory.GetFiles(folder))
            {
                filePaths.Add(filePath);
            }

            foreach (string subFolder in System.IO.Directory.GetDirectories(folder))
            {
                filePaths.AddRange(GetAllFilePaths(subFolder));
            }

            return filePaths;
        }

        /// <summary>
        /// Unpacks packed folder to destination path
        /// </summary>
        /// <param name="packedFolder">byte[] containing serialized packed folder</param>
        /// <param name="destinationPath">folder used for unpacking serialized folder</param>
        public static bool UnpackFolder(byte[] packedFolder, string destinationPath)
        {
            // Reads the header length from the first 4 bytes in machine byte order, matching
            // PackFolder's BitConverter output; an array shorter than 4 bytes makes this throw.
            int serializedBytesLength = BitConverter.ToInt32(packedFolder, 0);
            int serializedBytesOffset = 4;

            byte[] serializedBytes = new byte[serializedBytesLength];
            Array.Copy(packedFolder, serializedBytesOffset, serializedBytes, 0, serializedBytesLength);
            int totalBytesUsed = (serializedBytesOffset + serializedBytesLength);
            int filesContentLength = packedFolder.Length - totalBytesUsed;

            byte[] filesContent = new byte[filesContentLength];
            Array.Copy(packedFolder, totalBytesUsed, filesContent, 0, filesContentLength);

            MemoryStream ms = new MemoryStream(serializedBytes);
            BinaryReader reader = new BinaryReader(ms);
            // Rebuilds the path-to-length map in header order; a duplicate path makes Add throw.
            int entryCount = reader.ReadInt32();
            Dictionary<string, int> pathLengthMap = new Dictionary<string, int>();
            for (int index = 0; index < entryCount; index++)
            {
                string key = reader.ReadString();
                int value = reader.ReadInt32();
                pathLengthMap.Add(key, value);
            }
            ms.Dispose();

            // Resolves the destination to an absolute path, using the current directory when it is
            // null or empty. The appended separator keeps the prefix test below from accepting a
            // sibling folder that shares the name prefix, such as out2 beside out.
            string baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(destinationPath) ? "." : destinationPath);
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFullPath += Path.DirectorySeparatorChar;

            // File contents start right after the 4-byte length and the header, and each entry
            // consumes its recorded length in turn; Array.Copy throws if a length runs past the
            // end of the array.
            int pointer = serializedBytesLength + 4;
            foreach (KeyValuePair<string, int> pair in pathLengthMap)
            {
                string relativeFilePath = pair.Key;
                int fileLength = pair.Value;
                byte[] fileContent = new byte[fileLength];
                Array.Copy(packedFolder, pointer, fileContent, 0, fileLength);

                string filePath = Path.Combine(baseFullPath, relativeFilePath);
                string fullFilePath = Path.GetFullPath(filePath);
                // Rejects any entry whose normalized path leaves the destination, such as one with
                // .. segments or a rooted path; the comparison ignores case.
                if (!fullFilePath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidDataException("Packed entry lies outside the destination folder: " + relativeFilePath);

                // Creates any missing intermediate folders; WriteAllBytes then overwrites an
                // existing file.
                string directoryPath = Path.GetDirectoryName(filePath);

                if (!Directory.Exists(directoryPath))
                    Directory.CreateDirectory(directoryPath);

                System.IO.File.WriteAllBytes(filePath, fileContent);

                pointer += fileLength;
            }

            // Returns true whenever it finishes; every failure surfaces as an exception instead.
            return true;
        }
        #endregion
    }
}
