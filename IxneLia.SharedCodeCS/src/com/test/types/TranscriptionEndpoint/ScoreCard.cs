/*
 * Carries one scorecard as public fields for SOAP-encoded serialization, tying it to a report and
 * transcription by int IDs and holding its detail lines and voice notes as arrays.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP scorecard with its detail lines; scoreCardDetail and voiceNote may arrive null when
	/// empty.
	/// </summary>
	[System.Xml.Serialization.SoapType("ScoreCard", "http://com.test/types/TranscriptionEndpoint")]
	public class ScoreCard{
		public string MTScoreCardNote;
		public string QACurrentRequestDate;
		public string QACurrentScoringDate;
		public string QAEditor;
		public string QANote;
		public string QAOriginalRequestDate;
		public string QAOriginalScoringDate;
		public string QASubmissionDate;
		/// <summary>
		/// QAType, status and validRequest are int codes whose meanings are not defined in this
		/// type.
		/// </summary>
		public int QAType;
		public string currentScoringStartDate;
		public string originalMT;
		public string originalQAEditor;
		public string originalScoringStartDate;
		public int reportID;
		public ScoreCardDetail[] scoreCardDetail;
		public int scoreCardID;
		public int status;
		/// <summary>
		/// totalEPV is stored on its own; nothing here sums it from the scoreCardDetail entries.
		/// </summary>
		public float totalEPV;
		public int transID;
		public string transcriptionist;
		public int validRequest;
		public VoiceNote[] voiceNote;
		public ScoreCard(){
		}
	}

}
