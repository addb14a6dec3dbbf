namespace IxneLia{

	/// <summary>
	/// SOAP report record as the report lists carry it; ids travel as strings.
	/// </summary>
	[System.Xml.Serialization.SoapType("Report", "http://com.test/types/TranscriptionEndpoint")]
	public class Report{
		public string globalTelsarixReportId;
		public string id;
		public Patient patient;
		public string status;
		public string transAccount;
		public Transcriptionist transcriptionist;
		public Voice voice;
		public Report(){
		}
	}

}
