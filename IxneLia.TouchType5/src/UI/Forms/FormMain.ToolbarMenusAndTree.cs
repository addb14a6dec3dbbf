/*
 * Drives the main form's navigation tree, toolbar and merged Voice and Report menus. A left click
 * or Enter opens a tree node at once. Other selection changes arm a 700 ms timer, and when it
 * elapses the selected node is opened; ignoreSICEvent lets code select a node without arming it.
 * Dynamic child nodes are kept both in the tree and in nodesHashtable under "parentKey+childPart"
 * keys, and the Populate methods add them. Menu visibility and menu actions both go through the
 * control returned by ActiveUserControlFromTree, cast to IVoiceContainer or IReportContainer, and
 * nothing happens when the cast fails.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Voices;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;
using Preferences = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences;

namespace IxneLia.TouchType5.UI.Forms
{
    /// <summary>
    /// The members of FormMain that its other pieces call: properties, toolbar, menus, the tree
    /// and its nodes, written after their TouchType3 counterparts.
    /// </summary>
    public partial class FormMain : Form, IUpdateAgentInvoker
    {
        #region Private Methods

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
                return this.springPanelStatus.Text;
            }
            set
            {
                this.springPanelStatus.Text = value;
            }
        }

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

        internal bool UIEnabled
        {
            set
            {
                // Write-only: the value goes straight to DisableEnableUI, and there is no getter
                // to read the state back.
                DisableEnableUI(value);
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

        internal bool TabbedMDIOn
        {
            get
            {
                return tabWindowsOn;
            }
            set
            {
                // Only a change of value attaches or detaches the tabbed MDI manager, so setting
                // the same value twice does nothing.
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
            // Each tab control the tabbed MDI manager adds gets Verdana 8 for both normal and
            // active tabs.
            args.TabControl.Font = new Font("Verdana", 8);
            args.TabControl.ActiveTabFont = new Font("Verdana", 8);
        }
        #endregion

        #region UI Methods
        private void InitToolbar()
        {
            // Back and forward start disabled; New and Download follow whether the report and
            // download managers are enabled.
            toolBack.Enabled = false;
            toolFwd.Enabled = false;
            toolNew.Enabled = IxneLia.SharedCodeCS.Entity.Managers.ReportManagerEnabled;
            toolDownload.Enabled = IxneLia.SharedCodeCS.Entity.Managers.DownloadManagerEnabled;
        }
        #endregion

        #region Events
        private void toolNew_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowCreateReportForm();
        }

        /// <summary>
        /// When the back stack's top equals the selection, that node is the one being left, so it
        /// moves to the forward stack. The new top is then peeked, not popped, and is also pushed
        /// onto the forward stack before being selected. Example: back holds A under B with B
        /// selected; B goes to forward, A is pushed on top of it and selected, leaving forward as A
        /// over B.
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
                // Pushing the target lets toolFwd_Click find its own selection on top of the
                // forward stack and pop past it.
                forwardNavigation.Push(item);
                // Visible is the node's own flag and IsVisible is whether it is currently shown;
                // EnsureVisible is only needed when the second is false.
                if (item.IsVisible == false)
                {
                    item.EnsureVisible();
                }
                smartTreeViewMain.SelectedItem = item;
            }
        }

        /// <summary>
        /// Pops the forward top. If it is the current selection, the next entry is popped and
        /// selected; otherwise one more entry is discarded and nothing is selected. Continuing the
        /// toolBack example, forward holds A over B with A selected: A is popped, then B is popped
        /// and selected, leaving forward empty. An empty forward stack does nothing.
        /// </summary>
        private void toolFwd_Click(object sender, SmartItemClickEventArgs e)
        {

            // is the current item on the top of the stack
            Node item1 = (Node)smartTreeViewMain.SelectedItem;
            Node item2 = null;
            if (forwardNavigation.Count > 0)
            {
                item2 = (Node)forwardNavigation.Pop();
                if (item1 != item2)
                {
                    if (forwardNavigation.Count > 0)
                    {
                        forwardNavigation.Pop();
                    }
                }
                else
                {
                    Node item = forwardNavigation.Count > 0 ? (Node)forwardNavigation.Pop() : null;
                    if (item != null && item.Visible)
                    {
                        item.EnsureVisible();
                        smartTreeViewMain.SelectedItem = item;
                    }
                }
            }
        }

        private void toolDownload_Click(object sender, SmartItemClickEventArgs e)
        {
            Log.logEvent(this.ToString() + " Download Button Clicked");
            this.BeginDownload();
        }

        private void toolStartMeUp_Click(object sender, SmartItemClickEventArgs e)
        {
            StartTouchType();
        }

        /// <summary>
        /// Runs from the start tool. It subscribes this form to unhandled UI-thread exceptions and
        /// to download, voice, report and local-report change events, re-enables New and Download
        /// from the managers, shows the tree and starts a download. Handlers are added with +=, so
        /// each further call adds another subscription.
        /// </summary>
        private void StartTouchType()
        {
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(this.Application_ThreadException);
            IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.DownloadStart += new IxneLia.SharedCodeCS.Entity.Downloads.AutoDownloader.DownloadStartEventHandler(DownloadManager_ScheduledDownloadStarted);
            IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.ActionCompleted += new IxneLia.SharedCodeCS.Entity.Voices.VoiceManager.ActionCompletedEventHandler(VoiceManager_ActionCompleted);
            IxneLia.SharedCodeCS.Entity.Managers.ReportManager.ActionCompleted += new IxneLia.SharedCodeCS.Entity.Reports.ReportManager.ActionCompletedEventHandler(ReportManager_ActionCompleted);
            IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports.RowDeleted += new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(LocalReports_RowDeleted);
            IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports.RowInserted += new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(LocalReports_RowInserted);

            this.toolNew.Enabled = IxneLia.SharedCodeCS.Entity.Managers.ReportManagerEnabled;
            this.toolDownload.Enabled = IxneLia.SharedCodeCS.Entity.Managers.DownloadManagerEnabled;

            this.smartTreeViewMain.Visible = true;
            this.BeginDownload();
        }

        public void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            // Unhandled UI-thread exceptions are shown in the shared error dialog, titled with the
            // product name and version.
            IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(
                 Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                , this);
        }

        private void tabBrowse_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowBrowsePane();
        }

        private void ShowBrowsePane()
        {
            // Browse and Search are exclusive: one pane is shown and the other hidden, and the tab
            // strip selection is set to match so the tab and the pane agree.
            this.smartExplorerTaskPaneMain.Visible = false;
            this.smartTreeViewMain.Visible = true;
            this.smartTabStripNavBar.SelectedItem = this.tabBrowse;
        }

        private void tabSearch_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowSearchPane();
        }

        private void ShowSearchPane()
        {
            this.smartExplorerTaskPaneMain.Visible = true;
            this.smartTreeViewMain.Visible = false;
            this.smartTabStripNavBar.SelectedItem = this.tabSearch;
        }

        internal MergeMenuDataType MergeMenuType
        {
            get
            {
                return _mergeMenuType;
            }
            set
            {
                // The setter repaints even when the value is unchanged, so assigning the current
                // type still re-evaluates the menu items.
                _mergeMenuType = value;
                PaintMergedMenus();
            }
        }

        internal void PaintMergedMenus()
        {
            // Voice and Report each show their own top menu, hide the other and recompute item
            // visibility from the active control; None and any other value hide both.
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

        private void ShowHideMainMenuItem(MainMenuItem mmi, bool enabled)
        {
            // Enabled and Visible are always set together, so a hidden menu item is also disabled.
            mmi.Enabled = enabled;
            mmi.Visible = enabled;
        }

        private void ShowHideMenuItem(Xceed.SmartUI.Controls.MenuBar.MenuItem mi, bool enabled)
        {
            mi.Enabled = enabled;
            mi.Visible = enabled;
        }

        /// <summary>
        /// Hides every voice item and separator so DisableEnableVoiceMenuItems starts from a blank
        /// menu.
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
        /// Hides the report items and separators listed here before DisableEnableReportMenuItems
        /// reapplies them.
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

        private void DisableEnableVoiceMenuItems()
        {
            // Clearing first means the whole Voice menu stays hidden when the active control is
            // not an IVoiceContainer.
            ClearVoiceMenuItems();


            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                // The container first refreshes its own context-menu state. Each Is...MenuVisible
                // answer then decides one main menu item, and Details and Notes are shown for any
                // voice container.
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
                ShowHideMenuItem(this.mainMnItmVoiceDetails, true);
                ShowHideMenuItem(this.mainMnItmVoiceNotes, true);
            }
            // A separator shows only when at least one item of its group is visible; if Play is
            // the only visible item, only the play separator appears.
            this.separatorMenuItemVoiceSimpleActions.Visible = (this.mainMnItmVoiceSelect.Visible || this.mainMnItmVoiceSuspend.Visible || this.mainMnItmVoiceComplete.Visible || this.mainMnItmVoiceIncomplete.Visible || this.mainMnItmVoiceEdit.Visible) || (this.mainMnItmVoiceSendToQA.Visible);
            this.separatorMenuItemVoiceVoicePlay.Visible = (this.mainMnItmVoicePlay.Visible);
            this.separatorMenuItemVoiceReturns.Visible = (this.mainMnItmVoiceReturnPool.Visible || this.mainMnItmVoiceReturnTelsarix.Visible);
        }

        private void DisableEnableReportMenuItems()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IReportContainer rsgd = gridControl as SharedCodeUI.IReportContainer;
            // Unlike the voice menu, clearing happens only inside this check, so a control that is
            // not an IReportContainer leaves the report items as they were last set.
            if (rsgd != null)
            {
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
                this.separatorMenuReportEdits.Visible = this.menuItemReportEditProperties.Visible || this.menuItemReportEditText.Visible;
                // The actions separator appears when any delete, submit, select-for-QA or QA edit
                // item is visible.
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
        /// Like the other voice actions below, this acts on the control returned by
        /// ActiveUserControlFromTree and does nothing unless that control is an IVoiceContainer.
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

        private void SelectSuperVoice()
        {
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                vsgd.PutInProgress();
            }
        }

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

        /// <summary>
        /// Two log entries are written, so the log shows both that the action was chosen and
        /// whether the active control was a voice container.
        /// </summary>
        private void CompleteAndSubmit()
        {
            Log.logEvent("UI:: User opted to Complete and Submit.");
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                Log.logEvent("UI:: Complete and Submit: grid control is voice container.");
                vsgd.CompleteAndSubmitReports();
            }
        }

        private void SendVoiceAndSubmitToQA()
        {
            Log.logEvent("UI:: User opted to Send voice and Submit report to QA.");
            Control gridControl = this.ActiveUserControlFromTree;
            SharedCodeUI.IVoiceContainer vsgd = gridControl as SharedCodeUI.IVoiceContainer;
            if (vsgd != null)
            {
                Log.logEvent("UI:: Send voice and Submit report to QA: grid control is voice container.");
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
            this.Close();
        }

        private void menuItmUtilPopulateTreeWithFakeData_Click(object sender, SmartItemClickEventArgs e)
        {
            PopulateTree();
        }

        private void menuItmTree_Click(object sender, SmartItemClickEventArgs e)
        {
            SelectTree();
        }

        private void SelectTree()
        {
            // The browse pane is shown first so that the tree is visible when it is selected.
            ShowBrowsePane();
            this.smartTreeViewMain.Select();
        }

        /// <summary>
        /// Removes the selected node from its parent and from nodesHashtable together, so FindNode
        /// no longer returns it.
        /// </summary>
        private void menuItmUtilRemoveNode_Click(object sender, SmartItemClickEventArgs e)
        {
            Node node = (Node)this.smartTreeViewMain.SelectedItem;
            Node parent = (Node)node.ParentItem;
            RemoveDynamicNode(node, parent);
        }

        private void checkMenuItemShowGridStats_Click(object sender, SmartItemClickEventArgs e)
        {
            // The single checkbox sets both statistics preferences together.
            Preferences.ShowStatisticsForDictManagement = this.checkMenuItemShowGridStats.Checked;
            Preferences.ShowStatisticsForTranscription = this.checkMenuItemShowGridStats.Checked;
        }
        private void mainMnItmView_OpeningDropDown(object sender, System.EventArgs e)
        {
            // The box shows checked when either preference is on, so the next click sets both
            // preferences to the same value.
            if (Preferences.ShowStatisticsForDictManagement || Preferences.ShowStatisticsForTranscription)
                this.checkMenuItemShowGridStats.Checked = true;
            else
                this.checkMenuItemShowGridStats.Checked = false;
        }

        private void mnItemFileNewReport_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowCreateReportForm();
        }

        private void mainMnItmReportSubmit_Click(object sender, SmartItemClickEventArgs e)
        {
            // Errors from submitting are caught here and shown in the shared error dialog, so they
            // do not reach the thread exception handler.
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
                IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(
                     Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex
                    , this);
            }
        }





        #endregion

		private void OpenDymanicDictatingManagementNode(FormMDIDocument mdiForm, UsrCtrlDictManagementVoices gridControl, VoiceView view)
		{
			// The view is registered against the voice manager's all-voices view before the grid
			// is bound to it. The grid gets its view and statistics before AddControl, which
			// refreshes menus and focus from the hosted control.
			Managers.VoiceManager.DynamicViews.RegisterDynamicView(view, (VoiceView)Managers.VoiceManager.AllView);
			gridControl.VoiceView = view;
			gridControl.PopulateStatistics();
			mdiForm.AddControl(gridControl);
		}
		private void OpenDictatingManagementStatusNode(FormMDIDocument mdiForm, UsrCtrlDictManagementVoicesForStatus gridControl, VoiceView view)
		{
			// Same order as the dynamic variant, for the status grid type.
			Managers.VoiceManager.DynamicViews.RegisterDynamicView(view, (VoiceView)Managers.VoiceManager.AllView);
			gridControl.VoiceView = view;
			gridControl.PopulateStatistics();
			mdiForm.AddControl(gridControl);
		}








		#region Binding methods related to smartTreeViewMain control

		private void smartTreeViewMain_SelectedItemChanged(object sender, EventArgs e)
		{
			Xceed.SmartUI.Controls.TreeView.Node selectedNode = (Xceed.SmartUI.Controls.TreeView.Node)smartTreeViewMain.SelectedItem;


			// Determine if this selectItem event has been raised programmatically, as opposed to by a user actually selecting a node
			if (this.ignoreSICEvent)
			{
				// The flag swallows exactly one change event, the one raised by SelectTreeNode's
				// programmatic selection, and then clears itself.
				this.ignoreSICEvent = false;
			}
			else
			{
				// load report list with delay logic to allow user to quickly click thru voice list without being slowed by reports readd for
				//   voices being focused on.
				timerDelayedTreeNav.Enabled = true;
				// Each user selection change arms the 700 ms delay, and
				// timerDelayedTreeNav_Elapsed opens the selected node when it runs out. A
				// mouse-down on a node or the Enter key stops it.
				timerDelayedTreeNav.Interval = 700;
				timerDelayedTreeNav.Start();
			}
		}
		/// <summary>
		/// Walks from the node up to the node keyed "root", which is itself excluded, pushing each
		/// text on the way; popping then gives root-to-leaf order. Every node passed in must have
		/// that root as an ancestor, because the loop stops only there.
		/// </summary>
		private string GetNodePath(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			string path="";

			//push each path element onto a stack, keeping count of elements for a stop condition
			Stack stack = new Stack();
			int stackCount = 0;
			while(node.Key!="root")
			{
				stack.Push(node.Text);
				stackCount++;
				node=(Xceed.SmartUI.Controls.TreeView.Node)node.ParentItem;
			}

			//pop off each stack element and compile a string, dropping any count attached in parens
			for (int i=0; i<stackCount; i++)
			{
				string nodeText = (string)stack.Pop();
				int index=nodeText.IndexOf(" (");
				// Count suffixes are dropped, so "Pool (12)", "By Account", "X" becomes "Pool \ By
				// Account \ X"; the separator goes between elements only.
				if (index>0) nodeText = nodeText.Substring(0,index);

				path+=nodeText;
				if (i<stackCount-1) path+=" \\ ";
			}
			return path;
		}

		private void smartTreeViewMain_ItemMouseDown(object sender, SmartItemMouseEventArgs e)
		{
			// A click opens the node directly, so any pending delayed open is cancelled first to
			// avoid opening it twice.
			this.timerDelayedTreeNav.Stop();
			this.timerDelayedTreeNav.Enabled = false;

			Xceed.SmartUI.Controls.TreeView.Node n = (Xceed.SmartUI.Controls.TreeView.Node)e.Item;
			switch(e.Button)
			{
				case MouseButtons.Left:
					// Left click expands and opens in place, right click opens in a new window,
					// and middle or other buttons do nothing.
					n.Expanded=true;  
					OpenNode(n);
					break;
				case MouseButtons.Right:
					OpenInNewWindow(n);
					break;
				case MouseButtons.Middle:
					break;
			}
		}


		//keypress event is only fired when 1) there is a keypress on the tree, or 2) there is a doubleclick on the tree,
		//no need to intercept doubleclickevent
		//keypress event fired only when key has corresponding character, for exampl, shift fails to fire because there is no visible
		//character that shift generates, instead use KeyDown event
		private void smartTreeViewMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is carriage return, the KeyChar of the Enter key.
			char KeyReturn = (char)13;
			char key = e.KeyChar;

			

			if (key == KeyReturn)
			{

				//do not want an delayed nav to occur when user has deliberatly hit <enter> key
				bool timerDelayedTreeNavEnabled = this.timerDelayedTreeNav.Enabled;
				// A running timer means the selected node has not been opened yet, so it is opened
				// now. Otherwise the node was already opened, and only its document is looked up.
				if (timerDelayedTreeNavEnabled)
				{
					this.timerDelayedTreeNav.Stop();
					this.timerDelayedTreeNav.Enabled = false;
				}

				FormMDIDocument mdiForm;
				Xceed.SmartUI.Controls.TreeView.Node selectedNode = (Xceed.SmartUI.Controls.TreeView.Node) this.smartTreeViewMain.SelectedItem;

				//refresh tree and doc form, but don't allow second enterkey hit to occur after first comes back
				//the (true) overload just satifies this condition
				if (timerDelayedTreeNavEnabled) mdiForm = this.OpenNode(selectedNode, true);
				else mdiForm = this.FindMDIDocForNode(selectedNode);

				// Without a document nothing is activated or focused.
				if (mdiForm!=null)
				{
					//form now decides automatically where to put focus, no need to force it to a particular location
					mdiForm.Activate();
					mdiForm.FocusWorkArea();
				}
			}
		}

		#endregion

		#region Binding methods related to navigation bar


		private void InitNavBar()
		{
			// The search pane fills the navigation area but starts hidden, so the tree is what
			// shows first.
			this.smartExplorerTaskPaneMain.Dock = DockStyle.Fill;

			this.smartExplorerTaskPaneMain.Visible=false;
			this.tabBrowse.Click+=new SmartItemClickEventHandler(tabBrowse_Click);
			this.tabSearch.Click+=new SmartItemClickEventHandler(tabSearch_Click);


		}
		#endregion

		#region generic helper methods


		internal Xceed.SmartUI.Controls.TreeView.Node FindNode(string key)
		{
			// Lookup is by the full compound key, the parent key plus "+" plus the child part, as
			// built by MakeCompoundNodeKey.
			Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)nodesHashtable[key];
			return node;
		}
		private void SelectTreeNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			// The flag is set before the checks, so it stays set until the next
			// SelectedItemChanged clears it, even when no selection happens here.
			this.ignoreSICEvent = true;
			//now we have to determine if the specified node is even visible, and not cloaked
			if (node!=null)
			{
				// The node stored under the same key in nodesHashtable is selected, not
				// necessarily the instance passed in, and only if its Visible flag is set.
				Xceed.SmartUI.Controls.TreeView.Node visNode = this.FindNode(node.Key);
				if (visNode!=null && visNode.Visible)
				{
					if (!visNode.IsVisible) //this is the key condition, need to forec check if visible since visible!=isvisible
						visNode.EnsureVisible();
					this.smartTreeViewMain.SelectedItem=visNode;
				}
			}
		}


		#endregion

		#region timerDelayedTreeNav
		private void timerDelayedTreeNav_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stopping and disabling the timer makes it fire once per arming rather than
			// repeatedly.
			this.timerDelayedTreeNav.Stop();	//shutting down this timer ensures that the "timer" nature of the timerClass
			//is lost.
			this.timerDelayedTreeNav.Enabled=false;

			// The true argument is the same one the Enter key path passes when it opens a node
			// whose delayed open was still pending.
			this.OpenNode((Xceed.SmartUI.Controls.TreeView.Node) this.smartTreeViewMain.SelectedItem, true);
		}

		#endregion

		#region node manipulation routines


		private bool AddDynamicNode(Xceed.SmartUI.Controls.TreeView.Node node, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			bool added=false;

			string key = node.Key;
			// A key already in nodesHashtable means the node exists, so repeated population adds
			// no duplicates.
			if (this.nodesHashtable.ContainsKey(key))
			{
				added=false;
				return added;
			}
			else
			{
				this.nodesHashtable.Add(key, node);

				//in general, since these are dynamic nodes, they get default image of their parents
				node.Image=parentNode.Image;

				// The table entry and the tree child are added together; RemoveDynamicNode undoes
				// both.
				parentNode.Items.Add(node);
			}
			return added;
		}
		private void RemoveDynamicNode(Xceed.SmartUI.Controls.TreeView.Node node, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			string key = node.Key;
			parentNode.Items.Remove(node);
			this.nodesHashtable.Remove(key);
		}
		private void ExpongeNode(KeyedList keys, Xceed.SmartUI.Controls.TreeView.Node parentNode)
		{
			// Iterating from the end keeps the indices of unvisited children valid while nodes are
			// removed. A child is removed when its key part after "+" is not in keys.
			for (int i=parentNode.Items.Count-1;i>=0;i--)
			{
				Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)parentNode.Items[i];
				if (!keys.Contains(this.GetNodeKey(node))) 
					this.RemoveDynamicNode(node, parentNode);
			}
		}
		private string MakeCompoundNodeKey(string parent, string child)
		{
			// Example: parent "poolAcct" and child "X" give "poolAcct+X". GetNodeKey splits at the
			// first '+', so the parent key must not contain '+' for the child part to come back
			// intact; the child part itself may contain one.
			return parent+"+"+child;
		}
		private string MakeCompoundNodeKeyForStatus(string parent, string child)
		{
			// With no '+' separator, GetNodeKey returns "" for these keys unless one of the parts
			// itself contains '+'.
			return parent+child;
		}
		private string GetNodeKey(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			char[] brk={'+'};
			string[] ret=node.Key.Split(brk,2);
			// Keys without '+', such as those of fixed grouping nodes, yield "".
			if (ret.Length>1) return ret[1];
			else return "";
		}
		#endregion

		#region PopulateTree


		private void PopulateTree()
		{
			// Called off the UI thread, the method re-enters itself on the UI thread through
			// Invoke, which waits for that call to finish before returning.
			if (this.InvokeRequired) //worker thread
			{
				PopulateTreeDel pdel = new FormMain.PopulateTreeDel(this.PopulateTree);
				this.Invoke(pdel);
			}

			else
			{

				// Layout and painting are suspended for the whole batch of node changes, then
				// resumed in reverse order before a single refresh.
				this.smartTreeViewMain.SuspendLayout();
				this.smartTreeViewMain.SuspendUpdate();


				this.PopulatePool();

				this.PopulateDictationManagement();

				this.PopulateQA();
				this.PopulateQAReports();

				this.PopulateRejected();

				this.PopulateQAPool();
				this.PopulateReviewerInbox();
				this.PopulateReviewerOutbox();

				this.PopulateQAManagement();
				

				this.PopulateUserManagement();


				this.smartTreeViewMain.ResumeUpdate();
				this.smartTreeViewMain.ResumeLayout();
				this.smartTreeViewMain.Refresh();

				// Counts are written after population; the " (n)" suffixes added here are what
				// GetNodePath and the document title setters strip.
				this.RefreshTreeCounts();
			}
		}
		/// <summary>
		/// Each root node's text becomes "Label (count)" from its view; for example, a pool view of
		/// 12 gives "Pool (12)".
		/// </summary>
		private void RefreshTreeCounts()
		{
			this.nodeSelected.Text="Selected ("+Managers.VoiceManager.SelectedView.Count+")";
			this.nodeReserved.Text="Reserved ("+Managers.VoiceManager.ReservedView.Count+")";
			this.nodePreferred.Text="Preferred ("+Managers.VoiceManager.PreferredView.Count+")";
			this.nodePoolRoot.Text="Pool ("+Managers.VoiceManager.PoolView.Count+")";

			this.nodeLocalReportsRoot.Text="Unsubmitted Reports ("+Managers.ReportManager.LocalReports.Count+")";
			this.nodeRejectedRoot.Text="Rejected Reports ("+Managers.ReportManager.RejectedReportsView.Count+")";

			this.nodeQARoot.Text="QA Voices ("+Managers.VoiceManager.QAView.Count+")";
			this.nodeQAPoolRoot.Text="QA Pool ("+Managers.ReportManager.QAPoolReportView.Count+")";
			this.nodeQAReviewerInboxRoot.Text="QA User Inbox ("+Managers.ReportManager.QAReviewerInBoxView.Count+")";
			this.nodeQAReviewerOutboxRoot.Text="QA User Outbox ("+Managers.ReportManager.QAReviewerOutBoxView.Count+")";
			this.nodeQAMyQASubmissionsRoot.Text="My QA Submissions ("+Managers.ReportManager.MyQASubmissionsView.Count+")";
			this.nodeQAMyReviewedReportsroot.Text="My Reviewed Reports ("+Managers.ReportManager.MyQAReviewedReportView.Count+")";
			this.nodeQAManagementRoot.Text="QA Management ("+Managers.ReportManager.QAManagementReportView.Count+")";
		}

		private void PopulatePool()
		{
			Xceed.SmartUI.Controls.TreeView.Node node;

			// Under the pool grouping nodes, a node is added for each account, keyed by its text,
			// and for each dictating physician, keyed by id; existing keys are skipped.
			foreach(SuperTransAccount acct in ((VoiceView)Managers.VoiceManager.PoolView).GetAccounts())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
				node.Key = MakeCompoundNodeKey(this.nodePoolByAccount.Key, acct.ToString());
				this.AddDynamicNode(node, this.nodePoolByAccount);
			}
			// After adding, children no longer in the current lists are removed, so the pool
			// subtree follows the pool view in both directions.
			this.ExpongeNode(((VoiceView)Managers.VoiceManager.PoolView).GetAccounts(), this.nodePoolByAccount);

			foreach(SuperPhysician physician in ((VoiceView)Managers.VoiceManager.PoolView).GetDictatingPhysicians())
			{
				node = new Xceed.SmartUI.Controls.TreeView.Node(physician.ToString());
				node.Key = MakeCompoundNodeKey(this.nodePoolByDictating.Key, physician.Physician.id);
				this.AddDynamicNode(node, this.nodePoolByDictating);
			}
			this.ExpongeNode(((VoiceView)Managers.VoiceManager.PoolView).GetDictatingPhysicians(), this.nodePoolByDictating);
		}
		private void HideNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			// HideNode and ShowNode set Visible on the node and on every descendant recursively.
			node.Visible=false;
			foreach (Xceed.SmartUI.Controls.TreeView.Node child in node.Items) HideNode(child);
		}
		private void ShowNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			node.Visible=true;
			foreach(Xceed.SmartUI.Controls.TreeView.Node child in node.Items) ShowNode(child);
		}

		private void PopulateDictationManagement()
		{

			KeyedList list = Managers.TransAccountManager.GetTransAccounts(RoleFilter.SpecificEditorTranscriptionist);
			// The whole dictation management branch is hidden when there is no
			// SpecificEditorTranscriptionist account, and shown otherwise.
			if (list.Count==0) 
			{
				this.HideNode(this.nodeDictMgmtRoot);
			}
			else
			{
				this.ShowNode(this.nodeDictMgmtRoot);
				Xceed.SmartUI.Controls.TreeView.Node node;

				// Account nodes come from all trans accounts, not only those in the dictation
				// management view. Physicians, transcriptionists and worktypes come from that view
				// and are keyed by id.
				foreach(SuperTransAccount acct in Managers.TransAccountManager.GetTransAccounts(RoleFilter.AnyTransAccount))
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByAccount.Key, acct.ToString());
					this.AddDynamicNode(node, this.nodeDictMgmtByAccount);
				}

				foreach(SuperPhysician physician in ((VoiceView)Managers.VoiceManager.DictationManagementView).GetDictatingPhysicians())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(physician.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByDictating.Key, physician.Physician.id);
					this.AddDynamicNode(node, this.nodeDictMgmtByDictating);
				}

				foreach(SuperTranscriptionist transcriptionist in ((VoiceView)Managers.VoiceManager.DictationManagementView).GetTranscriptionists())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByMTs.Key, transcriptionist.Transcriptionist.id);
					this.AddDynamicNode(node, this.nodeDictMgmtByMTs);
				}

				foreach(SuperVoiceWorktype worktype in ((VoiceView)Managers.VoiceManager.DictationManagementView).GetWorktypes())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(worktype.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeDictMgmtByWorktype.Key, worktype.VoiceWorktype.id);
					this.AddDynamicNode(node, this.nodeDictMgmtByWorktype);
				}
			}
		}



		private void PopulateQA()
		{
			KeyedList editors = Managers.TransAccountManager.GetTransAccounts(RoleFilter.SpecificEditorTranscriptionist);
			KeyedList simEditors = Managers.TransAccountManager.GetTransAccounts(RoleFilter.SpecificSimultaneousTranscriptionist);
			// The QA branch is hidden only when both the editor and the simultaneous
			// transcriptionist lists are empty.
			if (editors.Count==0 && simEditors.Count==0)
			{
				this.HideNode(this.nodeQARoot);
			}
			else
			{
				this.ShowNode(this.nodeQARoot);
				Xceed.SmartUI.Controls.TreeView.Node node;

				// QA children are grouped by account text and by transcriptionist id from the QA
				// view.
				foreach(SuperTransAccount acct in ((VoiceView)Managers.VoiceManager.QAView).GetAccounts())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(acct.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeQAByAccount.Key, acct.ToString());
					this.AddDynamicNode(node, this.nodeQAByAccount);
				}

				foreach(SuperTranscriptionist transcriptionist in ((VoiceView)Managers.VoiceManager.QAView).GetTranscriptionists())
				{
					node = new Xceed.SmartUI.Controls.TreeView.Node(transcriptionist.ToString());
					node.Key = MakeCompoundNodeKey(this.nodeQAByMT.Key, transcriptionist.Transcriptionist.id);
					this.AddDynamicNode(node, this.nodeQAByMT);
				}
			}
		}



		#endregion
	
    }
}
