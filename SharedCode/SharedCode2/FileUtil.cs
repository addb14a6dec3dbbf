using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// File and folder helpers; WriteFile and FileExists are the first generation's.
	/// </summary>
	public class FileUtil : IxneLia.SharedCode.FileUtil
	{
		/// <summary>
		/// True when another process holds the file open so that it cannot be opened exclusively.
		/// </summary>
		public static bool IsLocked(string filename)
		{
			try
			{
				using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
				}
				return false;
			}
			catch (IOException)
			{
				return File.Exists(filename);
			}
		}

		public static long GetFileSize(string filename)
		{
			return new FileInfo(filename).Length;
		}

		public static byte[] ReadFile(string filename)
		{
			return File.ReadAllBytes(filename);
		}

		/// <summary>
		/// The file's name without its folder: the name Word's Documents collection knows an open
		/// document by.
		/// </summary>
		public static string ScrubFileName(string filename)
		{
			return Path.GetFileName(filename);
		}

		/// <summary>
		/// A new file name in the folder that no file has yet: prefix + unique part + "." + extension.
		/// </summary>
		public static string GenerateTempFilename(string directory, string prefix, string extension)
		{
			string filename;
			do
			{
				filename = Path.Combine(directory, prefix + Guid.NewGuid().ToString("N") + "." + extension);
			}
			while (File.Exists(filename));
			return filename;
		}

		public static bool FolderExists(string directory)
		{
			return Directory.Exists(directory);
		}

		/// <summary>
		/// The MD5 hash of the file's bytes as hex digits.
		/// </summary>
		public static string GetFileHashMD5(string filename)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder sb = new StringBuilder();
				foreach (byte b in md5.ComputeHash(File.ReadAllBytes(filename)))
				{
					sb.Append(b.ToString("x2"));
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// For tests: writes a file of the given number of bytes.
		/// </summary>
		public static void MakeTestFile(string filename, int size)
		{
			byte[] data = new byte[size];
			WriteFile(ref filename, ref data);
		}

		/// <summary>
		/// For tests: deletes every file and folder inside the folder, creating it when missing.
		/// </summary>
		public static void EmptyDirectory(string directory)
		{
			Directory.CreateDirectory(directory);
			foreach (string file in Directory.GetFiles(directory))
			{
				File.Delete(file);
			}
			foreach (string dir in Directory.GetDirectories(directory))
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
