namespace IxneLia{

	/// <summary>
	/// Voice worktype; id is a string code.
	/// </summary>
	[System.Xml.Serialization.SoapType("VoiceWorktype", "http://com.test/types/TranscriptionEndpoint")]
	public class VoiceWorktype{
		public string description;
		public string id;
		public VoiceWorktype(){
		}
	}

}
