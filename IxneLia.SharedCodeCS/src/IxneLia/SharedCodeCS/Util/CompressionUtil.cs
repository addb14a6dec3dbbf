using System.IO;
using SharpCompress.Archives.SevenZip;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Unpacks the compressed files the server sends.
	/// </summary>
	public class CompressionUtil
	{
		/// <summary>
		/// Writes the file packed in the 7-Zip archive (the first file it holds) to the path.
		/// </summary>
		public static void Decompress7Z(Stream archiveStream, string filename)
		{
			using (SevenZipArchive archive = SevenZipArchive.Open(archiveStream))
			{
				foreach (SevenZipArchiveEntry entry in archive.Entries)
				{
					if (!entry.IsDirectory)
					{
						using (Stream input = entry.OpenEntryStream())
						using (FileStream output = File.Create(filename))
						{
							input.CopyTo(output);
						}
						return;
					}
				}
			}
			throw new InvalidDataException("The archive holds no file.");
		}
	}
}
