/*
 * These are plain holders with no behaviour: SuperUserRelationships gives one
 * SuperUserRelationship per role plus the interception list. Each SuperUserRelationship exposes
 * its two Hashtables both as public fields and as read-only properties that return the same
 * instances, so what is added through one is seen through the other.
 */
using System.Collections;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	/// <summary>
	/// The user's relationships per role: each role's voice worktypes (SuperVoiceWorktype by
	/// id) and trans accounts (SuperTransAccount by name), and the interception rows.
	/// </summary>
	public class SuperUserRelationships
	{
		public SuperUserRelationship Transcriptionist = new SuperUserRelationship();
		public SuperUserRelationship TranscriptionistManager = new SuperUserRelationship();
		public SuperUserRelationship QAReviewer = new SuperUserRelationship();
		public SuperUserRelationship Clinical = new SuperUserRelationship();
		public SuperUserRelationship DictatingPhysician = new SuperUserRelationship();
		public SuperUserRelationship MedicalRecordsManager = new SuperUserRelationship();
		public SuperUserRelationship Trainee = new SuperUserRelationship();
		public SuperUserRelationship QAManagement = new SuperUserRelationship();
		public SuperInterceptionDetails InterceptionDetails = new SuperInterceptionDetails();
	}

	public class SuperUserRelationship
	{
		/// <summary>
		/// The properties have no setter, but these public fields can be reassigned, after which
		/// the properties return the new tables.
		/// </summary>
		public Hashtable voiceWorktypes = new Hashtable();
		public Hashtable transAccounts = new Hashtable();

		public Hashtable VoiceWorktypes
		{
			get { return voiceWorktypes; }
		}

		public Hashtable TransAccounts
		{
			get { return transAccounts; }
		}
	}

	public class SuperInterceptionDetails
	{
		public ArrayList interceptionDetails = new ArrayList();
	}
}
