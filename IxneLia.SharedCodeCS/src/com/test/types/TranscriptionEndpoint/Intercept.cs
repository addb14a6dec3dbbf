namespace IxneLia{

	/// <summary>
	/// Intercept threshold of a transcriptionist for a dictating physician; 1 = full.
	/// </summary>
	[System.Xml.Serialization.SoapType("Intercept", "http://com.test/types/TranscriptionEndpoint")]
	public class Intercept{
		public Physician dictating;
		public int interceptThreshold;
		public string transAccount;
		public Transcriptionist transcriptionist;
		public Intercept(){
		}
	}

}
