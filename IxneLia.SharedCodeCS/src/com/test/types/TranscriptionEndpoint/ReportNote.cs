namespace IxneLia{

	/// <summary>
	/// A note on a report.
	/// </summary>
	[System.Xml.Serialization.SoapType("ReportNote", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportNote{
		public ReportNote(){
		}
	}

}
