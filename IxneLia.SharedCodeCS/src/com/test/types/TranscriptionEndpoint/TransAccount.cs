namespace IxneLia{

	/// <summary>
	/// Transcription account; the is*Enabled flags are ints, 1 = on.
	/// </summary>
	[System.Xml.Serialization.SoapType("TransAccount", "http://com.test/types/TranscriptionEndpoint")]
	public class TransAccount{
		public int isInterceptionEnabled;
		public int isScoringEnabled;
		public string name;
		public TransAccount(){
		}
	}

}
