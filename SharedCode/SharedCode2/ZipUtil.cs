using System.IO;
using System.IO.Compression;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Compresses documents before they are sent to the server.
	/// </summary>
	public class ZipUtil
	{
		/// <summary>
		/// The bytes compressed in gzip format.
		/// </summary>
		public static byte[] compress(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
			{
				zip.Write(data, 0, data.Length);
			}
			return output.ToArray();
		}
	}
}
