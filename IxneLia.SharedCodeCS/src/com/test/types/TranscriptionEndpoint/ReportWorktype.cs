namespace IxneLia{

	/// <summary>
	/// Report worktype of a trans account.
	/// </summary>
	[System.Xml.Serialization.SoapType("ReportWorktype", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportWorktype{
		public string description;
		public string name;
		public string telsarixGlobalId;
		public ReportWorktype(){
		}
	}

}
