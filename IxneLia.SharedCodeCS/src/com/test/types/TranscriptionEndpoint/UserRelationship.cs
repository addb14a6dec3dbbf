namespace IxneLia{

	/// <summary>
	/// The trans accounts and voice worktypes of one role.
	/// </summary>
	[System.Xml.Serialization.SoapType("UserRelationship", "http://com.test/types/TranscriptionEndpoint")]
	public class UserRelationship{
		public TransAccount[] transAccounts;
		public VoiceWorktype[] voiceWorktypes;
		public UserRelationship(){
		}
	}

}
