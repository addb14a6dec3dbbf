/*
 * NUnit checks that SuperVoiceWorktypeComparer orders worktypes by description and reverses the
 * order when descending. Ascending, "stat" must compare greater than "normal"; descending, it must
 * compare less; and either way an object equals itself.
 */
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.Entity.Voices.Tests
{
	/// <summary>
	/// Summary description for SuperVoiceWorktypeComparer.
	/// </summary>
	[TestFixture]
	public class SuperVoiceWorktypeComparerTest
	{
		private SuperVoiceWorktype svwt1;
		private SuperVoiceWorktype svwt2;
		private SuperVoiceWorktypeComparer svwtc = new SuperVoiceWorktypeComparer();
	
		[Test]
		public void testVoiceWorktypeCompare()
		{
			// Test Ascending order
			svwtc.SortDirection = SortCriteria.SortDirections.Ascending;
			Assert.IsTrue(svwtc.Compare(this.svwt1,this.svwt2) > 0);
			Assert.IsTrue(svwtc.Compare(this.svwt2,this.svwt1) < 0);
			Assert.IsTrue(svwtc.Compare(this.svwt1,this.svwt1) == 0);

			// Test Decending order
			svwtc.SortDirection = SortCriteria.SortDirections.Descending;
			Assert.IsTrue(svwtc.Compare(this.svwt1,this.svwt2) < 0);
			Assert.IsTrue(svwtc.Compare(this.svwt2,this.svwt1) > 0);
			Assert.IsTrue(svwtc.Compare(this.svwt1,this.svwt1) == 0);
		}


		/// <summary>
		/// NUnit runs this before each test, so every test starts with fresh objects and an
		/// unchanged comparer.
		/// </summary>
		[SetUp]
		public void SetUp()
		{
			this.svwt1 = new SuperVoiceWorktype();
			this.svwt2 = new SuperVoiceWorktype();

			this.svwtc = new SuperVoiceWorktypeComparer();


			// This relies on a new SuperVoiceWorktype already having a non-null voiceWorktype.
			this.svwt1.voiceWorktype.description = "stat";
			this.svwt2.voiceWorktype.description = "normal";
		}
	}

}
