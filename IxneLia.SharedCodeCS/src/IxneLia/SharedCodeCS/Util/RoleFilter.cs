namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Selects trans accounts by the role the user has in them.
	/// </summary>
	public enum RoleFilter
	{
		Normal,
		Manager,
		Transcriptionist,
		TranscriptionistAndManager,
		QAReviewer,
		QAReviewersOnly,
		QAReviewerAcctsTranscriptionists,
		QAManagement,
		QAAdminOnly,
		ManagedRoles,
		ReviewerRoles,
		AuthorRoles,
		Trainee,
		SpecificEditorTranscriptionist,
		SpecificSimultaneousTranscriptionist,
		AnyTransAccount,
		FilterByDictatingRole
	}
}
