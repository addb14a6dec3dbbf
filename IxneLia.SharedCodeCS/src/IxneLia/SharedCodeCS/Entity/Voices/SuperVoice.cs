using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Reports;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// A voice (dictation) as the client holds it: the server's Voice, its status, the local
	/// reports typed for it, and events for the forms that show it.
	/// </summary>
	public class SuperVoice
	{
		/// <summary>
		/// The server's status codes (Voice.status).
		/// </summary>
		public enum Statuses
		{
			Available = 1,
			Reserved = 2,
			Locked = 3,
			Suspended = 4,
			InProgress = 5,
			QA = 6,
			Completed = 7,
			Complete = 7,
			Submitted = 8,
			Paused = 9
		}

		/// <summary>
		/// Priority1 is high, Priority2 normal.
		/// </summary>
		public enum Priorities
		{
			Priority1 = 1,
			Priority2 = 2
		}

		public delegate void ChangedEventHandler(object sender, EventArgs e);
		public event ChangedEventHandler Changed;
		public delegate void DeletedEventHandler(object sender, EventArgs e);
		public event DeletedEventHandler Deleted;

		internal Voice voice;
		internal ArrayList localSuperReports = new ArrayList();

		public SuperVoice()
		{
			voice = new Voice();
		}

		public SuperVoice(Voice voice)
		{
			this.voice = voice;
		}

		public Voice Voice
		{
			get { return voice; }
			set { voice = value; }
		}

		public string VoiceId
		{
			get { return voice.voiceId; }
		}

		public Statuses Status
		{
			get { return (Statuses)voice.status; }
		}

		/// <summary>
		/// The voice's priority as the server sends it; a voice without one is normal.
		/// </summary>
		public Priorities Priority
		{
			get { return voice.priority == (int)Priorities.Priority1 ? Priorities.Priority1 : Priorities.Priority2; }
			set { voice.priority = (int)value; }
		}

		/// <summary>
		/// From the start to the end of the dictation; zero while either is unknown.
		/// </summary>
		public TimeSpan Duration
		{
			get
			{
				if (voice.startDate == null || voice.endDate == null || voice.startDate == "" || voice.endDate == "")
					return TimeSpan.Zero;
				return DateUtil.ParseOracleDate(voice.endDate).Subtract(DateUtil.ParseOracleDate(voice.startDate));
			}
		}

		/// <summary>
		/// A report can be typed for a voice the user has in progress.
		/// </summary>
		public bool CanCreateReport
		{
			get { return Status == Statuses.InProgress; }
		}

		/// <summary>
		/// A voice can be edited until it is completed.
		/// </summary>
		public bool CanEdit
		{
			get { return Status != Statuses.Completed && Status != Statuses.Submitted; }
		}

		/// <summary>
		/// The local reports (SuperReport) typed for this voice.
		/// </summary>
		public ArrayList LocalSuperReports
		{
			get { return localSuperReports; }
		}

		public void AddLocalReport(SuperReport superReport)
		{
			if (!localSuperReports.Contains(superReport))
				localSuperReports.Add(superReport);
		}

		public void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		public void OnDeleted(EventArgs e)
		{
			if (Deleted != null)
				Deleted(this, e);
		}

		public override string ToString()
		{
			return voice.voiceId;
		}
	}

	/// <summary>
	/// A voice worktype, shown by its description.
	/// </summary>
	public class SuperVoiceWorktype
	{
		public VoiceWorktype voiceWorktype;

		public SuperVoiceWorktype()
		{
			voiceWorktype = new VoiceWorktype();
		}

		public SuperVoiceWorktype(VoiceWorktype voiceWorktype)
		{
			this.voiceWorktype = voiceWorktype;
		}

		public VoiceWorktype VoiceWorktype
		{
			get { return voiceWorktype; }
		}

		public override string ToString()
		{
			return voiceWorktype.description == null || voiceWorktype.description == "" ? voiceWorktype.id : voiceWorktype.description;
		}
	}

	/// <summary>
	/// Orders voice worktypes by description.
	/// </summary>
	public class SuperVoiceWorktypeComparer : IComparer
	{
		public SortCriteria.SortDirections SortDirection = SortCriteria.SortDirections.Ascending;

		public int Compare(object x, object y)
		{
			int result = new CaseInsensitiveComparer().Compare(((SuperVoiceWorktype)x).voiceWorktype.description, ((SuperVoiceWorktype)y).voiceWorktype.description);
			return SortDirection == SortCriteria.SortDirections.Ascending ? result : -result;
		}
	}

	/// <summary>
	/// The voice's other fields, for a property grid.
	/// </summary>
	public class SuperVoiceMiscProperties
	{
		private Voice voice;

		public SuperVoiceMiscProperties(SuperVoice superVoice)
		{
			voice = superVoice.Voice;
		}

		public string ExternalJobId { get { return voice.extJobId; } }
		public string ExternalCreationDate { get { return voice.extCreationDate; } }
		public string CustomField1 { get { return voice.customField1; } }
		public string CustomField2 { get { return voice.customField2; } }
		public string CustomField3 { get { return voice.customField3; } }
		public string Filename { get { return voice.filename; } }
	}

	/// <summary>
	/// Counts, minutes and dates of the voices of one group (VoiceStatisticsBuilder).
	/// </summary>
	public class VoiceStatistics
	{
		public string Id;
		public int TotalMinutes;
		public int CompletedCount;
		public int InProgressCount;
		public int QACount;
		public int ReservedCount;
		public int SuspendedCount;
		public int UnassignedCount;
		public int IncompleteCount;
		public DateTime Newest;
		public DateTime Oldest;
	}
}
