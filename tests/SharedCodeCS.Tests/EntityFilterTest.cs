using System.Collections;
using NUnit.Framework;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Tests
{
	/// <summary>
	/// The rules the views are built on: what a view's filter lets in, and what a report's
	/// bookmarks are filled with.
	/// </summary>
	[TestFixture]
	public class EntityFilterTest
	{
		private static SuperReport Report(string status, string account, string reviewerId)
		{
			return new SuperReport(new ReportEx { globalTelsarixReportId = "1", status = status, transAccount = account,
				currentQAReviewer = new QAReviewer { id = reviewerId }, transcriptionist = new Transcriptionist { id = "101" } });
		}

		private static KeyedList Accounts(params string[] names)
		{
			KeyedList accounts = new KeyedList();
			foreach (string name in names)
				accounts.Add(name, new SuperTransAccount(new TransAccount { name = name }));
			return accounts;
		}

		[Test]
		public void ReviewerInboxTakesOnlyTheReviewersReportsInReview()
		{
			ReportViewFilter filter = new ReportReviewerInboxView(103, Accounts("GENHOSP")).Filter;
			Assert.IsTrue(filter.IsMatch(Report(SuperReport.ReportStatusReviewing, "GENHOSP", "103")));
			Assert.IsFalse(filter.IsMatch(Report(SuperReport.ReportStatusReviewing, "GENHOSP", "105")));
			Assert.IsFalse(filter.IsMatch(Report(SuperReport.ReportStatusReview, "GENHOSP", "103")));
			Assert.IsFalse(filter.IsMatch(Report(SuperReport.ReportStatusReviewing, "CITYCLINIC", "103")));
		}

		/// <summary>
		/// A reviewer without accounts sees no report, though an empty filter lets all through.
		/// </summary>
		[Test]
		public void NoAccountOfTheRoleMatchesNothing()
		{
			Assert.IsTrue(new ReportView().Filter.IsMatch(Report(SuperReport.ReportStatusReview, "GENHOSP", null)));
			Assert.IsFalse(new ReportQAPoolView(103, new KeyedList()).Filter.IsMatch(Report(SuperReport.ReportStatusReview, "GENHOSP", null)));
		}

		/// <summary>
		/// The worktype nodes of the QA tree are keyed by the worktype's global id, which the filter takes.
		/// </summary>
		[Test]
		public void WorktypeFilterTakesTheGlobalId()
		{
			SuperReport report = Report(SuperReport.ReportStatusReview, "GENHOSP", null);
			report.ReportEx.reportWorktype = new ReportWorktype { name = "Consultation", telsarixGlobalId = "11" };
			ReportViewFilter filter = new ReportView().Filter;
			filter.ReportWorkTypeFilter.Add("11", "11");
			Assert.IsTrue(filter.IsMatch(report));
			report.ReportEx.reportWorktype.telsarixGlobalId = "12";
			Assert.IsFalse(filter.IsMatch(report));
		}

		[Test]
		public void FilterCloneIsIndependent()
		{
			VoiceViewFilter pool = new VoicePoolView(new Hashtable { { "CONS", null } }).Filter;
			VoiceViewFilter clone = (VoiceViewFilter)pool.Clone();
			clone.AccountFilter.Add("GENHOSP", "GENHOSP");
			SuperVoice other = new SuperVoice(new Voice { voiceId = "1", status = 1, transAccount = "CITYCLINIC", worktype = new VoiceWorktype { id = "CONS" } });
			Assert.IsTrue(pool.IsMatch(other));
			Assert.IsFalse(clone.IsMatch(other));
			other.Voice.worktype.id = "RAD";
			Assert.IsFalse(pool.IsMatch(other));
		}

		[Test]
		public void SelectedViewTakesTheUsersVoicesAtWork()
		{
			VoiceViewFilter selected = new VoiceSelectedView(101).Filter;
			SuperVoice sv = new SuperVoice(new Voice { voiceId = "1", status = 4, transcriptionist = new Transcriptionist { id = "101" } });
			Assert.IsTrue(selected.IsMatch(sv));
			sv.Voice.status = 7;
			Assert.IsFalse(selected.IsMatch(sv));
			sv.Voice.status = 5;
			sv.Voice.transcriptionist.id = "104";
			Assert.IsFalse(selected.IsMatch(sv));
		}

		/// <summary>
		/// Bookmarks are filled from the report (header and footer ones too), unknown ones are
		/// dropped, and only names new to the document are added to its bookmark catalog.
		/// </summary>
		[Test]
		public void BookmarkCatalogFillsBookmarks()
		{
			BookmarkCatalog catalog = new BookmarkCatalog();
			catalog.Report = new ReportEx { patient = new Patient { lastName = "Doe" }, dictating = new Physician { lastName = "Smith" } };
			Hashtable bookmarks = new Hashtable { { "patient_lastname", null }, { "HEADER_dict_phys_lastname", null }, { "no_such_field", "x" } };
			catalog.PopulateBookmarks(bookmarks);
			Assert.AreEqual("Doe", bookmarks["patient_lastname"]);
			Assert.AreEqual("Smith", bookmarks["HEADER_dict_phys_lastname"]);
			bookmarks = catalog.RemoveNullBookmarks(bookmarks);
			Assert.AreEqual(2, bookmarks.Count);

			Hashtable current = new Hashtable { { "validBookmarkCnt", "1" }, { "validBookmark1", "patient_lastname" } };
			Hashtable added = catalog.GetNewCustomPropertyBookmarkCatalog(bookmarks, current);
			Assert.AreEqual("HEADER_dict_phys_lastname", added["validBookmark2"]);
			Assert.AreEqual(2, added["validBookmarkCnt"]);
			Assert.AreEqual(2, added.Count);
		}
	}
}
