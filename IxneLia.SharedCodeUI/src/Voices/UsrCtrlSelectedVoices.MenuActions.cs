/*
 * Holds the selected-voices control's menu click handlers, grid event wiring and the event
 * argument and delegate types the control uses. Most click handlers pass straight to a Begin
 * method, and the QA ones wrap that call in a try/catch that shows any exception in an error
 * dialog owned by the parent form. The send-and-submit flow runs in two stages: it flags and
 * submits the first selected voice's local reports through a modal progress dialog. Only if that
 * dialog returns OK does it send the selected voices to QA asynchronously. Submit menu items are
 * detached while a submission starts so a repeated click cannot start a second one.
 */
using System;
using System.IO;

using System.Collections;

using System.Drawing;
using System.Windows.Forms;

using System.Xml.Xsl;
using System.Xml.XPath;


using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeCS.Entity;
using static IxneLia.SharedCodeCS.Entity.Managers;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;


using IxneLia.SharedCodeCS.WebService;

using IxneLia.SharedCodeCS.Util;


using IxneLia.SharedCode2.ErrorHandling;

using IxneLia.SharedCodeUI.Preferences.SharedPreferences;


using IxneLia.SharedCodeUI.Reports;

using Hashtable = System.Collections.Hashtable;
using Color = System.Drawing.Color;

namespace IxneLia.SharedCodeUI.Voices
{
	public partial class UsrCtrlSelectedVoices : UsrCtrlUserControlFromTreeWithPersistence, IDestroyableControl, IVoiceAndReportContainer, IVoiceContainer, IReportContainer
	{

        #region "ShowInProgressRows.Start"
		/// <summary>
		/// Scans the grid's data rows in order and makes the first row whose SuperVoice is
		/// InProgress the only selected row and the current row. Rows whose "Object" cell holds no
		/// SuperVoice are skipped. If no row is in progress, the selection is left unchanged.
		/// </summary>
		public void SelectedSuperVoiceInProgress() 
		{
			foreach (DataRow sharedVoiceRow in grid.DataRows) 
			{
                IxneLia.SharedCodeCS.Entity.Voices.SuperVoice sv;
                sv = sharedVoiceRow.Cells["Object"].Value as IxneLia.SharedCodeCS.Entity.Voices.SuperVoice;
                if (sv != null)
                {
                    if (sv.Status == IxneLia.SharedCodeCS.Entity.Voices.SuperVoice.Statuses.InProgress)
                    {
                        // The flag is raised around the clear-and-add so code that checks it can
                        // ignore the selection changes made here. It is lowered again before
                        // leaving the loop.
                        _ignoreSelectedRowsChangedEvent = true;
                        grid.SelectedRows.Clear();
                        grid.SelectedRows.Add(sharedVoiceRow);
                        grid.CurrentRow = sharedVoiceRow;
                        _ignoreSelectedRowsChangedEvent = false;
                        // Stops after the first match, so at most one in-progress row is ever
                        // selected even if several exist.
                        break;
                    }
                } 
			}
		}
        #endregion "ShowInProgressRows.Stop"

        #region "ShowPriorityRows.Start"
        /// <summary>
        /// Expects the sender to be a grid DataCell and walks from it to its parent DataRow and
        /// that row's SuperVoice. The tooltip is set on the whole grid, not the cell. Only
        /// Priority1 sets the "High Priority" text; for other priorities, or senders that are not
        /// data cells, the tooltip is left as it was.
        /// </summary>
        private void ShowPriorityToolTip(object sender, EventArgs e)
        {
            DataCell dc;
            DataRow row;
            IxneLia.SharedCodeCS.Entity.Voices.SuperVoice sv;
            dc = sender as DataCell;
            if (dc != null)
            {
                row = dc.ParentRow as DataRow;
                if (row != null)
                {
                    sv = row.Cells["Object"].Value as IxneLia.SharedCodeCS.Entity.Voices.SuperVoice;
                    if (sv != null)
                    {
                        if (sv.Priority == IxneLia.SharedCodeCS.Entity.Voices.SuperVoice.Priorities.Priority1)
                        {
                            toolTipPriority.SetToolTip(grid, "High Priority");
                        }
                    }
                }
            }
        }
        #endregion "ShowPriorityRows.Stop"

        private void mnItemReportPreview_Click(object sender, System.EventArgs e)
        {
        }

        #region "Grid Events"
        /// <summary>
        /// Pairs with UnsubscribeFromCurrentRowChanged. Removing a fresh delegate instance works
        /// because delegate equality compares target and method. Calling Subscribe twice attaches
        /// the handler twice, and it then runs twice per change.
        /// </summary>
        private void SubscribeToCurrentRowChanged()
        {
            grid.CurrentRowChanged += new EventHandler(grid_CurrentRowChanged);
        }

