using System;
using System.Collections.Generic;
using System.IO;

namespace Brividor.VelriTra
{
	public class DirectoryHelper
	{
		public DirectoryHelper()
		{
		}

		/// <summary>
		/// Copies folder source to folder target
		/// </summary>
		/// <param name="source">source folder</param>
		/// <param name="target">target folder</param>
		public static void CopyDirectory(DirectoryInfo source, DirectoryInfo target)
		{
			// Check if the target directory exists, 
			// if not, create it.
			if (Directory.Exists(target.FullName) == false)
			{
				Directory.CreateDirectory(target.FullName);
			}

			// Copy each file into it’s new directory.
			foreach (FileInfo fi in source.GetFiles())
			{
				try
				{
					// A file that fails to copy is skipped with no error, and files already in the
					// target are overwritten.
					string destination = Path.Combine(target.ToString(), fi.Name);
					if (File.Exists(destination))
						File.SetAttributes(destination, FileAttributes.Normal);
					FileInfo fiTarget = fi.CopyTo(destination, true);
				}
				catch { }
			}

			// Copy each subdirectory using recursion.
			foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
			{
				// CreateSubdirectory returns the folder if it already exists, so a repeated copy
				// merges into the existing tree.
				DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
				CopyDirectory(diSourceSubDir, nextTargetSubDir);
			}
		}

		/// <summary>
		/// Copies folder source to folder target directly overriding
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		public static void CopyDirectoryByWriteFile(string source, string target)
		{
			foreach (string path in Directory.GetDirectories(source, "*", SearchOption.TopDirectoryOnly))
			{
				// The last path segment of each source folder is appended to target, and the
				// recursion fills it before any files of this level are copied.
				string destination = target + @"\" + path.Substring(path.LastIndexOf('\\'));
				try
				{
					DirectoryInfo info = Directory.CreateDirectory(destination);
				}
				catch { }
				CopyDirectoryByWriteFile(path, destination);
			}

			foreach (string path in Directory.GetFiles(source, "*", SearchOption.TopDirectoryOnly))
			{
				string filePath = path.Substring(path.LastIndexOf('\\'));
				string destination = target + @"\" + filePath;

				byte[] bytes = System.IO.File.ReadAllBytes(path);
				if (System.IO.File.Exists(destination))
				{
					System.IO.File.SetAttributes(destination, FileAttributes.Normal);
				}
				System.IO.File.WriteAllBytes(destination, bytes);

				// Attributes come from the source file, but all three timestamps are set to the
				// current time instead of being copied.
				System.IO.File.SetAttributes(destination, System.IO.File.GetAttributes(path));
				System.IO.File.SetCreationTime(destination, DateTime.Now);
				System.IO.File.SetLastWriteTime(destination, DateTime.Now);
				System.IO.File.SetLastAccessTime(destination, DateTime.Now);
			}
		}
	}
}
