namespace IxneLia{

	/// <summary>
	/// SOAP criteria for a report search.
	/// </summary>
	[System.Xml.Serialization.SoapType("ReportSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportSearchCriteria{
		public int maxRecords;
		public string[] searchAccounts;
		public Patient[] searchPatients;
		public ReportSearchCriteria(){
		}
	}

}
