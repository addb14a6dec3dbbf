namespace IxneLia{

	/// <summary>
	/// What a user may see: trans accounts and voice worktypes per role, and the intercept rows.
	/// </summary>
	[System.Xml.Serialization.SoapType("UserRelationships", "http://com.test/types/TranscriptionEndpoint")]
	public class UserRelationships{
		public UserRelationship QAManagementUR;
		public UserRelationship QAReviewerUR;
		public UserRelationship clinicalUR;
		public UserRelationship dictatingUR;
		public Intercept[] interceptionDetails;
		public UserRelationship medicalRecordManagerUR;
		public UserRelationship traineeUR;
		public UserRelationship transcriptionManagerUR;
		public UserRelationship transcriptionistUR;
		public UserRelationships(){
		}
	}

}
