namespace IxneLia{

	/// <summary>
	/// One line of a voice's history.
	/// </summary>
	[System.Xml.Serialization.SoapType("VoiceHistoryEntry", "http://com.test/types/TranscriptionEndpoint")]
	public class VoiceHistoryEntry{
		public string action;
		public string creationDate;
		public string principal;
		public VoiceHistoryEntry(){
		}
	}

}
