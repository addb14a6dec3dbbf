using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// A view of voices (SuperVoice by voiceId) that match its filter.
	/// </summary>
	public class VoiceView : View
	{
		private VoiceViewFilter filter;

		public VoiceView()
		{
			filter = new VoiceViewFilter();
		}

		public VoiceView(VoiceViewFilter filter)
		{
			this.filter = filter;
		}

		public VoiceViewFilter Filter
		{
			get { return filter; }
			set { filter = value; }
		}

		/// <summary>
		/// The voice at the position in the view.
		/// </summary>
		public object this[int index]
		{
			get { return GetArrayList()[index]; }
		}

		/// <summary>
		/// The accounts of the voices in the view (SuperTransAccount by name).
		/// </summary>
		public KeyedList GetAccounts()
		{
			KeyedList result = new KeyedList();
			foreach (SuperVoice sv in this)
			{
				if (sv.Voice.transAccount != null && !result.Contains(sv.Voice.transAccount))
				{
					try
					{
						result.Add(sv.Voice.transAccount, Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount));
					}
					catch (ApplicationException)
					{
						result.Add(sv.Voice.transAccount, new SuperTransAccount(new TransAccount { name = sv.Voice.transAccount }));
					}
				}
			}
			result.Sort(new SuperTransAccountComparer());
			return result;
		}

		/// <summary>
		/// The transcriptionists of the voices in the view (SuperTranscriptionist by id).
		/// </summary>
		public KeyedList GetTranscriptionists()
		{
			KeyedList result = new KeyedList();
			foreach (SuperVoice sv in this)
				if (sv.Voice.transcriptionist != null && sv.Voice.transcriptionist.id != null && !result.Contains(sv.Voice.transcriptionist.id))
					result.Add(sv.Voice.transcriptionist.id, new SuperTranscriptionist(sv.Voice.transcriptionist));
			result.Sort(new SuperTranscriptionistComparer());
			return result;
		}

		/// <summary>
		/// The worktypes of the voices in the view (SuperVoiceWorktype by id).
		/// </summary>
		public KeyedList GetWorktypes()
		{
			KeyedList result = new KeyedList();
			foreach (SuperVoice sv in this)
				if (sv.Voice.worktype != null && sv.Voice.worktype.id != null && !result.Contains(sv.Voice.worktype.id))
					result.Add(sv.Voice.worktype.id, new SuperVoiceWorktype(sv.Voice.worktype));
			result.Sort(new SuperVoiceWorktypeComparer());
			return result;
		}

		/// <summary>
		/// The dictating physicians of the voices in the view (SuperPhysician by id).
		/// </summary>
		public KeyedList GetDictatingPhysicians()
		{
			KeyedList result = new KeyedList();
			foreach (SuperVoice sv in this)
				if (sv.Voice.dictatingPhysician != null && sv.Voice.dictatingPhysician.id != null && !result.Contains(sv.Voice.dictatingPhysician.id))
					result.Add(sv.Voice.dictatingPhysician.id, new SuperPhysician(sv.Voice.dictatingPhysician));
			return result;
		}
	}

	/// <summary>
	/// What a voice must have to be in a view: each filter that holds keys must hold the voice's
	/// status, account, transcriptionist id, dictating physician id or worktype id. An empty
	/// filter lets every voice through; ReviewerAccountFoundFlag false lets none through.
	/// </summary>
	[Serializable]
	public class VoiceViewFilter : ICloneable
	{
		public KeyedList StatusFilter = new KeyedList();
		public KeyedList AccountFilter = new KeyedList();
		public KeyedList MTFilter = new KeyedList();
		public KeyedList MDFilter = new KeyedList();
		public KeyedList WTFilter = new KeyedList();
		public bool ReviewerAccountFoundFlag = true;

		public object Clone()
		{
			VoiceViewFilter f = new VoiceViewFilter();
			f.StatusFilter = Copy(StatusFilter);
			f.AccountFilter = Copy(AccountFilter);
			f.MTFilter = Copy(MTFilter);
			f.MDFilter = Copy(MDFilter);
			f.WTFilter = Copy(WTFilter);
			f.ReviewerAccountFoundFlag = ReviewerAccountFoundFlag;
			return f;
		}

		internal static KeyedList Copy(KeyedList list)
		{
			KeyedList copy = new KeyedList();
			foreach (object key in list.Keys)
				copy.Add(key, list[key]);
			return copy;
		}

		internal static bool Holds(KeyedList filter, object key)
		{
			return filter.Count == 0 || (key != null && filter.Contains(key));
		}

		public virtual bool IsMatch(SuperVoice sv)
		{
			Voice v = sv.Voice;
			return ReviewerAccountFoundFlag
				&& Holds(StatusFilter, sv.Status)
				&& Holds(AccountFilter, v.transAccount)
				&& Holds(MTFilter, v.transcriptionist == null ? null : v.transcriptionist.id)
				&& Holds(MDFilter, v.dictatingPhysician == null ? null : v.dictatingPhysician.id)
				&& Holds(WTFilter, v.worktype == null ? null : v.worktype.id);
		}
	}

	/// <summary>
	/// The voices the user works on: in progress, suspended, submitted or paused.
	/// </summary>
	public class VoiceSelectedView : VoiceView
	{
		public VoiceSelectedView()
		{
		}

		public VoiceSelectedView(int userId)
		{
			foreach (SuperVoice.Statuses s in new SuperVoice.Statuses[] {SuperVoice.Statuses.InProgress, SuperVoice.Statuses.Suspended, SuperVoice.Statuses.Submitted, SuperVoice.Statuses.Paused})
				Filter.StatusFilter.Add(s, s);
			Filter.MTFilter.Add(userId.ToString(), userId.ToString());
		}

		/// <summary>
		/// The selected voice that is in progress, or null.
		/// </summary>
		public SuperVoice GetInProgressVoice()
		{
			foreach (SuperVoice sv in this)
				if (sv.Status == SuperVoice.Statuses.InProgress)
					return sv;
			return null;
		}
	}

	/// <summary>
	/// The voices reserved for the user.
	/// </summary>
	public class VoiceReservedView : VoiceView
	{
		public VoiceReservedView()
		{
		}

		public VoiceReservedView(int userId)
		{
			Filter.StatusFilter.Add(SuperVoice.Statuses.Reserved, SuperVoice.Statuses.Reserved);
			Filter.MTFilter.Add(userId.ToString(), userId.ToString());
		}
	}

	/// <summary>
	/// The available voices of the user's worktypes.
	/// </summary>
	public class VoicePoolView : VoiceView
	{
		public VoicePoolView()
		{
		}

		public VoicePoolView(Hashtable voiceWorktypes)
		{
			Filter.StatusFilter.Add(SuperVoice.Statuses.Available, SuperVoice.Statuses.Available);
			foreach (object id in voiceWorktypes.Keys)
				Filter.WTFilter.Add(id, id);
			if (Filter.WTFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
	}

	/// <summary>
	/// The pool voices the user's preferred rules pick; empty while the user has no rule.
	/// </summary>
	public class VoicePreferredView : VoiceView
	{
		public VoicePreferredView()
		{
		}

		public VoicePreferredView(Hashtable voiceWorktypes, PreferredRule[] preferredRules)
		{
			Filter = (VoiceViewFilter)new VoicePoolView(voiceWorktypes).Filter.Clone();
			if (preferredRules == null || preferredRules.Length == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
	}

	/// <summary>
	/// The user's voices sent to QA.
	/// </summary>
	public class VoiceQAView : VoiceView
	{
		public VoiceQAView()
		{
		}

		public VoiceQAView(int userId)
		{
			Filter.StatusFilter.Add(SuperVoice.Statuses.QA, SuperVoice.Statuses.QA);
			Filter.MTFilter.Add(userId.ToString(), userId.ToString());
		}
	}

	/// <summary>
	/// Every voice of the accounts the user manages.
	/// </summary>
	public class VoiceDictationManagementView : VoiceView
	{
		public VoiceDictationManagementView()
		{
		}

		public VoiceDictationManagementView(KeyedList managerAccounts)
		{
			foreach (SuperTransAccount sta in managerAccounts)
				Filter.AccountFilter.Add(sta.TransAccount.name, sta.TransAccount.name);
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
	}
}
