/*
 * Fills the navigation tree's rejected-report and QA branches and handles the tree's context menu,
 * the enabled state of the toolbar and menu bar, MDI child windows and voice search results for
 * the main form. Each Populate method walks one report-manager view and adds one child node per
 * account, physician, transcriptionist, reviewer or worktype under the matching grouping node,
 * keying it with MakeCompoundNodeKey from the parent's key. PopulateQAReports and
 * PopulateUserManagement instead show or hide whole root nodes, based on how many accounts the
 * user holds under each role filter. The toolbar and menu enable methods both read
 * _firstDownloadCompleted, which keeps most controls off until the first download has finished
 * whatever `enabled` is passed. Forms opened through OpenMDIForm get form_Closed attached, which
 * removes them from the search result manager's voice and report lists when they close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Media;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ToolBar;
using System.Xml.Serialization;

using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;
using IxneLia.WordController2;
using IxneLia.TouchType5;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeCS.Entity.SearchResults;
using Icon = System.Drawing.Icon;
using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.TouchType5.UI.Forms
{
    public partial class FormMain : Form, IUpdateAgentInvoker
    {
        /// <summary>
        /// Adds children under three grouping nodes from the rejected-reports view: by account, by
        /// dictating physician and by transcriptionist. Each node's text is the entity's ToString
        /// value.
        /// </summary>
        private void PopulateRejected()
        {
            // by account
            foreach (SuperTransAccount sat in Managers.ReportManager.RejectedReportsView.GetAccounts())
            {
                Node newNode = new Node(sat.ToString());
                // The account part of the key is the account's display text, while the physician
                // and transcriptionist branches below use the entity id.
                newNode.Key = MakeCompoundNodeKey(nodeRejectedByAccount.Key, sat.ToString());

                AddDynamicNode(newNode, nodeRejectedByAccount);
            }

            //by physician
            foreach (SuperPhysician sph in Managers.ReportManager.RejectedReportsView.GetDictatingPhysicians())
            {
                Node newNode = new Node(sph.ToString());
                // The physician branch is keyed by Physician.id rather than by its display text.
                newNode.Key = MakeCompoundNodeKey(nodeRejectedByPhysician.Key, sph.Physician.id);

                AddDynamicNode(newNode, nodeRejectedByPhysician);
            }

            // by Transcriptionist
            foreach (SuperTranscriptionist st in Managers.ReportManager.RejectedReportsView.GetTranscriptionists())
            {
                Node newNode = new Node(st.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeRejectedByMT.Key, st.Transcriptionist.id);

                AddDynamicNode(newNode, nodeRejectedByMT);
            }
        }

        /// <summary>
        /// Same pattern as PopulateRejected, applied to the QA pool view, with branches for
        /// account, transcriptionist and worktype.
        /// </summary>
        private void PopulateQAPool()
        {
            // by account
            foreach (SuperTransAccount sat in Managers.ReportManager.QAPoolReportView.GetAccounts())
            {
                Node newNode = new Node(sat.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAPoolByAccount.Key, sat.ToString());

                AddDynamicNode(newNode, nodeQAPoolByAccount);
            }

            // by Transcriptionist
            foreach (SuperTranscriptionist st in Managers.ReportManager.QAPoolReportView.GetTranscriptionists())
            {
                Node newNode = new Node(st.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAPoolByTranscriptionist.Key, st.Transcriptionist.id);

                AddDynamicNode(newNode, nodeQAPoolByTranscriptionist);
            }

            //by worktype
            foreach (SuperReportWorktype sr in Managers.ReportManager.QAPoolReportView.GetReportWorkTypes())
            {
                Node newNode = new Node(sr.ToString());
                // Worktype nodes take the worktype's telsarixGlobalId as the key part, not the
                // display text shown on the node.
                newNode.Key = MakeCompoundNodeKey(nodeQAPoolByWorkType.Key, sr.ReportWorktype.telsarixGlobalId);

                AddDynamicNode(newNode, nodeQAPoolByWorkType);
            }
        }

        /// <summary>
        /// Two branches, account and transcriptionist, built from the reviewer inbox view with the
        /// same keying rules as the other Populate methods.
        /// </summary>
        private void PopulateReviewerInbox()
        {
            // by account
            foreach (SuperTransAccount sat in Managers.ReportManager.QAReviewerInBoxView.GetAccounts())
            {
                Node newNode = new Node(sat.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAReviewerInboxByAccount.Key, sat.ToString());

                AddDynamicNode(newNode, nodeQAReviewerInboxByAccount);
            }

            // by Transcriptionist
            foreach (SuperTranscriptionist st in Managers.ReportManager.QAReviewerInBoxView.GetTranscriptionists())
            {
                Node newNode = new Node(st.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAReviewerInboxByTranscriptionist.Key, st.Transcriptionist.id);

                AddDynamicNode(newNode, nodeQAReviewerInboxByTranscriptionist);
            }
        }

        /// <summary>
        /// Mirror of PopulateReviewerInbox, using the reviewer outbox view and the outbox grouping
        /// nodes.
        /// </summary>
        private void PopulateReviewerOutbox()
        {
            // by account
            foreach (SuperTransAccount sat in Managers.ReportManager.QAReviewerOutBoxView.GetAccounts())
            {
                Node newNode = new Node(sat.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAReviewerOutboxByAccount.Key, sat.ToString());

                AddDynamicNode(newNode, nodeQAReviewerOutboxByAccount);
            }

            // by Transcriptionist
            foreach (SuperTranscriptionist st in Managers.ReportManager.QAReviewerOutBoxView.GetTranscriptionists())
            {
                Node newNode = new Node(st.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAReviewerOutboxByTranscriptionist.Key, st.Transcriptionist.id);

                AddDynamicNode(newNode, nodeQAReviewerOutboxByTranscriptionist);
            }
        }

        /// <summary>
        /// The QA management view feeds four branches: account, transcriptionist, reviewer and
        /// worktype. Reviewer nodes are keyed by QAReviewer.id.
        /// </summary>
        private void PopulateQAManagement()
        {
             //by account
             foreach (SuperTransAccount sat in Managers.ReportManager.QAManagementReportView.GetAccounts())
             {
                 Node newNode = new Node(sat.ToString());
                 newNode.Key = MakeCompoundNodeKey(nodeQAManagementByAccount.Key, sat.ToString());

                 AddDynamicNode(newNode, nodeQAManagementByAccount);
             }

            // by Transcriptionist
             foreach (SuperTranscriptionist st in Managers.ReportManager.QAManagementReportView.GetTranscriptionists())
             {
                 Node newNode = new Node(st.ToString());
                 newNode.Key = MakeCompoundNodeKey(nodeQAManagementByTranscriptionist.Key, st.Transcriptionist.id);

                 AddDynamicNode(newNode, nodeQAManagementByTranscriptionist);
             }

            //by reviewer
            foreach (SuperQAReviewer sr in Managers.ReportManager.QAManagementReportView.GetQAReviewers())
            {
                 Node newNode = new Node(sr.ToString());
                 newNode.Key = MakeCompoundNodeKey(nodeQAManagementByReviewer.Key, sr.QAReviewer.id);

                 AddDynamicNode(newNode, nodeQAManagementByReviewer);
             }

            //by worktype
            foreach (SuperReportWorktype sr in Managers.ReportManager.QAManagementReportView.GetReportWorkTypes())
            {
                Node newNode = new Node(sr.ToString());
                newNode.Key = MakeCompoundNodeKey(nodeQAManagementByWorkType.Key, sr.ReportWorktype.telsarixGlobalId);

                AddDynamicNode(newNode, nodeQAManagementByWorkType);
            }
        }

        /// <summary>
        /// populate QA reports if there are accounts that are AReports accounts
        /// </summary>
        private void PopulateQAReports()
        {
            // When the option is off, the whole QA root is hidden and the method returns at once.
            // The role checks below are then skipped, so the child roots keep whatever visibility
            // they already had.
            if (TouchType5Options.AllowQAReports == false)
            {
                this.HideNode(nodeQAReportsRoot);
                return;
            }
            else
            {
                this.ShowNode(nodeQAReportsRoot);
            }

            // QA Management
            KeyedList transAccounts = Managers.TransAccountManager.GetTransAccounts(RoleFilter.ManagedRoles);
            // Managed-role accounts decide the QA management root. For example, a user whose
            // ManagedRoles list has zero entries never sees that node.
            if (transAccounts.Count == 0)
            {
                this.HideNode(nodeQAManagementRoot);
            }
            else
            {
                ShowNode(nodeQAManagementRoot);
            }

            // Author
            transAccounts = Managers.TransAccountManager.GetTransAccounts(RoleFilter.AuthorRoles);
            // Author-role accounts control two roots together: the user's QA submissions and their
            // reviewed reports.
            if (transAccounts.Count == 0)
            {
                this.HideNode(nodeQAMyQASubmissionsRoot);
                this.HideNode(nodeQAMyReviewedReportsroot);
            }
            else
            {
                ShowNode(nodeQAMyQASubmissionsRoot);
                ShowNode(nodeQAMyReviewedReportsroot);
            }

            // Reviewer
            transAccounts = Managers.TransAccountManager.GetTransAccounts(RoleFilter.ReviewerRoles);
            // Reviewer-role accounts control the pool, inbox and outbox roots as a group, so a
            // reviewer always gets all three or none.
            if (transAccounts.Count == 0)
            {
                this.HideNode(nodeQAPoolRoot);
                this.HideNode(nodeQAReviewerInboxRoot);
                this.HideNode(nodeQAReviewerOutboxRoot);
            }
            else
            {
                ShowNode(nodeQAPoolRoot);
                ShowNode(nodeQAReviewerInboxRoot);
                ShowNode(nodeQAReviewerOutboxRoot);
            }
        }

        /// <summary>
        /// if the user has any mpt accounts, show the nodes
        /// </summary>
        private void PopulateUserManagement()
        {
            //if there are managed accounts, show the root node
            KeyedList transAccounts = Managers.TransAccountManager.GetTransAccounts(RoleFilter.ManagedRoles);
            // This uses the same ManagedRoles test as the QA management root. It does not depend
            // on the AllowQAReports option, so it runs even when the QA branch is hidden.
            if (transAccounts.Count == 0)
            {
                this.HideNode(nodeUserManagementRoot);
            }
            else
            {
                ShowNode(nodeUserManagementRoot);
            }
        }

        private void miUtilInitTree_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the navigation tree from the utility menu by calling InitTree.
            this.InitTree();
        }

        #region two new node handling methods

        /// <summary>
        /// Sets up the tree context menu for the selected node. Open is disabled on the node keyed
        /// "root". New Window is disabled on that node and on any node whose tag already holds an
        /// MDI document, so the menu offers a new window only when none exists.
        /// </summary>
        private void cmNavTree_Popup(object sender, System.EventArgs e)
        {
            Node currentNode = (Node)(smartTreeViewMain.SelectedItem);

            miTreeOpen.Enabled = (currentNode.Key != "root");
            if (currentNode.Key == "root")
            {
                miTreeNewWindow.Enabled = false;
            }
            else
            {
                // A node that has never been opened may have no tag; a null tag counts as having
                // no open window.
                SmartNodeTagItem tag = (SmartNodeTagItem)currentNode.Tag;
                if ((tag != null) && (tag.MDIDocument != null))
                {
                    miTreeNewWindow.Enabled = false;
                }
                else
                {
                    miTreeNewWindow.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns true only when it created a new MDI document for the node. Returns false when an
        /// existing document was just brought forward.
        /// </summary>
        internal bool OpenInNewWindow(Node node)
        {
            // Determine if the window is already open, and activate it

            SmartNodeTagItem tag = (SmartNodeTagItem)node.Tag;

            if ((tag != null) && (tag.MDIDocument != null))
            {
                // if the node is already opened... just activate its document
                //yield false here to indicate that we didn't open a new document
                tag.MDIDocument.Activate();
                return false;
            }
            else
            {
                // We don't have an open mdi document for this tag...
                // Create a new tag and a new mdi document
                tag = new SmartNodeTagItem();
                // The fresh tag replaces whatever tag the node had, including one whose
                // MDIDocument was null.
                tag.MDIDocument = new FormMDIDocument();

                // The document becomes a child of this form and takes the node's text as its short
                // title.
                tag.MDIDocument.MdiParent = this;
                tag.MDIDocument.ShortTitle = node.Text;

                // assign the tag to the node
                node.Tag = tag;

                // The tag is attached and the node expanded before OpenNode runs.
                node.Expanded = true;
                OpenNode(node);

                //yield true here to indicate that we did open a new mdi document window
                return true;
            }
        }

        private void miTreeNewWindow_Click(object sender, System.EventArgs e)
        {
            Node node = (Node)smartTreeViewMain.SelectedItem;
            // If a window already existed, OpenInNewWindow only activated it, and DoClick then
            // replays a normal click on the node.
            if (!OpenInNewWindow(node))
                node.DoClick();
        }
        #endregion

        private void miTreeOpen_Click(object sender, System.EventArgs e)
        {
            Node node = (Node)smartTreeViewMain.SelectedItem;
            node.Expanded = true;
            // Open skips OpenNode when the node is the one last opened through this menu item, so
            // a repeated Open on the same node only expands it. lastSelectedNode is updated only
            // after OpenNode returns.
            if (lastSelectedNode == node) return;
            OpenNode(node);
            lastSelectedNode = node;
        }

        /// <summary>
        /// Collapses depth-first, descendants before the child itself. It descends only into
        /// expanded children, so collapsed subtrees keep the expansion state of their own
        /// descendants.
        /// </summary>
        private void CollapseChildren(Node node)
        {
            foreach (Node child in node.Items)
            {
                if (child.Expanded)
                {
                    CollapseChildren(child);
                    child.Expanded = false;
                }
            }
        }

        /// <summary>
        /// Expands every collapsed child, and with recursive set, expands that child's subtree
        /// first. Children that are already expanded are skipped with their whole subtree: if child
        /// A is expanded but its child B is not, B stays collapsed even when recursive is true.
        /// </summary>
        private void ExpandChildren(Node node, bool recursive)
        {
            // SuspendLayout and ResumeLayout are called at every recursion level, so the calls
            // nest once per depth.
            this.smartTreeViewMain.SuspendLayout();
            foreach (Node child in node.Items)
            {
                if (!child.Expanded)
                {
                    if (recursive)
                        ExpandChildren(child, recursive);
                    child.Expanded = true;
                }
            }
            this.smartTreeViewMain.ResumeLayout();
        }

        private void miTreeCollapseAll_Click(object sender, System.EventArgs e)
        {
            this.smartTreeViewMain.SuspendLayout();
            // Collapses everything below nodeRoot but leaves nodeRoot itself expanded.
            CollapseChildren(nodeRoot);
            this.smartTreeViewMain.ResumeLayout();
        }

        /// <summary>
        /// Sets the state of the UI - used on initial download of data, mainly
        /// </summary>
        /// <param name="enabled">Determines if the UI should be in an enabled state or not</param>
        private void DisableEnableUI(bool enabled)
        {
            // When called from a non-UI thread, the call is marshalled with a blocking Invoke that
            // re-enters this method on the UI thread, so the else branch only ever runs on that
            // thread.
            if (this.InvokeRequired)
            {
                DisableEnableUIDel dbenUI = new DisableEnableUIDel(this.DisableEnableUI);
                object[] args = new object[] { enabled };
                this.Invoke(dbenUI, args);
            }
            else
            {
                // The toolbar, the menu bar and the navigation tab strip all take the same flag.
                this.EnableDisableToolBar(enabled);
                this.EnableDisableMenuBar(enabled);
                this.smartTabStripNavBar.Enabled = enabled;
            }

        }

        /// <summary>
        /// Allows enabling or disabling of menu bars
        /// </summary>
        /// <param name="enabled">true if menu is to be enabled.  false, if to be disabled</param>
        private void EnableDisableMenuBar(bool enabled)
        {
            SmartItem mnItm;
            // Until the first download completes, every top-level menu item and three specific
            // items are forced off whatever `enabled` says. After it completes, they follow
            // `enabled`.
            if (_firstDownloadCompleted == false)
            {
                foreach (SmartItem menuItem in this.smartMenuBarMain.Items)
                {
                    mnItm = (SmartItem)menuItem;

                    // Each item's text is written to the console, but only in this
                    // before-first-download branch.
                    System.Console.WriteLine(mnItm.Text);
                    mnItm.Enabled = false;
                }

                this.mnItemFileNewReport.Enabled = false;
                this.menuItemTransAccPreferences.Enabled = false;
                this.menuItemFindPatients.Enabled = false;
            }
            else
            {
                foreach (SmartItem menuItem in this.smartMenuBarMain.Items)
                {
                    mnItm = (SmartItem)menuItem;
                    mnItm.Enabled = enabled;
                }

                this.mnItemFileNewReport.Enabled = enabled;
                this.menuItemTransAccPreferences.Enabled = enabled;
                this.menuItemFindPatients.Enabled = enabled;
            }

            //do this because we know the above test may be true, and fail to enable the remainder of the main menu items
            this.mainMmItmFile.Enabled = enabled;
            this.mnItemDownloadLatestData.Enabled = enabled;
            this.menuItmExit.Enabled = enabled;

            this.mainMnItmTools.Enabled = enabled;
            this.menuItemShowOptions.Enabled = enabled;
        }

        /// <summary>
        /// Allows enabling or disabling of the tool bar buttons
        /// </summary>
        /// <param name="enabled">true if tool bar is to be enabled.  false, if to be disabled</param>
        private void EnableDisableToolBar(bool enabled)
        {
            SmartItem btnItm;

            // Until the first download completes, every toolbar button is turned off and then only
            // the download button follows `enabled`. So DisableEnableUI(true) at that stage leaves
            // just the download button usable.
            if (_firstDownloadCompleted == false)
            {
                foreach (SmartItem toolButton in this.smartToolBarMain.Items)
                {
                    btnItm = (SmartItem)toolButton;
                    btnItm.Enabled = false;
                }
                this.toolDownload.Enabled = enabled;
            }
            else
            {
                foreach (SmartItem toolButton in this.smartToolBarMain.Items)
                {
                    btnItm = (SmartItem)toolButton;
                    btnItm.Enabled = enabled;
                }
            }
        }

        private void form_Closed(object sender, System.EventArgs e)
        {
            // The handler detaches itself first and then removes the form from both search result
            // lists, since it cannot tell which list holds the form.
            Form form = (Form)sender;
            form.Closed -= new EventHandler(form_Closed);
            Managers.SearchResultManager.VoiceSearchResults.Remove(form);
            Managers.SearchResultManager.ReportSearchResults.Remove(form);
        }

        private void OpenMDIForm(Form form)
        {
            Log.logEvent("In OpenMDIForm");
            // The Closed handler is attached before Show, so every form opened here is removed
            // from the search result lists when it closes.
            form.MdiParent = this;
            form.Closed += new EventHandler(form_Closed);
            form.Show();

        }

        private void SelectActiveMDIDocument()
        {
            Form form = this.ActiveMdiChild;
            // With no active MDI child there is nothing to select, and the method does nothing.
            if (form != null)
            {
                form.Select();
            }
        }

        private void HideStartMeUp()
        {
            // Uses the same blocking Invoke pattern as DisableEnableUI, then hides the start-me-up
            // button together with its separator.
            if (this.InvokeRequired)
            {
                HideStartMeUpDel dbenUI = new HideStartMeUpDel(this.HideStartMeUp);
                this.Invoke(dbenUI);
            }
            else
            {
                this.toolStartMeUp.Visible = false;
                this.separatorToolStartMeUp.Visible = false;
            }

        }

        /// <summary>
        /// Convenience method
        /// </summary>
        private void ResetStatusBar(bool clearSelectedItemsCount)
        {
            // The status text always returns to "Ready." The selected-items panel is cleared only
            // on request; the parameterless overload below clears both.
            springPanelStatus.Text = "Ready.";
            if (clearSelectedItemsCount)
            {
                statusBarPanelSelected.Text = "";
            }
        }
        private void ResetStatusBar()
        {
            this.ResetStatusBar(true);
        }

        #region download form methods
        /// <summary>
        /// Show the downloadDataProgressBarForm - used for "blocking" downloads at the interface
        /// </summary>
        private void ShowDownloadProgressForm(string initialText, AsynchRequestHandler arh, FormServerCommProgress.ServerIconType serverIcon)
        {
            // Each call creates a new progress form and stores it in _downloadDataProgressForm.
            // SetDownloadProgressText and DisableCancelOnServerCommForm act on that field, so they
            // must only be called after this method.
            _downloadDataProgressForm = new FormServerCommProgress();
            _downloadDataProgressForm.Owner = this;
            _downloadDataProgressForm.AsyncRequestHdlr = arh;
            // Event subscription comes after AsyncRequestHdlr is assigned, so the form subscribes
            // to the handler passed in.
            _downloadDataProgressForm.SubscribeToArhEvents();
            _downloadDataProgressForm.ProgressText = "Downloading data...";
            _downloadDataProgressForm.EnableCancelBttn = true;
            _downloadDataProgressForm.ServerIcon = serverIcon;
            // The form is shown modelessly with this form as its owner, so the call returns
            // straight away.
            _downloadDataProgressForm.Show();
        }

        /// <summary>
        /// set the text of the _downloadDataProgressForm
        /// </summary>
        /// <param name="text"></param>
        private void SetDownloadProgressText(string text)
        {
            // The text is set on the current progress form and also written to the log.
            _downloadDataProgressForm.ProgressText = text;
            Log.logEvent("SetServerCommFormText: " + text);
        }

        /// <summary>
        /// disable the cancel button on the server comm form
        /// </summary>
        private void DisableCancelOnServerCommForm()
        {
            _downloadDataProgressForm.EnableCancelBttn = false;
        }
        #endregion

        #region populate report grids

        private void HideLoadingReportsProgressForm()
        {
            // The null check lets this be called before any loading form has been created.
            if (this.loadingReportsForm != null)
            {
                this.loadingReportsForm.Hide();
                this.loadingReportsForm.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Returns null when there is no active MDI child. The casts assume the active child is a
        /// FormMDIDocument whose MainControl is a UsrCtrlUserControlFromTree; any other type throws
        /// InvalidCastException.
        /// </summary>
        private UsrCtrlUserControlFromTree ActiveUserControlFromTree
        {
            get
            {
                UsrCtrlUserControlFromTree ctrl = null;
                FormMDIDocument form = (FormMDIDocument)this.ActiveMdiChild;

                if (form != null)
                {
                    ctrl = (UsrCtrlUserControlFromTree)form.MainControl;
                }
                return ctrl;
            }
        }

        private void StartMemorySave()
        {
            // Enables and starts the timer. Its Elapsed handler below calls MemoryUtil.SaveMemory
            // on each tick.
            this.timerSaveMemory.Enabled = true;
            this.timerSaveMemory.Start();
        }

        private void timerSaveMemory_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            MemoryUtil.SaveMemory();
        }


        private void OpenVoiceSearch(KeyedList results,
                                     VoiceSearchCriteria searchCriteria,
                                     FormSearchVoices.SearchType typeOfSearch)
        {
            // Builds the results grid for a voice search. The grid layout is loaded from
            // persistence before the result list is assigned, and the results count is filled
            // last, once both list and criteria are set.
            UsrCtrlVoiceGridSearchResults ctrl = new UsrCtrlVoiceGridSearchResults();
            SubscribeToVoiceGridEvents(ctrl);
            ctrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
            ctrl.LoadGridFromPersistence();
            ctrl.KeyedList = results;

            // The criteria are kept in two forms: display text built through
            // SuperVoiceSearchCriteria, and the raw object.
            ctrl.SearchCriteria = new SuperVoiceSearchCriteria(searchCriteria).ToString();
            ctrl.VoiceSearchCriteria = searchCriteria;
            ctrl.TypeOfSearch = typeOfSearch;
            ctrl.PopulateResultsCount();

            FormMDIDocument mdiDocument = new FormMDIDocument();
            mdiDocument.MdiParent = this;
            mdiDocument.Text = "Voice Search Results";
            mdiDocument.ClearControls();
            mdiDocument.AddControl(ctrl);

            // The result pairs the search criteria with the new document so the search result
            // manager can track which form shows which search.
            VoiceSearchResult newResult = new VoiceSearchResult(searchCriteria, mdiDocument);

            //check to see if there was already a voice search result with the same search criteria - if so, close its form
            SearchResult origResult = Managers.SearchResultManager.VoiceSearchResults.Add(newResult);
            if (origResult != null)
            {
                origResult.form.Close();
            }
            // The top bar is turned off before the document is opened through OpenMDIForm, which
            // hooks form_Closed and shows it.
            mdiDocument.ShowTopBar = false;
            OpenMDIForm(mdiDocument);
        }

        private void ShowSearchVoicesDialog(FormSearchVoices.SearchType typeOfSearch)
        {
            FormSearchVoices f = new FormSearchVoices();
            f.TypeOfSearch = typeOfSearch;

            // The dialog is modal. Results are opened only when it returns OK, and the dialog is
            // disposed afterwards either way.
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                OpenVoiceSearch(f.ResultsList, f.SearchCriteria, f.TypeOfSearch);
            }
            f.Dispose();
        }

        public void ShowSearchVoicesDialog()
        {
            // The public entry point always opens the dialog in Advanced mode.
            this.ShowSearchVoicesDialog(FormSearchVoices.SearchType.Advanced);
        }

        private void taskVoicesBy_Click(object sender, SmartItemClickEventArgs e)
        {
            // Each task link opens the same dialog preset to a different search type: voice ID
            // here, then external voice ID and transcriptionist ID.
            this.ShowSearchVoicesDialog(FormSearchVoices.SearchType.VoiceID);
        }

        private void taskVoicesByExtID_Click(object sender, SmartItemClickEventArgs e)
        {
            this.ShowSearchVoicesDialog(FormSearchVoices.SearchType.ExtVoiceID);
        }

        private void taskVoicesByTransID_Click(object sender, SmartItemClickEventArgs e)
        {
            this.ShowSearchVoicesDialog(FormSearchVoices.SearchType.TranscriptionistID);
        }

        private void taskVoicesByOther_Click(object sender, SmartItemClickEventArgs e)
        {
            // The "other" task uses Advanced, the same mode as the public overload.
            this.ShowSearchVoicesDialog(FormSearchVoices.SearchType.Advanced);
        }


    }
}