        private void UnsubscribeFromCurrentRowChanged()
        {
            grid.CurrentRowChanged -= new EventHandler(grid_CurrentRowChanged);
        }

        /// <summary>
        /// Virtual hook reached from grid_CurrentRowChanged, so a derived class can override how a
        /// new current row is handled; the base version only highlights it.
        /// </summary>
        protected virtual void OnCurrentRowChanged()
        {
            HighlightCurrentRow();
        }

        private void grid_CurrentRowChanged(object sender, EventArgs e)
        {
            OnCurrentRowChanged();
        }
        #endregion "Grid Events"

        private void grid_DoubleClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// This menu item saves and closes the control.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            SaveAndClose();
        }

        #region "Voice Notes"
        private void mnItemVoiceNotes_Click(object sender, System.EventArgs e)
        {
            ShowVoiceNotes();
        }
        #endregion "Voice Notes"


        #region "Events"

        public void FindVoiceReports() 
        {
        }
        # endregion Events

        #region "AutoSelect Events"
        /// <summary>
        /// Copies the menu item's checked state into the shared AutoSelect preference, so the
        /// setting is stored outside this control.
        /// </summary>
        private void checkMenuItemAutoSelect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.AutoSelect = checkMenuItemAutoSelect.Checked;
        }
        #endregion "AutoSelect Events"

        #region "Send to QA"
        private void mnItemSendQA_Click(object sender, System.EventArgs e)
        {
            BeginSendQA();
        }
        #endregion "Send to QA"

        #region "Submit Request QA"
        /// <summary>
        /// Errors thrown while starting the request are shown in an error dialog rather than
        /// reaching the menu's event loop.
        /// </summary>
        private void mnItemSubmitRequestQA_Click(object sender, System.EventArgs e)
        {
            try
            {
                BeginSubmitRequestQA();
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                    "Unexpected Error", ex.Message, ex, this.ParentForm);
            }
        }
        #endregion "Submit Request QA"

        #region "Report Submit"
        private void mnItemSendVoiceAndSubmitReportToRequestQA_Click(object sender, System.EventArgs e)
        {
            try
            {
                BeginSendAndSubmitRequestQA();
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                    "Unexpected Error", ex.Message, ex, this.ParentForm);
            }
        }
        /// <summary>
        /// Detaches all four submit menu handlers at once, so clicks on any of them do nothing
        /// until SubscribeToSubmitActions attaches them again.
        /// </summary>
        private void UnsubscribeSubmitActions()
        {
            mnItemReportSubmit.Click -= new EventHandler(mnItemReportSubmit_Click);
            mnItemReportSubmitIncomplete.Click -= new EventHandler(mnItemReportSubmitIncomplete_Click);
            mnItemSubmitRequestQA.Click -= new EventHandler(mnItemSubmitRequestQA_Click);
            mnItemSubmitQA.Click -= new EventHandler(mnItemSubmitQA_Click);
        }
        /// <summary>
        /// Must only follow a matching UnsubscribeSubmitActions; calling it while already
        /// subscribed attaches each handler a second time.
        /// </summary>
        private void SubscribeToSubmitActions()
        {
            mnItemReportSubmit.Click += new EventHandler(mnItemReportSubmit_Click);
            mnItemReportSubmitIncomplete.Click += new EventHandler(mnItemReportSubmitIncomplete_Click);
            mnItemSubmitRequestQA.Click += new EventHandler(mnItemSubmitRequestQA_Click);
            mnItemSubmitQA.Click += new EventHandler(mnItemSubmitQA_Click);
        }
        #endregion "Report Submit"

        #region "Send and Submit to QA Sync"
        /// <summary>
        /// Two stages: synchronously submit the first selected voice's local reports to the QA pool
        /// through a modal progress dialog, then, only on success, send the selected voices to QA
        /// asynchronously.
        /// </summary>
        private void BeginSendAndSubmitToQASync()
        {

            // Despite its name, this only becomes true when the progress dialog returns OK; Cancel
            // and Abort leave it false, and the voices are then not sent.
            bool reportHasBeenSubmittedOrCancelled = false;
            ArrayList selectedVoices;
            IxneLia.SharedCodeCS.Entity.Voices.SuperVoice sv;
            IxneLia.SharedCodeCS.Entity.Reports.SuperReport sr = null;
            ArrayList srs;
            IxneLia.SharedCodeCS.Entity.Reports.SuperReport seSr;
            IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSubmitToQaPoolSync qap;
            IxneLia.SharedCodeUI.Reports.FormSubmitReportsSync fsr;

            Voice[] voices;
            IxneLia.SharedCodeCS.Entity.Voices.AsynchRequestHandlerSendQA arh;
            ReportServerActionCompletedArgs args;

            // Flag the reports of the voice for submission and submit them to the QA pool
            // If the reports could not be submitted, don't continue
            try
            {

                // Submit report
                selectedVoices = GetSelectedSuperVoices();
                // Only the first selected SuperVoice's reports are submitted, even when several
                // voices are selected.
                sv = GetFirstSelectedSuperVoice();
                if (sv != null)
                {
                    sr = null;
                    srs = new ArrayList();
                    // Each local report is flagged for submission and collected into srs. sr keeps
                    // the last one, so a non-null sr afterwards means at least one report was
                    // found.
                    foreach (SuperReport se in sv.LocalSuperReports)
                    {
                        seSr = se;
                        IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports.FlagForSubmitSync(seSr);
                        sr = seSr;
                        srs.Add(seSr);
                    }

                    // With no local reports nothing is submitted, the flag stays false and the
                    // second stage is skipped.
                    if (sr != null)
                    {
                        // The handler returned by the pool submission is handed to the progress
                        // dialog, which drives it. ShowDialog blocks until the dialog closes with
                        // a result.
                        qap = IxneLia.SharedCodeCS.Entity.Managers.ReportManager.SubmitToQAPool(srs);
                        fsr = new IxneLia.SharedCodeUI.Reports.FormSubmitReportsSync();
                        fsr.AsyncRequestHdlr = (AsynchRequestHandler)qap;
                        fsr.ProgressText = "Submitting selected reports for QA...";
                        switch (fsr.ShowDialog())
                        {
                            case DialogResult.OK:
                                reportHasBeenSubmittedOrCancelled = true;
                                break;
                            case DialogResult.Cancel:
                                reportHasBeenSubmittedOrCancelled = false;
                                break;
                            case DialogResult.Abort:
                                reportHasBeenSubmittedOrCancelled = false;
                                break;
                        }
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here explicitly.
                        fsr.Dispose();

                    }

                }

            }
            finally
            {
                // Re-attaches the click handler that mnItemSendVoiceAndSubmitReportToQA_Click
                // removed, even when submission throws, so the menu item works again afterwards.
                mnItemSendVoiceAndSubmitReportToQA.Click += new EventHandler(mnItemSendVoiceAndSubmitReportToQA_Click);
            }

            if (reportHasBeenSubmittedOrCancelled)
            {

                // Unlike the report stage, this takes every selected voice, not just the first.
                voices = GetSelectedVoices();
                if (voices != null)
                {

                    // Go on to complete the voice
                    arh = IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.SendQA(voices);
                    // Completed and Failed handlers are attached before Begin is called so neither
                    // outcome can be raised unobserved.
                    arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhSendQA_Completed);
                    arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhSendQA_Failed);

                    // The comm form is shown and the started and completed notifications are
                    // raised before arh.Begin runs. Listeners see SubmitToQA as done once the
                    // reports are submitted, not after the voices are sent.
                    ShowServerCommForm("Completing Voice File(s)...", arh);
                    OnVoiceActionStarted();
                    args = new ReportServerActionCompletedArgs();
                    args.ActionPerformed = ReportServerActionCompletedArgs.Action.SubmitToQA;
                    OnReportServerActionCompleted(args);

                    arh.Begin();

                }

            }

        }
        /// <summary>
        /// Detaches itself before starting, so another click cannot start a second run. The finally
        /// block in BeginSendAndSubmitToQASync attaches it again.
        /// </summary>
        private void mnItemSendVoiceAndSubmitReportToQA_Click(object sender, System.EventArgs e)
        {
            try
            {

                mnItemSendVoiceAndSubmitReportToQA.Click -= new EventHandler(mnItemSendVoiceAndSubmitReportToQA_Click);
                BeginSendAndSubmitToQASync();
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                    "Unexpected Error", ex.Message, ex, this.ParentForm);
            }
            }
            #endregion "Send and Submit to QA Sync"

        #region "Submit QA Sync"
        /// <summary>
        /// Only forwards to BeginSubmitSyncQA.
        /// </summary>
        private void BeginSubmitQA()
        {
            BeginSubmitSyncQA();
        }

        private void mnItemSubmitQA_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All four submit items are detached before the submission starts, so none of them
                // can start another submission meanwhile.
                UnsubscribeSubmitActions();
                BeginSubmitQA();
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                    "Unexpected Error", ex.Message, ex, this.ParentForm);
            }
        }
        #endregion "Submit QA Sync"

        #region "Auto Select Delegates"

        /// <summary>
        /// Carries a count of failures; it stays 0 unless the raiser sets it.
        /// </summary>
        public class AutoSelectFailedArgs : EventArgs
        {
            public int failures = 0;
        }
        public
            delegate void AutoSelectFailedHandler(object sender, AutoSelectFailedArgs e);
        #endregion "Auto Select Delegates"

        #region "Selected Row Events"
        /// <summary>
        /// Carries the number of selected rows, defaulting to 0.
        /// </summary>
        public class SelectedRowsChangedArgs : EventArgs
        {
            public int selectedRows = 0;
        }
        public delegate void SelectedRowsChangedHandler(object sender, SelectedRowsChangedArgs e);
        #endregion "Selected Row Events"

        #region "Report Server Action Completed Events"
        /// <summary>
        /// ActionPerformed defaults to None and SuperReportTransIds to null. The send-and-submit
        /// flow above sets only ActionPerformed, so listeners must allow a null id list.
        /// </summary>
        public class ReportServerActionCompletedArgs : EventArgs
        {
            public enum Action { SubmitToQAUser, SubmitToQA, None }
            public Action ActionPerformed = Action.None;
            public System.Collections.ArrayList SuperReportTransIds = null;
        }
        public delegate void ReportServerActionCompletedHandler(object sender, ReportServerActionCompletedArgs e);
        #endregion "Report Server Action Completed Events"

        #region "Voice Changed To Selected Events"
        /// <summary>
        /// SuperVoice stays null unless the raiser assigns the newly selected voice.
        /// </summary>
        public class VoiceChangedToSelectedArgs : EventArgs
        {
            public IxneLia.SharedCodeCS.Entity.Voices.SuperVoice SuperVoice = null;
        }
        public delegate void VoiceChangedToSelectedHandler(object sender, VoiceChangedToSelectedArgs e);

        /// <summary>
        /// Names the grid column a highlight is based on; None means no column is chosen.
        /// </summary>
        public enum HighlightColumnType
        {
            None,
            Account,
            Physician,
            Status,
            Worktype,
            MT
        }
        #endregion "Voice Changed To Selected Events"

        #region "Backgroud Delegates"

        /// <summary>
        /// Delegate types whose signatures match the handlers of the same base name, so those
        /// handlers can be wrapped in them. Most take (object, EventArgs); the view row events take
        /// ViewEventArgs.
        /// </summary>
        private delegate void VoiceManager_RefreshViewsCompletedDel(object sender, System.EventArgs e);
        private delegate void sv_ChangedDel(object sender, System.EventArgs e);
        private delegate void sv_DeletedDel(object sender, System.EventArgs e);
        private delegate void sr_ChangedDel(object sender, System.EventArgs e);
        private delegate void sr_DeletedDel(object sender, System.EventArgs e);

        private delegate void arhGetReportForEdit_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhGetReportForEdit_FailedDel(object sender, System.EventArgs e);

        private delegate void arhManagedMTs_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhManagedMTs_FailedDel(object sender, System.EventArgs e);
        private delegate void arhPlayVoice_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhPlayVoice_FailedDel(object sender, System.EventArgs e);
        private delegate void arhShowVoiceDetails_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhShowVoiceDetails_FailedDel(object sender, System.EventArgs e);

        private delegate void arhAutoSelect_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhAutoSelect_FailedDel(object sender, System.EventArgs e);

        private delegate void arhGetAvailableQaReviewers_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhGetAvailableQaReviewers_FailedDel(object sender, System.EventArgs e);

        private delegate void arhComplete_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhComplete_FailedDel(object sender, System.EventArgs e);
        private delegate void arhSuspend_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhSuspend_FailedDel(object sender, System.EventArgs e);
        private delegate void arhReserve_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhReserve_FailedDel(object sender, System.EventArgs e);
        private delegate void arhSelect_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhSelect_FailedDel(object sender, System.EventArgs e);
        private delegate void arhReturnToTelsarix_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhReturnToTelsarix_FailedDel(object sender, System.EventArgs e);
        private delegate void arhReturnToPool_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhReturnToPool_FailedDel(object sender, System.EventArgs e);
        private delegate void arhSendQA_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhSendQA_FailedDel(object sender, System.EventArgs e);

        /// <summary>
        /// These two are protected, unlike the rest, so derived controls can use the voice-view row
        /// delegates.
        /// </summary>
        protected delegate void _voiceView_RowInsertedDel(object sender, ViewEventArgs e);
        protected delegate void _voiceView_RowDeletedDel(object sender, ViewEventArgs e);

        private delegate void _reportView_RowInsertedDel(object sender, ViewEventArgs e);
        private delegate void _reportView_RowDeletedDel(object sender, ViewEventArgs e);

        /// <summary>
        /// Matches ShowServerCommForm(string, AsynchRequestHandler) as called in the
        /// send-and-submit flow, and HideServerCommFormDel matches a parameterless hide method.
        /// </summary>
        private delegate void ShowServerCommFormDel(string initialText, IxneLia.SharedCodeCS.WebService.AsynchRequestHandler arh);
        private delegate void HideServerCommFormDel();

        #endregion "Backgroud Delegates"

    }
}
