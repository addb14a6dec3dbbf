namespace IxneLia{

	/// <summary>
	/// The audio (or speech-recognition) file of a voice.
	/// </summary>
	[System.Xml.Serialization.SoapType("VoiceFile", "http://com.test/types/TranscriptionEndpoint")]
	public class VoiceFile{
		public byte[] file;
		public VoiceFile(){
		}
	}

}
