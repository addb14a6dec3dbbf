/*
 * Holds the client's voice state: the master Voices list, the selected, reserved, preferred, pool,
 * QA, all, dictation-management and dynamic views, plus a clipboard, a player and voice files.
 * Grind is the main path. It checks that the trans account manager and the user id are set, runs a
 * VoiceGrinder over Voices, builds temporary views using the managers plus QA reviewers, merges
 * those into the live views, and then refreshes and re-sorts them, raising started and completed
 * events around the phases. Remote actions are not carried out here; factory methods return
 * handler objects set up with this manager's TransWrapper. Initialize, then Start (which needs
 * LocalReports set), then Destroy is the expected order.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Collections;
using System.IO;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Voices.Statistics;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.VoicePlayer;


namespace IxneLia.SharedCodeCS.Entity.Voices
{
	public class VoiceManager : Manager
	{
		public delegate void ActionStartedEventHandler(object sender, EventArgs e);
		public event ActionStartedEventHandler ActionStarted;
		/// <summary>
		/// Public, unlike the UpdateVoices and RefreshViews raisers below, so code outside the
		/// manager can signal an action; with no subscribers it does nothing. OnActionCancelled and
		/// OnActionCompleted follow the same pattern.
		/// </summary>
		public void OnActionStarted(EventArgs e)
		{
			if (null != ActionStarted)
			{
				ActionStarted(this, e);
			}
		}

		public delegate void ActionCancelledEventHandler(object sender, EventArgs e);
		public event ActionCancelledEventHandler ActionCancelled;
		public void OnActionCancelled(EventArgs e)
		{
			if (null != ActionCancelled)
			{
				ActionCancelled(this, e);
			}
		}

		public delegate void ActionCompletedEventHandler(object sender, EventArgs e);
		public event ActionCompletedEventHandler ActionCompleted;
		public void OnActionCompleted(EventArgs e)
		{
			if (null != ActionCompleted)
			{
				ActionCompleted(this, e);
			}
		}

		public delegate void UpdateVoicesStartedEventHandler(object sender, EventArgs e);
		public event UpdateVoicesStartedEventHandler UpdateVoicesStarted;
		/// <summary>
		/// Raised by UpdateVoices just before the grinder runs; its completed counterpart is raised
		/// in a finally block, so listeners always get the pair even if grinding throws.
		/// </summary>
		protected virtual void OnUpdateVoicesStarted(EventArgs e)
		{
			if (null != UpdateVoicesStarted) UpdateVoicesStarted(this, e);
		}

		public delegate void UpdateVoicesCompletedEventHandler(object sender, EventArgs e);
		public event UpdateVoicesCompletedEventHandler UpdateVoicesCompleted;
		protected virtual void OnUpdateVoicesCompleted(EventArgs e)
		{
			if (null != UpdateVoicesCompleted) UpdateVoicesCompleted(this, e);
		}

		public delegate void RefreshViewsStartedEventHandler(object sender, EventArgs e);
		public event RefreshViewsStartedEventHandler RefreshViewsStarted;
		/// <summary>
		/// Raised by Grind, SortPool and FilterPool before views change; each one raises
		/// RefreshViewsCompleted from a finally block.
		/// </summary>
		protected virtual void OnRefreshViewsStarted(EventArgs e)
		{
			if (null != RefreshViewsStarted) RefreshViewsStarted(this, e);
		}

		public delegate void RefreshViewsCompletedEventHandler(object sender, EventArgs e);
		public event RefreshViewsCompletedEventHandler RefreshViewsCompleted;
		protected virtual void OnRefreshViewsCompleted(EventArgs e)
		{
			if (null != RefreshViewsCompleted) RefreshViewsCompleted(this, e);
		}

		/// <summary>
		/// Set from the Logging/VoiceManagerEnabled setting in Initialize and checked by
		/// LogDetailed. DetailedLog is only created in Initialize, so turning this on through the
		/// setter before then leaves LogDetailed nothing to write to.
		/// </summary>
		private bool loggingEnabled = false;
		public bool LoggingEnabled
		{
			get
			{
				return loggingEnabled;
			}
			set
			{
				loggingEnabled = value;
			}
		}

        internal VoiceThresholdUpdater voiceThresholdUpdater = new VoiceThresholdUpdater();
		/// <summary>
		/// Null until other code assigns it; Grind throws before doing any work while it is still
		/// null.
		/// </summary>
		internal IxneLia.SharedCodeCS.Entity.TransAccounts.TransAccountManager transAccountManager = null;
		private LogFile detailedLog;
		public virtual LogFile DetailedLog { get => detailedLog; set => detailedLog = value; }
		/// <summary>
		/// Kept by every Grind so that GrindPartial, which has no rules of its own, can reuse the
		/// rules from the last full download.
		/// </summary>
		internal PreferredRule[] lastDownloadPreferredRules = null;
		public PreferredRule[] LastDownloadPreferredRules
		{
			get
			{
				return lastDownloadPreferredRules;
			}
		}
		public IxneLia.SharedCodeCS.Entity.TransAccounts.TransAccountManager TransAccountManager
		{
			get
			{
				return transAccountManager;
			}
		}
		/// <summary>
		/// Master voice list updated by VoiceGrinder and used as the source for the temporary
		/// views; the same list is also handed to the SearchVoices handler.
		/// </summary>
		internal KeyedList voices = new KeyedList();
		public KeyedList Voices
		{
			get
			{
				return voices;
			}
		}
		internal KeyedList clipboard = new KeyedList();
		public KeyedList Clipboard
		{
			get
			{
				return clipboard;
			}
		}
		/// <summary>
		/// Defaults to creation date ascending until SortPool succeeds; Grind passes these stored
		/// values back to RefreshViews so a re-grind keeps the user's pool order.
		/// </summary>
		private SortCriteria.SortFields poolSortField = SortCriteria.SortFields.CreationDate;
		public SortCriteria.SortFields PoolSortField
		{
			get
			{
				return poolSortField;
			}
		}
		private SortCriteria.SortDirections poolSortDirection = SortCriteria.SortDirections.Ascending;
		public SortCriteria.SortDirections PoolSortDirection
		{
			get
			{
				return poolSortDirection;
			}
		}
		private bool isAutoSelect = false;
		public bool IsAutoSelect
		{
			get
			{
				return isAutoSelect;
			}
			set
			{
				isAutoSelect = value;
			}
		}

		private IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayer voicePlayer = new IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayer();
		public IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayer VoicePlayer
		{
			get
			{
				return voicePlayer;
			}
		}

		internal VoiceFiles voiceFiles = new VoiceFiles();
		public VoiceFiles VoiceFiles
		{
			get
			{
				return voiceFiles;
			}
		}

		private VoiceSelectedView selectedView = new VoiceSelectedView();
		public VoiceSelectedView SelectedView
		{
			get
			{
				return selectedView;
			}
		}

		private VoiceReservedView reservedView = new VoiceReservedView();
		public VoiceReservedView ReservedView
		{
			get
			{
				return reservedView;
			}
		}

		private VoicePreferredView preferredView = new VoicePreferredView();
		public VoicePreferredView PreferredView
		{
			get
			{
				return preferredView;
			}
		}

		private VoicePoolView poolView = new VoicePoolView();
		public VoicePoolView PoolView
		{
			get
			{
				return poolView;
			}
		}

		private int accountEnabledForPoolCount = 0;
		public int AccountEnabledForPoolCount
		{
			get
			{
				return accountEnabledForPoolCount;
			}
			set
			{
				accountEnabledForPoolCount = value;
			}
		}

		private VoiceAllView allView = new VoiceAllView();
		public VoiceAllView AllView
		{
			get
			{
				return allView;
			}
		}

		internal VoiceQAView qaView = new VoiceQAView();
		public VoiceQAView QAView
		{
			get
			{
				return qaView;
			}
		}

		private DynamicVoiceViews dynamicViews = new DynamicVoiceViews();
		public DynamicVoiceViews DynamicViews
		{
			get
			{
				return dynamicViews;
			}
		}

		/// <summary>
		/// Must be assigned before Start, which throws otherwise and then links selected voices to
		/// these reports.
		/// </summary>
		internal LocalReports localReports = null;
		public LocalReports LocalReports
		{
			get
			{
				return localReports;
			}
			set
			{
				localReports = value;
			}
		}

		private VoiceDictationManagementView dictationManagementView = new VoiceDictationManagementView();
		public VoiceDictationManagementView DictationManagementView
		{
			get
			{
				return dictationManagementView;
			}
		}

		/// <summary>
		/// Stays at MinValue until a complete grind reports a later value; partial grinds never
		/// change it or modifiedLastModified.
		/// </summary>
		internal DateTime revokedLastModified = DateTime.MinValue;
		public DateTime RevokedLastModified
		{
			get
			{
				return revokedLastModified;
			}
		}

		internal DateTime modifiedLastModified = DateTime.MinValue;
		public DateTime ModifiedLastModified
		{
			get
			{
				return modifiedLastModified;
			}
		}

		internal ManagedTranscriptionists managedTranscriptionists = new ManagedTranscriptionists();
		public ManagedTranscriptionists ManagedTranscriptionists
		{
			get
			{
				return managedTranscriptionists;
			}
		}

		/// <summary>
		/// Null until FilterPool succeeds, then holds its last physician id; accountFilter holds
		/// the account name the same way. Grind does not pass either one to RefreshViews.
		/// </summary>
		internal string physicianFilter = null;
		public string PhysicianFilter
		{
			get
			{
				return physicianFilter;
			}
		}

		internal string accountFilter = null;
		public string AccountFilter
		{
			get
			{
				return accountFilter;
			}
		}

		/// <summary>
		/// Like most factories below, this only builds a handler carrying the shared TransWrapper
		/// and the given voices; nothing is sent to the service until the handler runs.
		/// </summary>
		public AsynchRequestHandlerComplete Complete(Voice[] voices)
		{
			return new AsynchRequestHandlerComplete() { TransWrapper = TransWrapper, voices = voices };
		}

		public AsynchRequestHandlerSendQA SendQA(Voice[] voices)
		{
			return new AsynchRequestHandlerSendQA() { TransWrapper = TransWrapper, voices = voices };
		}

		public AsynchRequestHandlerSuspend Suspend(Voice[] voices)
		{
			return new AsynchRequestHandlerSuspend() { TransWrapper = TransWrapper, voices = voices };
		}

		public AsynchRequestHandlerIncomplete Incomplete(Voice[] voices, VoiceNote note, int incompleteDestination)
		{
			return new AsynchRequestHandlerIncomplete() { TransWrapper = TransWrapper, voices = voices, note = note, incompleteDestination = incompleteDestination };
		}

		public AsynchRequestHandlerSelect Select(SuperVoice voice)
		{
			return new AsynchRequestHandlerSelect() { TransWrapper = TransWrapper, voice = voice };
		}

		/// <summary>
		/// The handler gets the four live views themselves, not copies built here, plus the retry
		/// limit unchanged.
		/// </summary>
		public AsynchRequestHandlerAutoSelect AutoSelect(int maxRetries)
		{
			AsynchRequestHandlerAutoSelect aras = new AsynchRequestHandlerAutoSelect();
			aras.TransWrapper = TransWrapper;
			aras.SelectedView = SelectedView;
			aras.ReservedView = ReservedView;
			aras.PreferredView = PreferredView;
			aras.PoolView = PoolView;
			aras.MaxRetries = maxRetries;
			return aras;
		}

		public AsynchRequestHandlerReserve Reserve(Voice[] voices, int destinationId)
		{
			return new AsynchRequestHandlerReserve() { TransWrapper = TransWrapper, voices = voices, destinationId = destinationId };
		}

		/// <summary>
		/// Unlike the other handlers, this one also gets the manager itself through vm. The new
		/// work type, physician, priority and MRN strings are passed through unchecked.
		/// </summary>
		public AsynchRequestHandlerUpdate Update(SuperVoice[] voices, string newVoiceWorkType, string newPhysicianId, string newPriority, string newMRN)
		{
			AsynchRequestHandlerUpdate arhu = new AsynchRequestHandlerUpdate();
			arhu.TransWrapper = TransWrapper;
			arhu.vm = this;
			arhu.superVoices = voices;
			arhu.newVoiceWorkType = newVoiceWorkType;
			arhu.newPhysicianId = newPhysicianId;
			arhu.newPriority = newPriority;
			arhu.newMRN = newMRN;
			return arhu;
		}

		public AsynchRequestHandlerReturnToTelsarix ReturnToTelsarix(Voice[] voices)
		{
			return new AsynchRequestHandlerReturnToTelsarix() { TransWrapper = TransWrapper, voices = voices };
		}

		public AsynchRequestHandlerReturnToPool ReturnToPool(Voice[] voices)
		{
			return new AsynchRequestHandlerReturnToPool() { TransWrapper = TransWrapper, voices = voices };
		}

		/// <summary>
		/// Gets the live Voices list, together with the current user id and relationships read from
		/// the global Managers at the moment of the call.
		/// </summary>
		public AsynchRequestHandlerSearchVoices SearchVoices(bool includeCompleted, VoiceSearchCriteria voiceSearchCriteria)
		{
			AsynchRequestHandlerSearchVoices arhsv = new AsynchRequestHandlerSearchVoices();
			arhsv.TransWrapper = TransWrapper;
			arhsv.IncludeCompleted = includeCompleted;
			arhsv.VoiceSearchCriteria = voiceSearchCriteria;
			arhsv.Voices = Voices;
			arhsv.UserId = Managers.UserId;
			arhsv.UserRelationships = Managers.TransAccountManager.UserRelationships;
			return arhsv;
		}

		/// <summary>
		/// Runs at once on the caller's thread with a new builder, unlike the handler factories
		/// around it.
		/// </summary>
		public ArrayList CalculateStatistics(VoiceView voiceView, VoiceStatisticsBuilder.GroupBy groupBy)
		{
			VoiceStatisticsBuilder builder = new VoiceStatisticsBuilder();
			return builder.BuildStatistics(voiceView, groupBy);
		}


		public AsynchRequestHandlerGetVoice GetVoice(int voiceId)
		{
			return new AsynchRequestHandlerGetVoice() { TransWrapper = TransWrapper, voiceId = voiceId };
		}

		public AsynchRequestHandlerAddVoiceNote AddVoiceNote(Voice voice, VoiceNote note)
		{
			return new AsynchRequestHandlerAddVoiceNote() { TransWrapper = TransWrapper, voice = voice, voiceNote = note };
		}

		public AsynchRequestHandlerGetNotesAndHistory GetNotesAndHistory(Voice voice)
		{
			return new AsynchRequestHandlerGetNotesAndHistory() { TransWrapper = TransWrapper, voice = voice, UserId = Managers.UserId, UserRelationships = Managers.TransAccountManager.UserRelationships };
		}

		/// <summary>
		/// Only the player file name is saved, under Options/VoicePlayer; Destroy calls this after
		/// stopping voice files.
		/// </summary>
		private void SaveToPersistence()
		{
			Config.SetSetting("Options", "VoicePlayer", VoicePlayer.PlayerFileName);
		}

		/// <summary>
		/// A null or empty setting keeps the player's default. Any exception is logged and
		/// swallowed, so Initialize goes on without a saved player.
		/// </summary>
		private void LoadFromPersistence()
		{
			try
			{
				string s = Config.getSetting("Options", "VoicePlayer");
				if (s != null && s.Length > 0)
				{
					VoicePlayer.SetPlayerFilename(s);
				}
			}
			catch (Exception e)
			{
				Log.logEvent("Failed to load player setting from configuration file: " + e.ToString());
			}
		}

		/// <summary>
		/// Base initialization runs first. voiceFiles gets the TransWrapper here because Start
		/// needs it before calling voiceFiles.Start. The size cap (10000 KB unless configured) is
		/// applied only when detailed logging is on.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			Log.logEvent("Initializing VoiceManager");
			voiceFiles.TransWrapper = TransWrapper;
			DetailedLog = new LogFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"IxneLia\TouchType\Logs\VoiceManager.txt"));
			LoggingEnabled = Config.getBooleanSetting("Logging", "VoiceManagerEnabled", false);
			if (loggingEnabled)
			{
				DetailedLog.MaxSize = Config.getIntegerSetting("Logging", "VoiceManagerMaxSizeKB", 10000);
			}
			LoadFromPersistence();
		}

		/// <summary>
		/// Throws before starting anything when LocalReports is unset, so callers must assign it
		/// between Initialize and Start.
		/// </summary>
		public override void Start()
		{
			if (LocalReports == null)
			{
				throw new Exception("LocalReport must be set on VoiceManager");
			}
			voiceFiles.Start();
			LinkSelectedToLocalReports(LocalReports);
		}

		public override void Destroy()
		{
			base.Destroy();
			voiceFiles.Stop();
			SaveToPersistence();
		}

		/// <summary>
		/// Does nothing unless logging was enabled; messages are written at Routine level.
		/// </summary>
		public void LogDetailed(string message)
		{
			if (loggingEnabled)
			{
				DetailedLog.logEvent(message, LogFile.LogLevel.Routine);
			}
		}

		public AsynchRequestHandlerGetDelayedStats GetDelayedStatistics(VoiceStatisticsBuilderDelayed.GroupBy groupBy)
		{
			AsynchRequestHandlerGetDelayedStats stats = new AsynchRequestHandlerGetDelayedStats();
			stats.TransWrapper = TransWrapper;
			stats.GroupBy = groupBy;
			return stats;
		}

		public AsynchRequestHandlerGetMTsThatCanTranscribe GetTranscriptionistsThatCanTranscribe(VoiceWorktype voiceWorktype)
		{
			AsynchRequestHandlerGetMTsThatCanTranscribe asrh = new AsynchRequestHandlerGetMTsThatCanTranscribe();
			asrh.TransWrapper = TransWrapper;
			asrh.voiceWorktype = voiceWorktype;
			return asrh;
		}

		/// <summary>
		/// For each local report whose voice is in SelectedView, matched by voiceId, attaches the
		/// report to that SuperVoice; reports with no voice, or whose voice is not selected, are
		/// skipped.
		/// </summary>
		public void LinkSelectedToLocalReports(LocalReports localReports)
		{
			foreach (SuperReport sr in localReports)
			{
				if (sr.report.voice != null && SelectedView.Contains(sr.report.voice.voiceId))
				{
					((SuperVoice)SelectedView[sr.report.voice.voiceId]).AddLocalReport(sr);
				}
			}
		}

		/// <summary>
		/// Builds a batch holding only the modified voices and the preferred rules from the last
		/// download, then grinds with completeGrind false so the last-modified times stay
		/// unchanged.
		/// </summary>
		internal void GrindPartial(KeyedList modifiedVoices)
		{
			Log.logEvent("Delta View:: Grind Partial.");
			DownloadBatch downloadBatch = new DownloadBatch();
			downloadBatch.modifiedVoices = modifiedVoices;
			downloadBatch.preferredRules = LastDownloadPreferredRules;
			Grind(downloadBatch, false);
		}

		/// <summary>
		/// The public entry point always does a complete grind, which may advance both
		/// last-modified times.
		/// </summary>
		public void Grind(DownloadBatch downloadBatch)
		{
			Grind(downloadBatch, true);
		}

		internal void Grind(DownloadBatch downloadBatch, bool completeGrind)
		{
			LogEntry logEntry = Log.createLogEntry("VoiceManager Grind started...");
			Log.logEvent("Voice Manager Grind:: Check dependencies on external components.");
			// Both checks run before any state changes, so a failed precondition leaves voices and
			// views untouched.
			if (TransAccountManager == null)
			{
				throw new Exception("TransAccountManager property has not been set");
			}
			if (Managers.UserId == -1)
			{
				throw new Exception("Managers UserId property has not been set");
			}

			Log.logEvent("Voice Manager Grind:: Seeting LastDownloadPreferredRules for Partial Grind.");
			lastDownloadPreferredRules = downloadBatch.PreferredRules;
			
			Log.logEvent("Voice Manager Grind:: Update Voices.");
			UpdateVoices(downloadBatch, TransAccountManager.UserRelationships, Managers.UserId, completeGrind);
			Log.logEvent("Voice Manager Grind:: Build Temp Views.");
			VoiceViewBuilder builder = new VoiceViewBuilder();

			// QA reviewers are merged into the manager list by account name, keeping the first
			// entry for each name; for example, managers {A, B} and reviewers {B, C} give {A, B,
			// C}.
			KeyedList lstManagers = TransAccountManager.GetTransAccounts(RoleFilter.Manager);
			KeyedList qaReviewers = TransAccountManager.GetTransAccounts(RoleFilter.QAReviewer);
			Log.logEvent("Voice Manager Grind:: QA Reviewer List count.");
			
			if (qaReviewers.Count > 0)
			{
				foreach (SuperTransAccount st in qaReviewers.Values)
				{
					if (!lstManagers.Contains(st.TransAccount.name))
					{
						lstManagers.Add(st.TransAccount.name, st);
					}
				}
			}
			builder.BuildTempViews(Voices, 
				DynamicViews.Views, 
				Managers.UserId, 
				downloadBatch.preferredRules, 
				lstManagers, 
				TransAccountManager.UserRelationships.Transcriptionist.voiceWorktypes);

			Log.logEvent("Voice Manager Grind:: Delta views.");
			// Merges the temporary views into the live view objects, so references held by the UI
			// and by handlers stay valid.
			builder.DeltaViews(SelectedView,
				ReservedView,
				PreferredView,
				PoolView,
				DynamicViews,
				DictationManagementView,
				QAView, 
				AllView);

			// Wrapped so that RefreshViewsCompleted is raised and the grind log entry is flushed
			// even if refreshing throws.
			try
			{
				Log.logEvent("Delta View:: Raise RefreshViewsStarted event.");
				OnRefreshViewsStarted(EventArgs.Empty);
				Log.logEvent("Delta View:: Refresh Views.");
				builder.SelectedView = SelectedView;
				builder.ReservedView = ReservedView;
				builder.PreferredView = PreferredView;
				builder.PoolView = PoolView;
				// The pool is re-sorted with the stored sort field and direction, which SortPool
				// keeps from the user's last sort.
				builder.RefreshViews(poolSortField, poolSortDirection);
			}
			finally
			{
				OnRefreshViewsCompleted(EventArgs.Empty);
				logEntry.Flush("completed");
			}
		}

		/// <summary>
		/// The grinder works on this manager's Voices list. On a complete grind, each last-modified
		/// time is replaced by any grinder value above MinValue, even one earlier than the value
		/// already stored; a MinValue result leaves the stored value as it was.
		/// </summary>
		internal void UpdateVoices(DownloadBatch downloadBatch, SuperUserRelationships userRelationships, int userId, bool completeGrind)
		{
			VoiceGrinder grinder = new VoiceGrinder();
			grinder.Voices = Voices;
			try
			{
				OnUpdateVoicesStarted(EventArgs.Empty);
				grinder.UpdateVoices(downloadBatch, userRelationships, userId);
				if (completeGrind && grinder.RevokedLastModified > DateTime.MinValue)
				{
					Managers.VoiceManager.LogDetailed("Changed RevokedLastModified " + revokedLastModified + " -> " + grinder.RevokedLastModified);
					revokedLastModified = grinder.RevokedLastModified;
				}
				if (completeGrind && grinder.ModifiedLastModified > DateTime.MinValue)
				{
					Managers.VoiceManager.LogDetailed("Changed ModifiedLastModified " + modifiedLastModified + " -> " + grinder.ModifiedLastModified);
					modifiedLastModified = grinder.ModifiedLastModified;
				}
			}
			finally
			{
				OnUpdateVoicesCompleted(EventArgs.Empty);
			}
		}

		/// <summary>
		/// The parameters shadow the fields of the same name; they are stored after the sort so
		/// PoolSortField and PoolSortDirection, used by Grind, follow the latest sort.
		/// </summary>
		public void SortPool(SortCriteria.SortFields poolSortField, SortCriteria.SortDirections poolSortDirection)
		{
			// The stored criteria change only after builder.SortPool returns, so a sort that
			// throws leaves Grind using the previous order.
			Log.logEvent("SortPool started");
			try
			{
				OnRefreshViewsStarted(EventArgs.Empty);
				VoiceViewBuilder builder = new VoiceViewBuilder();
				builder.PoolView = PoolView;
				builder.SortPool(poolSortField, poolSortDirection);
				this.poolSortField = poolSortField;
				this.poolSortDirection = poolSortDirection;
			}
			finally
			{
				OnRefreshViewsCompleted(EventArgs.Empty);
				Log.logEvent("SortPool completed");
			}
		}

		/// <summary>
		/// As with SortPool, the filter values are stored only after the builder succeeds, and
		/// completed is always raised.
		/// </summary>
		public void FilterPool(string accountName, string physicianId)
		{
			Log.logEvent("FilterPool started");
			try
			{
				OnRefreshViewsStarted(EventArgs.Empty);
				VoiceViewBuilder builder = new VoiceViewBuilder();
				builder.PoolView = PoolView;
				builder.FilterPool(accountName, physicianId);
				physicianFilter = physicianId;
				accountFilter = accountName;
			}
			finally
			{
				OnRefreshViewsCompleted(EventArgs.Empty);
				Log.logEvent("FilterPool completed");
			}
		}

	}
}
