/*
 * Connects the main form's toolbar, navigation tabs and main menu to whatever content control is
 * active in the tree. Most menu handlers fetch ActiveUserControlFromTree, cast it to
 * IVoiceContainer or IReportContainer, and pass the command on; when the cast fails the click does
 * nothing. Setting MergeMenuType calls PaintMergedMenus, which shows the Voice or Report top menu
 * and rebuilds its items from the container's Is...Visible answers. Back and Forward move between
 * two node stacks, backNavigation and forwardNavigation, and change the tree selection.
 * StartTouchType subscribes the form to application and manager events, then starts a download.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IxneLia.SharedCode;
using IxneLia.SharedCode.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Preferences.SharedPreferences;

using Microsoft.Win32;

using PureComponents.NicePanel;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;

using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.TouchType3.UI.Forms
{
    public partial class FormMain
        : Form,
            SharedCodeCS.Util.IUpdateAgentInvoker
    {
        #region Private Methods

        /// <summary>
        /// Read-only view of the _showWelcomeScreen field; this property gives no way to change it.
        /// </summary>
        private bool ShowWelcomeScreen
        {
            get
            {
                return _showWelcomeScreen;
            }
        }

        //for voiceListPane & reportListPane status bar 
        internal string StatusBarText
        {
            get
            {
                // Reads and writes go straight to the springPanelStatus panel, so no copy of the
                // text is kept on the form and the value returned is always what is on screen.
                return this.springPanelStatus.Text;
            }
            set
            {
                this.springPanelStatus.Text = value;
            }
        }

        /// <summary>
        /// Works like StatusBarText but is backed by statusBarPanelSelected, a separate status bar
        /// panel, so the two texts can be set independently.
        /// </summary>
        internal string StatusBarTextSelected
        {
            get
            {
                return this.statusBarPanelSelected.Text;
            }
            set
            {
                this.statusBarPanelSelected.Text = value;
            }
        }

        /// <summary>
        /// Write-only; every assignment calls DisableEnableUI, even when the same value is assigned
        /// twice in a row, and there is no getter to read the current state back.
        /// </summary>
        internal bool UIEnabled
        {
            set
            {
                DisableEnableUI(value);
            }
        }

        /// <summary>
        /// True when the transcriptionist-manager relationship holds at least one voice worktype;
        /// the count is evaluated on every read and is not cached.
        /// </summary>
        private bool IsManager
        {
            get
            {
                return
                    IxneLia.SharedCodeCS.Entity.Managers.TransAccountManager.UserRelationships.TranscriptionistManager.VoiceWorktypes.Count > 0;
            }
        }

        public string NameOfLastWorkspace
        {
            get
            {
                return nameOfLastWorkspace;
            }
        }

        internal Syncfusion.Windows.Forms.Tools.TabbedMDIManager TabbedMDIManager
        {
            get
            {
                return tabbedMDIManager;
            }
        }

        /// <summary>
        /// The getter reports the tabWindowsOn flag; the setter changes the MDI layout only when
        /// the flag actually changes.
        /// </summary>
        internal bool TabbedMDIOn
        {
            get
            {
                return tabWindowsOn;
            }
            set
            {
                // Assigning the current value again is a no-op, so AttachToMdiContainer and
                // DetachFromMdiContainer run only on a real change and never twice in a row.
                if (tabWindowsOn != value)
                {
                    tabWindowsOn = value;
                    if (tabWindowsOn)
                    {
                        tabbedMDIManager.AttachToMdiContainer(this);
                    }
                    else
                    {
                        tabbedMDIManager.DetachFromMdiContainer(this, false);
                    }
                }
            }
        }
        // To set the fonts for Closable Tabs.
        private void tabbedMDIManager_TabControlAdded(object sender, Syncfusion.Windows.Forms.Tools.TabbedMDITabControlEventArgs args)
        {
            // The normal and the active tab font are both set to 8-point Verdana, so the selected
            // tab is drawn in the same face and size as the others; each new tab control gets its
            // own Font objects.
            args.TabControl.Font = new Font("Verdana", 8);
            args.TabControl.ActiveTabFont = new Font("Verdana", 8);
        }
        #endregion

        #region UI Methods
        /// <summary>
        /// Back and Forward always start disabled here, whatever the navigation stacks hold; New
        /// and Download follow the ReportManagerEnabled and DownloadManagerEnabled flags as they
        /// are at the moment this runs.
        /// </summary>
        private void InitToolbar()
        {
            toolBack.Enabled = false;
            toolFwd.Enabled = false;
            toolNew.Enabled = IxneLia.SharedCodeCS.Entity.Managers.ReportManagerEnabled;
            toolDownload.Enabled = IxneLia.SharedCodeCS.Entity.Managers.DownloadManagerEnabled;
        }
        #endregion

        #region Events
        /// <summary>
        /// Does the same as mnItemFileNewReport_Click, so the toolbar button and the File menu item
        /// open the same create-report form.
        /// </summary>
        private void toolNew_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowCreateReportForm();
        }

        /// <summary>
        /// Steps back one entry. The back stack's top is taken as the current node; if it matches
        /// the selection it moves to the forward stack. The new top is only peeked, so it stays on
        /// the back stack. Example: back holds A, B, C with C on top and C selected. C moves to
        /// forward, B is peeked, pushed onto forward as well and selected, which leaves back
        /// holding A, B and forward holding C, B.
        /// </summary>
        private void toolBack_Click(object sender, SmartItemClickEventArgs e)
        {
            // is the current item on the top of the stack
            Node item1 = (Node)smartTreeViewMain.SelectedItem;
            Node item2 = null;
            if (backNavigation.Count > 0)
            {
                item2 = (Node)backNavigation.Peek();
            }
            // Reference comparison between the selected node and the top of the back stack; no
            // move happens when they differ.
            if (item2 == item1)
            {
                // item is on top so pass it to the forward navigation stack
                forwardNavigation.Push(backNavigation.Pop());
            }
            // set item to the new last item in the navigation stack
            Node item = null;
            if (backNavigation.Count > 0)
            {
                item = (Node)backNavigation.Peek();
            }
            // select the new item
            if (item != null && item.Visible)
            {
                // The target is pushed so that it is on top of the forward stack when it becomes
                // the selection; toolFwd_Click relies on the selected node matching that top
                // entry.
                forwardNavigation.Push(item);
                // Visible decides whether the step happens at all, while IsVisible only decides
                // whether EnsureVisible must run before the node is selected.
                if (item.IsVisible == false)
                {
                    item.EnsureVisible();
                }
                smartTreeViewMain.SelectedItem = item;
            }
        }

        /// <summary>
        /// Undoes one back step using the layout that toolBack_Click leaves: the node selected by
        /// Back on top, with the node to return to beneath it. Continuing the example, forward
        /// holds C, B with B selected; B is popped, matches the selection, then C is popped and
        /// selected. An empty forward stack leaves the selection unchanged.
        /// </summary>
        private void toolFwd_Click(object sender, SmartItemClickEventArgs e)
        {

            // is the current item on the top of the stack
            Node item1 = (Node)smartTreeViewMain.SelectedItem;
            Node item2 = null;
            if (forwardNavigation.Count > 0)
            {
                // The top entry is always popped, whether or not it matches the selection.
                item2 = (Node)forwardNavigation.Pop();
                if (item1 != item2)
                {
                    // When the selection no longer matches the popped entry, the entry beneath it
                    // is discarded as well (if there is one), and the selection is not changed.
                    if (forwardNavigation.Count > 0)
                    {
                        forwardNavigation.Pop();
                    }
                }
                else
                {
                    // The next entry is the node to go forward to; it is popped, so a second
                    // Forward click needs the stack to have been filled again by Back.
                    Node item = forwardNavigation.Count > 0 ? (Node)forwardNavigation.Pop() : null;
                    if (item != null && item.Visible)
                    {
                        // EnsureVisible is called unconditionally here, unlike in toolBack_Click,
                        // which first checks IsVisible.
                        item.EnsureVisible();
                        smartTreeViewMain.SelectedItem = item;
                    }
                }
            }
        }

        private void toolDownload_Click(object sender, SmartItemClickEventArgs e)
        {
            // The click is logged before BeginDownload, so the log records the request even if the
            // download fails.
            SharedCode.Log.logEvent(this.ToString() + " Download Button Clicked");
            this.BeginDownload();
        }

        private void toolStartMeUp_Click(object sender, SmartItemClickEventArgs e)
        {
            StartTouchType();
        }

        /// <summary>
        /// Start-up sequence: attach handlers, refresh the toolbar, show the tree, then start a
        /// download. Each call adds the handlers again with +=, so it must run once; a second call
        /// would make every event run its handler twice.
        /// </summary>
        private void StartTouchType()
        {
            // Unhandled exceptions on the Windows Forms UI thread go to
            // Application_ThreadException from here on, including exceptions thrown by the voice
            // menu commands below, which catch nothing themselves.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(this.Application_ThreadException);
            IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.DownloadStart += new IxneLia.SharedCodeCS.Entity.Downloads.AutoDownloader.DownloadStartEventHandler(DownloadManager_ScheduledDownloadStarted);
            IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.ActionCompleted += new IxneLia.SharedCodeCS.Entity.Voices.VoiceManager.ActionCompletedEventHandler(VoiceManager_ActionCompleted);
            IxneLia.SharedCodeCS.Entity.Managers.ReportManager.ActionCompleted += new IxneLia.SharedCodeCS.Entity.Reports.ReportManager.ActionCompletedEventHandler(ReportManager_ActionCompleted);
            // The local report view's row deletions and insertions are forwarded to this form, so
            // the UI hears about reports added or removed outside these menu commands.
            IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports.RowDeleted += new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(LocalReports_RowDeleted);
            IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports.RowInserted += new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(LocalReports_RowInserted);

            // Reads the same two flags as InitToolbar, so the New and Download buttons reflect
            // manager state at start-up rather than at form initialisation.
            this.toolNew.Enabled = IxneLia.SharedCodeCS.Entity.Managers.ReportManagerEnabled;
            this.toolDownload.Enabled = IxneLia.SharedCodeCS.Entity.Managers.DownloadManagerEnabled;

            this.smartTreeViewMain.Visible = true;
            // The download starts only after every subscription above is in place, so start and
            // completion events raised by it reach this form.
            this.BeginDownload();
        }

        public void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Shows the exception in the shared error dialog with the product name and version,
            // owned by this form; because a ThreadException handler is attached, Windows Forms
            // keeps running after the handler returns.
            Exception ex = e.Exception;
            IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                 Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                , this);
        }

        private void tabBrowse_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowBrowsePane();
        }

        /// <summary>
        /// The tree and the task pane are never shown together; the tab strip selection is also set
        /// in code, so callers such as SelectTree keep the highlighted tab in step with the visible
        /// pane.
        /// </summary>
        private void ShowBrowsePane()
        {
            this.smartExplorerTaskPaneMain.Visible = false;
            this.smartTreeViewMain.Visible = true;
            this.smartTabStripNavBar.SelectedItem = this.tabBrowse;
        }

        private void tabSearch_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowSearchPane();
        }

        /// <summary>
        /// Mirror of ShowBrowsePane: shows the task pane, hides the tree and selects the search
        /// tab.
        /// </summary>
        private void ShowSearchPane()
        {
            this.smartExplorerTaskPaneMain.Visible = true;
            this.smartTreeViewMain.Visible = false;
            this.smartTabStripNavBar.SelectedItem = this.tabSearch;
        }

        /// <summary>
        /// The setter repaints even when the same value is assigned again, so reassigning the
        /// current type is a way to refresh item visibility after the active container's state has
        /// changed.
        /// </summary>
        internal MergeMenuDataType MergeMenuType
        {
            get
            {
                return _mergeMenuType;
            }
            set
            {
                _mergeMenuType = value;
                PaintMergedMenus();
            }
        }

        internal void PaintMergedMenus()
        {
            // At most one of the Voice and Report top menus is visible at a time; None and any
            // unlisted value hide both, and their child items are then left as they were.
            switch (_mergeMenuType)
            {
                case MergeMenuDataType.Voice:
                    ShowHideMainMenuItem(this.mainMnItmVoice, true);
                    ShowHideMainMenuItem(this.mainMnItmReport, false);
                    DisableEnableVoiceMenuItems();
                    break;
                case MergeMenuDataType.Report:
                    ShowHideMainMenuItem(this.mainMnItmVoice, false);
                    ShowHideMainMenuItem(this.mainMnItmReport, true);
                    DisableEnableReportMenuItems();
                    break;
                case MergeMenuDataType.None:
                    ShowHideMainMenuItem(this.mainMnItmVoice, false);
                    ShowHideMainMenuItem(this.mainMnItmReport, false);
                    break;
                default:
                    ShowHideMainMenuItem(this.mainMnItmVoice, false);
                    ShowHideMainMenuItem(this.mainMnItmReport, false);
                    break;
            }
        }

        /// <summary>
        /// Enabled and Visible are tied together, so a hidden menu item can never be triggered
        /// through an access key or shortcut.
        /// </summary>
        private void ShowHideMainMenuItem(MainMenuItem mmi, bool enabled)
        {
            mmi.Enabled = enabled;
            mmi.Visible = enabled;
        }

        private void ShowHideMenuItem(Xceed.SmartUI.Controls.MenuBar.MenuItem mi, bool enabled)
        {
            mi.Enabled = enabled;
            mi.Visible = enabled;
        }

        /// <summary>
        /// Hides every voice item and all three voice separators, so the menu is empty unless
        /// DisableEnableVoiceMenuItems finds a voice container and shows items again.
        /// </summary>
        private void ClearVoiceMenuItems()
        {
            ShowHideMenuItem(this.mainMnItmVoiceSelect, false);
            ShowHideMenuItem(this.mainMnItmVoiceSelectAndCreate, false);
            ShowHideMenuItem(this.mainMnItmVoiceSuspend, false);
            ShowHideMenuItem(this.mainMnItmVoiceComplete, false);
            ShowHideMenuItem(this.mainMnItmVoiceIncomplete, false);
            ShowHideMenuItem(this.mainMnItmVoiceEdit, false);
            ShowHideMenuItem(this.mainMnItmVoicePlay, false);
            ShowHideMenuItem(this.mainMnItmVoiceReturnPool, false);
            ShowHideMenuItem(this.mainMnItmVoiceReturnTelsarix, false);
            ShowHideMenuItem(this.mainMnItmVoiceCompleteAndSubmit, false);
            ShowHideMenuItem(this.mainMnItmVoiceSendAndSubmitReportToQA, false);
            ShowHideMenuItem(this.mainMnItmVoiceSendToQA, false);
            ShowHideMenuItem(this.mainMnItmVoiceDetails, false);
            ShowHideMenuItem(this.mainMnItmVoiceNotes, false);
            ShowHideMenuItem(this.mainMnItmVoiceRefresh, false);
            this.separatorMenuItemVoiceSimpleActions.Visible = false;
            this.separatorMenuItemVoiceVoicePlay.Visible = false;
            this.separatorMenuItemVoiceReturns.Visible = false;
        }

        /// <summary>
        /// Covers only part of the report menu; the Preview, QA, send, mark and submit-and-voice
        /// items are not reset here and are set directly by DisableEnableReportMenuItems.
        /// </summary>
        private void ClearReportMenuItems()
        {
            ShowHideMenuItem(this.menuItemReportEditProperties, false);
            ShowHideMenuItem(this.menuItemReportEditText, false);
            ShowHideMenuItem(this.mainMnItmReportSubmit, false);
            ShowHideMenuItem(this.mainMnItmReportSubmitIncomplete, false);
            ShowHideMenuItem(this.menuItemReportDetails, false);
            ShowHideMenuItem(this.menuItemReportDeleteLocal, false);
            ShowHideMenuItem(this.menuItemReportDeleteRemote, false);
            ShowHideMenuItem(this.mainMnItmReportSubmitMT, false);
            ShowHideMenuItem(this.menuItemReportGetVoice, false);
            ShowHideMenuItem(this.menuItemReportHideVoice, false);
            ShowHideMenuItem(this.menuItemReportShowVoice, false);
            ShowHideMenuItem(this.menuItemReportDetails, false);
            this.separatorMenuItemReportActions.Visible = false;
            this.separatorMenuReportEdits.Visible = false;
        }

        /// <summary>
        /// Clears the voice menu first, so that when the active control is not a voice container
        /// every item and separator stays hidden. Otherwise the container refreshes its own context
        /// menu, and each main-menu item then copies the matching Is...Visible answer.
        /// </summary>
        private void DisableEnableVoiceMenuItems()
        {
            ClearVoiceMenuItems();


            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.EnableDisableContextMenuItems();
                ShowHideMenuItem(this.mainMnItmVoiceSelect, vsgd.IsSelectMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceSelectAndCreate, vsgd.IsSelectAndCreateMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceSuspend, vsgd.IsSuspendMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceComplete, vsgd.IsCompleteMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceCompleteAndSubmit, vsgd.IsCompleteAndSubmitMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceIncomplete, vsgd.IsMarkIncompleteMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceEdit, vsgd.IsEditMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoicePlay, vsgd.IsPlayMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceReturnPool, vsgd.IsReturnToPoolMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceReturnTelsarix, vsgd.IsReturnToTelsarixMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceSendToQA, vsgd.IsSendVoiceQAMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceSendAndSubmitReportToQA, vsgd.IsSendVoiceAndSubmitReportToQAMenuVisible());
                ShowHideMenuItem(this.mainMnItmVoiceRefresh, vsgd.IsRefreshMenuVisible());
                // Details and Notes are shown whenever a voice container is active, without asking
                // it.
                ShowHideMenuItem(this.mainMnItmVoiceDetails, true);
                ShowHideMenuItem(this.mainMnItmVoiceNotes, true);
            }
            // Separators are worked out after the items, from their Visible flags, so each appears
            // only when its group has a visible item. For example, if only Play is visible, only
            // the play separator shows. The simple-actions group checks Select, Suspend, Complete,
            // Incomplete, Edit and Send to QA.
            this.separatorMenuItemVoiceSimpleActions.Visible = (this.mainMnItmVoiceSelect.Visible || this.mainMnItmVoiceSuspend.Visible || this.mainMnItmVoiceComplete.Visible || this.mainMnItmVoiceIncomplete.Visible || this.mainMnItmVoiceEdit.Visible) || (this.mainMnItmVoiceSendToQA.Visible);
            this.separatorMenuItemVoiceVoicePlay.Visible = (this.mainMnItmVoicePlay.Visible);
            this.separatorMenuItemVoiceReturns.Visible = (this.mainMnItmVoiceReturnPool.Visible || this.mainMnItmVoiceReturnTelsarix.Visible);
        }

        /// <summary>
        /// Unlike the voice version, the reset happens only inside the container branch, so when
        /// the active control is not a report container the report items keep whatever visibility
        /// they had before.
        /// </summary>
        private void DisableEnableReportMenuItems()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
            if (rsgd != null)
            {
                // The container refreshes its own context menu before ClearReportMenuItems and the
                // Is...Visible queries run.
                rsgd.EnableDisableContextMenuItems();
                ClearReportMenuItems();
                ShowHideMenuItem(this.menuItemReportEditProperties, rsgd.IsEditPropertiesMenuVisible());
                ShowHideMenuItem(this.menuItemReportEditText, rsgd.IsEditTextMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSubmit, rsgd.IsSubmitMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSubmitIncomplete, rsgd.IsSubmitIncompleteMenuVisible());
                ShowHideMenuItem(this.menuItemReportDeleteLocal, rsgd.IsDeleteLocalVisible());
                ShowHideMenuItem(this.menuItemReportDeleteRemote, rsgd.IsDeleteRemoteVisible());
                ShowHideMenuItem(this.menuItemReportPreview, rsgd.IsPreviewReportsVisible());
                ShowHideMenuItem(this.mainMnItmReportSubmitMT, rsgd.IsSubmitMTMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSubmitQA, rsgd.IsSubmitQAMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSelectForQA, rsgd.IsSelectQAMenuVisible());
                ShowHideMenuItem(this.menuItemReportEditPropertiesQA, rsgd.IsEditPropertiesQAMenuVisible());
                ShowHideMenuItem(this.menuItemReportEditTextQA, rsgd.IsEditTextQAMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSendToMT, rsgd.IsSendMTMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSendToQAUser, rsgd.IsSendQAUserMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportMarkComplete, rsgd.IsMarkCompleteMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportMarkIncomplete, rsgd.IsMarkInCompleteMenuVisible());
                ShowHideMenuItem(this.menuItemReportGetVoice, rsgd.IsGetVoiceMenuVisible());
                ShowHideMenuItem(this.menuItemReportShowVoice, rsgd.IsShowVoiceMenuVisible());
                ShowHideMenuItem(this.menuItemReportHideVoice, rsgd.IsHideVoiceMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSubmitAndCompleteVoice, rsgd.IsSubmitAndCompleteVoiceMenuVisible());
                ShowHideMenuItem(this.mainMnItmReportSubmitAndReserveVoiceToMT, rsgd.IsSubmitAndReserveVoiceToMTMenuVisible());
                ShowHideMenuItem(this.menuItemReportDetails, rsgd.IsReportDetailsMenuVisible());
                // The edits separator follows Edit Properties and Edit Text. The actions separator
                // shows if any delete, submit, select-for-QA or QA edit item is visible. For
                // example, if only Delete Local is visible, just the actions separator appears.
                this.separatorMenuReportEdits.Visible = this.menuItemReportEditProperties.Visible || this.menuItemReportEditText.Visible;
                this.separatorMenuItemReportActions.Visible = (this.menuItemReportDeleteLocal.Visible || this.menuItemReportDeleteRemote.Visible ||
                    this.mainMnItmReportSubmit.Visible || this.mainMnItmReportSubmitIncomplete.Visible ||
                    this.mainMnItmReportSelectForQA.Visible || this.menuItemReportEditPropertiesQA.Visible) ||
                    (this.menuItemReportEditTextQA.Visible);
            }
        }

        private void mainMnItmVoiceEdit_Click(object sender, SmartItemClickEventArgs e)
        {
            EditVoice();
        }

        /// <summary>
        /// Voice commands here share one pattern: take the control active in the tree and call the
        /// command only if it is an IVoiceContainer. Otherwise nothing happens and no message is
        /// shown.
        /// </summary>
        private void EditVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.Edit();
            }
        }

        private void mainMnItmVoiceDetails_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowVoiceDetails();
        }

        private void mainMnItmVoiceNotes_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowVoiceNotes();
        }

        private void ShowVoiceDetails()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.ShowVoiceDetails();
            }
        }

        private void ShowVoiceNotes()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.ShowVoiceNotes();
            }
        }

        /// <summary>
        /// Selecting a voice maps to the container's PutInProgress.
        /// </summary>
        private void SelectSuperVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.PutInProgress();
            }
        }

        /// <summary>
        /// Combines selection with report creation through the container's
        /// PutInProgressAndCreateReport.
        /// </summary>
        private void SelectSuperVoiceAndCreateReport()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.PutInProgressAndCreateReport();
            }
        }

        private void mainMnItmVoiceSelect_Click(object sender, SmartItemClickEventArgs e)
        {
            SelectSuperVoice();
        }

        private void mainMnItmVoiceSelectAndCreate_Click(object sender, SmartItemClickEventArgs e)
        {
            SelectSuperVoiceAndCreateReport();
        }

        private void SuspendSuperVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.Suspend();
            }
        }

        private void mainMnItmVoiceSuspend_Click(object sender, SmartItemClickEventArgs e)
        {
            SuspendSuperVoice();
        }

        private void CompleteSuperVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.Complete();
            }
        }

        private void CompleteAndSubmit()
        {
            // Two log entries show how far the request got: the first for every click, the second
            // only when the active control is a voice container, so a missing second entry means
            // the command was ignored.
            SharedCode.Log.logEvent("UI:: User opted to Complete and Submit.");
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                SharedCode.Log.logEvent("UI:: Complete and Submit: grid control is voice container.");
                vsgd.CompleteAndSubmitReports();
            }
        }

        /// <summary>
        /// Follows the same two-step logging as CompleteAndSubmit before calling the container's
        /// SendVoiceAndSubmitReportToQA.
        /// </summary>
        private void SendVoiceAndSubmitToQA()
        {
            SharedCode.Log.logEvent("UI:: User opted to Send voice and Submit report to QA.");
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                SharedCode.Log.logEvent("UI:: Send voice and Submit report to QA: grid control is voice container.");
                vsgd.SendVoiceAndSubmitReportToQA();
            }
        }

        private void mainMnItmVoiceComplete_Click(object sender, SmartItemClickEventArgs e)
        {
            CompleteSuperVoice();
        }
        private void mainMnItmVoiceCompleteAndSubmit_Click(object sender, SmartItemClickEventArgs e)
        {
            CompleteAndSubmit();
        }
        /// <summary>
        /// Marking a voice incomplete calls ShowMarkIncomplete on the container, not a direct state
        /// change.
        /// </summary>
        private void IncompleteSuperVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.ShowMarkIncomplete();
            }
        }

        private void mainMnItmVoiceIncomplete_Click(object sender, SmartItemClickEventArgs e)
        {
            IncompleteSuperVoice();
        }

        private void PlaySuperVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.Play();
            }
        }

        private void mainMnItmVoicePlay_Click(object sender, SmartItemClickEventArgs e)
        {
            PlaySuperVoice();
        }

        /// <summary>
        /// Returning to the pool and returning to Telsarix are separate container calls, each with
        /// its own menu item and its own visibility query.
        /// </summary>
        private void ReturnSuperVoiceToPool()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.ReturnToPool();
            }
        }

        private void mainMnItmVoiceReturnPool_Click(object sender, SmartItemClickEventArgs e)
        {
            ReturnSuperVoiceToPool();
        }

        private void ReturnSuperVoiceToTelsarix()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.ReturnToTelsarix();
            }
        }

        private void mainMnItmVoiceReturnTelsarix_Click(object sender, SmartItemClickEventArgs e)
        {
            ReturnSuperVoiceToTelsarix();
        }

        private void menuItmExit_Click(object sender, SmartItemClickEventArgs e)
        {
            // Close runs the form's normal closing sequence rather than ending the process
            // directly.
            this.Close();
        }

        private void menuItmUtilPopulateTreeWithFakeData_Click(object sender, SmartItemClickEventArgs e)
        {
            // Fills the tree through PopulateTree from the Utilities menu.
            PopulateTree();
        }

        private void menuItmTree_Click(object sender, SmartItemClickEventArgs e)
        {
            SelectTree();
        }

        /// <summary>
        /// The browse pane is made visible first because Control.Select only moves focus to a
        /// visible control; with the search pane showing, the tree would not take focus.
        /// </summary>
        private void SelectTree()
        {
            ShowBrowsePane();
            this.smartTreeViewMain.Select();
        }

        private void menuItmUtilRemoveNode_Click(object sender, SmartItemClickEventArgs e)
        {
            // The selected node and its parent are both read here and passed together to
            // RemoveDynamicNode.
            Node node = (Node)this.smartTreeViewMain.SelectedItem;
            Node parent = (Node)node.ParentItem;
            RemoveDynamicNode(node, parent);
        }

        private void checkMenuItemShowGridStats_Click(object sender, SmartItemClickEventArgs e)
        {
            // One check item drives both statistics preferences, so after a click they always hold
            // the same value.
            Preferences.ShowStatisticsForDictManagement = this.checkMenuItemShowGridStats.Checked;
            Preferences.ShowStatisticsForTranscription = this.checkMenuItemShowGridStats.Checked;
        }
        /// <summary>
        /// The item shows as checked if either preference is on. When they differ, it shows as
        /// checked, and the next click writes the item's Checked state to both, bringing them back
        /// in line.
        /// </summary>
        private void mainMnItmView_OpeningDropDown(object sender, System.EventArgs e)
        {
            if (Preferences.ShowStatisticsForDictManagement || Preferences.ShowStatisticsForTranscription)
                this.checkMenuItemShowGridStats.Checked = true;
            else
                this.checkMenuItemShowGridStats.Checked = false;
        }

        private void mnItemFileNewReport_Click(object sender, SmartItemClickEventArgs e)
        {
            // Same action as the toolbar's New button.
            ShowCreateReportForm();
        }

        /// <summary>
        /// Report commands, unlike voice commands, catch every exception and show it in the same
        /// error dialog used by Application_ThreadException, so a failure is reported here and
        /// never reaches the thread-exception handler. A non-report active control is ignored
        /// silently.
        /// </summary>
        private void mainMnItmReportSubmit_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control gridControl = this.ActiveUserControlFromTree;
                SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
                if (rsgd != null)
                {
                    rsgd.Submit();
                }
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                     Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                    , this);
            }
        }

        private void menuItemReportDetails_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Same guarded pattern as Submit, calling ShowReportDetails on the active report
                // container.
                Control gridControl = this.ActiveUserControlFromTree;
                SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
                if (rsgd != null)
                {
                    rsgd.ShowReportDetails();
                }
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                     Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                    , this);
            }
        }

        private void menuItemReportPreview_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Preview is shown or hidden by IsPreviewReportsVisible in
                // DisableEnableReportMenuItems but not reset by ClearReportMenuItems.
                Control gridControl = this.ActiveUserControlFromTree;
                SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
                if (rsgd != null)
                {
                    rsgd.PreviewReports();
                }
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                     Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                    , this);
            }
        }

        private void menuItemReportEditProperties_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Edits the selected report's properties through the active report container;
                // errors are shown in the shared dialog.
                Control gridControl = this.ActiveUserControlFromTree;
                SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
                if (rsgd != null)
                {
                    rsgd.EditProperties();
                }
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                     Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                    , this);
            }
        }

        private void menuItemReportEditText_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // Opens the report text for editing through the container; any exception is
                // reported through DisplayError and does not close the form.
                Control gridControl = this.ActiveUserControlFromTree;
                SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
                if (rsgd != null)
                {
                    rsgd.EditText();
                }
            }
            catch (Exception ex)
            {
                IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(
                     Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                    , this);
            }
        }

        #endregion
    }
}
