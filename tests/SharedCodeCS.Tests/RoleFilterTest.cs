using NUnit.Framework;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Tests
{
	/// <summary>
	/// TransAccountManager.GetTransAccounts: each role filter selects the accounts of the roles it
	/// names, for the seed users mt (transcriptionist) and qa (QA reviewer and QA management).
	/// </summary>
	[TestFixture]
	public class RoleFilterTest : EntityServerTest
	{
		private int[] Counts()
		{
			RoleFilter[] filters = {RoleFilter.AuthorRoles, RoleFilter.ReviewerRoles, RoleFilter.ManagedRoles,
				RoleFilter.SpecificEditorTranscriptionist, RoleFilter.QAReviewerAcctsTranscriptionists, RoleFilter.AnyTransAccount};
			int[] counts = new int[filters.Length];
			for (int i = 0; i < filters.Length; i++)
				counts[i] = Managers.TransAccountManager.GetTransAccounts(filters[i]).Count;
			return counts;
		}

		[Test]
		public void FiltersSelectTheAccountsOfTheirRoles()
		{
			Assert.AreEqual(new int[] {2, 0, 0, 0, 2, 2}, Counts());
			SignIn("qa", "qa123");
			Assert.AreEqual(new int[] {0, 2, 2, 2, 2, 2}, Counts());
		}
	}
}
