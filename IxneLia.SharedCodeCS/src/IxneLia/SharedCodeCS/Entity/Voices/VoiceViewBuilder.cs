using System;
using System.Collections;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Builds the voice views of VoiceManager: temporary views from the voices, then the
	/// differences into the live views (raising their row events), then sorting the pool.
	/// </summary>
	public class VoiceViewBuilder
	{
		internal VoiceSelectedView selectedView;
		internal VoiceReservedView reservedView;
		internal VoicePreferredView preferredView;
		internal VoicePoolView poolView;
		internal VoiceDictationManagementView dictationManagementView;
		internal VoiceQAView qaView;
		internal VoiceAllView allView;
		internal DynamicVoiceViews dynamicViews;

		public VoiceSelectedView SelectedView
		{
			get { return selectedView; }
			set { selectedView = value; }
		}

		public VoiceReservedView ReservedView
		{
			get { return reservedView; }
			set { reservedView = value; }
		}

		public VoicePreferredView PreferredView
		{
			get { return preferredView; }
			set { preferredView = value; }
		}

		public VoicePoolView PoolView
		{
			get { return poolView; }
			set { poolView = value; }
		}

		internal void BuildTempViews(KeyedList voices, ArrayList oldDynamicViews, int userId, PreferredRule[] preferredRules, KeyedList managerAccounts, Hashtable transcriptionistWorktypes)
		{
			selectedView = new VoiceSelectedView(userId);
			reservedView = new VoiceReservedView(userId);
			preferredView = new VoicePreferredView(transcriptionistWorktypes, preferredRules);
			poolView = new VoicePoolView(transcriptionistWorktypes);
			dictationManagementView = new VoiceDictationManagementView(managerAccounts);
			qaView = new VoiceQAView(userId);
			allView = new VoiceAllView();
			foreach (VoiceView view in new VoiceView[] {selectedView, reservedView, preferredView, poolView, dictationManagementView, qaView, allView})
				PopulateView(voices, view);

			dynamicViews = new DynamicVoiceViews();
			foreach (VoiceView view in oldDynamicViews)
			{
				VoiceView v = new VoiceView((VoiceViewFilter)view.Filter.Clone());
				PopulateView(voices, v);
				dynamicViews.Views.Add(v);
			}
		}

		internal void DeltaViews(VoiceSelectedView targetSelected, VoiceReservedView targetReserved, VoicePreferredView targetPreferred, VoicePoolView targetPool, DynamicVoiceViews targetDynamicViews, VoiceDictationManagementView targetDictationManagement, VoiceQAView targetQA, VoiceAllView targetAll)
		{
			DeltaView(selectedView, targetSelected);
			DeltaView(reservedView, targetReserved);
			DeltaView(preferredView, targetPreferred);
			DeltaView(poolView, targetPool);
			DeltaView(dictationManagementView, targetDictationManagement);
			DeltaView(qaView, targetQA);
			DeltaView(allView, targetAll);
			for (int i = 0; i < dynamicViews.Views.Count; i++)
				DeltaView((VoiceView)dynamicViews.Views[i], (VoiceView)targetDynamicViews.Views[i]);
		}

		/// <summary>
		/// Makes the target hold the source's voices: rows gone are deleted, new rows inserted,
		/// each with its event. The target takes the source's filter.
		/// </summary>
		public void DeltaView(VoiceView source, VoiceView target)
		{
			target.Filter = source.Filter;
			foreach (string id in target.Keys)
			{
				if (!source.Contains(id))
				{
					object sv = target[id];
					target.Remove(id);
					target.OnRowDeleted(new ViewEventArgs(sv));
				}
			}
			foreach (SuperVoice sv in source)
			{
				if (!target.Contains(sv.VoiceId))
				{
					target.Add(sv.VoiceId, sv);
					target.OnRowInserted(new ViewEventArgs(sv));
				}
			}
		}

		/// <summary>
		/// Adds the voices that match the view's filter.
		/// </summary>
		public void PopulateView(KeyedList voices, VoiceView view)
		{
			foreach (SuperVoice sv in voices)
			{
				try
				{
					if (view.Filter.IsMatch(sv) && !view.Contains(sv.VoiceId))
						view.Add(sv.VoiceId, sv);
				}
				catch (Exception e)
				{
					Log.logEvent("Populate View:: Additions. " + e.ToString());
				}
			}
		}

		internal void RefreshViews(SortCriteria.SortFields poolSortField, SortCriteria.SortDirections poolSortDirection)
		{
			SortPool(poolSortField, poolSortDirection);
		}

		public void SortPool(SortCriteria.SortFields poolSortField, SortCriteria.SortDirections poolSortDirection)
		{
			poolView.Sort(new SuperVoiceComparer(poolSortField, poolSortDirection));
		}

		/// <summary>
		/// Drops from the pool the voices of other accounts or physicians; null or empty keeps
		/// all.
		/// </summary>
		public void FilterPool(string accountName, string physicianId)
		{
			foreach (SuperVoice sv in poolView)
			{
				bool keep = (accountName == null || accountName == "" || sv.Voice.transAccount == accountName)
					&& (physicianId == null || physicianId == "" || (sv.Voice.dictatingPhysician != null && sv.Voice.dictatingPhysician.id == physicianId));
				if (!keep)
				{
					poolView.Remove(sv.VoiceId);
					poolView.OnRowDeleted(new ViewEventArgs(sv));
				}
			}
		}
	}

	/// <summary>
	/// Orders voices by one of the sort fields.
	/// </summary>
	public class SuperVoiceComparer : IComparer
	{
		private SortCriteria.SortFields field;
		private SortCriteria.SortDirections direction;

		public SuperVoiceComparer(SortCriteria.SortFields field, SortCriteria.SortDirections direction)
		{
			this.field = field;
			this.direction = direction;
		}

		private object Key(SuperVoice sv)
		{
			Voice v = sv.Voice;
			switch (field)
			{
				case SortCriteria.SortFields.ReceivedDate: return v.extCreationDate;
				case SortCriteria.SortFields.TransAccount: return v.transAccount;
				case SortCriteria.SortFields.Worktype: return v.worktype == null ? null : v.worktype.id;
				case SortCriteria.SortFields.dPhysician: return v.dictatingPhysician == null ? null : v.dictatingPhysician.lastName;
				case SortCriteria.SortFields.pMRN: return v.mrn;
				case SortCriteria.SortFields.VoiceDuration: return sv.Duration;
				default: return v.creationDate;
			}
		}

		public int Compare(object x, object y)
		{
			int result = Comparer.Default.Compare(Key((SuperVoice)x), Key((SuperVoice)y));
			return direction == SortCriteria.SortDirections.Ascending ? result : -result;
		}
	}

	/// <summary>
	/// Applies a download to VoiceManager's voices: changed and newly granted voices are added
	/// or replaced (their forms told through Changed), revoked ones removed (Deleted).
	/// </summary>
	public class VoiceGrinder
	{
		internal KeyedList voices;
		private DateTime revokedLastModified = DateTime.MinValue;
		private DateTime modifiedLastModified = DateTime.MinValue;

		public KeyedList Voices
		{
			get { return voices; }
			set { voices = value; }
		}

		/// <summary>
		/// When the revoked voices were last asked for: the next download asks from here.
		/// </summary>
		public DateTime RevokedLastModified
		{
			get { return revokedLastModified; }
		}

		public DateTime ModifiedLastModified
		{
			get { return modifiedLastModified; }
		}

		internal void UpdateVoices(DownloadBatch downloadBatch, SuperUserRelationships userRelationships, int userId)
		{
			DateTime ground = DateTime.Now;
			if (downloadBatch.RevokedVoices != null)
			{
				foreach (Voice v in downloadBatch.RevokedVoices)
				{
					SuperVoice sv = (SuperVoice)voices[v.voiceId];
					if (sv != null)
					{
						voices.Remove(v.voiceId);
						sv.OnDeleted(EventArgs.Empty);
					}
				}
				revokedLastModified = ground;
			}
			foreach (KeyedList list in new KeyedList[] {downloadBatch.NewWorktypesVoices, downloadBatch.ModifiedVoices})
			{
				if (list == null)
					continue;
				foreach (Voice v in list)
				{
					SuperVoice sv = (SuperVoice)voices[v.voiceId];
					if (sv == null)
					{
						voices.Add(v.voiceId, new SuperVoice(v));
					}
					else
					{
						sv.Voice = v;
						sv.OnChanged(EventArgs.Empty);
					}
				}
			}
			if (downloadBatch.ModifiedVoices != null)
				modifiedLastModified = ground;
		}
	}

	/// <summary>
	/// Holds VoiceManager's place for updating voices from the intercept thresholds; nothing
	/// asks it for an update.
	/// </summary>
	public class VoiceThresholdUpdater
	{
	}
}
