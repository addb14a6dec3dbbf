namespace IxneLia{

	/// <summary>
	/// SOAP criteria for a report worktype search.
	/// </summary>
	[System.Xml.Serialization.SoapType("ReportWorktypeSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportWorktypeSearchCriteria{
		public string[] transAccounts;
		public ReportWorktypeSearchCriteria(){
		}
	}

}
