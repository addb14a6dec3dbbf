namespace IxneLia{

	/// <summary>
	/// A .dot template of a trans account; hashCode is the MD5 of bytes in hex, bytes may arrive null.
	/// </summary>
	[System.Xml.Serialization.SoapType("Template", "http://com.test/types/TranscriptionEndpoint")]
	public class Template{
		public byte[] bytes;
		public string filename;
		public string hashCode;
		public Template(){
		}
	}

}
