using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// A view of reports (SuperReport by globalTelsarixReportId) that match its filter.
	/// </summary>
	public class ReportView : View
	{
		private ReportViewFilter filter;

		public ReportView()
		{
			filter = new ReportViewFilter();
		}

		public ReportView(ReportViewFilter filter)
		{
			this.filter = filter;
		}

		public ReportViewFilter Filter
		{
			get { return filter; }
			set { filter = value; }
		}

		/// <summary>
		/// The report at the position in the view.
		/// </summary>
		public object this[int index]
		{
			get { return GetArrayList()[index]; }
		}

		/// <summary>
		/// The accounts of the reports in the view (SuperTransAccount by name).
		/// </summary>
		public KeyedList GetAccounts()
		{
			KeyedList result = new KeyedList();
			foreach (SuperReport sr in this)
			{
				string name = sr.ReportEx.transAccount;
				if (name != null && !result.Contains(name))
				{
					try
					{
						result.Add(name, Managers.TransAccountManager.GetTransAccount(name));
					}
					catch (ApplicationException)
					{
						result.Add(name, new SuperTransAccount(new TransAccount { name = name }));
					}
				}
			}
			result.Sort(new SuperTransAccountComparer());
			return result;
		}

		/// <summary>
		/// The transcriptionists of the reports (SuperTranscriptionist by id).
		/// </summary>
		public KeyedList GetTranscriptionists()
		{
			KeyedList result = new KeyedList();
			foreach (SuperReport sr in this)
				if (sr.ReportEx.transcriptionist != null && sr.ReportEx.transcriptionist.id != null && !result.Contains(sr.ReportEx.transcriptionist.id))
					result.Add(sr.ReportEx.transcriptionist.id, new SuperTranscriptionist(sr.ReportEx.transcriptionist));
			result.Sort(new SuperTranscriptionistComparer());
			return result;
		}

		/// <summary>
		/// The report worktypes of the reports (SuperReportWorktype by name).
		/// </summary>
		public KeyedList GetReportWorkTypes()
		{
			KeyedList result = new KeyedList();
			foreach (SuperReport sr in this)
				if (sr.ReportEx.reportWorktype != null && sr.ReportEx.reportWorktype.name != null && !result.Contains(sr.ReportEx.reportWorktype.name))
					result.Add(sr.ReportEx.reportWorktype.name, new SuperReportWorktype(sr.ReportEx.reportWorktype));
			return result;
		}

		/// <summary>
		/// The dictating physicians of the reports (SuperPhysician by id).
		/// </summary>
		public KeyedList GetDictatingPhysicians()
		{
			KeyedList result = new KeyedList();
			foreach (SuperReport sr in this)
				if (sr.ReportEx.dictating != null && sr.ReportEx.dictating.id != null && !result.Contains(sr.ReportEx.dictating.id))
					result.Add(sr.ReportEx.dictating.id, new SuperPhysician(sr.ReportEx.dictating));
			return result;
		}

		/// <summary>
		/// The QA reviewers of the reports (SuperQAReviewer by id).
		/// </summary>
		public KeyedList GetQAReviewers()
		{
			KeyedList result = new KeyedList();
			foreach (SuperReport sr in this)
				if (sr.ReportEx.currentQAReviewer != null && sr.ReportEx.currentQAReviewer.id != null && !result.Contains(sr.ReportEx.currentQAReviewer.id))
					result.Add(sr.ReportEx.currentQAReviewer.id, new SuperQAReviewer(sr.ReportEx.currentQAReviewer));
			return result;
		}
	}

	/// <summary>
	/// What a report must have to be in a view: each filter that holds keys must hold the
	/// report's status, account, QA reviewer id, transcriptionist id, dictating physician id or
	/// report worktype name. An empty filter lets every report through;
	/// ReviewerAccountFoundFlag false (no account of the role) lets none through.
	/// </summary>
	[Serializable]
	public class ReportViewFilter : ICloneable
	{
		public KeyedList AccountFilter = new KeyedList();
		public KeyedList StatusFilter = new KeyedList();
		public KeyedList QAReviewerFilter = new KeyedList();
		public KeyedList MTFilter = new KeyedList();
		public KeyedList MDFilter = new KeyedList();
		public KeyedList ReportWorkTypeFilter = new KeyedList();
		public bool ReviewerAccountFoundFlag = true;

		public object Clone()
		{
			ReportViewFilter f = new ReportViewFilter();
			f.AccountFilter = VoiceViewFilter.Copy(AccountFilter);
			f.StatusFilter = VoiceViewFilter.Copy(StatusFilter);
			f.QAReviewerFilter = VoiceViewFilter.Copy(QAReviewerFilter);
			f.MTFilter = VoiceViewFilter.Copy(MTFilter);
			f.MDFilter = VoiceViewFilter.Copy(MDFilter);
			f.ReportWorkTypeFilter = VoiceViewFilter.Copy(ReportWorkTypeFilter);
			f.ReviewerAccountFoundFlag = ReviewerAccountFoundFlag;
			return f;
		}

		public virtual bool IsMatch(SuperReport sr)
		{
			ReportEx r = sr.ReportEx;
			return ReviewerAccountFoundFlag
				&& VoiceViewFilter.Holds(StatusFilter, r.status)
				&& VoiceViewFilter.Holds(AccountFilter, r.transAccount)
				&& VoiceViewFilter.Holds(QAReviewerFilter, r.currentQAReviewer == null ? null : r.currentQAReviewer.id)
				&& VoiceViewFilter.Holds(MTFilter, r.transcriptionist == null ? null : r.transcriptionist.id)
				&& VoiceViewFilter.Holds(MDFilter, r.dictating == null ? null : r.dictating.id)
				&& VoiceViewFilter.Holds(ReportWorkTypeFilter, r.reportWorktype == null ? null : r.reportWorktype.telsarixGlobalId);
		}
	}

	/// <summary>
	/// The QA pool: reports waiting for review in the accounts the user reviews.
	/// </summary>
	public class ReportQAPoolView : ReportView
	{
		public ReportQAPoolView()
		{
		}

		public ReportQAPoolView(int userId, KeyedList qaReviewerAccounts)
		{
			Filter.StatusFilter.Add(SuperReport.ReportStatusReview, SuperReport.ReportStatusReview);
			foreach (SuperTransAccount sta in qaReviewerAccounts)
				Filter.AccountFilter.Add(sta.TransAccount.name, sta.TransAccount.name);
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
	}

	/// <summary>
	/// The reviewer's inbox: reports the user is reviewing.
	/// </summary>
	public class ReportReviewerInboxView : ReportView
	{
		public ReportReviewerInboxView()
		{
		}

		public ReportReviewerInboxView(int userId, KeyedList qaReviewerAccounts)
		{
			Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing, SuperReport.ReportStatusReviewing);
			foreach (SuperTransAccount sta in qaReviewerAccounts)
				Filter.AccountFilter.Add(sta.TransAccount.name, sta.TransAccount.name);
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
			Filter.QAReviewerFilter.Add(userId.ToString(), userId.ToString());
		}
	}

	/// <summary>
	/// The transcriptionist's reports in QA, waiting or being reviewed.
	/// </summary>
	public class ReportQASubmissionsView : ReportView
	{
		public ReportQASubmissionsView()
		{
		}

		public ReportQASubmissionsView(int userId, KeyedList transcriptionistAccounts)
		{
			Filter.StatusFilter.Add(SuperReport.ReportStatusReview, SuperReport.ReportStatusReview);
			Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing, SuperReport.ReportStatusReviewing);
			foreach (SuperTransAccount sta in transcriptionistAccounts)
				Filter.AccountFilter.Add(sta.TransAccount.name, sta.TransAccount.name);
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
			Filter.MTFilter.Add(userId.ToString(), userId.ToString());
		}
	}

	/// <summary>
	/// QA management: reports waiting for review in the accounts the user manages.
	/// </summary>
	public class ReportByStatusReviewView : ReportView
	{
		public ReportByStatusReviewView()
		{
		}

		public ReportByStatusReviewView(int userId, KeyedList managerAccounts)
		{
			Filter.StatusFilter.Add(SuperReport.ReportStatusReview, SuperReport.ReportStatusReview);
			foreach (SuperTransAccount sta in managerAccounts)
				Filter.AccountFilter.Add(sta.TransAccount.name, sta.TransAccount.name);
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
	}

	/// <summary>
	/// QA management: reports being reviewed in the accounts the user manages.
	/// </summary>
	public class ReportByStatusReviewingView : ReportView
	{
		public ReportByStatusReviewingView()
		{
		}

		public ReportByStatusReviewingView(int userId, KeyedList managerAccounts)
		{
			Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing, SuperReport.ReportStatusReviewing);
			foreach (SuperTransAccount sta in managerAccounts)
				Filter.AccountFilter.Add(sta.TransAccount.name, sta.TransAccount.name);
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
	}

	/// <summary>
	/// Views the user opened on the rejected reports; a view registered is filled from another.
	/// </summary>
	public class DynamicReportViews : DynamicViews
	{
		public void RegisterDynamicView(ReportView viewToPopulate, ReportView viewUsedToPopulate)
		{
			RegisterDynamicView(viewToPopulate);
			new ReportViewBuilder().PopulateView(viewUsedToPopulate, viewToPopulate);
		}
	}

	/// <summary>
	/// Views the user opened on the QA reports; a view registered is filled from another.
	/// </summary>
	public class QADynamicReportViews : DynamicReportViews
	{
	}
}
