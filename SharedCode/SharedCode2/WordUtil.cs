using System.IO;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Word document helpers.
	/// </summary>
	public class WordUtil
	{
		/// <summary>
		/// True when the file is in the Word 2007 format (a zip package, starting "PK"), false for
		/// the older binary format.
		/// </summary>
		public static bool IsWord2007(string filename)
		{
			byte[] head = new byte[2];
			using (FileStream fs = File.OpenRead(filename))
			{
				if (fs.Read(head, 0, 2) < 2)
				{
					return false;
				}
			}
			return head[0] == 'P' && head[1] == 'K';
		}
	}
}
