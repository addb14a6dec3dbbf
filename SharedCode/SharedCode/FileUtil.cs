using System.IO;

namespace IxneLia.SharedCode
{
	public class FileUtil
	{
		/// <summary>
		/// Writes data to fileName, creating its folder when it does not exist yet.
		/// </summary>
		public static void WriteFile(ref string fileName, ref byte[] data)
		{
			string path = localPath(fileName);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllBytes(path, data);
		}

		public static bool FileExists(string fileFullPath)
		{
			if (string.IsNullOrEmpty(fileFullPath))
				return false;
			return File.Exists(localPath(fileFullPath));
		}

		// The callers build paths with Windows backslashes; off Windows they become the local separator.
		private static string localPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}
	}
}
