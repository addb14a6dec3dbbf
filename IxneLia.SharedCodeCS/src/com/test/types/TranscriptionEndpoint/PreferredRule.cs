namespace IxneLia{

	/// <summary>
	/// A user's preferred rule for picking voices.
	/// </summary>
	[System.Xml.Serialization.SoapType("PreferredRule", "http://com.test/types/TranscriptionEndpoint")]
	public class PreferredRule{
		public PreferredRule(){
		}
	}

}
