/*
 * Voice search filters for SOAP. The string fields may stay null, but the bool fields always
 * travel, as false when never set.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP criteria for a voice search; the search* flags pick statuses and priorities.
	/// </summary>
	[System.Xml.Serialization.SoapType("VoiceSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class VoiceSearchCriteria{
		public string externalCreationDateFrom;
		public string externalCreationDateTo;
		public string externalVoiceId;
		public bool findIncompletedJobs;
		public bool findJobsWithNotes;
		public string mrn;
		public string physicianLastName;
		public string receivedDateFrom;
		public string receivedDateTo;
		/// <summary>
		/// The seven search* flags are separate booleans. Because no flag has a null, a caller has
		/// to set each status or priority flag it wants sent as true.
		/// </summary>
		public bool searchAvailable;
		public bool searchCompleted;
		public bool searchHighPriority;
		public bool searchInProgress;
		public bool searchNormalPriority;
		public bool searchReserved;
		public bool searchSuspended;
		public string transAccount;
		public string transcriptionId;
		public string transcriptionistLastName;
		public string voiceId;
		public string voiceWorktype;
		public VoiceSearchCriteria(){
		}
	}

}
