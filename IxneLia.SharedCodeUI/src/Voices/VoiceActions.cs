/*
 * Runs the voice actions of the voice lists and holds the static menu rules that decide which
 * actions fit a selection. Each server action gets an AsynchRequestHandler from the voice manager,
 * shows it in a progress window and starts it in Begin. Its Completed and Failed events are moved
 * to the owner control's thread before any follow-up runs. Follow-ups chain together: complete,
 * send to QA and mark incomplete can start an auto-select, and a select can open New Report.
 * _autoSelectAfterAction and _createReportAfterSelect carry that choice between calls, and
 * ActionCompleted is raised after every request that ends.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The voice actions the voice lists share (UsrCtrlVoiceGrid and UsrCtrlSelectedVoices), with
	/// the menu rules that say which action fits the selected voices. Each action runs through
	/// VoiceManager behind the progress window; its end comes back on the list's thread.
	/// </summary>
	internal class VoiceActions
	{
		public delegate void VoiceSelectedHandler(SuperVoice sv);
		public delegate void AutoSelectFailedHandler(int failures);

		/// <summary>
		/// A voice the user selected (or that auto-select picked) is in progress now.
		/// </summary>
		public event VoiceSelectedHandler VoiceSelected;
		public event AutoSelectFailedHandler AutoSelectFailed;
		public event EventHandler ActionCompleted;

		private Control _owner;
		private FormServerCommProgress progressForm = null;
		/// <summary>
		/// Failed auto-selects in a row, counted only for DataException failures;
		/// arhAutoSelect_Completed resets it.
		/// </summary>
		private int autoSelectFailures = 0;
		/// <summary>
		/// Passed to VoiceManager.AutoSelect on every Next Voice request.
		/// </summary>
		private int autoSelectMaxTries = 10;
		private bool _autoSelectAfterAction = false;
		/// <summary>
		/// Set by SelectAndCreateReport, then read and cleared by arhSelect_Completed.
		/// </summary>
		private bool _createReportAfterSelect = false;

		public VoiceActions(Control owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// When set, a voice that leaves the user's hands (completed, sent to QA) is followed by
		/// the next available voice.
		/// </summary>
		public bool AutoSelectAfterAction
		{
			get { return _autoSelectAfterAction; }
			set { _autoSelectAfterAction = value; }
		}

		#region Menu rules
		private static bool AllInStatus(ArrayList superVoices, params SuperVoice.Statuses[] statuses)
		{
			// An empty selection fits no status, so no action is offered for nothing.
			if (superVoices.Count == 0)
				return false;
			foreach (SuperVoice sv in superVoices)
			{
				if (Array.IndexOf(statuses, sv.Status) < 0)
					return false;
			}
			return true;
		}

		private static bool AllHaveReports(ArrayList superVoices)
		{
			foreach (SuperVoice sv in superVoices)
			{
				if (sv.LocalSuperReports.Count == 0)
					return false;
			}
			// Also false for an empty list, like AllInStatus.
			return superVoices.Count > 0;
		}

		public static bool IsSelectVisible(ArrayList svs)
		{
			// Example: one voice in Paused gives true; two Available voices give false, because
			// selecting takes exactly one.
			return svs.Count == 1 && AllInStatus(svs, SuperVoice.Statuses.Available, SuperVoice.Statuses.Reserved, SuperVoice.Statuses.Suspended, SuperVoice.Statuses.Paused);
		}

		public static bool IsCreateReportVisible(ArrayList svs)
		{
			// Whether a report can be created is left to the voice itself, and only for a single
			// selection.
			return svs.Count == 1 && ((SuperVoice)svs[0]).CanCreateReport;
		}

		public static bool IsInProgressActionVisible(ArrayList svs)
		{
			return AllInStatus(svs, SuperVoice.Statuses.InProgress);
		}

		public static bool IsSubmitActionVisible(ArrayList svs)
		{
			return AllInStatus(svs, SuperVoice.Statuses.InProgress) && AllHaveReports(svs);
		}

		public static bool IsReserveVisible(ArrayList svs)
		{
			// Reserving is offered only when every selected voice is Available or Suspended. A mix
			// with one InProgress voice gives false.
			return AllInStatus(svs, SuperVoice.Statuses.Available, SuperVoice.Statuses.Suspended);
		}

		public static bool IsEditVisible(ArrayList svs)
		{
			foreach (SuperVoice sv in svs)
			{
				if (!sv.CanEdit)
					return false;
			}
			// Every selected voice has to allow editing, and at least one must be selected.
			return svs.Count > 0;
		}

		public static bool IsReturnToPoolVisible(ArrayList svs)
		{
			return AllInStatus(svs, SuperVoice.Statuses.InProgress, SuperVoice.Statuses.Suspended, SuperVoice.Statuses.Reserved, SuperVoice.Statuses.Paused);
		}

		public static bool IsReturnToTelsarixVisible(ArrayList svs)
		{
			return AllInStatus(svs, SuperVoice.Statuses.InProgress, SuperVoice.Statuses.Suspended, SuperVoice.Statuses.Paused);
		}
		#endregion

		#region Actions
		private static Voice[] ToVoices(ArrayList superVoices)
		{
			// Keeps the selection order, so the server receives the voices in the same order as
			// the list.
			Voice[] voices = new Voice[superVoices.Count];
			for (int i = 0; i < voices.Length; i++)
				voices[i] = ((SuperVoice)superVoices[i]).Voice;
			return voices;
		}

		public void Select(SuperVoice sv)
		{
			Begin("Selecting Voice File...", Managers.VoiceManager.Select(sv), new EventHandler(arhSelect_Completed));
		}

		/// <summary>
		/// Selects the voice, then opens New Report for it.
		/// </summary>
		public void SelectAndCreateReport(SuperVoice sv)
		{
			// The flag has to be set before Select starts, because the completion handler reads
			// it.
			_createReportAfterSelect = true;
			Select(sv);
		}

		/// <summary>
		/// New Report for a voice in progress, from one of its account's templates.
		/// </summary>
		public void CreateReport(SuperVoice sv)
		{
			IxneLia.SharedCodeUI.Reports.FormCreateReport fcr = new IxneLia.SharedCodeUI.Reports.FormCreateReport();
			fcr.VoiceId = sv.Voice.voiceId;
			// The dialog starts on the voice's own account, looked up by the account stored on the
			// voice.
			fcr.SelectedSuperTransAcc = Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount);
			// The voice has a report now: the menus that follow report actions offer its submits.
			if (fcr.ShowDialog(_owner.FindForm()) == DialogResult.OK)
				Managers.ReportManager.OnActionCompleted(EventArgs.Empty);
			fcr.Dispose();
		}

		public void Suspend(ArrayList svs)
		{
			Begin("Suspending Voice File(s)...", Managers.VoiceManager.Suspend(ToVoices(svs)), null);
		}

		public void Complete(ArrayList svs)
		{
			Begin("Completing Voice File(s)...", Managers.VoiceManager.Complete(ToVoices(svs)), new EventHandler(arhLeftUser_Completed));
		}

		public void SendQA(ArrayList svs)
		{
			Begin("Sending Voice File(s) to QA...", Managers.VoiceManager.SendQA(ToVoices(svs)), new EventHandler(arhLeftUser_Completed));
		}

		public void ReturnToPool(ArrayList svs)
		{
			Begin("Returning Voice File(s) to the Pool...", Managers.VoiceManager.ReturnToPool(ToVoices(svs)), null);
		}

		public void ReturnToTelsarix(ArrayList svs)
		{
			Begin("Returning Voice File(s) to the IxneLia Service...", Managers.VoiceManager.ReturnToTelsarix(ToVoices(svs)), null);
		}

		public void Reserve(ArrayList svs, SuperTranscriptionist st)
		{
			// Convert.ToInt32 throws on an id that is not a number within Int32 range. That
			// happens before Begin, so no request or progress window starts.
			Begin("Reserving Voice File(s)...", Managers.VoiceManager.Reserve(ToVoices(svs), Convert.ToInt32(st.Transcriptionist.id)), null);
		}

		/// <summary>
		/// Asks for the note that tells why the voices can't be finished; no note, no action.
		/// </summary>
		public void ShowMarkIncomplete(ArrayList svs)
		{
			// InputBox returns an empty string on Cancel, and Trim makes a note of only spaces
			// count as empty too, so neither marks anything.
			string text = Interaction.InputBox("Why can't the voice file(s) be completed?", "Mark Incomplete", "", -1, -1);
			if (text.Trim().Length > 0)
				MarkIncomplete(svs, text);
		}

		public void MarkIncomplete(ArrayList svs, string noteText)
		{
			VoiceNote note = new VoiceNote();
			note.noteText = noteText;
			Begin("Marking Voice File(s) Incomplete...", Managers.VoiceManager.Incomplete(ToVoices(svs), note, 0), new EventHandler(arhLeftUser_Completed));
		}

		/// <summary>
		/// Downloads the voice again, with its notes and history, into the voice the lists show.
		/// </summary>
		public void Refresh(SuperVoice sv)
		{
			Begin("Refreshing Voice File...", Managers.VoiceManager.GetNotesAndHistory(sv.Voice), new EventHandler(arhRefresh_Completed));
		}

		public void Play(SuperVoice sv)
		{
			Begin("Playing Voice File...", Managers.VoiceManager.VoiceFiles.Fetch(sv.Voice.voiceId), new EventHandler(arhPlayVoice_Completed));
		}

		/// <summary>
		/// Picks the next available voice for the user (Next Voice).
		/// </summary>
		public void AutoSelect()
		{
			Begin("Selecting Next Voice File...", Managers.VoiceManager.AutoSelect(autoSelectMaxTries), new EventHandler(arhAutoSelect_Completed));
		}

		public void Edit(ArrayList svs)
		{
			FormEditVoice form = new FormEditVoice();
			form.SuperVoices = svs;
			// Modal, so the form can be disposed as soon as it closes.
			form.ShowDialog(_owner);
			form.Dispose();
		}

		public void ShowDetails(SuperVoice sv, bool focusNotes)
		{
			FormVoiceDetails form = new FormVoiceDetails();
			form.SuperVoice = sv;
			form.FocusNotes = focusNotes;
			// Modeless and owned by the list's form, so it is not disposed here.
			form.Show(_owner);
		}
		#endregion

		#region Request handling
		/// <summary>
		/// Shows the progress window over the request and starts it; done, when given, runs on the
		/// list's thread once the request has ended well and was not cancelled.
		/// </summary>
		public void Begin(string text, AsynchRequestHandler arh, EventHandler done)
		{
			// The anonymous delegate captures done, so each request carries its own follow-up,
			// while every failure goes to the shared arh_Failed.
			arh.Completed += delegate(object sender, EventArgs e) { EndOnOwnerThread(sender, e, done); };
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arh_Failed);
			// The window subscribes to the request before Begin, so it cannot miss a request that
			// ends at once.
			ShowServerCommForm(text, arh);
			arh.Begin();
		}

		public void ShowServerCommForm(string text, AsynchRequestHandler arh)
		{
			// Each call replaces the field, so only the latest progress window is kept.
			progressForm = new FormServerCommProgress();
			progressForm.AsyncRequestHdlr = arh;
			progressForm.ProgressText = text;
			progressForm.EnableCancelBttn = true;
			progressForm.ServerIcon = FormServerCommProgress.ServerIconType.Voice;
			progressForm.SubscribeToArhEvents();
			progressForm.Show(_owner.FindForm());
		}

		private void EndOnOwnerThread(object sender, EventArgs e, EventHandler done)
		{
			if (_owner.InvokeRequired)
			{
				_owner.BeginInvoke(new EventHandler(delegate(object s, EventArgs a) { EndOnOwnerThread(s, a, done); }), new object[] { sender, e });
				return;
			}
			try
			{
				AsynchRequestHandler arh = (AsynchRequestHandler)sender;
				// A cancelled request skips the failure message and the follow-up, but
				// ActionCompleted is still raised below.
				if (!arh.IsCancelled)
				{
					// The as cast gives null for requests that are not voice actions, and
					// ShowFailures then does nothing.
					ShowFailures(arh as AsynchRequestHandlerVoiceAction);
					if (done != null)
						done(sender, e);
				}
			}
			catch (Exception ex)
			{
				// An exception from ShowFailures or the follow-up, such as a player error other
				// than the two that are caught, ends up here as a dialog.
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, _owner.FindForm());
			}
			if (ActionCompleted != null)
				ActionCompleted(_owner, EventArgs.Empty);
		}

		/// <summary>
		/// The server answers each voice on its own: the voices it refused are named.
		/// </summary>
		private void ShowFailures(AsynchRequestHandlerVoiceAction arh)
		{
			if (arh == null || arh.Result == null)
				return;
			string failed = "";
			// Collects the refused ids. If voices 12 and 15 fail, failed is " 12 15" and the
			// message ends with those ids.
			foreach (VoiceRequestStatus vrs in arh.Result)
			{
				if (vrs.status == vrs.FAILURE && vrs.voice != null)
					failed += " " + vrs.voice.voiceId;
			}
			// Auto-select results never show this message; their failures reach the user through
			// AutoSelectFailed.
			if (failed.Length > 0 && !(arh is AsynchRequestHandlerAutoSelect))
				MessageBox.Show(_owner.FindForm(), "The action could not be performed on voice file(s):" + failed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void arh_Failed(object sender, EventArgs e)
		{
			if (_owner.InvokeRequired)
			{
				_owner.BeginInvoke(new EventHandler(arh_Failed), new object[] { sender, e });
				return;
			}
			AsynchRequestHandler arh = (AsynchRequestHandler)sender;
			// An auto-select that fails with a DataException is only logged and counted. Two such
			// failures in a row raise AutoSelectFailed with 1, then 2. Any other failure shows the
			// error dialog.
			if (arh is AsynchRequestHandlerAutoSelect && arh.Exception is DataException)
			{
				Log.logEvent(arh.Exception.ToString());
				autoSelectFailures++;
				if (AutoSelectFailed != null)
					AutoSelectFailed(autoSelectFailures);
			}
			else
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, _owner.FindForm());
			}
			if (ActionCompleted != null)
				ActionCompleted(_owner, EventArgs.Empty);
		}

		private void arhSelect_Completed(object sender, EventArgs e)
		{
			AsynchRequestHandlerSelect arh = (AsynchRequestHandlerSelect)sender;
			// Uses the manager's copy of the voice, found by id, and acts only if that copy is now
			// InProgress.
			SuperVoice sv = (SuperVoice)Managers.VoiceManager.Voices[arh.voice.Voice.voiceId];
			// Read and cleared before the status check, so a select that did not put the voice in
			// progress still uses up the request for New Report.
			bool createReport = _createReportAfterSelect;
			_createReportAfterSelect = false;
			if (sv != null && sv.Status == SuperVoice.Statuses.InProgress)
			{
				if (VoiceSelected != null)
					VoiceSelected(sv);
				if (createReport)
					CreateReport(sv);
			}
		}

		private void arhRefresh_Completed(object sender, EventArgs e)
		{
			SuperVoice result = ((AsynchRequestHandlerGetNotesAndHistory)sender).Result;
			SuperVoice sv = (SuperVoice)Managers.VoiceManager.Voices[result.Voice.voiceId];
			if (sv != null)
			{
				// Replaces the data inside the shared SuperVoice; OnChanged then makes every list
				// showing it rebuild, through sv_Changed in the grid.
				sv.Voice = result.Voice;
				sv.OnChanged(EventArgs.Empty);
			}
		}

		private void arhLeftUser_Completed(object sender, EventArgs e)
		{
			if (_autoSelectAfterAction)
				AutoSelect();
		}

		private void arhAutoSelect_Completed(object sender, EventArgs e)
		{
			AsynchRequestHandlerAutoSelect arh = (AsynchRequestHandlerAutoSelect)sender;
			autoSelectFailures = 0;
			// Takes the voice from the last entry of Result; a null voice means none was picked,
			// and no event is raised.
			Voice voice = ((VoiceRequestStatus)arh.Result[arh.Result.Count - 1]).voice;
			// Only a voice that is now in the user's selected view raises VoiceSelected.
			SuperVoice sv = voice == null ? null : (SuperVoice)Managers.VoiceManager.SelectedView[voice.voiceId];
			if (sv != null && VoiceSelected != null)
				VoiceSelected(sv);
		}

		private void arhPlayVoice_Completed(object sender, EventArgs e)
		{
			AsynchRequestHandlerFetchVoicefiles arh = (AsynchRequestHandlerFetchVoicefiles)sender;
			try
			{
				// Only the two player exceptions below are handled here; any other goes up to the
				// catch in EndOnOwnerThread.
				Managers.VoiceManager.VoicePlayer.Play(arh.Result);
			}
			catch (IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayerNotConfigured)
			{
				MessageBox.Show("You have not selected a voice player to use when playing voice file.\n\n" +
					" Please use the Options dialog (Tools -> Options) to configure a voice player.");
			}
			catch (IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayerNotFoundException)
			{
				MessageBox.Show("Touch Type was unable to find a compatible voice player installed.\n\n" +
					" Please use the Options dialog (Tools -> Options) to configure a voice player.");
			}
		}
		#endregion
	}
}
