namespace IxneLia{

	/// <summary>
	/// History of a report as the service records it.
	/// </summary>
	[System.Xml.Serialization.SoapType("ReportHistory", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportHistory{
		public ReportHistory(){
		}
	}

}
