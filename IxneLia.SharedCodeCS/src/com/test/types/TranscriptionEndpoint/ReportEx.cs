namespace IxneLia{

	/// <summary>
	/// Report record as a transcriptionist or QA reviewer works on it: the fields of ReportFeedback and the signing physician.
	/// </summary>
	[System.Xml.Serialization.SoapType("ReportEx", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportEx : ReportFeedback{
		public Physician signing;
		public ReportEx(){
		}
	}

}
