using System.Collections;
using System.Windows.Forms;

namespace IxneLia.SharedCodeCS.Entity.SearchResults
{
	/// <summary>
	/// The searches whose results are open in a form, one list for voice and one for report
	/// searches, so a search run again can reuse the form of the same search.
	/// </summary>
	public class SearchResultManager
	{
		private SearchResults voiceSearchResults = new SearchResults();
		public SearchResults VoiceSearchResults
		{
			get { return voiceSearchResults; }
		}

		private SearchResults reportSearchResults = new SearchResults();
		public SearchResults ReportSearchResults
		{
			get { return reportSearchResults; }
		}
	}

	/// <summary>
	/// Open searches, keyed by their criteria.
	/// </summary>
	public class SearchResults
	{
		private ArrayList results = new ArrayList();

		/// <summary>
		/// Adds the result; a result of the same criteria already held is replaced and returned
		/// (null when there was none).
		/// </summary>
		public SearchResult Add(SearchResult searchResult)
		{
			SearchResult old = null;
			foreach (SearchResult sr in results)
			{
				if (sr.Key == searchResult.Key)
				{
					old = sr;
					break;
				}
			}
			if (old != null)
				results.Remove(old);
			results.Add(searchResult);
			return old;
		}

		/// <summary>
		/// Forgets the results shown in the form.
		/// </summary>
		public void Remove(Form form)
		{
			foreach (SearchResult sr in new ArrayList(results))
			{
				if (sr.form == form)
					results.Remove(sr);
			}
		}
	}

	/// <summary>
	/// A search and the form that shows its results.
	/// </summary>
	public class SearchResult
	{
		public object criteria;
		public Form form;

		public SearchResult(object criteria, Form form)
		{
			this.criteria = criteria;
			this.form = form;
		}

		/// <summary>
		/// The criteria as text; two searches of the same text are the same search.
		/// </summary>
		public virtual string Key
		{
			get { return criteria == null ? "" : criteria.ToString(); }
		}
	}

	public class VoiceSearchResult : SearchResult
	{
		public VoiceSearchResult(VoiceSearchCriteria criteria, Form form) : base(criteria, form)
		{
		}

		public override string Key
		{
			get { return new IxneLia.SharedCodeCS.Entity.Voices.SuperVoiceSearchCriteria((VoiceSearchCriteria)criteria).ToString(); }
		}
	}

	public class ReportSearchResult : SearchResult
	{
		public ReportSearchResult(ReportSearchCriteria criteria, Form form) : base(criteria, form)
		{
		}

		public override string Key
		{
			get { return new IxneLia.SharedCodeCS.Entity.Reports.SuperReportSearchCriteria((ReportSearchCriteria)criteria).ToString(); }
		}
	}
}
