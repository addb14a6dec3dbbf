/*
 * Gives tests a base whose fixture setup signs the managers in once. It also has a property that
 * builds a new download batch on every read, so a test may change its copy freely.
 */
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Downloads.Tests
{
	/// <summary>
	/// Test base: signs in as the transcriptionist of the server stand-in and gives a download
	/// batch made by hand: the user transcribes GENHOSP (worktypes CONS, RAD), has voice 901
	/// suspended and sees voice 902 in the pool.
	/// </summary>
	public class MockDownloadBatchTest : IxneLiaTest
	{
		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			base.TestFixtureSetUp();
			Managers.Authenticate(UserNameIxnelia, PasswordIxnelia);
		}

		/// <summary>
		/// This teardown is empty and virtual so that a derived fixture can override it.
		/// </summary>
		[TestFixtureTearDown]
		public virtual void TestFixtureTearDown()
		{
		}

		public DownloadBatch PrimaryMockDownloadBatch
		{
			get
			{
				VoiceWorktype cons = new VoiceWorktype { id = "CONS", description = "Consultation" };
				VoiceWorktype rad = new VoiceWorktype { id = "RAD", description = "Radiology" };
				UserRelationship transcriptionist = new UserRelationship { transAccounts = new TransAccount[] { new TransAccount { name = "GENHOSP" } }, voiceWorktypes = new VoiceWorktype[] { cons, rad } };
				// One relationship with empty arrays, not nulls, fills every role except the
				// transcriptionist's, and this same instance is shared by all of those roles.
				UserRelationship none = new UserRelationship { transAccounts = new TransAccount[0], voiceWorktypes = new VoiceWorktype[0] };
				DownloadBatch batch = new DownloadBatch();
				batch.userRelationships = new UserRelationships { transcriptionistUR = transcriptionist, transcriptionManagerUR = none, QAReviewerUR = none, clinicalUR = none, dictatingUR = none, medicalRecordManagerUR = none, traineeUR = none, QAManagementUR = none, interceptionDetails = new Intercept[0] };
				batch.modifiedVoices = new KeyedList();
				// Voice 901 takes its transcriptionist id from Managers.UserId, which is read here
				// after the sign-in in TestFixtureSetUp. Voice 902 gets a transcriptionist whose
				// id is null.
				batch.modifiedVoices.Add("901", Voice("901", 4, Managers.UserId.ToString(), cons));
				batch.modifiedVoices.Add("902", Voice("902", 1, null, rad));
				batch.preferredRules = new PreferredRule[] { new PreferredRule() };
				return batch;
			}
		}

		/// <summary>
		/// All voices share the account, the physician and the creation time; only the id, status,
		/// transcriptionist and worktype vary.
		/// </summary>
		private static Voice Voice(string id, int status, string transcriptionistId, VoiceWorktype worktype)
		{
			return new Voice { voiceId = id, status = status, transAccount = "GENHOSP", worktype = worktype, creationDate = "2026-12-01 08:00:00",
				transcriptionist = new Transcriptionist { id = transcriptionistId }, dictatingPhysician = new Physician { id = "D1001" } };
		}
	}
}
