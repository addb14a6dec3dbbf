namespace IxneLia{

	/// <summary>
	/// A note on a voice.
	/// </summary>
	[System.Xml.Serialization.SoapType("VoiceNote", "http://com.test/types/TranscriptionEndpoint")]
	public class VoiceNote{
		public string noteText;
		public VoiceNote(){
		}
	}

}
