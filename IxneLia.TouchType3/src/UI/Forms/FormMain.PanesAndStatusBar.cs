/*
 * Part of the main MDI window that manages the navigation tree, the toolbar and menu state, the
 * status bar, progress forms and search windows, and the application's startup and exit steps.
 * Tree nodes for QA management are built from the report manager's views and hidden or shown
 * according to which role filters return trans accounts. Opening a node either reuses the node's
 * own MDI document or creates one, while voice and report searches put their results into new MDI
 * documents registered with SearchResultManager and unregistered again when the window closes.
 * After the local reports finish loading, the completion handler runs a fixed order: hand the
 * reports to the voice manager, start it and the auto downloader, finish the download, load the
 * last workspace, then show the welcome screen. On exit, auto download is stopped and the
 * workspace and settings are saved before the MDI children are closed.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCode;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Reports;
using static IxneLia.SharedCodeCS.Entity.Managers;
using Xceed.SmartUI;
using TransAccounts = IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.TouchType3.UI.Forms
{
    public partial class FormMain : System.Windows.Forms.Form, IUpdateAgentInvoker
    {
        ///////////////////////////// Event Handlers //////////////////////////////

        private void PopulateQAManagement()
        {
            //populate accounts, transcriptionists, reviewers, work types
            foreach (SuperTransAccount acct in Managers.ReportManager.QAManagementReportView.GetAccounts())
            {
                // Account nodes use the account's display text as both the node label and the key
                // suffix, while the other three groups below key their nodes by an id.
                Xceed.SmartUI.Controls.TreeView.Node node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
                // The key joins the parent node's key with the account text through
                // MakeCompoundNodeKey, so an account node can be located later from its parent key
                // and its name.
                node.Key = MakeCompoundNodeKey(nodeQAManagementByAccount.Key, acct.ToString());

                AddDynamicNode(node, nodeQAManagementByAccount);
            }

            foreach (SuperTranscriptionist transcriptionist in Managers.ReportManager.QAManagementReportView.GetTranscriptionists())
            {
                Xceed.SmartUI.Controls.TreeView.Node node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
                // Transcriptionist nodes are keyed by id rather than display text, so renaming a
                // transcriptionist does not change the key.
                node.Key = MakeCompoundNodeKey(nodeQAManagementByTranscriptionist.Key, transcriptionist.Transcriptionist.id);

                AddDynamicNode(node, nodeQAManagementByTranscriptionist);
            }

            foreach (SuperQAReviewer reviewer in Managers.ReportManager.QAManagementReportView.GetQAReviewers())
            {
                Xceed.SmartUI.Controls.TreeView.Node node = new Xceed.SmartUI.Controls.TreeView.Node(reviewer.ToString());
                node.Key = MakeCompoundNodeKey(nodeQAManagementByReviewer.Key, reviewer.QAReviewer.id);

                AddDynamicNode(node, nodeQAManagementByReviewer);
            }
            foreach (SuperReportWorktype worktype in Managers.ReportManager.QAManagementReportView.GetReportWorkTypes())
            {
                Xceed.SmartUI.Controls.TreeView.Node node = new Xceed.SmartUI.Controls.TreeView.Node(worktype.ToString());
                // Work type nodes are keyed by telsarixGlobalId, not by the report work type's
                // display text.
                node.Key = MakeCompoundNodeKey(nodeQAManagementByWorkType.Key, worktype.ReportWorktype.telsarixGlobalId);

                AddDynamicNode(node, nodeQAManagementByWorkType);
            }
        }

        private void PopulateQAReports()
        {
            // When QA reports are turned off in the options, the whole QA branch is hidden and
            // none of the role queries below run.
            if (!TouchType3Options.AllowQAReports)
            {
                HideNode(nodeQAReportsRoot);
            }
            else
            {
                ShowNode(nodeQAReportsRoot);

                //QA Management
                KeyedList accounts = Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAAdminOnly);
                // QA Management is visible only if the user has at least one trans account under
                // the QA-admin filter; PopulateUserManagement uses the same test for its own node.
                if (accounts.Count == 0)
                    HideNode(nodeQAManagementRoot);
                else
                    ShowNode(nodeQAManagementRoot);

                //QA Review Reports

                //hide/show parent node
                KeyedList qaReviewerTA = Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAReviewersOnly);
                // Both of the reviewer's own submission and reviewed-report nodes depend on the
                // same reviewer-only account query, so they are always shown or hidden together.
                if (qaReviewerTA.Count == 0)
                {
                    //hide node
                    HideNode(nodeQAMyQASubmissionsRoot);
                    HideNode(nodeQAMyReviewedReportsroot);
                }
                else
                {
                    //show node
                    ShowNode(nodeQAMyQASubmissionsRoot);
                    ShowNode(nodeQAMyReviewedReportsroot);
                }

                KeyedList qaReviewerAcctsTranscrip = Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAReviewerAcctsTranscriptionists);
                // Pool, inbox and outbox share one condition: the query under the
                // QAReviewerAcctsTranscriptionists filter must return at least one account.
                if (qaReviewerAcctsTranscrip.Count == 0)
                {
                    HideNode(nodeQAPoolRoot);
                    HideNode(nodeQAReviewerInboxRoot);
                    HideNode(nodeQAReviewerOutboxRoot);
                }
                else
                {
                    ShowNode(nodeQAPoolRoot);
                    ShowNode(nodeQAReviewerInboxRoot);
                    ShowNode(nodeQAReviewerOutboxRoot);
                }
            }
        }

        private void PopulateUserManagement()
        {
            // Same QA-admin account query as the QA Management node, so user management and QA
            // management appear for the same users.
            KeyedList accounts = Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAAdminOnly);
            if (accounts.Count == 0)
                HideNode(nodeUserManagementRoot);
            else
                ShowNode(nodeUserManagementRoot);
        }

        private void miUtilInitTree_Click(object sender, System.EventArgs e)
        {
            InitTree();
        }

        private void cmNavTree_Popup(object sender, System.EventArgs e)
        {
            // The selected item is cast straight to a tree node, so this assumes the context menu
            // only pops up over a tree node selection.
            Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)smartTreeViewMain.SelectedItem;
            // The node keyed "root" cannot be opened, nor opened in a new window below; every
            // other node enables both items subject to the window check.
            if (node.Key == "root")
                miTreeOpen.Enabled = false;
            else
                miTreeOpen.Enabled = true;

            //disable open in new window if node is root, 
            if (node.Key == "root")
                miTreeNewWindow.Enabled = false;
            else
            {
                //disable if already open
                SmartNodeTagItem snt = ((SmartNodeTagItem)node.Tag);
                // A node whose Tag holds a SmartNodeTagItem with a live MDIDocument already has
                // its own window, so "new window" is disabled; a null Tag counts as not open.
                if (snt != null && snt.MDIDocument != null)
                    miTreeNewWindow.Enabled = false;
                else
                    miTreeNewWindow.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true when a new MDI document was created for the node and false when its
        /// existing document was only brought to the front.
        /// </summary>
        internal bool OpenInNewWindow(Xceed.SmartUI.Controls.TreeView.Node node)
        {
            SmartNodeTagItem snt = ((SmartNodeTagItem)node.Tag);
            if (snt != null && snt.MDIDocument != null)
            {
                snt.MDIDocument.Activate();
                return false;
            }
            else
            {
                // A new tag item replaces whatever Tag the node held before, and the new document
                // is attached to it before OpenNode runs.
                snt = new SmartNodeTagItem();
                snt.MDIDocument = new FormMDIDocument();
                snt.MDIDocument.MdiParent = this;
                // The node's text becomes the document's short title.
                snt.MDIDocument.ShortTitle = node.Text;
                node.Tag = snt;

                // The node is expanded before OpenNode so its children are visible when the
                // content is shown.
                node.Expanded = true;
                OpenNode(node);
                return true;
            }
        }

        private void miTreeNewWindow_Click(object sender, System.EventArgs e)
        {
            Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)smartTreeViewMain.SelectedItem;
            // When OpenInNewWindow only activated an existing window, the node is clicked so it
            // behaves like an ordinary selection.
            if (!OpenInNewWindow(node))
                node.DoClick();
        }

        private void miTreeOpen_Click(object sender, System.EventArgs e)
        {
            Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)smartTreeViewMain.SelectedItem;
            // The node is expanded even when the check below then skips opening it.
            node.Expanded = true;  //make sure the node is expanded

            //don't open the same node twice
            if (lastSelectedNode == node)
            {
                // Choosing Open again on the node opened last does nothing; lastSelectedNode is
                // updated only after a successful OpenNode, so opening any other node clears the
                // block.
                return;
            }
            else
            {
                OpenNode(node);
                lastSelectedNode = node;
            }
        }

        private void CollapseChildren(Xceed.SmartUI.Controls.TreeView.Node node)
        {
            // Walks depth first, collapsing a child's descendants before the child itself;
            // children that are already collapsed are skipped along with their subtrees, so
            // expanded nodes beneath them stay expanded.
            foreach (Xceed.SmartUI.Controls.TreeView.Node child in node.Items)
            {
                if (child.Expanded)
                {
                    CollapseChildren(child);
                    child.Expanded = false;
                }
            }
        }

        /// <summary>
        /// Only children not yet expanded are visited, and with recursive set their subtrees are
        /// expanded before the child itself; an already expanded child's subtree is not descended
        /// into.
        /// </summary>
        private void ExpandChildren(Xceed.SmartUI.Controls.TreeView.Node node, bool recursive)
        {
            // Each recursion level makes its own paired Suspend/Resume layout calls around its
            // loop.
            smartTreeViewMain.SuspendLayout();
            foreach (Xceed.SmartUI.Controls.TreeView.Node child in node.Items)
            {
                if (!child.Expanded)
                {
                    if (recursive)
                        ExpandChildren(child, recursive);
                    child.Expanded = true;
                }
            }
            smartTreeViewMain.ResumeLayout();
        }

        private void miTreeCollapseAll_Click(object sender, System.EventArgs e)
        {
            smartTreeViewMain.SuspendLayout();
            // Collapsing starts from nodeRoot's children, so nodeRoot itself keeps its expanded
            // state.
            CollapseChildren(nodeRoot);
            smartTreeViewMain.ResumeLayout();
        }

        //////////////////// Convenient UI Methods ///////////////////

        private delegate void DisableEnableUIDel(bool enabled);
        private void DisableEnableUI(bool enabled)
        {
            // When called from a worker thread, the call is re-sent to the UI thread with a
            // synchronous Invoke and this pass returns, so the controls are only touched on the UI
            // thread.
            if (InvokeRequired)
            {
                DisableEnableUIDel d = new DisableEnableUIDel(DisableEnableUI);
                Invoke(d, new object[] { enabled });
                return;
            }

            this.EnableDisableToolBar(enabled);
            this.EnableDisableMenuBar(enabled);
            this.smartTabStripNavBar.Enabled = enabled;
        }

        private void EnableDisableMenuBar(bool enabled)
        {
            if (_firstDownloadCompleted != true)
            {
                foreach (SmartItem item in this.smartMenuBarMain.Items)
                {
                    Console.WriteLine(item.Text);
                    item.Enabled = false;
                }

                this.mnItemFileNewReport.Enabled = false;
                this.menuItemTransAccPreferences.Enabled = false;
                this.menuItemFindPatients.Enabled = false;
            }
            else
            {
                foreach (SmartItem item in this.smartMenuBarMain.Items)
                {
                    // After the first download, all top-level menu items simply follow enabled.
                    item.Enabled = enabled;
                }
                //if first download has completed and enabled is true, then we know
                //at least one transcriptionist or QA Reviewer is associated with the user.
                //no trans accounts are associated with the user, then we don't want to allow access
                //to "File|New|Report, Edit/Transcription Account, and Find Patients"
                this.mnItemFileNewReport.Enabled = enabled;
                this.menuItemTransAccPreferences.Enabled = enabled;
                this.menuItemFindPatients.Enabled = enabled;
            }

            // These items are set last so they always follow enabled, overriding the blanket
            // disable above; this keeps download, exit and options reachable before any data
            // exists.
            this.mainMmItmFile.Enabled = enabled;
            this.mnItemDownloadLatestData.Enabled = enabled;
            this.menuItmExit.Enabled = enabled;

            this.mainMnItmTools.Enabled = enabled;
            this.menuItemShowOptions.Enabled = enabled;
        }

        private void EnableDisableToolBar(bool enabled)
        {
            // Before the first download, every toolbar button is disabled and only the download
            // button follows enabled, so the user can still start the first download.
            if (_firstDownloadCompleted != true)
            {
                foreach (SmartItem item in this.smartToolBarMain.Items)
                {
                    item.Enabled = false;
                }

                toolDownload.Enabled = enabled;
            }
            else
            {
                foreach (SmartItem item in this.smartToolBarMain.Items)
                {
                    item.Enabled = enabled;
                }
            }
        }

        private void form_Closed(object sender, System.EventArgs e)
        {
            Form form = (Form)sender;
            // The handler unhooks itself so the closed form no longer holds a reference back to
            // this form.
            form.Closed -= new System.EventHandler(this.form_Closed);

            // The form is removed from both the voice and report search result collections,
            // whichever it was registered in by the search methods below.
            SearchResultManager.VoiceSearchResults.Remove(form);
            SearchResultManager.ReportSearchResults.Remove(form);
        }

        private void OpenMDIForm(Form form)
        {
            Log.logEvent("In OpenMDIForm");

            form.MdiParent = this;
            // Every MDI form opened through here gets form_Closed hooked, which is what
            // unregisters search result windows when they close.
            form.Closed += new System.EventHandler(this.form_Closed);

            form.Show();
        }

        private void SelectActiveMDIDocument()
        {
            Form activeMDIChild = this.ActiveMdiChild;
            if (activeMDIChild != null)
                activeMDIChild.Select();
        }

        private delegate void HideStartMeUpDel();
        private void HideStartMeUp()
        {
            // Same UI-thread marshalling as DisableEnableUI; the toolbar button and its separator
            // are hidden together.
            if (InvokeRequired)
            {
                HideStartMeUpDel d = new HideStartMeUpDel(HideStartMeUp);
                Invoke(d);
                return;
            }

            this.toolStartMeUp.Visible = false;
            this.separatorToolStartMeUp.Visible = false;
        }

        private void ResetStatusBar(bool clearSelectedItemsCount)
        {
            // The status text is always reset, while the selected-items count is cleared only when
            // requested; the parameterless overload clears both.
            this.springPanelStatus.Text = "Ready.";

            if (clearSelectedItemsCount)
                this.statusBarPanelSelected.Text = "";
        }

        private void ResetStatusBar()
        {
            ResetStatusBar(true);
        }

        private void ShowDownloadProgressForm(string initialText, AsynchRequestHandler arh,
            SharedCodeUI.Util.FormServerCommProgress.ServerIconType serverIcon)
        {
            // The progress form is kept in _downloadDataProgressForm, which
            // SetDownloadProgressText and DisableCancelOnServerCommForm use, so those must only
            // run after this method has shown it.
            _downloadDataProgressForm = new IxneLia.SharedCodeUI.Util.FormServerCommProgress();
            _downloadDataProgressForm.Owner = this;
            _downloadDataProgressForm.AsyncRequestHdlr = arh;
            // The form is given the request handler and subscribed to its events before Show, so
            // it follows the request's progress from the start.
            _downloadDataProgressForm.SubscribeToArhEvents();
            _downloadDataProgressForm.ProgressText = "Downloading data...";
            _downloadDataProgressForm.EnableCancelBttn = true;
            _downloadDataProgressForm.ServerIcon = serverIcon;
            _downloadDataProgressForm.Show();
        }

        private void SetDownloadProgressText(string text)
        {
            _downloadDataProgressForm.ProgressText = text;
            Log.logEvent("SetServerCommFormText: " + text);
        }

        private void DisableCancelOnServerCommForm()
        {
            _downloadDataProgressForm.EnableCancelBttn = false;
        }

        private void HideLoadingReportsProgressForm()
        {
            // The null check covers the case where the loading-reports form was never created; it
            // is hidden rather than disposed.
            if (loadingReportsForm != null)
            {
                loadingReportsForm.Hide();
                loadingReportsForm.Visible = false;
            }
        }

        private IxneLia.SharedCodeUI.UsrCtrlUserControlFromTree ActiveUserControlFromTree
        {
            get
            {
                SharedCodeUI.UsrCtrlUserControlFromTree ctrl = null;
                // Returns null when no MDI child is active; otherwise the active child is cast to
                // FormMDIDocument and its MainControl to the tree user control, and either cast
                // throws if the types differ.
                FormMDIDocument mdiF = (FormMDIDocument)base.ActiveMdiChild;
                if (mdiF != null)
                {
                    ctrl = (SharedCodeUI.UsrCtrlUserControlFromTree)mdiF.MainControl;
                }

                return ctrl;
            }
        }
        ////////////////// Auto Save Memory /////////////////

        private void StartMemorySave()
        {
            // Once enabled and started, the timer calls MemoryUtil.SaveMemory on each Elapsed
            // event; nothing in this file stops it.
            timerSaveMemory.Enabled = true;
            timerSaveMemory.Start();
        }

        private void timerSaveMemory_Elapsed(object sender,
            System.Timers.ElapsedEventArgs e)
        {
            MemoryUtil.SaveMemory();
        }
        /////////////////////////// Search ///////////////////////////////

        private void OpenVoiceSearch(KeyedList results, VoiceSearchCriteria searchCriteria, SharedCodeUI.Voices.FormSearchVoices.SearchType typeOfSearch)
        {
            SharedCodeUI.Voices.UsrCtrlVoiceGridSearchResults grid = new SharedCodeUI.Voices.UsrCtrlVoiceGridSearchResults();
            // Grid events are hooked before the grid is filled, so handlers are in place for the
            // results that follow.
            SubscribeToVoiceGridEvents(grid);

            grid.PersistenceManager = IxneLiaApplication.PersistenceManager;
            // The saved grid layout is loaded from persistence before the results list is
            // assigned.
            grid.LoadGridFromPersistence();
            grid.KeyedList = results;
            // SearchCriteria holds the readable summary text from SuperVoiceSearchCriteria, while
            // VoiceSearchCriteria keeps the raw criteria object.
            grid.SearchCriteria = new SuperVoiceSearchCriteria(searchCriteria).ToString();
            grid.VoiceSearchCriteria = searchCriteria;

            grid.TypeOfSearch = typeOfSearch;
            grid.PopulateResultsCount();

            FormMDIDocument fm = new FormMDIDocument();
            fm.MdiParent = this;

            fm.Text = "Voice Search Results";
            fm.ClearControls();
            fm.AddControl(grid);

            SharedCodeCS.Entity.SearchResults.VoiceSearchResult vsr = new SharedCodeCS.Entity.SearchResults.VoiceSearchResult(searchCriteria, fm);
            // Add may return an earlier result it replaces; that result's window is closed, which
            // also runs form_Closed for it because OpenMDIForm hooked it when it opened.
            IxneLia.SharedCodeCS.Entity.SearchResults.SearchResult oldResult = SearchResultManager.VoiceSearchResults.Add(vsr);
            if (oldResult != null)
                oldResult.form.Close();

            fm.ShowTopBar = false;
            OpenMDIForm(fm);
        }

        private void ShowSearchVoicesDialog(SharedCodeUI.Voices.FormSearchVoices.SearchType typeOfSearch)
        {
            SharedCodeUI.Voices.FormSearchVoices f = new SharedCodeUI.Voices.FormSearchVoices();
            f.TypeOfSearch = typeOfSearch;
            // The dialog is modal; results open only on OK, and the dialog is disposed after its
            // results have been read.
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                OpenVoiceSearch(f.ResultsList, f.SearchCriteria, f.TypeOfSearch);
            f.Dispose();
        }

        public void ShowSearchVoicesDialog()
        {
            // The public overload opens the dialog with the Other search type.
            ShowSearchVoicesDialog(SharedCodeUI.Voices.FormSearchVoices.SearchType.Other);
        }

        private void taskVoicesBy_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchVoicesDialog(SharedCodeUI.Voices.FormSearchVoices.SearchType.VoiceID);
        }

        private void taskVoicesByExtID_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchVoicesDialog(SharedCodeUI.Voices.FormSearchVoices.SearchType.ExtID);
        }

        private void taskVoicesByTransID_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchVoicesDialog(SharedCodeUI.Voices.FormSearchVoices.SearchType.TransID);
        }

        private void taskVoicesByOther_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchVoicesDialog(SharedCodeUI.Voices.FormSearchVoices.SearchType.Other);
        }

        private void OpenReportSearch(KeyedList results, ReportSearchCriteria searchCriteria, SharedCodeUI.Reports.FormSearchReports.SearchType typeOfSearch)
        {
            SharedCodeUI.Reports.UsrCtrlReportsGridSearchResults grid = new SharedCodeUI.Reports.UsrCtrlReportsGridSearchResults();
            SubscribeToReportGridEvents(grid);

            grid.PersistenceManager = IxneLiaApplication.PersistenceManager;
            grid.LoadGridFromPersistence();
            grid.KeyedList = results;
            grid.SearchCriteria = new SuperReportSearchCriteria(searchCriteria).ToString();
            grid.ReportSearchCriteria = searchCriteria;

            grid.TypeOfSearch = typeOfSearch;
            grid.PopulateResultsCount();

            // Unlike the voice results grid, the report results grid is sorted after its count is
            // filled in.
            grid.Sort();
            SubscribeToReportGridEvents(grid);

            FormMDIDocument fm = new FormMDIDocument();
            fm.MdiParent = this;

            fm.Text = "Report Search Results";
            fm.ClearControls();
            fm.AddControl(grid);

            SharedCodeCS.Entity.SearchResults.ReportSearchResult rsr = new SharedCodeCS.Entity.SearchResults.ReportSearchResult(searchCriteria, fm);
            // As with voice searches, an earlier report result returned by Add has its window
            // closed so the new one takes its place.
            IxneLia.SharedCodeCS.Entity.SearchResults.SearchResult oldResult = SearchResultManager.ReportSearchResults.Add(rsr);
            if (oldResult != null)
                oldResult.form.Close();

            fm.ShowTopBar = false;
            OpenMDIForm(fm);
        }

        private void ShowSearchReportsDialog(SharedCodeUI.Reports.FormSearchReports.SearchType typeOfSearch)
        {
            SharedCodeUI.Reports.FormSearchReports f = new SharedCodeUI.Reports.FormSearchReports();
            f.TypeOfSearch = typeOfSearch;
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                OpenReportSearch(f.ResultsList, f.SearchCriteria, f.TypeOfSearch);
            f.Dispose();
        }

        public void ShowSearchReportsDialog()
        {
            ShowSearchReportsDialog(SharedCodeUI.Reports.FormSearchReports.SearchType.Other);
        }

        private void taskReportsByTransID_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchReportsDialog(SharedCodeUI.Reports.FormSearchReports.SearchType.TransID);
        }

        private void taskReportsByVoiceID_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchReportsDialog(SharedCodeUI.Reports.FormSearchReports.SearchType.VoiceID);
        }

        private void taskReportsByPatient_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchReportsDialog(SharedCodeUI.Reports.FormSearchReports.SearchType.Patient);
        }

        private void taskReportsByOther_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowSearchReportsDialog(SharedCodeUI.Reports.FormSearchReports.SearchType.Other);
        }

        /////////////////// Delayed Start Up /////////////////

        private void BeginDelayedStartUp()
        {
            // Startup is postponed until the timer first elapses; the handler stops the timer, so
            // it fires once.
            timerDelayedStartUp.Enabled = true;
            timerDelayedStartUp.Start();
        }

        private void timerDelayedStartUp_Elapsed(object sender,
            System.Timers.ElapsedEventArgs e)
        {
            // The timer is stopped and disabled before StartTouchType so a repeating timer cannot
            // start the application a second time.
            timerDelayedStartUp.Stop();
            timerDelayedStartUp.Enabled = false;
            StartTouchType();
        }

        private void menuItmUtilCorruptDocs_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            SharedCodeUI.Reports.FormCorruptDocuments f = new SharedCodeUI.Reports.FormCorruptDocuments();
            f.ShowDialog();
            f.Dispose();
        }

        private delegate void arhLocalReportsLoad_CorruptReportsDel(object sender, IxneLia.SharedCodeCS.Entity.Reports.CorruptReportsEventArgs e);
        private void arhLocalReportsLoad_CorruptReports(object sender, IxneLia.SharedCodeCS.Entity.Reports.CorruptReportsEventArgs e)
        {
            // Raised from the loading thread, so it is marshalled to the UI thread before the
            // modal list of corrupt file names is shown.
            if (InvokeRequired)
            {
                arhLocalReportsLoad_CorruptReportsDel d = new arhLocalReportsLoad_CorruptReportsDel(arhLocalReportsLoad_CorruptReports);
                Invoke(d, new object[] { sender, e });
                return;
            }

            IxneLia.SharedCodeUI.Reports.FormCorruptDocuments f = new IxneLia.SharedCodeUI.Reports.FormCorruptDocuments();
            f.Filenames = e.Filenames;
            f.ShowDialog();
            f.Dispose();
        }

        private delegate void arhLocalReportsLoad_CompletedDel(object sender, System.EventArgs e);
        private void arhLocalReportsLoad_Completed(object sender, System.EventArgs e)
        {
            // Completion is marshalled to the UI thread, and the steps below run in order because
            // each depends on the one before.
            if (InvokeRequired)
            {
                arhLocalReportsLoad_CompletedDel d = new arhLocalReportsLoad_CompletedDel(arhLocalReportsLoad_Completed);
                Invoke(d, new object[] { sender, e });
                return;
            }

            try
            {
                AsynchRequestHandlerLoad arL = (AsynchRequestHandlerLoad)sender;

                //Copy the local reports over to the VoiceManager.
                IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.LocalReports = IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports;

                //Start the voice manager to import the summary/voice info.
                IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.Start();

                //Start the auto downloader
                StartAutoDownloader();

                // The loading progress form is hidden before messages are pumped, so it is gone
                // before the next steps run.
                HideLoadingReportsProgressForm();

                //This is to give time for the Loading Reports failed to show up
                Application.DoEvents();
                // The main window may have been closed meanwhile; the program is then ending.
                if (this.IsDisposed)
                    return;

                // DoDownloadCompleted runs only after the voice manager and auto downloader have
                // been started above.
                DoDownloadCompleted();

                //This is to give time to inform the UI that loading has completed
                Application.DoEvents();
                // The second message pump can also close the main window, so the same disposal
                // check is repeated before loading the workspace.
                if (this.IsDisposed)
                    return;

                //Now that the initial download has completed, show the users workspace
                //and welcome form
                LoadWorkspace(NameOfLastWorkspace);
                // The workspace's documents pump messages as they take the focus.
                if (this.IsDisposed)
                    return;
                // The welcome screen appears at most once; the field is cleared after it is shown
                // so later completions skip it.
                if (ShowWelcomeScreen)
                {
                    DisplayWelcomeScreen();
                    _showWelcomeScreen = false;
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Any exception here ends the sequence, so later steps such as loading the
                // workspace are skipped, and the error is shown in a dialog owned by this form.
                IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                                  Application.ProductName, Application.ProductVersion, "Unexpected Error",
                                  ex.Message, ex, this);
            }
        }

        private delegate void arhLocalReportsLoad_FailedDel(object sender, System.EventArgs e);
        private void arhLocalReportsLoad_Failed(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                arhLocalReportsLoad_FailedDel d = new arhLocalReportsLoad_FailedDel(arhLocalReportsLoad_Failed);
                Invoke(d, new object[] { sender, e });
                return;
            }

            AsynchRequestHandlerLoad arL = (AsynchRequestHandlerLoad)sender;

            // The failure dialog takes its message and exception from the load handler that raised
            // the event.
            IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                Application.ProductName, Application.ProductVersion, "Local Reports Load Failed.",
                "Local Reports Load Failed. " + arL.Exception.Message, arL.Exception, this);
        }

        private void ShowLoadingReportsProgressForm(AsynchRequestHandler arh)
        {
            SharedCodeUI.Util.FormServerCommProgress.ServerIconType serverIcon = SharedCodeUI.Util.FormServerCommProgress.ServerIconType.Download;

            // This form is kept in loadingReportsForm, separate from the download progress form,
            // and is hidden by HideLoadingReportsProgressForm in the completion handler.
            loadingReportsForm = new IxneLia.SharedCodeUI.Util.FormServerCommProgress();
            loadingReportsForm.Owner = this;
            loadingReportsForm.AsyncRequestHdlr = arh;
            loadingReportsForm.SubscribeToArhEvents();
            loadingReportsForm.ProgressText = "Loading Unsubmitted Reports...";
            loadingReportsForm.EnableCancelBttn = true;
            loadingReportsForm.ServerIcon = serverIcon;
            loadingReportsForm.Show();
        }

        ///////////////////////////// Exit Application //////////////////////////////////
        private void BeginExitApp()
        {
            Log.logEvent("Exiting Application...");

            // No scheduled download starts once the main window is closing.
            UnsubscribeFromAutoDownload();
            // Auto download is unsubscribed and the auto downloader stopped before the update
            // agent is stopped and the workspace saved.
            Managers.DownloadManager.AutoDownloader.Stop(false);

            StopUpdateAgent();
            // The workspace is saved under the last workspace name, the same name the completion
            // handler loads at the next start.
            SaveWorkspaceAs(nameOfLastWorkspace);
            SaveFormSettings();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // A close command from the window's system menu or title bar sets KeepMdiChildrenOpen
            // before the base window processes it.
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
                this.KeepMdiChildrenOpen = true;
            // SystemShutdown reflects only the message being handled: it is true while
            // WM_QUERYENDSESSION is processed and reset by any other message.
            if (m.Msg == WM_QUERYENDSESSION)
                SystemShutdown = true;
            else
                SystemShutdown = false;
            // The flags are set before base processing, so Closing handlers raised during this
            // message see them.
            base.WndProc(ref m);
        }

        private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The exit steps run before the MDI children are closed, so the workspace is saved
            // while its documents are still open.
            BeginExitApp();

            if (KeepMdiChildrenOpen)
                KeepMdiChildrenOpen = false;
            // All MDI children are closed once the flag has been cleared.
            CloseAllMdiChildren();

            // Closing is never cancelled here.
            e.Cancel = false;
        }

        private void OnDictationMangementSectionItemOpening(object sender,
        IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.ItemOpeningEventArgs e)
        {
            string nodekey = "";
            // Each statistics type maps to its own parent node under Dictation Management, and the
            // item id is appended to that parent's key.
            switch (e.StatsType)
            {
                case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.ByVoicesAccount):
                    nodekey = MakeCompoundNodeKey(nodeDictMgmtByAccount.Key, e.id);
                    break;

                case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.ByVoicesDictating):
                    nodekey = MakeCompoundNodeKey(nodeDictMgmtByDictating.Key, e.id);
                    break;

                case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.ByVoicesTranscriptionists):
                    nodekey = MakeCompoundNodeKey(nodeDictMgmtByMTs.Key, e.id);
                    break;

                case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.ByVoicesStatus):
                    // Status keys are built with MakeCompoundNodeKeyForStatus, while the other
                    // four types share MakeCompoundNodeKey.
                    nodekey = MakeCompoundNodeKeyForStatus(nodeDictMgmtByStatus.Key, e.id);
                    break;

                case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.ByVoicesWorktype):
                    nodekey = MakeCompoundNodeKey(nodeDictMgmtByWorktype.Key, e.id);
                    break;
            }

            Xceed.SmartUI.Controls.TreeView.Node node = FindNode(nodekey);

            // If no tree node has the built key, the click does nothing; otherwise the node is
            // opened through OpenNode with false as its second argument.
            if (node != null)
                OpenNode(node, false);
        }

        private void ShowHideAutoDownloadIcon(bool visible)
        {
            // Only the download icon panel's visibility changes; the rest of the status bar is
            // untouched.
            this.statusBarPanelDownloadIcon.Visible = visible;
        }

        private void SubscribeToAutoDownload()
        {
            // autoDownloadInterval is counted in minutes: for example, 15 gives a TimeSpan of 0
            // hours, 15 minutes and 0 seconds.
            Managers.DownloadManager.AutoDownloader.DownloadInterval = new TimeSpan(0, autoDownloadInterval, 0);
            Managers.DownloadManager.AutoDownloader.DownloadStart += new IxneLia.SharedCodeCS.Entity.Downloads.AutoDownloader.DownloadStartEventHandler(AutoDownloader_DownloadStart);

            // The flag records that the DownloadStart handler is hooked;
            // UnsubscribeFromAutoDownload is called on exit.
            _subscribedToAutoDownload = true;
        }
    }
}
