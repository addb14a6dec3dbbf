/*
 * Carries out the report list's actions, each reached through Run, which shows any exception over
 * the parent form. Submitting flags the selected reports in LocalReports, then either leaves them
 * to the background submitter or runs the request behind the modal FormSubmitReportsSync. Some
 * variants then complete or reserve the selected voice, but only if that dialog returned OK. QA
 * steps run a server request through ServerRequest.Run, and on success they drop the reports from
 * the current non-local view, refill the grid and raise the completion event. Editing, deleting
 * and viewing split on IsLocal: a local report is an unsubmitted Word document, anything else is
 * fetched from or changed on the server. Voice actions go to a VoiceActions created on first use,
 * with the selected voice wrapped in a list.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.WordController2.Enumerations;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// The report jobs of the list (its context menu and the Report menu of the programs).
	/// </summary>
	public partial class UsrCtrlReportsGrid
	{
		private VoiceActions _voiceActions;
		/// <summary>
		/// Created on first use, with this list as its owner, and then kept.
		/// </summary>
		private VoiceActions VoiceActions
		{
			get
			{
				if (_voiceActions == null)
					_voiceActions = new VoiceActions(this);
				return _voiceActions;
			}
		}

		/// <summary>
		/// The single error dialog used by Run and by the static helpers' callers.
		/// </summary>
		private static void ShowError(Exception ex, IWin32Window owner)
		{
			DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
				"Unexpected Error", ex.Message, ex, owner);
		}

		#region "Submit"

		/// <summary>
		/// Saves and closes the documents of the reports and sends them behind
		/// FormSubmitReportsSync; the list follows LocalReports, so sent reports leave it.
		/// </summary>
		private bool BeginSubmitSync(ArrayList srs, AsynchRequestHandler arh, string progressText)
		{
			// An empty selection sends nothing and returns false, so the voice steps that follow a
			// submit are skipped too.
			if (srs.Count == 0)
				return false;
			// The handler passed in was already built by the caller's argument; the reports are
			// flagged before the dialog runs it.
			foreach (SuperReport sr in srs)
				Managers.ReportManager.LocalReports.FlagForSubmitSync(sr);
			FormSubmitReportsSync fsr = new FormSubmitReportsSync();
			fsr.AsyncRequestHdlr = arh;
			fsr.ProgressText = progressText;
			// Modal: the call returns only when the dialog closes, and only OK counts as success.
			DialogResult result = fsr.ShowDialog();
			fsr.Dispose();
			// Raised whatever the dialog returned, so listeners refresh even after a failed or
			// cancelled submit.
			OnReportServerActionCompleted(ReportServerActionCompletedArgs.Action.None, srs);
			return result == DialogResult.OK;
		}

		private void BeginSubmit(SuperReport.SubmissionStatuses status)
		{
			// Every selected report gets the status first; the reports are then either queued or
			// submitted at once.
			ArrayList srs = GetSelectedSuperReports();
			foreach (SuperReport sr in srs)
				sr.SubmissionStatus = status;
			// In background mode the method returns at once with the reports ReadyForSubmit: no
			// dialog is shown and no completion event is raised here.
			if (_submitInBackground)
			{
				// The background submitter of ReportManager sends them.
				foreach (SuperReport sr in srs)
				{
					Managers.ReportManager.LocalReports.FlagForSubmitSync(sr);
					sr.SubmissionState = SuperReport.SubmissionStates.ReadyForSubmit;
				}
				return;
			}
			// Complete gets the plain progress text; Incomplete gets its own.
			BeginSubmitSync(srs, Managers.ReportManager.SubmitReportsSync(srs),
				status == SuperReport.SubmissionStatuses.Complete ? "Submitting selected reports..." : "Submitting selected reports as incomplete...");
		}

		public void Submit()
		{
			BeginSubmit(SuperReport.SubmissionStatuses.Complete);
		}

		public void SubmitIncomplete()
		{
			BeginSubmit(SuperReport.SubmissionStatuses.Incomplete);
		}

		public void SubmitWithScore()
		{
			// The score variants leave SubmissionStatus unchanged and always submit synchronously,
			// each through its own scorecard request.
			ArrayList srs = GetSelectedSuperReports();
			BeginSubmitSync(srs, Managers.ReportManager.SubmitReportsScorecardSync(srs), "Submitting selected reports with score...");
		}

		public void SubmitIncompleteWithScore()
		{
			ArrayList srs = GetSelectedSuperReports();
			BeginSubmitSync(srs, Managers.ReportManager.SubmitReportsAsIncmopleteScorecardSync(srs), "Submitting selected reports as incomplete with score...");
		}

		/// <summary>
		/// Submits with the score, then completes the voice of the reports.
		/// </summary>
		public void SubmitCompleteWithScoreAndVoice()
		{
			// The voice is captured before submitting, and it is completed only if the dialog
			// closed with OK and a voice was selected.
			SuperVoice sv = SelectedVoice;
			ArrayList srs = GetSelectedSuperReports();
			if (BeginSubmitSync(srs, Managers.ReportManager.SubmitReportsScorecardSync(srs), "Submitting selected reports with score...") && sv != null)
				VoiceActions.Complete(new ArrayList(new object[] { sv }));
		}

		public void SubmitAndCompleteVoice()
		{
			SuperVoice sv = SelectedVoice;
			ArrayList srs = GetSelectedSuperReports();
			// Unlike Submit, this always submits synchronously, whatever _submitInBackground
			// holds, so the voice is completed only after the reports are sent.
			foreach (SuperReport sr in srs)
				sr.SubmissionStatus = SuperReport.SubmissionStatuses.Complete;
			if (BeginSubmitSync(srs, Managers.ReportManager.SubmitReportsSync(srs), "Submitting selected reports...") && sv != null)
				VoiceActions.Complete(new ArrayList(new object[] { sv }));
		}

		/// <summary>
		/// Sends the reports to the QA pool (QA requested by the MT).
		/// </summary>
		public void SubmitQA()
		{
			ArrayList srs = GetSelectedSuperReports();
			BeginSubmitSync(srs, Managers.ReportManager.SubmitToQAPool(srs), "Submitting selected reports for QA...");
		}

		public void SubmitRequestQA()
		{
			// The same request as SubmitQA.
			SubmitQA();
		}

		/// <summary>
		/// The reviewer sends the reports he edited back to their MT.
		/// </summary>
		public void SubmitMT()
		{
			ArrayList srs = GetSelectedSuperReports();
			BeginSubmitSync(srs, Managers.ReportManager.SubmitToMT(srs), "Submitting selected reports to MT...");
		}

		public void SubmitAndReserveVoiceToMT()
		{
			SuperVoice sv = SelectedVoice;
			SuperReport sr = GetSelected();
			// _reserveVoiceToMT stays true through both the submit and the reserve, and the
			// finally block resets it even if either throws.
			_reserveVoiceToMT = true;
			try
			{
				ArrayList srs = GetSelectedSuperReports();
				// With nothing selected, BeginSubmitSync returns false first and the null sr is
				// never read. Otherwise the voice is reserved to the transcriptionist of the
				// report that was selected when the action started.
				if (BeginSubmitSync(srs, Managers.ReportManager.SubmitToMT(srs), "Submitting selected reports to MT...") && sv != null && sr.ReportEx.transcriptionist != null)
				{
					SuperTranscriptionist st = new SuperTranscriptionist(sr.ReportEx.transcriptionist);
					VoiceActions.Reserve(new ArrayList(new object[] { sv }), st);
				}
			}
			finally
			{
				_reserveVoiceToMT = false;
			}
		}

		/// <summary>
		/// The reviewer sends the reports he edited to a QA user of his choice.
		/// </summary>
		private void BeginSubmitQAUser(bool withScore)
		{
			ArrayList srs = GetSelectedSuperReports();
			// The reviewers offered belong to the account of the selected report; cancelling the
			// picker sends nothing.
			QAReviewer reviewer = SelectQAReviewer(GetSelected(), this);
			if (reviewer == null)
				return;
			int id = Convert.ToInt32(reviewer.id);
			// The cast gives both branches of the conditional a common type.
			BeginSubmitSync(srs, withScore ? (AsynchRequestHandler)Managers.ReportManager.SubmitQAUserWithScore(srs, id)
				: Managers.ReportManager.SubmitQAUserWithoutScore(srs, id), "Submitting selected reports to a QA user...");
		}

		#endregion "Submit"

		#region "QA"

		/// <summary>
		/// Runs a QA step on the selected server reports; the views of ReportManager follow.
		/// </summary>
		private void BeginQAAction(AsynchRequestHandler arh, string text, ReportServerActionCompletedArgs.Action action, ArrayList srs)
		{
			// An empty selection sends nothing and raises no event.
			if (srs.Count == 0)
				return;
			// Only a request that succeeded changes anything; on failure the rows and the view
			// stay as they are.
			if (ServerRequest.Run(arh, text))
			{
				// Reports are removed from a server view by their global report id; LocalReports
				// is never pruned here.
				if (_reportView != null && !(_reportView is LocalReports))
					foreach (SuperReport sr in srs)
						if (_reportView.Contains(sr.Report.globalTelsarixReportId))
							_reportView.Remove(sr.Report.globalTelsarixReportId);
				// Search results have no view: their rows stay (DeleteRemote takes its own row out).
				if (_reportView != null)
					PopulateGrid(_reportView);
				// The action tells listeners which step ran: QAAssign for SelectQA,
				// QADiscardReport for a reject, and None for the rest.
				OnReportServerActionCompleted(action, srs);
			}
		}

		public void SelectQA()
		{
			ArrayList srs = GetSelectedSuperReports();
			BeginQAAction(Managers.ReportManager.SelectForQA(srs), "Selecting reports for QA...", ReportServerActionCompletedArgs.Action.QAAssign, srs);
		}

		public void MarkComplete()
		{
			ArrayList srs = GetSelectedSuperReports();
			BeginQAAction(Managers.ReportManager.MarkAsComplete(srs), "Marking reports complete...", ReportServerActionCompletedArgs.Action.None, srs);
		}

		public void MarkInComplete()
		{
			ArrayList srs = GetSelectedSuperReports();
			BeginQAAction(Managers.ReportManager.MarkAsInComplete(srs), "Marking reports incomplete...", ReportServerActionCompletedArgs.Action.None, srs);
		}

		/// <summary>
		/// Sends the reports back to the MT who typed them.
		/// </summary>
		public void SendMT()
		{
			ArrayList srs = GetSelectedSuperReports();
			SuperReport sr = GetSelected();
			// Needs a selected report with a transcriptionist; otherwise the action returns
			// without a message.
			if (sr == null || sr.ReportEx.transcriptionist == null)
				return;
			Transcriptionist mt = sr.ReportEx.transcriptionist;
			// The prompt names the transcriptionist of the selected report, and all selected
			// reports go to that one person.
			if (DialogResult.Yes != MessageBox.Show(this, "Send the selected reports to " + mt.lastName + ", " + mt.firstName + "?",
				"Send to MT", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;
			BeginQAAction(Managers.ReportManager.SendToMT(srs, Convert.ToInt32(mt.id), mt.firstName, mt.lastName), "Sending reports to MT...", ReportServerActionCompletedArgs.Action.None, srs);
		}

		public void SendQAUser()
		{
			ArrayList srs = GetSelectedSuperReports();
			QAReviewer reviewer = SelectQAReviewer(GetSelected(), this);
			// A cancelled picker or a failed reviewer request sends nothing.
			if (reviewer != null)
				BeginQAAction(Managers.ReportManager.SendToQAUser(srs, Convert.ToInt32(reviewer.id)), "Sending reports to QA user...", ReportServerActionCompletedArgs.Action.None, srs);
		}

		private void RejectReports()
		{
			ArrayList srs = GetSelectedSuperReports();
			// InputBox returns an empty string on Cancel; an empty or blank reason rejects
			// nothing.
			string reason = Microsoft.VisualBasic.Interaction.InputBox("Reason for rejecting the selected reports:", "Reject", "", -1, -1);
			if (reason != null && reason.Trim() != "")
				BeginQAAction(Managers.ReportManager.RejectReport(srs, reason), "Rejecting reports...", ReportServerActionCompletedArgs.Action.QADiscardReport, srs);
		}

		/// <summary>
		/// The QA reviewers available for the report's account; null when none is picked.
		/// </summary>
		internal static QAReviewer SelectQAReviewer(SuperReport sr, IWin32Window owner)
		{
			if (sr == null)
				return null;
			// The account comes from TransAccountManager by the report's transAccount; a failed
			// request returns null, just like a cancelled pick.
			AsynchRequestHandlerGetAvailableQAReviewers arh = Managers.ReportManager.GetAvailableQAReviewers(
				Managers.TransAccountManager.GetTransAccount(sr.Report.transAccount).TransAccount);
			if (!ServerRequest.Run(arh, "Getting QA reviewers..."))
				return null;
			ArrayList reviewers = new ArrayList();
			// Each reviewer is wrapped in SuperQAReviewer for the list form and unwrapped again
			// from the chosen item.
			foreach (QAReviewer reviewer in arh.Result)
				reviewers.Add(new SuperQAReviewer(reviewer));
			using (FormSelectFromList form = new FormSelectFromList())
			{
				form.Text = "Select QA User";
				form.ItemsToSelect = reviewers;
				if (form.ShowDialog(owner) != DialogResult.OK)
					return null;
				return ((SuperQAReviewer)form.SelectedItem).QAReviewer;
			}
		}

		#endregion "QA"

		#region "Edit"

		/// <summary>
		/// Opens the document only if Word does not already have it, then normalizes and activates
		/// its window, so an already open document comes to the front.
		/// </summary>
		private static void OpenInWord(SuperReport sr)
		{
			WordController2.WordController2 wordController = Managers.ReportManager.WordController;
			if (!wordController.documentOpen(sr.WordDocumentFilename))
				wordController.openDocument(sr.WordDocumentFilename);
			wordController.setDocumentWindowState(sr.WordDocumentFilename, WordWindowState.Normalize);
			wordController.activateDocument(sr.WordDocumentFilename);
		}

		/// <summary>
		/// An unsubmitted report opens in Word; a server report is fetched into a new local
		/// report first, which is returned (null otherwise).
		/// </summary>
		internal static SuperReport EditReportText(SuperReport sr, SuperVoice sv, bool forQA)
		{
			// A local report needs no server call and returns null, so callers add no new report.
			if (IsLocal(sr))
			{
				OpenInWord(sr);
				return null;
			}
			// There are two requests in order: first the report and its file, then a local report
			// built from the result with the given voice. A failure in either one returns null.
			AsynchRequestHandlerGetReportInformationAndFile arhFile = Managers.ReportManager.GetReportInformationAndFile(sr, ReportFormatDocument);
			arhFile.forQA = forQA;
			if (!ServerRequest.Run(arhFile, "Getting report..."))
				return null;
			SuperReport local = arhFile.Result;
			// forQA is set on the fetch request and passed inverted as the last argument of
			// CreateLocalReport.
			AsynchRequestHandlerCreateLocalReport arhCreate = Managers.ReportManager.CreateLocalReport(null, null, local, sv, true, false, !forQA);
			return ServerRequest.Run(arhCreate, "Opening report...") ? local : null;
		}

		private void BeginEditText(bool forQA)
		{
			SuperReport sr = GetSelected();
			if (sr == null)
				return;
			// Only a newly created local report reaches OnReportCreated; a report opened in Word
			// leaves the list unchanged.
			SuperReport local = EditReportText(sr, SelectedVoice, forQA);
			if (local != null)
				OnReportCreated(local);
		}

		public void EditText()
		{
			BeginEditText(false);
		}

		public void EditTextQA()
		{
			BeginEditText(true);
		}

		/// <summary>
		/// The properties of an unsubmitted report, in FormCreateReport, written into its
		/// document.
		/// </summary>
		internal static bool EditReportProperties(SuperReport sr, IWin32Window owner)
		{
			// With no selection or a server report, this returns false, no dialog opens and the
			// caller refreshes nothing.
			if (sr == null || !IsLocal(sr))
				return false;
			using (FormCreateReport form = new FormCreateReport())
			{
				form.SuperReport = sr;
				return form.ShowDialog(owner) == DialogResult.OK;
			}
		}

		public void EditProperties()
		{
			SuperReport sr = GetSelected();
			// Only an OK from the dialog refreshes the report's row, and only if that row is still
			// in the grid.
			if (EditReportProperties(sr, this))
			{
				Xceed.Grid.DataRow row = FindRow(sr);
				if (row != null)
					FillRow(row, sr);
			}
		}

		public void EditPropertiesQA()
		{
			EditProperties();
		}

		public void SaveAndClose()
		{
			foreach (SuperReport sr in GetSelectedSuperReports())
			{
				// Only local reports whose document Word has open are saved; all others are
				// skipped.
				if (IsLocal(sr) && Managers.ReportManager.WordController.documentOpen(sr.WordDocumentFilename))
					Managers.ReportManager.WordController.saveDocument(sr.WordDocumentFilename, true);
			}
		}

		#endregion "Edit"

		#region "Delete"

		public void DeleteLocal()
		{
			ArrayList srs = GetSelectedSuperReports();
			// Nothing happens with an empty selection or when the answer is not Yes.
			if (srs.Count == 0 || DialogResult.Yes != MessageBox.Show(this,
				"Delete the selected unsubmitted reports? Their documents are deleted and cannot be recovered.",
				"Delete Unsubmitted Report", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
				return;
			foreach (SuperReport sr in srs)
			{
				// Server reports in the selection are skipped here, but they are still passed to
				// the event below.
				if (!IsLocal(sr))
					continue;
				// Each document is closed before its file is deleted, and then the report is
				// unlinked from its voice's LocalSuperReports and from LocalReports.
				WordController2.WordController2 wordController = Managers.ReportManager.WordController;
				if (wordController != null && wordController.documentOpen(sr.WordDocumentFilename))
					wordController.closeDocument(sr.WordDocumentFilename);
				if (File.Exists(sr.WordDocumentFilename))
					File.Delete(sr.WordDocumentFilename);
				// The same voice lookup as the view window: the attached voice's id, else the
				// report's voiceId.
				string voiceId = sr.ReportEx.voice != null ? sr.ReportEx.voice.voiceId : sr.ReportEx.voiceId;
				SuperVoice sv = voiceId == null ? null : Managers.VoiceManager.AllView[voiceId] as SuperVoice;
				if (sv != null && sv.LocalSuperReports.Contains(sr))
					sv.LocalSuperReports.Remove(sr);
				Managers.ReportManager.LocalReports.Remove(sr);
			}
			OnReportServerActionCompleted(ReportServerActionCompletedArgs.Action.None, srs);
		}

		/// <summary>
		/// Purges the report on the server.
		/// </summary>
		public void DeleteRemote()
		{
			SuperReport sr = GetSelected();
			if (sr == null || DialogResult.Yes != MessageBox.Show(this, "Delete the selected report on the server?",
				"Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
				return;
			// Only the single selected report is deleted, even when several are selected.
			ArrayList srs = new ArrayList(new object[] { sr });
			BeginQAAction(Managers.ReportManager.DeleteReport(sr), "Deleting report...", ReportServerActionCompletedArgs.Action.None, srs);
			// The row is taken out here because BeginQAAction only refills a view, and search
			// results have none.
			Xceed.Grid.DataRow row = FindRow(sr);
			if (row != null)
				row.Remove();
		}

		#endregion "Delete"

		#region "View"

		/// <summary>
		/// The selected reports in FormPreviewReport2, without the editing tools.
		/// </summary>
		public void PreviewReports()
		{
			ArrayList srs = GetSelectedSuperReports();
			if (srs.Count == 0)
				return;
			// Modeless: the form is shown and this returns at once; the list is not told when it
			// closes.
			FormPreviewReport2 form = new FormPreviewReport2();
			form.SuperReports = srs;
			form.HideEditingButtons = true;
			form.Show();
		}

		private void ViewReports()
		{
			ArrayList srs = GetSelectedSuperReports();
			if (srs.Count == 0)
				return;
			// Also modeless; the list raises its completion event for the same reports only when
			// this form closes.
			FormViewReport form = new FormViewReport();
			form.SuperReports = srs;
			// The View window's report actions reach the tree as the list's own do.
			form.Closed += delegate { OnReportServerActionCompleted(ReportServerActionCompletedArgs.Action.None, srs); };
			form.Show();
		}

		public void ShowReportDetails()
		{
			SuperReport sr = GetSelected();
			if (sr == null)
				return;
			// Modal, and disposed after it closes.
			FormReportDetails form = new FormReportDetails();
			form.SuperReport = sr;
			form.ShowDialog(this);
			form.Dispose();
		}

		public void GetVoice()
		{
			// Opens the notes tab only when ShowVoiceNotes set the flag; the flag is cleared even
			// when no voice is selected.
			SuperVoice sv = SelectedVoice;
			if (sv != null)
				VoiceActions.ShowDetails(sv, _openNotesTabWhenShowingVoiceDetails);
			_openNotesTabWhenShowingVoiceDetails = false;
		}

		public void HideVoice()
		{
			// Only swaps which of the two menu items is shown.
			mnItemHideVoice.Visible = false;
			mnItemShowVoice.Visible = true;
		}

		public void ShowVoice()
		{
			// Shows the voice's details, then swaps the menu items back.
			GetVoice();
			mnItemShowVoice.Visible = false;
			mnItemHideVoice.Visible = true;
		}

		private void ShowPreviousReports()
		{
			SuperReport sr = GetSelected();
			// Needs a patient on the report; without one, nothing happens.
			if (sr == null || sr.ReportEx.patient == null)
				return;
			// The report's own order is used when it has one, and its transAccount and patient are
			// overwritten from the report; otherwise a new order is filled in.
			Order order = sr.ReportEx.order != null ? sr.ReportEx.order : new Order();
			order.transAccount = sr.Report.transAccount;
			order.patient = sr.ReportEx.patient;
			PreviousReportsActionArgs args = new PreviousReportsActionArgs();
			args.so = new SuperOrder(order);
			// When t is null, the list opens FormPreviousReports itself, keyed by the account and
			// the patient's mrn.
			if (t != null)
				t(this, args);
			else
			{
				// No program window takes the event (TouchType3): the list shows them itself.
				FormPreviousReports form = new FormPreviousReports();
				form.TransAccount = order.transAccount;
				form.PatientMrn = order.patient.mrn;
				form.Show();
			}
		}

		private void ShowRequestQANote()
		{
			SuperReport sr = GetSelected();
			if (sr == null)
				return;
			FormRequestQAMTNote form = new FormRequestQAMTNote();
			form.SuperReport = sr;
			form.Show(this);
		}

		private void HighlightAll()
		{
			ArrayList rows = new ArrayList();
			// Selects every data row of the grid.
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				rows.Add(row);
			SelectRows(rows);
		}

		#endregion "View"

		#region "IVoiceContainer"

		private ArrayList SelectedVoices
		{
			// Zero or one voice, the selected one, because VoiceActions takes lists.
			get
			{
				ArrayList svs = new ArrayList();
				if (SelectedVoice != null)
					svs.Add(SelectedVoice);
				return svs;
			}
		}

		public void Edit() { VoiceActions.Edit(SelectedVoices); }
		public void ShowVoiceDetails() { GetVoice(); }
		public void ShowVoiceNotes() { _openNotesTabWhenShowingVoiceDetails = true; GetVoice(); }
		public void ShowMarkIncomplete() { VoiceActions.ShowMarkIncomplete(SelectedVoices); }
		public void Play() { if (SelectedVoice != null) VoiceActions.Play(SelectedVoice); }
		public void PutInProgress() { if (SelectedVoice != null) VoiceActions.Select(SelectedVoice); }
		/// <summary>
		/// Sets _createReportAfterSelect, then puts the selected voice in progress.
		/// </summary>
		public void PutInProgressAndCreateReport() { _createReportAfterSelect = true; PutInProgress(); }
		public void ReserveToTranscriptionist(SuperTranscriptionist st) { VoiceActions.Reserve(SelectedVoices, st); }
		public void Suspend() { VoiceActions.Suspend(SelectedVoices); }
		public void ReturnToPool() { VoiceActions.ReturnToPool(SelectedVoices); }
		public void ReturnToTelsarix() { VoiceActions.ReturnToTelsarix(SelectedVoices); }
		public void Complete() { VoiceActions.Complete(SelectedVoices); }
		public void CompleteAndSubmitReports() { SubmitAndCompleteVoice(); }
		public void FindVoiceReports() { }
		public void SendVoiceQA() { VoiceActions.SendQA(SelectedVoices); }
		/// <summary>
		/// The reports are submitted first and the voice is sent afterwards, whatever the submit
		/// dialog returned.
		/// </summary>
		public void SendVoiceAndSubmitRequestQA() { SubmitRequestQA(); SendVoiceQA(); }
		public void SendVoiceAndSubmitReportToQA() { SubmitQA(); SendVoiceQA(); }
		public void RefreshVoice() { if (SelectedVoice != null) VoiceActions.Refresh(SelectedVoice); }

		#endregion "IVoiceContainer"

		#region "Menu handlers"

		/// <summary>
		/// There is no selection check here, since each action checks its own; any exception is
		/// shown over the parent form.
		/// </summary>
		private void Run(MethodInvoker job)
		{
			try
			{
				job();
			}
			catch (Exception ex)
			{
				ShowError(ex, this.ParentForm);
			}
		}

		/// <summary>
		/// Each handler wraps its action in Run, so a failing action shows the error dialog instead
		/// of leaving the click handler.
		/// </summary>
		private void mnItemEditProperties_Click(object sender, EventArgs e) { Run(EditProperties); }
		private void mnItemEditPropertiesForQA_Click(object sender, EventArgs e) { Run(EditPropertiesQA); }
		private void mnItemEditContents_Click(object sender, EventArgs e) { Run(EditText); }
		private void mnItemEditContentsForQA_Click(object sender, EventArgs e) { Run(EditTextQA); }
		private void mnItemReportSaveAndClose_Click(object sender, EventArgs e) { Run(SaveAndClose); }
		private void mnItemSubmit_Click(object sender, EventArgs e) { Run(Submit); }
		private void mnItemReportSubmitWithScorecard_Click(object sender, EventArgs e) { Run(SubmitWithScore); }
		private void mnItemReportSubmitwithScoreandVoice_Click(object sender, EventArgs e) { Run(SubmitCompleteWithScoreAndVoice); }
		private void mnItemReportIncompleteWithScorecard_Click(object sender, EventArgs e) { Run(SubmitIncompleteWithScore); }
		private void mnItemSubmitAndCompleteVoice_Click(object sender, EventArgs e) { Run(SubmitAndCompleteVoice); }
		private void mnItemSubmitIncomplete_Click(object sender, EventArgs e) { Run(SubmitIncomplete); }
		private void mnItemSubmitRequestQA_Click(object sender, EventArgs e) { Run(SubmitRequestQA); }
		private void mnItemSubmitQA_Click(object sender, EventArgs e) { Run(SubmitQA); }
		/// <summary>
		/// Passes false, so the reports go to the chosen QA user without a score.
		/// </summary>
		private void mnItemSendtoQAReviewer_Click(object sender, EventArgs e) { Run(delegate { BeginSubmitQAUser(false); }); }
		private void mnItemSubmitToMT_Click(object sender, EventArgs e) { Run(SubmitMT); }
		private void mnItmSubmitToMTAndReserveVoice_Click(object sender, EventArgs e) { Run(SubmitAndReserveVoiceToMT); }
		private void mnItemDeleteLocal_Click(object sender, EventArgs e) { Run(DeleteLocal); }
		private void menuItemDeleteRemote_Click(object sender, EventArgs e) { Run(DeleteRemote); }
		private void mnItemSelectForQA_Click(object sender, EventArgs e) { Run(SelectQA); }
		private void mnItemMarkComplete_Click(object sender, EventArgs e) { Run(MarkComplete); }
		private void mnItemMarkIncomplete_Click(object sender, EventArgs e) { Run(MarkInComplete); }
		private void mnItemSendToMT_Click(object sender, EventArgs e) { Run(SendMT); }
		private void mnItemSendToQAUser_Click(object sender, EventArgs e) { Run(SendQAUser); }
		private void mnItemRejectReport_Click(object sender, EventArgs e) { Run(RejectReports); }
		private void mnItemReportPreview_Click(object sender, EventArgs e) { Run(PreviewReports); }
		private void mnItemReportView_Click(object sender, EventArgs e) { Run(ViewReports); }
		private void mnItemDetails_Click(object sender, EventArgs e) { Run(ShowReportDetails); }
		/// <summary>
		/// QA Details opens the same dialog as Details.
		/// </summary>
		private void mnItemQADetails_Click(object sender, EventArgs e) { Run(ShowReportDetails); }
		private void mnItemShowRequestQANote_Click(object sender, EventArgs e) { Run(ShowRequestQANote); }
		private void mnItemReportGetVoice_Click(object sender, EventArgs e) { Run(GetVoice); }
		private void mnItemHideVoice_Click(object sender, EventArgs e) { Run(HideVoice); }
		private void mnItemShowVoice_Click(object sender, EventArgs e) { Run(ShowVoice); }
		/// <summary>
		/// Close Voice completes the selected voice, the same as Complete.
		/// </summary>
		private void mnItemCloseVoice_Click(object sender, EventArgs e) { Run(Complete); }
		private void mnItemHighlightAll_Click(object sender, EventArgs e) { Run(HighlightAll); }
		private void mnItemSelect_Click(object sender, EventArgs e) { Run(PutInProgress); }
		private void mnItemSuspend_Click(object sender, EventArgs e) { Run(Suspend); }
		private void mnItemComplete_Click(object sender, EventArgs e) { Run(Complete); }
		private void mnItemVoiceMarkInComplete_Click(object sender, EventArgs e) { Run(ShowMarkIncomplete); }
		private void mnItemSendToQA_Click(object sender, EventArgs e) { Run(SendVoiceQA); }
		private void mnItemEdit_Click(object sender, EventArgs e) { Run(Edit); }
		private void mnItemPlay_Click(object sender, EventArgs e) { Run(Play); }
		private void mnItemReturnToPool_Click(object sender, EventArgs e) { Run(ReturnToPool); }
		private void mnItemReturnToTelsaRix_Click(object sender, EventArgs e) { Run(ReturnToTelsarix); }
		private void mnItemVoiceDetails_Click(object sender, EventArgs e) { Run(ShowVoiceDetails); }
		private void mnItemVoiceNotes_Click(object sender, EventArgs e) { Run(ShowVoiceNotes); }
		/// <summary>
		/// Refreshes by repopulating the grid from the current view.
		/// </summary>
		private void mnItemRefresh_Click(object sender, EventArgs e) { Run(delegate { PopulateGrid(_reportView); }); }
		private void mnuPatientPreviousReport_Click(object sender, EventArgs e) { Run(ShowPreviousReports); }

		#endregion "Menu handlers"
	}
}
