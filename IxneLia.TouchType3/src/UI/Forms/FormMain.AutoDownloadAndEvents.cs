/*
 * Handles the main window's background auto download, the events raised by voice and report grids
 * and managers, opening tree nodes as MDI documents, and saving and loading workspaces. Handlers
 * that may be raised on a worker thread check InvokeRequired and call themselves again through
 * Invoke, so controls are only touched on the UI thread. An auto download runs as a cycle:
 * DownloadStart leads to BeginAutoDownload, which unsubscribes, shows the icon and starts an async
 * request. StatusChanged updates the icon tooltip, and Completed or Failed hides the icon and
 * subscribes again. Voice details follow a similar path: BeginGetVoiceDetailsForDetailsDialog
 * disables the UI, and its Completed or Failed handler enables it again.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeUI.Patients;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.TransAccounts;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCode.ErrorHandling;
using IxneLia.TouchType3.Persistence;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.TreeView;
namespace IxneLia.TouchType3.UI.Forms
{
    /// <summary>
    /// Primary interface for TouchType client. This class may be more aptly named the client main app interface.
    /// </summary>
    /// <remarks>
    /// Additional note for the interested; .NET supports only one Multiple-Document Interface model - in this class.
    /// This class earns its MDI status by inheriting .NET Form and setting the IsMdiContainer to true.
    /// In addition, this class vends a private control - an instance of Xceed SmartUI TabbedMDIManager - that
    /// provides a Visual Studio.NET UI paradigm.
    /// 
    /// Forms that are MDI-enabled inherit from FormMDIDocument.
    /// FormMDIDocument inherits from Form and sets the MDIParent to FormMain
    /// </remarks>
    public partial class FormMain : System.Windows.Forms.Form, IUpdateAgentInvoker
    {
        private void UnsubscribeFromAutoDownload()
        {
            // Removing the handler works with a new delegate instance because delegates compare
            // equal when their target and method match. The flag records that this form is no
            // longer listening, so the matching subscribe can be paired with it.
            Managers.DownloadManager.AutoDownloader.DownloadStart -= new AutoDownloader.DownloadStartEventHandler(AutoDownloader_DownloadStart);
            _subscribedToAutoDownload = false;
        }
        private void AutoDownloader_DownloadStart(object sender, System.EventArgs e)
        {
            // The auto downloader can raise DownloadStart off the UI thread. Invoke is
            // synchronous, so the raising thread waits until BeginAutoDownload has run on the UI
            // thread.
            if (InvokeRequired)
            {
                AutoDownloader_DownloadStartDel DownloadStartDel = new AutoDownloader_DownloadStartDel(AutoDownloader_DownloadStart);
                Invoke(DownloadStartDel, new object[] { sender, e });
            }
            else
            {
                BeginAutoDownload();
            }
        }
        private void BeginAutoDownload()
        {
            // Unsubscribe first so another DownloadStart cannot begin a second download while this
            // one runs. Both the cancelled and the successful paths in arhAutoDownload_Completed
            // subscribe again, as does arhAutoDownload_Failed, so only one auto download is active
            // at a time.
            UnsubscribeFromAutoDownload();
            AsynchRequestHandlerDownload arhAutoDownload = null;
            // The icon is shown before the request starts. arhAutoDownload_Completed hides it on
            // both the cancelled and the successful path, arhAutoDownload_Failed on a failure.
            ShowHideAutoDownloadIcon(true);
            // The download is built from the voice manager's two last-modified values and the
            // voice worktypes of the trans account manager. It does not run until Begin is called
            // below.
            arhAutoDownload = Managers.DownloadManager.DownloadAsynch(false, Managers.VoiceManager.RevokedLastModified,
                Managers.VoiceManager.ModifiedLastModified, Managers.TransAccountManager.GetVoiceWorktypes());
            // The three handlers are attached before Begin. This way no status, completion or
            // failure event can be raised before a handler is in place.
            arhAutoDownload.StatusChanged += new AsynchRequestHandlerDownload.StatusChangedEventHandler(arhAutoDownload_StatusChanged);
            arhAutoDownload.Completed += new AsynchRequestHandler.CompletedEventHandler(arhAutoDownload_Completed);
            arhAutoDownload.Failed += new AsynchRequestHandler.FailedEventHandler(arhAutoDownload_Failed);
            arhAutoDownload.Begin();
        }

        private void arhAutoDownload_Failed(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                // Re-enters this method on the UI thread through a plain EventHandler, since the
                // signature matches (object, EventArgs).
                Invoke(new EventHandler(arhAutoDownload_Failed), new object[] { sender, e });
            }
            else
            {
                try
                {
                    this.statusBarPanelDownloadIcon.ToolTipText = "Auto Download failed.";
                    StatusBarText = "Auto Download failed.";
                    // The failure path undoes what BeginAutoDownload set up: the icon is hidden
                    // and the subscription is restored. Without this, later DownloadStart events
                    // would be ignored for the rest of the session.
                    ResetStatusBar(false);
                    ShowHideAutoDownloadIcon(false);
                    SubscribeToAutoDownload();
                }
                catch (Exception ex)
                {
                    // Errors in this handler are shown to the user, not thrown back to the request
                    // handler that raised Failed.
                    DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
        private void AutoDownloader_Started(object sender, EventArgs e)
        {
        }
        private void arhAutoDownload_StatusChanged(object sender, DownloadStatusChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                arhAutoDownload_StatusChangedDel ArhAutoDownload_StatusChangedDel = new arhAutoDownload_StatusChangedDel(arhAutoDownload_StatusChanged);
                Invoke(ArhAutoDownload_StatusChangedDel, new object[] { sender, e });
            }
            else
            {
                // Only the icon tooltip shows progress. The status bar text is set only when the
                // download finishes or fails.
                this.statusBarPanelDownloadIcon.ToolTipText = e.Status;
            }
        }
        private void arhAutoDownload_Completed(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                arhAutoDownload_CompletedDel ArhAutoDownload_CompletedDel = new arhAutoDownload_CompletedDel(arhAutoDownload_Completed);
                Invoke(ArhAutoDownload_CompletedDel, new object[] { sender, e });
            }
            else
            {
                try
                {
                    // The sender is the request handler created in BeginAutoDownload. Its
                    // IsCancelled and Result flags decide between the two branches.
                    AsynchRequestHandlerDownload arh = (AsynchRequestHandlerDownload)sender;

                    // A cancelled download skips Grind and PopulateTree, so the tree and local
                    // data stay as they were before the download began.
                    if (arh.IsCancelled)
                    {
                        this.statusBarPanelDownloadIcon.ToolTipText = "Auto Download cancelled.";
                        StatusBarText = "Auto Download cancelled.";
                        ResetStatusBar(false);
                    }
                    else
                    {
                        this.statusBarPanelDownloadIcon.ToolTipText = "Auto Download successfull.";
                        StatusBarText = "Auto Download successfull.";
                        // The downloaded result is merged through the managers first. PopulateTree
                        // runs afterwards, so the rebuilt tree shows the new data.
                        Managers.Grind(arh.Result);
                        ResetStatusBar(false);
                        PopulateTree();
                    }
                    // Both branches reach these two calls. The icon is hidden and the next
                    // DownloadStart can begin another download.
                    ShowHideAutoDownloadIcon(false);
                    SubscribeToAutoDownload();
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
        private void ShowCreateReportForm()
        {
            // One create-report dialog is made up front and disposed at the end on every path,
            // including the paths where no trans account is chosen and it is never shown.
            FormCreateReport fcr = new FormCreateReport();
            DialogResult drCreateReport = DialogResult.None;

            // Look for voice to start from
            Control ctrlActive = ActiveUserControlFromTree;
            IVoiceContainer ivc = ctrlActive as IVoiceContainer;
            SuperVoice sv = null;
            SuperTransAccount sta = null;
            if (ivc == null)
            {
                // Voice details not avail..
                // Use Pom Initiated report creation:
                FormSelectTransAccount fsta = new FormSelectTransAccount();
                fsta.DisplayWarningPanel = false;
                DialogResult result = fsta.ShowDialog();
                // If the user cancels the account dialog, sta stays null and the create-report
                // dialog below is skipped entirely.
                if (result == DialogResult.OK)
                    sta = fsta.SelectedSuperTransAcc;
                fsta.Dispose();
            }
            else
            {
                // Voice details avail...
                // Check if resv'd:
                sv = ivc.GetSelected();
                if ((sv != null) && (sv.CanCreateReport))
                {
                    // Passing the voice id links the new report to this voice. The trans account
                    // is looked up from the voice's own account, so the user is not asked.
                    fcr.VoiceId = sv.Voice.voiceId;
                    sta = Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount);
                }
                else
                {
                    FormSelectTransAccount fsta = new FormSelectTransAccount();
                    fsta.DisplayWarningPanel = false;
                    DialogResult result = fsta.ShowDialog();
                    if (result == DialogResult.OK)
                        sta = fsta.SelectedSuperTransAcc;
                    fsta.Dispose();
                }
            }
            if (sta != null)
            {
                fcr.SelectedSuperTransAcc = sta;
                drCreateReport = fcr.ShowDialog();
                if (drCreateReport == DialogResult.OK)
                {
                    SuperVoice sv_after = fcr.SuperVoice;
                    // A voice that ends up Submitted or Paused is shown in the Selected node. Any
                    // other result, including a null voice, is treated as a local report and
                    // highlighted in the Unsubmitted Reports node.
                    if (sv_after != null && (sv_after.Status == SuperVoice.Statuses.Submitted || sv_after.Status == SuperVoice.Statuses.Paused))
                    {
                        // Watch others..
                        ActivateSelectedNode();
                    }
                    else
                    {
                        // Assume local report:
                        SuperReport sr = fcr.SuperReport;
                        ActivateUnsubmittedReportsNode(sr);
                    }
                }
            }
            fcr.Dispose();
        }
        private void VoiceManager_ActionCompleted(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                VoiceManager_ActionCompletedDel VoiceManager_ActionCompletedDel = new VoiceManager_ActionCompletedDel(VoiceManager_ActionCompleted);
                Invoke(VoiceManager_ActionCompletedDel, new object[] { sender, e });
            }
            else
            {
                // Both the voice and report managers use the same refresh: the tree is rebuilt and
                // the voice menu items are re-evaluated after any completed action.
                Console.WriteLine("action completed");
                PopulateTree();
                DisableEnableVoiceMenuItems();
            }
        }
        private void ReportManager_ActionCompleted(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                ReportManager_ActionCompletedDel ReportManager_ActionCompletedDel = new ReportManager_ActionCompletedDel(ReportManager_ActionCompleted);
                Invoke(ReportManager_ActionCompletedDel, new object[] { sender, e });
            }
            else
            {
                Console.WriteLine("action completed");
                PopulateTree();
                DisableEnableVoiceMenuItems();
            }
        }
        private void LocalReports_RowDeleted(object sender, ViewEventArgs e)
        {
            if (InvokeRequired)
            {
                LocalReports_RowDeletedDel LocalReports_RowDeletedDel = new LocalReports_RowDeletedDel(LocalReports_RowDeleted);
                Invoke(LocalReports_RowDeletedDel, new object[] { sender, e });
            }
            else
            {
                // The node title is rebuilt from the current count after each delete or insert.
                // For example, four local reports give "Unsubmitted Reports (4)".
                this.nodeLocalReportsRoot.Text = "Unsubmitted Reports (" + Managers.ReportManager.LocalReports.Count + ")";
            }
        }
        private void LocalReports_RowInserted(object sender, ViewEventArgs e)
        {
            if (InvokeRequired)
            {
                LocalReports_RowInsertedDel LocalReports_RowInsertedDel = new LocalReports_RowInsertedDel(LocalReports_RowInserted);
                Invoke(LocalReports_RowInsertedDel, new object[] { sender, e });
            }
            else
            {
                this.nodeLocalReportsRoot.Text = "Unsubmitted Reports (" + Managers.ReportManager.LocalReports.Count + ")";
            }
        }
        // called when rows changed in voice grid:
        private void voiceGrid_SelectedRowsChanged(object sender, UsrCtrlVoiceGrid.SelectedRowsChangedArgs e)
        {
            // With zero selected rows, neither branch runs, so the previous selection text stays
            // in the status bar. With 3 rows the text is "3 Items selected.".
            if (e.selectedRows == 1)
                StatusBarTextSelected = "1 Item selected.";
            else if (e.selectedRows > 1)
                StatusBarTextSelected = e.selectedRows.ToString() + " Items selected.";
            DisableEnableVoiceMenuItems();
        }
        // called when a voice gets changed to the selected status:
        private void voiceGrid_VoiceChangedToSelected(object sender, UsrCtrlVoiceGrid.VoiceChangedToSelectedArgs e)
        {
            // In case we're being launched into the selection:
            FormMDIDocument fmdid = OpenNode(nodeSelected, false);
            if (fmdid.MainControl is UsrCtrlVoiceGrid)
            {
                // Make sure the voice being selected stays highlighted, if it no longer
                // displays in that grid (Pool)
                ((UsrCtrlVoiceGrid)fmdid.MainControl).SelectRow(e.SuperVoice.Voice.voiceId);
            }

            if (fmdid.MainControl is UsrCtrlSelectedVoices)
            {
                ((UsrCtrlSelectedVoices)fmdid.MainControl).SelectRow(e.SuperVoice.Voice.voiceId);
            }
            // Notes and history are fetched only when the voice has at least one note. The details
            // dialog then opens from the fetch's Completed handler, not here.
            if (e.SuperVoice.Voice.noteCount > 0)
                BeginGetVoiceDetailsForDetailsDialog(e.SuperVoice);

            // The document is activated and its work area focused last, after the row selection
            // and any fetch have been started.
            fmdid.Activate();
            fmdid.FocusWorkArea();
        }
        private void smartStatusBarMain_Click(object sender, EventArgs e)
        {

        }
        private void reportGrid_SelectedRowsChanged(object sender, UsrCtrlReportsGrid.SelectedRowsChangedArgs e)
        {
            if (e.selectedRows == 1)
                StatusBarTextSelected = "1 Item selected.";
            else if (e.selectedRows > 1)
                StatusBarTextSelected = e.selectedRows.ToString() + " Items selected.";

            DisableEnableReportMenuItems();

            // Only senders that implement IVoiceDetailGridContainer change the merge menu type. If
            // the row is neither a report nor a voice, the current MergeMenuType is kept.
            IVoiceDetailGridContainer ivdgc = sender as IVoiceDetailGridContainer;
            if (ivdgc != null)
            {
                if (ivdgc.isRowOfTypeReport())
                {
                    MergeMenuType = MergeMenuDataType.Report;
                }
                else if (ivdgc.isRowOfTypeVoice())
                {
                    MergeMenuType = MergeMenuDataType.Voice;
                }
            }
        }
        private void reportGrid_ReportCreated(object sender, UsrCtrlReportsGrid.ReportCreatedArgs e)
        {
            // A report created from the grid is highlighted in the Unsubmitted Reports node. That
            // overload does nothing when the report is null.
            this.ActivateUnsubmittedReportsNode(e.SuperReport);
        }
        /// <summary>
        /// Overload for the selected-voices control. It updates the status text the same way, but
        /// decides the merge menu type through IVoiceAndReportContainer and its data-type checks.
        /// </summary>
        private void voiceGrid_SelectedRowsChanged(object sender, UsrCtrlSelectedVoices.SelectedRowsChangedArgs e)
        {
            if (e.selectedRows == 1)
                StatusBarTextSelected = "1 Item selected.";
            else if (e.selectedRows > 1)
                StatusBarTextSelected = e.selectedRows.ToString() + " Items selected.";
            DisableEnableVoiceMenuItems();
            IVoiceAndReportContainer ivdgc = sender as IVoiceAndReportContainer;
            if (ivdgc != null)
            {
                if (ivdgc.isDataOfTypeReport())
                {
                    MergeMenuType = MergeMenuDataType.Report;
                }
                else if (ivdgc.isDataOfTypeVoice())
                {
                    MergeMenuType = MergeMenuDataType.Voice;
                }
            }
        }
        /// <summary>
        /// Same steps as the UsrCtrlVoiceGrid overload above, for the event raised by
        /// UsrCtrlSelectedVoices.
        /// </summary>
        private void voiceGrid_VoiceChangedToSelected(object sender, UsrCtrlSelectedVoices.VoiceChangedToSelectedArgs e)
        {
            // In case we're being launched into the selection:
            FormMDIDocument fmdid = OpenNode(nodeSelected, false);
            if (fmdid.MainControl is UsrCtrlVoiceGrid)
                ((UsrCtrlVoiceGrid)fmdid.MainControl).SelectRow(e.SuperVoice.Voice.voiceId);

            if (fmdid.MainControl is UsrCtrlSelectedVoices)
                ((UsrCtrlSelectedVoices)fmdid.MainControl).SelectRow(e.SuperVoice.Voice.voiceId);

            if (e.SuperVoice.Voice.noteCount > 0)
                BeginGetVoiceDetailsForDetailsDialog(e.SuperVoice);

            fmdid.Activate();
            fmdid.FocusWorkArea();
        }
        private void ShowVoiceDetailsDialog(SuperVoice sv)
        {
            if (sv != null)
            {
                // A single details form is created lazily and kept in a field. Later calls reuse
                // it, so at most one instance owned by this window exists at a time.
                if (voiceDetailsForm == null)
                {
                    voiceDetailsForm = new FormVoiceDetails();
                    voiceDetailsForm.Owner = this;
                }
                // These properties are set again on every call, so a reused form always shows the
                // new voice with notes focused and marked as already loaded.
                voiceDetailsForm.HideOnClose = true;
                voiceDetailsForm.NotesAndHistoryLoaded = true;
                voiceDetailsForm.SuperVoice = sv;
                voiceDetailsForm.FocusNotes = true;
                voiceDetailsForm.Show();
            }
        }
        /// <summary>
        /// Get the details for voices here - async
        /// </summary>
        /// <param name="sv"></param>
        private void BeginGetVoiceDetailsForDetailsDialog(SuperVoice sv)
        {
            if (sv != null)
            {
                // disable UI from other voices written to while we wait:
                UIEnabled = false;

                // get voice notes and history from server:
                AsynchRequestHandlerGetNotesAndHistory arhGetVoiceDetails = Managers.VoiceManager.GetNotesAndHistory(sv.Voice);
                // Both handlers are attached before the progress form is shown and Begin is
                // called, so a quick reply cannot be missed.
                arhGetVoiceDetails.Completed += new AsynchRequestHandler.CompletedEventHandler(arhGetVoiceDetailsForDetailsDialog_Completed);
                arhGetVoiceDetails.Failed += new AsynchRequestHandler.FailedEventHandler(arhGetVoiceDetailsForDetailsDialog_Failed);
                ShowDownloadProgressForm("Getting Voice File Details...", arhGetVoiceDetails, FormServerCommProgress.ServerIconType.Voice);
                arhGetVoiceDetails.Begin();
            }
        }
        private void arhGetVoiceDetailsForDetailsDialog_Completed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                arhGetVoiceDetailsForDetailsDialog_CompletedDel ArhGetVoiceDetailsForDetailsDialog_CompletedDel = new arhGetVoiceDetailsForDetailsDialog_CompletedDel(arhGetVoiceDetailsForDetailsDialog_Completed);
                Invoke(ArhGetVoiceDetailsForDetailsDialog_CompletedDel, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerGetNotesAndHistory arh = (AsynchRequestHandlerGetNotesAndHistory)sender;

                    // re-enable UI:
                    UIEnabled = true;

                    // Result carries the voice with notes and history filled in. A null result
                    // simply enables the UI without opening the dialog.
                    SuperVoice sv_loaded = (SuperVoice)arh.Result;
                    if (sv_loaded != null)
                        ShowVoiceDetailsDialog(sv_loaded);
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
        private void arhGetVoiceDetailsForDetailsDialog_Failed(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                arhGetVoiceDetailsForDetailsDialog_FailedDel ArhGetVoiceDetailsForDetailsDialog_FailedDel = new arhGetVoiceDetailsForDetailsDialog_FailedDel(arhGetVoiceDetailsForDetailsDialog_Failed);
                Invoke(ArhGetVoiceDetailsForDetailsDialog_FailedDel, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerGetNotesAndHistory arh = (AsynchRequestHandlerGetNotesAndHistory)sender;
                    // The message contains the request's Result and the full exception text. The
                    // UI is enabled again only after the user closes the message box.
                    System.Windows.Forms.MessageBox.Show("Error getting details for voice file " +
                        arh.Result + ":: " + arh.Exception.ToString());
                    UIEnabled = true;
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
        // Menu Item Events:
        private void menuItemTestCode_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Saves the current tab group layout of the tabbed MDI manager through a new
            // persistence manager. mnItemLoadTabs_Click below restores it.
            TouchType3PersistenceManager persistenceManager = new TouchType3PersistenceManager();
            persistenceManager.persistTabGroups(this.TabbedMDIManager);
        }
        private void mnItemLoadTabs_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            TouchType3PersistenceManager persistenceManager = new TouchType3PersistenceManager();
            persistenceManager.dePersistTabGroups(this, this.TabbedMDIManager);
        }
        private void mainMnItmReport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

        }
        private FormMDIDocument ActivateNode(Node node)
        {
            FormMDIDocument fmdid_to_activate = null;

            // Find out if there's an instance of the node already being displayed:
            // Look throuh open windows - are any open on this node yet?
            // If already displayed, re-activate that window and return

            Node node_in_window;
            // Every MDI child is checked without stopping early. If more than one window shows the
            // node, the last match in MdiChildren is used.
            foreach (Form f in MdiChildren)
            {
                FormMDIDocument fmdid = f as FormMDIDocument;
                if (fmdid != null)
                {
                    node_in_window = fmdid.CurrentNode;
                    if (node_in_window != null)
                        if (node_in_window.Equals(node))
                            fmdid_to_activate = fmdid;
                }
            }
            // When no window shows the node yet, it is expanded in the tree and opened. Otherwise
            // the existing window is brought forward, so a node is not opened a second time
            // through this path.
            if (fmdid_to_activate == null)
            {
                // Not displayed yet: open the node
                node.Expanded = true;
                fmdid_to_activate = OpenNode(node, false);
            }
            else
            {
                fmdid_to_activate.Activate();
                fmdid_to_activate.FocusWorkArea();
            }
            return fmdid_to_activate;
        }
        /// <summary>
        /// Each public Activate method ties one tree node to ActivateNode and returns the document
        /// that now shows it.
        /// </summary>
        public FormMDIDocument ActivateQAPoolNode() { return ActivateNode(nodeQAPoolRoot); }
        public FormMDIDocument ActivateReviewerInboxNode() { return ActivateNode(nodeQAReviewerInboxRoot); }
        public FormMDIDocument ActivateReviewerOutboxNode() { return ActivateNode(nodeQAReviewerOutboxRoot); }
        public FormMDIDocument ActivateMyQASubmissionsNode() { return ActivateNode(nodeQAMyQASubmissionsRoot); }
        public FormMDIDocument ActivateMyReviewedReportsNode() { return ActivateNode(nodeQAMyReviewedReportsroot); }
        public FormMDIDocument ActivateQAManagementNode() { return ActivateNode(nodeQAManagementRoot); }
        public FormMDIDocument ActivateSelectedNode() { return ActivateNode(nodeSelected); }
        public FormMDIDocument ActivateReservedNode() { return ActivateNode(nodeReserved); }
        public FormMDIDocument ActivatePreferredNode() { return ActivateNode(nodePreferred); }
        public FormMDIDocument ActivateVoicePoolNode() { return ActivateNode(nodePoolRoot); }
        public FormMDIDocument ActivateDictationManagementRootNode() { return ActivateNode(nodeDictMgmtRoot); }
        public FormMDIDocument ActivateUnsubmittedReportsNode() { return ActivateNode(nodeLocalReportsRoot); }
        private void ActivateUnsubmittedReportsNode(SuperReport highlightSuperReport)
        {
            // Nothing is activated when no report is given, unlike the parameterless overload,
            // which always activates the node.
            if (highlightSuperReport != null)
            {
                FormMDIDocument fmdid_to_activate = this.ActivateNode(nodeLocalReportsRoot);
                Control control = fmdid_to_activate.MainControl;
                if (control != null)
                {
                    // A row is highlighted only when the document's main control implements
                    // IReportContainer. Other controls are left as they are.
                    IReportContainer irc = fmdid_to_activate.MainControl as IReportContainer;
                    if (irc != null)
                        irc.HighlightRow(highlightSuperReport);
                }
            }
        }
        public void ActivatePatientManagementNode() { ActivateNode(nodePatientMgmtRoot); }
        private void dictTranscriptionFrontDoorControl_LinkClicked(object sender, IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary.LinkClickedArgs e)
        {
            // Only the four link types listed here lead anywhere. Any other value of linkClicked
            // is ignored.
            switch (e.linkClicked)
            {
                case UsrCtrlTranscriptionSummary.LinkType.Selected: this.ActivateSelectedNode(); break;
                case UsrCtrlTranscriptionSummary.LinkType.Reserved: this.ActivateReservedNode(); break;
                case UsrCtrlTranscriptionSummary.LinkType.Preferred: this.ActivatePreferredNode(); break;
                case UsrCtrlTranscriptionSummary.LinkType.Pool: this.ActivateVoicePoolNode(); break;
            }
        }
        private void menuItemShowSelected_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ActivateSelectedNode();
        }
        private void menuItemShowDictationManagement_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ActivateDictationManagementRootNode();
        }
        private void menuItemShowUnsubmittedReports_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ActivateUnsubmittedReportsNode();
        }
        private void menuItemShowPatientManagement_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ActivatePatientManagementNode();
        }
        private void menuItemWelcomeScree_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.DisplayWelcomeScreen();
        }
        private void ConflictingApplicationChecker_ApplicationConflict(object sender, ApplicationConflictEventArgs e)
        {
            // The conflict is reported as a warning only. Nothing here stops or closes either
            // application.
            System.Windows.Forms.MessageBox.Show("TouchType 3 has determined that a conflicting application (" + e.ApplicationName + ") is running. Please close " + e.ApplicationName + " before you continue.", "Conflicting Application Detected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
        private void dictMgmtFrontDoorControl_LinkClicked(object sender, UsrCtrlDictManagementFrontDoor.LinkClickedArgs e)
        {
            switch (e.linkClicked)
            {
                // These links expand the node and call OpenNode directly. They do not go through
                // ActivateNode, so its search for an already open window is skipped.
                case UsrCtrlDictManagementFrontDoor.LinkType.Account: this.nodeDictMgmtByAccount.Expanded = true; this.OpenNode(this.nodeDictMgmtByAccount); break;
                case UsrCtrlDictManagementFrontDoor.LinkType.Dictating: this.nodeDictMgmtByDictating.Expanded = true; this.OpenNode(this.nodeDictMgmtByDictating); break;
                case UsrCtrlDictManagementFrontDoor.LinkType.Status: this.nodeDictMgmtByStatus.Expanded = true; this.OpenNode(this.nodeDictMgmtByStatus); break;
                case UsrCtrlDictManagementFrontDoor.LinkType.MT: this.nodeDictMgmtByMTs.Expanded = true; this.OpenNode(this.nodeDictMgmtByMTs); break;
                case UsrCtrlDictManagementFrontDoor.LinkType.Worktype: this.nodeDictMgmtByWorktype.Expanded = true; this.OpenNode(this.nodeDictMgmtByWorktype); break;
            }
        }

        private void menuItemTransAccPreferences_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            FormTransAccPreferences ftap = new FormTransAccPreferences();
            ftap.ShowDialog();
            ftap.Dispose();
        }

        private void ShowWorkspaceSaveAs()
        {
            FormWorkspaceSaveAs fwsa = new FormWorkspaceSaveAs();
            fwsa.WorkspaceManager = TouchType3Client.WorkspaceManager;
            // The workspace is saved only when the dialog returns OK, using the name entered in
            // it.
            DialogResult result = fwsa.ShowDialog();
            if (result == DialogResult.OK)
                SaveWorkspaceAs(fwsa.WorkspaceName);
            fwsa.Dispose();
        }
        private void SaveWorkspaceAs(String workspaceName)
        {
            // Saves the current tabbed MDI layout under the given name through the client's
            // workspace manager.
            TouchType3Client.WorkspaceManager.SaveAs(workspaceName, this.TabbedMDIManager);
        }

        private void menuItemWorkspaceSave_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ShowWorkspaceSaveAs();
        }

        private void ShowWorkspaceManager()
        {
            FormWorkspaceManager fwm = new FormWorkspaceManager();
            fwm.WorkspaceManager = TouchType3Client.WorkspaceManager;
            fwm.ShowDialog();
            fwm.Dispose();
        }

        private void menuItemWorkspaceManager_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ShowWorkspaceManager();
        }

        public void PopulateWorkspacesDropdown()
        {
            Console.WriteLine("PopulateWorkspacesDropdown");
            // While this flag is set, comboBoxToolWorkspace_SelectedChanged returns at once.
            // Clearing and refilling the items therefore cannot load a workspace by accident.
            _ignore_comboBoxToolWorkspace_SelectedChanged = true;
            comboBoxToolWorkspace.Items.Clear();

            // Add all workspaces except the one
            // that opens on startup:
            foreach (string workspacename in TouchType3Client.WorkspaceManager.GetList())
            {
                // Names are compared in lower case, so "Default" and "default" count as the same
                // workspace and the startup workspace is left out either way.
                if (workspacename.ToLower() != nameOfLastWorkspace.ToLower())
                    comboBoxToolWorkspace.Items.Add(workspacename);
            }
            _ignore_comboBoxToolWorkspace_SelectedChanged = false;
        }

        private void CloseAllMdiChildren()
        {
            // Only FormMDIDocument children are closed. Any other MDI child stays open.
            foreach (Form frm in this.MdiChildren)
            {
                FormMDIDocument mdichild = frm as FormMDIDocument;
                if (mdichild != null)
                    frm.Close();
            }
        }

        public void LoadWorkspace(string workspaceName)
        {
            // A name the workspace manager doesn't know is ignored, and the open windows are kept.
            if (TouchType3Client.WorkspaceManager.Exists(workspaceName))
            {
                // Open documents are closed first, so the loaded workspace replaces the current
                // layout instead of adding to it.
                this.CloseAllMdiChildren();
                TouchType3Client.WorkspaceManager.LoadAndApply(workspaceName, this.tabbedMDIManager, this);
            }
        }

        private void comboBoxToolWorkspace_SelectedChanged(object sender, System.EventArgs e)
        {
            if (_ignore_comboBoxToolWorkspace_SelectedChanged)
                return;

            Console.WriteLine("comboBoxToolWorkspace_SelectedChanged");

            SmartItem selectedSmartItem = this.comboBoxToolWorkspace.SelectedItem;
            if (selectedSmartItem != null)
            {
                String selectedWorkspaceName = selectedSmartItem.Text;
                // An empty item text loads nothing and leaves the selection as it is.
                if (selectedWorkspaceName != "")
                {
                    // Clear dropdown selection
                    this.comboBoxToolWorkspace.SelectedItem = null;
                    this.comboBoxToolWorkspace.Selected = false;
                    this.LoadWorkspace(selectedWorkspaceName);
                }
            }
        }

        private void comboBoxToolWorkspace_OpeningDropDown(object sender, System.EventArgs e)
        {
            Console.WriteLine("comboBoxToolWorkspace_OpeningDropDown");
            // The list is rebuilt each time the dropdown opens, so it reflects workspaces saved or
            // removed since it was last opened.
            this.PopulateWorkspacesDropdown();
        }

        private void toolBrowse_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ShowBrowsePane();
        }

        private void toolSearch_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.ShowSearchPane();
        }

        private void FormMain_SizeChanged(object sender, System.EventArgs e)
        {
            // The size is stored only in the Normal state, so maximised or minimised sizes are not
            // kept in the settings. The client size is stored, not the outer window size.
            if (WindowState == FormWindowState.Normal && formSettings != null)
                formSettings.Size = this.ClientSize;
        }

        private void FormMain_Move(object sender, System.EventArgs e)
        {
            // Like the size handler, the location is kept only while the window is in the Normal
            // state and settings exist.
            if (WindowState == FormWindowState.Normal && formSettings != null)
                formSettings.Location = this.Location;
        }

        private void voiceGrid_ReportsForVoiceFound(object sender, UsrCtrlVoiceGrid.ReportsForVoiceFoundArgs e)
        {
            // If only one, just present that report details, as if dbl-clicked:
            if (e.SuperReports.Count == 1)
                this.ShowReportDetailsForm((SuperReport)e.SuperReports[0]);
            else
                this.OpenReportSearch(e.SuperReports, e.ReportSearchCriteria, e.SearchType);

        }

        private void ShowReportDetailsForm(SuperReport sr)
        {
            // Modal details dialog, disposed as soon as the user closes it.
            FormReportDetails frd = new FormReportDetails();
            frd.SuperReport = sr;
            frd.ShowDialog();
            frd.Dispose();
        }

        private void mnItemDownloadLatestData_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            this.BeginDownload();
        }

        private void DisplayPatientSearch()
        {
            FormPatientSearch fps = new FormPatientSearch();
            DialogResult result = fps.ShowDialog();
            // Search results are shown only when the search dialog returns OK. The dialog is
            // disposed in either case.
            if (result == DialogResult.OK)
            {
                this.DisplayPatientSearchResults(fps.SuperPatients, fps.PatientSearchCriteria);
            }
            fps.Dispose();
        }
    }
}
