using System.IO;
using System.IO.Compression;

namespace IxneLia.SharedCode
{
	public class ZipUtil
	{
		/// <summary>
		/// Returns the bytes of the entry entryName in the zip archive zipData, or null when the
		/// archive has no such entry. Entry names match with either slash.
		/// </summary>
		public static byte[] getZipEntry(ref byte[] zipData, string entryName)
		{
			using (ZipArchive archive = new ZipArchive(new MemoryStream(zipData), ZipArchiveMode.Read))
			{
				ZipArchiveEntry entry = archive.GetEntry(entryName.Replace('\\', '/'));
				if (entry == null)
					return null;
				using (Stream input = entry.Open())
				{
					MemoryStream output = new MemoryStream();
					input.CopyTo(output);
					return output.ToArray();
				}
			}
		}
	}
}
