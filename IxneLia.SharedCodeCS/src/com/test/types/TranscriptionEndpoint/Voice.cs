namespace IxneLia{

	/// <summary>
	/// SOAP voice (dictation) record; dates are Oracle-format strings, status and voiceFileStatus are service codes,
	/// priority is 1 (high) or 2 (normal).
	/// </summary>
	[System.Xml.Serialization.SoapType("Voice", "http://com.test/types/TranscriptionEndpoint")]
	public class Voice{
		public string creationDate;
		public string customField1;
		public string customField2;
		public string customField3;
		public Physician dictatingPhysician;
		public string endDate;
		public string extCreationDate;
		public string extJobId;
		public string filename;
		public bool incompleted;
		public string mrn;
		public int noteCount;
		public int priority;
		public string startDate;
		public int status;
		public string transAccount;
		public Transcriptionist transcriptionist;
		public int voiceFileStatus;
		public VoiceHistoryEntry[] voiceHistory;
		public string voiceId;
		public VoiceNote[] voiceNote;
		public VoiceWorktype worktype;
		public Voice(){
		}
	}

}
