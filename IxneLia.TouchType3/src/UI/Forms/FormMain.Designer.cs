using System;
using System.Resources;
using System.Data.Common;
using System.Drawing;

using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using IxneLia.SharedCodeCS;

namespace IxneLia.TouchType3.UI.Forms
{
	public partial class FormMain : System.Windows.Forms.Form, IxneLia.SharedCodeCS.Util.IUpdateAgentInvoker
	{
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(FormMain));
			this.smartStatusBarMain = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
			this.springPanelStatus = new Xceed.SmartUI.Controls.StatusBar.SpringPanel("Ready...");
			this.statusBarPanelUpdateAvailable = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.statusBarPanelDownloadIcon = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.statusBarPanelSelected = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.capsStatePanel1 = new Xceed.SmartUI.Controls.StatusBar.CapsStatePanel("CAPS");
			this.panelSecure = new Xceed.SmartUI.Controls.StatusBar.Panel();
			this.statusBarPanelStatus = new Xceed.SmartUI.Controls.StatusBar.Panel("Ready...");
			this.smartMenuBarMain = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.mainMmItmFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&File");
			this.mnItemFileNewReport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("New Report...");
			this.separatorMenuItem1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.mnItemDownloadLatestData = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Download Latest Data");
			this.separatorMenuItem5 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItmExit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("E&xit");
			this.mainMnItmView = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&View");
			this.menuItmTree = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Nav&igation Tree");
			this.checkMenuItemShowGridStats = new Xceed.SmartUI.Controls.MenuBar.CheckMenuItem("Show Voice Statistics");
			this.mainMnItmVoice = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("V&oice");
			this.mainMnItmVoiceSelect = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Se&lect");
			this.mainMnItmVoiceSelectAndCreate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Select and &Create Report");
			this.mainMnItmVoiceSuspend = new Xceed.SmartUI.Controls.MenuBar.MenuItem("S&uspend");
			this.mainMnItmVoiceIncomplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Mark &Incomplete...");
			this.mainMnItmVoiceSendToQA = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Send To QA");
			this.mainMnItmVoiceComplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Comple&te");
			this.mainMnItmVoiceCompleteAndSubmit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Complete and Submit &Reports");
			this.mainMnItmVoiceSendAndSubmitReportToQA = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Send to QA and Submit Reports to QA");
			this.mainMnItmVoiceEdit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Edit");
			this.separatorMenuItemVoiceSimpleActions = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.mainMnItmVoicePlay = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Play");
			this.separatorMenuItemVoiceVoicePlay = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.mainMnItmVoiceReturnPool = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Return To Pool");
			this.mainMnItmVoiceReturnTelsarix = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Return To IxneLia");
			this.separatorMenuItemVoiceReturns = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.mainMnItmVoiceNotes = new Xceed.SmartUI.Controls.MenuBar.MenuItem("View N&otes");
			this.mainMnItmVoiceDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Details");
			this.mainMnItmVoiceRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Refresh");
			this.mainMnItmReport = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&Report");
			this.menuItemReportEditProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Edit Properties ");
			this.menuItemReportEditText = new Xceed.SmartUI.Controls.MenuBar.MenuItem("E&dit Text");
			this.menuItemReportEditPropertiesQA = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Edit Properties (QA)");
			this.menuItemReportEditTextQA = new Xceed.SmartUI.Controls.MenuBar.MenuItem("E&dit Text (QA)");
			this.separatorMenuReportEdits = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.mainMnItmReportSubmit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Submit as Complete");
			this.mainMnItmReportSubmitAndCompleteVoice = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Submit as Complete and Complete Voice");
			this.mainMnItmReportSubmitIncomplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Submit as &Incomplete");
			this.mainMnItmReportSubmitQA = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Submit to &QA");
			this.mainMnItmReportSubmitMT = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Submit to &MT");
			this.mainMnItmReportSubmitAndReserveVoiceToMT = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Submit to MT and Reserve Voice");
			this.mainMnItmReportSelectForQA = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Select for QA");
			this.mainMnItmReportSendToMT = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Send To &MT...");
			this.mainMnItmReportSendToQAUser = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Send To QA &User...");
			this.mainMnItmReportMarkComplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Mark Complete");
			this.mainMnItmReportMarkIncomplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Mark &Incomplete");
			this.menuItemReportDeleteLocal = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Delete &Unsubmitted Report...");
			this.menuItemReportDeleteRemote = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Delete...");
			this.separatorMenuItemReportActions = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemReportPreview = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Preview");
			this.menuItemReportDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Details");
			this.menuItemReportGetVoice = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Get Voice");
			this.menuItemReportHideVoice = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Hide Voice");
			this.menuItemReportShowVoice = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Show Voice");
			this.mainMnItmTools = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("T&ools");
			this.menuItemTransAccPreferences = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Transcription Account Preferences");
			this.separatorMenuItem3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemFindPatients = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Patient Search");
			this.menuItemMergePatient = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Merge Patient...");
			this.separatorMenuItem6 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemShowReferringRequest = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Referring Request...");
			this.separatorMenuItem9 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemShowOptions = new Xceed.SmartUI.Controls.MenuBar.MenuItem("O&ptions");
			this.mainMnItmWindow = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&Window");
			this.popupMenuItemWorkspace = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("Workspace");
			this.menuItemWorkspaceSave = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Save Workspace As...");
			this.menuItemWorkspaceManager = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Delete a Workspace...");
			this.separatorMenuItem4 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemShowSelected = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Selected Voice Files");
			this.menuItemShowDictationManagement = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Dictation Management");
			this.menuItemShowUnsubmittedReports = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Unsubmitted Reports");
			this.menuItemShowPatientManagement = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Patient Management");
			this.separatorMenuItemQA = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemShowQaPool = new Xceed.SmartUI.Controls.MenuBar.MenuItem("QA Pool");
			this.menuItemShowReviewerInbox = new Xceed.SmartUI.Controls.MenuBar.MenuItem("QA User Inbox");
			this.separatorMenuItem2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemWelcomeScree = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Welcome Screen");
			this.separatorMenuItem8 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemAnnoucements = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Annoucements");
			this.mainMnItmUtil = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&Util");
            this.menuItmUtilPopulateTreeWithFakeData = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Populate Tree");
			this.menuItmUtilRemoveNode = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Remove Node");
			this.menuItmUtilCorruptDocs = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Corrupt Docs");
			this.menuItemTestCode = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Test Code");
            this.mnItemLoadTabs = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Load Tabs From Persistance");
			this.mainMnItmHelp = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&Help");
			this.menuItemCheckUpdates = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Check for Updates");
			this.separatorMenuItem7 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemChangePassword = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Change Password...");
			this.separatorMenuItem10 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemAbout = new Xceed.SmartUI.Controls.MenuBar.MenuItem("About TouchType 3...");
			this.smartToolBarMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolStartMeUp = new Xceed.SmartUI.Controls.ToolBar.Tool("Start Me Up!");
			this.separatorToolStartMeUp = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolBack = new Xceed.SmartUI.Controls.ToolBar.Tool("Back");
			this.toolFwd = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolNew = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolDownload = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolBrowse = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSearch = new Xceed.SmartUI.Controls.ToolBar.Tool("Search");
			this.separatorTool4 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.comboBoxToolWorkspace = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool("Load Workspace:");
			this.separatorTool5 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolSelectNextAvailVoice = new Xceed.SmartUI.Controls.ToolBar.Tool("Next Voice");
			this.cmNavTree = new System.Windows.Forms.ContextMenu();
			this.miTreeOpen = new System.Windows.Forms.MenuItem();
			this.miTreeNewWindow = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miTreeCollapseAll = new System.Windows.Forms.MenuItem();
			this.cmUtilPad = new System.Windows.Forms.ContextMenu();
			this.miUtilInitTree = new System.Windows.Forms.MenuItem();
			this.miUtilPopulateTreeWithDummy = new System.Windows.Forms.MenuItem();
			this.timerDelayedTreeNav = new System.Timers.Timer();
			this.imagelistTree = new System.Windows.Forms.ImageList(this.components);
			this.timerSaveMemory = new System.Timers.Timer();
			this.timerDelayedStartUp = new System.Timers.Timer();
			this.dateTimePanel1 = new Xceed.SmartUI.Controls.StatusBar.DateTimePanel();
			this.scrollStatePanel1 = new Xceed.SmartUI.Controls.StatusBar.ScrollStatePanel("SCRL");
			this.progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel("progressPanel1");
			this.panelAnnouncementsContainer = new System.Windows.Forms.Panel();
			this.usrCtrlAnnouncements1 = new IxneLia.SharedCodeUI.Announcements.UsrCtrlAnnouncements();
			this.nodeUtilImageClosed = new Xceed.SmartUI.Controls.TreeView.Node("nodeUtilImageClosed");
			this.nodeUtilImageOpen = new Xceed.SmartUI.Controls.TreeView.Node("nodeUtilImageOpen");
			this.nodeUtilRoot = new Xceed.SmartUI.Controls.TreeView.Node("nodeUtilRoot");
			this.taskVoicesBy = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by voice Id...");
			this.groupVoiceFiles = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Search Voice Files");
			this.taskVoicesByExtID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by external id...");
			this.taskVoicesByTransID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by transcription Id...");
			this.taskVoicesByOther = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by all other criteria...");
			this.groupReports = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Search Reports");
			this.taskReportsByPatient = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by patient...");
			this.taskReportsByTransID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by transcription id...");
			this.taskReportsByVoiceID = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by voice id...");
			this.taskReportsByOther = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("by all other criteria...");
			this.groupOpenSearches = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Open Searches");
			this.nodeRejectedByMT = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeRejectedByPhysician = new Xceed.SmartUI.Controls.TreeView.Node("By Dictating Physician");
			this.nodeRejectedByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeQAByMT = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeQAByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeQARoot = new Xceed.SmartUI.Controls.TreeView.Node("QA Voices");
			this.tabSearch = new Xceed.SmartUI.Controls.TabStrip.Tab("&Search");
			this.tabBrowse = new Xceed.SmartUI.Controls.TabStrip.Tab("&Browse");
			this.nodePreferred = new Xceed.SmartUI.Controls.TreeView.Node("Preferred");
			this.nodeReserved = new Xceed.SmartUI.Controls.TreeView.Node("Reserved");
			this.nodeSelected = new Xceed.SmartUI.Controls.TreeView.Node("Selected");
			this.nodePoolByDictating = new Xceed.SmartUI.Controls.TreeView.Node("By Dictating Physician");
			this.nodePoolByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodePoolRoot = new Xceed.SmartUI.Controls.TreeView.Node("Pool");
			this.splitterVertical = new System.Windows.Forms.Splitter();
			this.panelNavBar = new System.Windows.Forms.Panel();
			this.smartTreeViewMain = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.nodeRoot = new Xceed.SmartUI.Controls.TreeView.Node("demo.user");
			this.nodeTranscription = new Xceed.SmartUI.Controls.TreeView.Node("Transcription");
			this.nodeDictMgmtRoot = new Xceed.SmartUI.Controls.TreeView.Node("Dictation Management");
			this.nodeDictMgmtByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeDictMgmtByDictating = new Xceed.SmartUI.Controls.TreeView.Node("By Dictating Physician");
			this.nodeDictMgmtByMTs = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeDictMgmtByStatus = new Xceed.SmartUI.Controls.TreeView.Node("By Status");
			this.nodeDictMgmtByStatusAvailable = new Xceed.SmartUI.Controls.TreeView.Node("Available");
			this.nodeDictMgmtByStatusInProgress = new Xceed.SmartUI.Controls.TreeView.Node("In Progress");
			this.nodeDictMgmtByStatusReserved = new Xceed.SmartUI.Controls.TreeView.Node("Reserved");
			this.nodeDictMgmtByStatusSuspended = new Xceed.SmartUI.Controls.TreeView.Node("Suspended");
			this.nodeDictMgmtByWorktype = new Xceed.SmartUI.Controls.TreeView.Node("By Worktype");
			this.nodeLocalReportsRoot = new Xceed.SmartUI.Controls.TreeView.Node("Local Reports");
			this.nodeRejectedRoot = new Xceed.SmartUI.Controls.TreeView.Node("Rejected Reports");
			this.nodePatientMgmtRoot = new Xceed.SmartUI.Controls.TreeView.Node("Patient Management");
			this.nodeMyProductivityRoot = new Xceed.SmartUI.Controls.TreeView.Node("My Productivity");
			this.nodeQAReportsRoot = new Xceed.SmartUI.Controls.TreeView.Node("QA Reports");
			this.nodeQAPoolRoot = new Xceed.SmartUI.Controls.TreeView.Node("QA Pool");
			this.nodeQAPoolByWorkType = new Xceed.SmartUI.Controls.TreeView.Node("By Worktype");
			this.nodeQAPoolByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeQAPoolByTranscriptionist = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeQAReviewerInboxRoot = new Xceed.SmartUI.Controls.TreeView.Node("QA User Inbox");
			this.nodeQAReviewerInboxByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeQAReviewerInboxByTranscriptionist = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeQAReviewerOutboxRoot = new Xceed.SmartUI.Controls.TreeView.Node("QA User Outbox");
			this.nodeQAReviewerOutboxByTranscriptionist = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeQAReviewerOutboxByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeQAMyQASubmissionsRoot = new Xceed.SmartUI.Controls.TreeView.Node("My QA Submissions");
			this.nodeQAMyReviewedReportsroot = new Xceed.SmartUI.Controls.TreeView.Node("My Reviewed Reports");
			this.nodeQAManagementRoot = new Xceed.SmartUI.Controls.TreeView.Node("QA Management");
			this.nodeQAManagementByWorkType = new Xceed.SmartUI.Controls.TreeView.Node("By Worktype");
			this.nodeQAManagementByReviewer = new Xceed.SmartUI.Controls.TreeView.Node("By QA User");
			this.nodeQAManagementByTranscriptionist = new Xceed.SmartUI.Controls.TreeView.Node("By Transcriptionist");
			this.nodeQAManagementByAccount = new Xceed.SmartUI.Controls.TreeView.Node("By Account");
			this.nodeQAManagementByStatus = new Xceed.SmartUI.Controls.TreeView.Node("By Status");
			this.nodeByStatusWaitingForReview = new Xceed.SmartUI.Controls.TreeView.Node("Waiting For Review");
			this.nodeByStatusInReviewProcess = new Xceed.SmartUI.Controls.TreeView.Node("In Review Process");
			this.nodeByStatusReviewed = new Xceed.SmartUI.Controls.TreeView.Node("Reviewed");
			this.nodeUserManagementRoot = new Xceed.SmartUI.Controls.TreeView.Node("User Management");
			this.nodeInterceptQAThresholdsRoot = new Xceed.SmartUI.Controls.TreeView.Node("Intercept QA Thresholds");
			this.nodeMTPayRatesRoot = new Xceed.SmartUI.Controls.TreeView.Node("MT Pay Rates");
			this.nodeQAPayRatesRoot = new Xceed.SmartUI.Controls.TreeView.Node("QA Pay Rates");
			this.smartExplorerTaskPaneMain = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
			this.smartTabStripNavBar = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBarMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartMenuBarMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBarMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerDelayedTreeNav)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerSaveMemory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerDelayedStartUp)).BeginInit();
			this.panelAnnouncementsContainer.SuspendLayout();
			this.panelNavBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartTreeViewMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPaneMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smartTabStripNavBar)).BeginInit();
			this.SuspendLayout();
			// 
			// smartStatusBarMain
			// 
			this.smartStatusBarMain.Items.AddRange(new object[] {
                                                                                                          this.springPanelStatus,
                                                                                                          this.statusBarPanelUpdateAvailable,
                                                                                                          this.statusBarPanelDownloadIcon,
                                                                                                          this.statusBarPanelSelected,
                                                                                                          this.capsStatePanel1,
                                                                                                          this.panelSecure});
			this.smartStatusBarMain.Location = new System.Drawing.Point(0, 431);
			this.smartStatusBarMain.Name = "smartStatusBarMain";
			this.smartStatusBarMain.Size = new System.Drawing.Size(760, 23);
			this.smartStatusBarMain.TabIndex = 1;
			this.smartStatusBarMain.Text = "smartStatusBarMain";
			this.smartStatusBarMain.Click += new System.EventHandler(this.smartStatusBarMain_Click);
			// 
			// springPanelStatus
			// 
			this.springPanelStatus.Text = "Ready...";
			// 
			// statusBarPanelUpdateAvailable
			// 
			this.statusBarPanelUpdateAvailable.Image = ((System.Drawing.Image)(resources.GetObject("statusBarPanelUpdateAvailable.Image")));
			this.statusBarPanelUpdateAvailable.ToolTipText = "Update Available.  Double Click for More Info.";
			this.statusBarPanelUpdateAvailable.Visible = false;
			this.statusBarPanelUpdateAvailable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.statusBarPanelUpdateAvailable_Click);
			// 
			// statusBarPanelDownloadIcon
			// 
			this.statusBarPanelDownloadIcon.Image = ((System.Drawing.Image)(resources.GetObject("statusBarPanelDownloadIcon.Image")));
			this.statusBarPanelDownloadIcon.ToolTipText = "Refreshing Data...";
			this.statusBarPanelDownloadIcon.Visible = false;
			// 
			// panelSecure
			// 
			this.panelSecure.Image = ((System.Drawing.Image)(resources.GetObject("panelSecure.Image")));
			this.panelSecure.ToolTipText = "Secure Connection";
			// 
			// statusBarPanelStatus
			// 
			this.statusBarPanelStatus.Text = "Ready...";
			// 
			// smartMenuBarMain
			// 
			this.smartMenuBarMain.Items.AddRange(new object[] {
                                                                                                        this.mainMmItmFile,
                                                                                                        this.mainMnItmView,
                                                                                                        this.mainMnItmVoice,
                                                                                                        this.mainMnItmReport,
                                                                                                        this.mainMnItmTools,
                                                                                                        this.mainMnItmWindow,
                                                                                                        this.mainMnItmUtil,
                                                                                                        this.mainMnItmHelp});
			this.smartMenuBarMain.Location = new System.Drawing.Point(0, 0);
			this.smartMenuBarMain.Name = "smartMenuBarMain";
			this.smartMenuBarMain.Size = new System.Drawing.Size(760, 24);
			this.smartMenuBarMain.TabIndex = 2;
			// 
			// mainMmItmFile
			// 
			this.mainMmItmFile.Items.AddRange(new object[] {
                                                                                 this.mnItemFileNewReport,
                                                                                 this.separatorMenuItem1,
                                                                                 this.mnItemDownloadLatestData,
                                                                                 this.separatorMenuItem5,
                                                                                 this.menuItmExit});
			this.mainMmItmFile.Text = "&File";
			// 
			// mnItemFileNewReport
			// 
			this.mnItemFileNewReport.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnItemFileNewReport.Text = "New Report...";
			this.mnItemFileNewReport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnItemFileNewReport_Click);
			// 
			// mnItemDownloadLatestData
			// 
			this.mnItemDownloadLatestData.Image = ((System.Drawing.Image)(resources.GetObject("mnItemDownloadLatestData.Image")));
			this.mnItemDownloadLatestData.Text = "&Download Latest Data";
			this.mnItemDownloadLatestData.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnItemDownloadLatestData_Click);
			// 
			// menuItmExit
			// 
			this.menuItmExit.Text = "E&xit";
			this.menuItmExit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItmExit_Click);
			// 
			// mainMnItmView
			// 
			this.mainMnItmView.Items.AddRange(new object[] {
                                                                                this.menuItmTree,
                                                                                this.checkMenuItemShowGridStats});
			this.mainMnItmView.Text = "&View";
			// 
			// menuItmTree
			// 
			this.menuItmTree.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menuItmTree.Text = "Nav&igation Tree";
			this.menuItmTree.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItmTree_Click);
			// 
			// checkMenuItemShowGridStats
			// 
			this.checkMenuItemShowGridStats.Checked = true;
			this.checkMenuItemShowGridStats.Text = "Show Voice Statistics";
			this.checkMenuItemShowGridStats.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.checkMenuItemShowGridStats_Click);
			// 
			// mainMnItmVoice
			// 
			this.mainMnItmVoice.Items.AddRange(new object[] {
                                                                                 this.mainMnItmVoiceSelect,
                                                                                 this.mainMnItmVoiceSelectAndCreate,
                                                                                 this.mainMnItmVoiceSuspend,
                                                                                 this.mainMnItmVoiceIncomplete,
                                                                                 this.mainMnItmVoiceSendToQA,
                                                                                 this.mainMnItmVoiceComplete,
                                                                                 this.mainMnItmVoiceCompleteAndSubmit,
                                                                                 this.mainMnItmVoiceSendAndSubmitReportToQA,
                                                                                 this.mainMnItmVoiceEdit,
                                                                                 this.separatorMenuItemVoiceSimpleActions,
                                                                                 this.mainMnItmVoicePlay,
                                                                                 this.separatorMenuItemVoiceVoicePlay,
                                                                                 this.mainMnItmVoiceReturnPool,
                                                                                 this.mainMnItmVoiceReturnTelsarix,
                                                                                 this.separatorMenuItemVoiceReturns,
                                                                                 this.mainMnItmVoiceNotes,
                                                                                 this.mainMnItmVoiceDetails,
                                                                                 this.mainMnItmVoiceRefresh});
			this.mainMnItmVoice.Text = "V&oice";
			this.mainMnItmVoice.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoice_Click);
			// 
			// mainMnItmVoiceSelect
			// 
			this.mainMnItmVoiceSelect.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.mainMnItmVoiceSelect.Text = "Se&lect";
			this.mainMnItmVoiceSelect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceSelect_Click);
			// 
			// mainMnItmVoiceSelectAndCreate
			// 
			this.mainMnItmVoiceSelectAndCreate.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
			this.mainMnItmVoiceSelectAndCreate.Text = "Select and &Create Report";
			this.mainMnItmVoiceSelectAndCreate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceSelectAndCreate_Click);
			// 
			// mainMnItmVoiceSuspend
			// 
			this.mainMnItmVoiceSuspend.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.mainMnItmVoiceSuspend.Text = "S&uspend";
			this.mainMnItmVoiceSuspend.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceSuspend_Click);
			// 
			// mainMnItmVoiceIncomplete
			// 
			this.mainMnItmVoiceIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.mainMnItmVoiceIncomplete.Text = "Mark &Incomplete...";
			this.mainMnItmVoiceIncomplete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceIncomplete_Click);
			// 
			// mainMnItmVoiceSendToQA
			// 
			this.mainMnItmVoiceSendToQA.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.mainMnItmVoiceSendToQA.Text = "Send To QA";
			this.mainMnItmVoiceSendToQA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceSendToQA_Click);
			// 
			// mainMnItmVoiceComplete
			// 
			this.mainMnItmVoiceComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			this.mainMnItmVoiceComplete.Text = "Comple&te";
			this.mainMnItmVoiceComplete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceComplete_Click);
			// 
			// mainMnItmVoiceCompleteAndSubmit
			// 
			this.mainMnItmVoiceCompleteAndSubmit.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftT;
			this.mainMnItmVoiceCompleteAndSubmit.Text = "Complete and Submit &Reports";
			this.mainMnItmVoiceCompleteAndSubmit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceCompleteAndSubmit_Click);
			// 
			// mainMnItmVoiceSendAndSubmitReportToQA
			// 
			this.mainMnItmVoiceSendAndSubmitReportToQA.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftQ;
			this.mainMnItmVoiceSendAndSubmitReportToQA.Text = "Send to QA and Submit Reports to QA";
			this.mainMnItmVoiceSendAndSubmitReportToQA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceSendAndSubmitReportToQA_Click);
			// 
			// mainMnItmVoiceEdit
			// 
			this.mainMnItmVoiceEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.mainMnItmVoiceEdit.Text = "&Edit";
			this.mainMnItmVoiceEdit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceEdit_Click);
			// 
			// mainMnItmVoicePlay
			// 
			this.mainMnItmVoicePlay.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mainMnItmVoicePlay.Text = "&Play";
			this.mainMnItmVoicePlay.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoicePlay_Click);
			// 
			// mainMnItmVoiceReturnPool
			// 
			this.mainMnItmVoiceReturnPool.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
			this.mainMnItmVoiceReturnPool.Text = "Return To Pool";
			this.mainMnItmVoiceReturnPool.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceReturnPool_Click);
			// 
			// mainMnItmVoiceReturnTelsarix
			// 
			this.mainMnItmVoiceReturnTelsarix.Text = "Return To IxneLia";
			this.mainMnItmVoiceReturnTelsarix.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceReturnTelsarix_Click);
			// 
			// mainMnItmVoiceNotes
			// 
			this.mainMnItmVoiceNotes.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mainMnItmVoiceNotes.Text = "View N&otes";
			this.mainMnItmVoiceNotes.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceNotes_Click);
			// 
			// mainMnItmVoiceDetails
			// 
			this.mainMnItmVoiceDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mainMnItmVoiceDetails.Text = "Details";
			this.mainMnItmVoiceDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmVoiceDetails_Click);
			// 
			// mainMnItmVoiceRefresh
			// 
			this.mainMnItmVoiceRefresh.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.mainMnItmVoiceRefresh.Text = "Refresh";
			this.mainMnItmVoiceRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainmenuItem_Click);
			// 
			// mainMnItmReport
			// 
			this.mainMnItmReport.Items.AddRange(new object[] {
                                                                                  this.menuItemReportEditProperties,
                                                                                  this.menuItemReportEditText,
                                                                                  this.menuItemReportEditPropertiesQA,
                                                                                  this.menuItemReportEditTextQA,
                                                                                  this.separatorMenuReportEdits,
                                                                                  this.mainMnItmReportSubmit,
                                                                                  this.mainMnItmReportSubmitAndCompleteVoice,
                                                                                  this.mainMnItmReportSubmitIncomplete,
                                                                                  this.mainMnItmReportSubmitQA,
                                                                                  this.mainMnItmReportSubmitMT,
                                                                                  this.mainMnItmReportSubmitAndReserveVoiceToMT,
                                                                                  this.mainMnItmReportSelectForQA,
                                                                                  this.mainMnItmReportSendToMT,
                                                                                  this.mainMnItmReportSendToQAUser,
                                                                                  this.mainMnItmReportMarkComplete,
                                                                                  this.mainMnItmReportMarkIncomplete,
                                                                                  this.menuItemReportDeleteLocal,
                                                                                  this.menuItemReportDeleteRemote,
                                                                                  this.separatorMenuItemReportActions,
                                                                                  this.menuItemReportPreview,
                                                                                  this.menuItemReportDetails,
                                                                                  this.menuItemReportGetVoice,
                                                                                  this.menuItemReportHideVoice,
                                                                                  this.menuItemReportShowVoice});
			this.mainMnItmReport.Text = "&Report";
			this.mainMnItmReport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReport_Click);
			// 
			// menuItemReportEditProperties
			// 
			this.menuItemReportEditProperties.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.menuItemReportEditProperties.Text = "&Edit Properties ";
			this.menuItemReportEditProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportEditProperties_Click);
			// 
			// menuItemReportEditText
			// 
			this.menuItemReportEditText.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.menuItemReportEditText.Text = "E&dit Text";
			this.menuItemReportEditText.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportEditText_Click);
			// 
			// menuItemReportEditPropertiesQA
			// 
			this.menuItemReportEditPropertiesQA.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftE;
			this.menuItemReportEditPropertiesQA.Text = "&Edit Properties (QA)";
			this.menuItemReportEditPropertiesQA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportEditPropertiesQA_Click);
			// 
			// menuItemReportEditTextQA
			// 
			this.menuItemReportEditTextQA.Shortcut = System.Windows.Forms.Shortcut.ShiftF8;
			this.menuItemReportEditTextQA.Text = "E&dit Text (QA)";
			this.menuItemReportEditTextQA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportEditTextQA_Click);
			// 
			// mainMnItmReportSubmit
			// 
			this.mainMnItmReportSubmit.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.mainMnItmReportSubmit.Text = "&Submit as Complete";
			this.mainMnItmReportSubmit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSubmit_Click);
			// 
			// mainMnItmReportSubmitAndCompleteVoice
			// 
			this.mainMnItmReportSubmitAndCompleteVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF4;
			this.mainMnItmReportSubmitAndCompleteVoice.Text = "Submit as Complete and Complete Voice";
			this.mainMnItmReportSubmitAndCompleteVoice.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmSubmitAndCompleteVoice_Click);
			// 
			// mainMnItmReportSubmitIncomplete
			// 
			this.mainMnItmReportSubmitIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
			this.mainMnItmReportSubmitIncomplete.Text = "Submit as &Incomplete";
			this.mainMnItmReportSubmitIncomplete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSubmitIncomplete_Click);
			// 
			// mainMnItmReportSubmitQA
			// 
			this.mainMnItmReportSubmitQA.Shortcut = System.Windows.Forms.Shortcut.ShiftF4;
			this.mainMnItmReportSubmitQA.Text = "Submit to &QA";
			this.mainMnItmReportSubmitQA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSubmitQA_Click);
			// 
			// mainMnItmReportSubmitMT
			// 
			this.mainMnItmReportSubmitMT.Shortcut = System.Windows.Forms.Shortcut.None;
			this.mainMnItmReportSubmitMT.Text = "Submit to &MT";
			this.mainMnItmReportSubmitMT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSubmitMT_Click);
			// 
			// mainMnItmReportSubmitAndReserveVoiceToMT
			// 
			this.mainMnItmReportSubmitAndReserveVoiceToMT.Text = "Submit to MT and Reserve Voice";
			this.mainMnItmReportSubmitAndReserveVoiceToMT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSubmitAndReserveVoiceToMT_Click);
			// 
			// mainMnItmReportSelectForQA
			// 
			this.mainMnItmReportSelectForQA.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mainMnItmReportSelectForQA.Text = "&Select for QA";
			this.mainMnItmReportSelectForQA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSelectForQA_Click);
			// 
			// mainMnItmReportSendToMT
			// 
			this.mainMnItmReportSendToMT.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
			this.mainMnItmReportSendToMT.Text = "Send To &MT...";
			this.mainMnItmReportSendToMT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportSendToMT_Click);
			// 
			// mainMnItmReportSendToQAUser
			// 
			this.mainMnItmReportSendToQAUser.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO;
			this.mainMnItmReportSendToQAUser.Text = "Send To QA &User...";
			// 
			// mainMnItmReportMarkComplete
			// 
			this.mainMnItmReportMarkComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.mainMnItmReportMarkComplete.Text = "&Mark Complete";
			this.mainMnItmReportMarkComplete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportMarkComplete_Click);
			// 
			// mainMnItmReportMarkIncomplete
			// 
			this.mainMnItmReportMarkIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
			this.mainMnItmReportMarkIncomplete.Text = "Mark &Incomplete";
			this.mainMnItmReportMarkIncomplete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mainMnItmReportMarkIncomplete_Click);
			// 
			// menuItemReportDeleteLocal
			// 
			this.menuItemReportDeleteLocal.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItemReportDeleteLocal.Text = "Delete &Unsubmitted Report...";
			this.menuItemReportDeleteLocal.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportDeleteLocal_Click);
			// 
			// menuItemReportDeleteRemote
			// 
			this.menuItemReportDeleteRemote.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
			this.menuItemReportDeleteRemote.Text = "&Delete...";
			this.menuItemReportDeleteRemote.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportDeleteRemote_Click);
			// 
			// menuItemReportPreview
			// 
			this.menuItemReportPreview.Text = "Preview";
			this.menuItemReportPreview.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportPreview_Click);
			// 
			// menuItemReportDetails
			// 
			this.menuItemReportDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.menuItemReportDetails.Text = "Details";
			this.menuItemReportDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportDetails_Click);
			// 
			// menuItemReportGetVoice
			// 
			this.menuItemReportGetVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			this.menuItemReportGetVoice.Text = "Get Voice";
			this.menuItemReportGetVoice.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemReportGetVoice_Click);
			// 
			// menuItemReportHideVoice
			// 
			this.menuItemReportHideVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
			this.menuItemReportHideVoice.Text = "Hide Voice";
			this.menuItemReportHideVoice.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemHideVoice_Click);
			// 
			// menuItemReportShowVoice
			// 
			this.menuItemReportShowVoice.Text = "Show Voice";
			this.menuItemReportShowVoice.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowVoice_Click);
			// 
			// mainMnItmTools
			// 
			this.mainMnItmTools.Items.AddRange(new object[] {
                                                                                 this.menuItemTransAccPreferences,
                                                                                 this.separatorMenuItem3,
                                                                                 this.menuItemFindPatients,
                                                                                 this.menuItemMergePatient,
                                                                                 this.separatorMenuItem6,
                                                                                 this.menuItemShowReferringRequest,
                                                                                 this.separatorMenuItem9,
                                                                                 this.menuItemShowOptions});
			this.mainMnItmTools.Text = "T&ools";
			// 
			// menuItemTransAccPreferences
			// 
			this.menuItemTransAccPreferences.Text = "Transcription Account Preferences";
			this.menuItemTransAccPreferences.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemTransAccPreferences_Click);
			// 
			// menuItemFindPatients
			// 
			this.menuItemFindPatients.Text = "Patient Search";
			this.menuItemFindPatients.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemFindPatients_Click);
			// 
			// menuItemMergePatient
			// 
			this.menuItemMergePatient.Text = "Merge Patient...";
			this.menuItemMergePatient.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemMergePatient_Click);
			// 
			// menuItemShowReferringRequest
			// 
			this.menuItemShowReferringRequest.Text = "Referring Request...";
			this.menuItemShowReferringRequest.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowReferringRequest_Click);
			// 
			// menuItemShowOptions
			// 
			this.menuItemShowOptions.Text = "O&ptions";
			this.menuItemShowOptions.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowOptions_Click);
			// 
			// mainMnItmWindow
			// 
			this.mainMnItmWindow.Items.AddRange(new object[] {
                                                                                  this.popupMenuItemWorkspace,
                                                                                  this.separatorMenuItem4,
                                                                                  this.menuItemShowSelected,
                                                                                  this.menuItemShowDictationManagement,
                                                                                  this.menuItemShowUnsubmittedReports,
                                                                                  this.menuItemShowPatientManagement,
                                                                                  this.separatorMenuItemQA,
                                                                                  this.menuItemShowQaPool,
                                                                                  this.menuItemShowReviewerInbox,
                                                                                  this.separatorMenuItem2,
                                                                                  this.menuItemWelcomeScree,
                                                                                  this.separatorMenuItem8,
                                                                                  this.menuItemAnnoucements});
			this.mainMnItmWindow.Text = "&Window";
			// 
			// popupMenuItemWorkspace
			// 
			this.popupMenuItemWorkspace.Items.AddRange(new object[] {
                                                                                                              this.menuItemWorkspaceSave,
                                                                                                              this.menuItemWorkspaceManager});
			this.popupMenuItemWorkspace.Text = "Workspace";
			// 
			// menuItemWorkspaceSave
			// 
			this.menuItemWorkspaceSave.Text = "Save Workspace As...";
			this.menuItemWorkspaceSave.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemWorkspaceSave_Click);
			// 
			// menuItemWorkspaceManager
			// 
			this.menuItemWorkspaceManager.Text = "Delete a Workspace...";
			this.menuItemWorkspaceManager.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemWorkspaceManager_Click);
			// 
			// menuItemShowSelected
			// 
			this.menuItemShowSelected.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.menuItemShowSelected.Text = "Selected Voice Files";
			this.menuItemShowSelected.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowSelected_Click);
			// 
			// menuItemShowDictationManagement
			// 
			this.menuItemShowDictationManagement.Shortcut = System.Windows.Forms.Shortcut.F10;
			this.menuItemShowDictationManagement.Text = "Dictation Management";
			this.menuItemShowDictationManagement.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowDictationManagement_Click);
			// 
			// menuItemShowUnsubmittedReports
			// 
			this.menuItemShowUnsubmittedReports.Shortcut = System.Windows.Forms.Shortcut.F11;
			this.menuItemShowUnsubmittedReports.Text = "Unsubmitted Reports";
			this.menuItemShowUnsubmittedReports.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowUnsubmittedReports_Click);
			// 
			// menuItemShowPatientManagement
			// 
			this.menuItemShowPatientManagement.Shortcut = System.Windows.Forms.Shortcut.F12;
			this.menuItemShowPatientManagement.Text = "Patient Management";
			this.menuItemShowPatientManagement.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowPatientManagement_Click);
			// 
			// menuItemShowQaPool
			// 
			this.menuItemShowQaPool.Shortcut = System.Windows.Forms.Shortcut.ShiftF9;
			this.menuItemShowQaPool.Text = "QA Pool";
			this.menuItemShowQaPool.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowQaPool_Click);
			// 
			// menuItemShowReviewerInbox
			// 
			this.menuItemShowReviewerInbox.Shortcut = System.Windows.Forms.Shortcut.ShiftF10;
			this.menuItemShowReviewerInbox.Text = "QA User Inbox";
			this.menuItemShowReviewerInbox.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemShowReviewerInbox_Click);
			// 
			// menuItemWelcomeScree
			// 
			this.menuItemWelcomeScree.Shortcut = System.Windows.Forms.Shortcut.ShiftF1;
			this.menuItemWelcomeScree.Text = "Welcome Screen";
			this.menuItemWelcomeScree.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemWelcomeScree_Click);
			// 
			// menuItemAnnoucements
			// 
			this.menuItemAnnoucements.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAnnoucements.Image")));
			this.menuItemAnnoucements.Text = "Annoucements";
			this.menuItemAnnoucements.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemAnnoucements_Click);
			// 
			// mainMnItmUtil
			// 
			this.mainMnItmUtil.Items.AddRange(new object[] {
                                                                                this.menuItmUtilPopulateTreeWithFakeData,
                                                                                this.menuItmUtilRemoveNode,
                                                                                this.menuItmUtilCorruptDocs,
                                                                                this.menuItemTestCode,
                                                                                this.mnItemLoadTabs});
			this.mainMnItmUtil.Text = "&Util";
			this.mainMnItmUtil.Visible = false;
			// 
			// menuItmUtilPopulateTreeWithFakeData
			// 
			this.menuItmUtilPopulateTreeWithFakeData.Text = "Populate Tree";
			this.menuItmUtilPopulateTreeWithFakeData.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItmUtilPopulateTreeWithFakeData_Click);
			// 
			// menuItmUtilRemoveNode
			// 
			this.menuItmUtilRemoveNode.Text = "Remove Node";
			this.menuItmUtilRemoveNode.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItmUtilRemoveNode_Click);
			// 
			// menuItmUtilCorruptDocs
			// 
			this.menuItmUtilCorruptDocs.Text = "Corrupt Docs";
			this.menuItmUtilCorruptDocs.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItmUtilCorruptDocs_Click);
			// 
			// menuItemTestCode
			// 
			this.menuItemTestCode.Text = "Test Code";
			this.menuItemTestCode.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemTestCode_Click);
			// 
			// mnItemLoadTabs
			// 
            this.mnItemLoadTabs.Text = "Load Tabs From Persistance";
			this.mnItemLoadTabs.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnItemLoadTabs_Click);
			// 
			// mainMnItmHelp
			// 
			this.mainMnItmHelp.Items.AddRange(new object[] {
                                                                                this.menuItemCheckUpdates,
                                                                                this.separatorMenuItem7,
                                                                                this.menuItemChangePassword,
                                                                                this.separatorMenuItem10,
                                                                                this.menuItemAbout});
			this.mainMnItmHelp.Text = "&Help";
			// 
			// menuItemCheckUpdates
			// 
			this.menuItemCheckUpdates.Text = "Check for Updates";
			this.menuItemCheckUpdates.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemCheckUpdates_Click);
			// 
			// menuItemChangePassword
			// 
			this.menuItemChangePassword.Text = "Change Password...";
			this.menuItemChangePassword.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemChangePassword_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Text = "About TouchType 3...";
			this.menuItemAbout.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.menuItemAbout_Click);
			// 
			// smartToolBarMain
			// 
			this.smartToolBarMain.Items.AddRange(new object[] {
                                                                                                        this.toolStartMeUp,
                                                                                                        this.separatorToolStartMeUp,
                                                                                                        this.toolBack,
                                                                                                        this.toolFwd,
                                                                                                        this.separatorTool1,
                                                                                                        this.toolNew,
                                                                                                        this.separatorTool2,
                                                                                                        this.toolDownload,
                                                                                                        this.separatorTool3,
                                                                                                        this.toolBrowse,
                                                                                                        this.toolSearch,
                                                                                                        this.separatorTool4,
                                                                                                        this.comboBoxToolWorkspace,
                                                                                                        this.separatorTool5,
                                                                                                        this.toolSelectNextAvailVoice});
			this.smartToolBarMain.Location = new System.Drawing.Point(0, 24);
			this.smartToolBarMain.Name = "smartToolBarMain";
			this.smartToolBarMain.Size = new System.Drawing.Size(760, 26);
			this.smartToolBarMain.TabIndex = 3;
			this.smartToolBarMain.Text = "smartToolBarMain";
			// 
			// toolStartMeUp
			// 
			this.toolStartMeUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStartMeUp.Image")));
			this.toolStartMeUp.Text = "Start Me Up!";
			this.toolStartMeUp.ToolTipText = "Start the manageres";
			this.toolStartMeUp.Visible = false;
			this.toolStartMeUp.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolStartMeUp_Click);
			// 
			// separatorToolStartMeUp
			// 
			this.separatorToolStartMeUp.Visible = false;
			// 
			// toolBack
			// 
			this.toolBack.Image = ((System.Drawing.Image)(resources.GetObject("toolBack.Image")));
			this.toolBack.Text = "Back";
			this.toolBack.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolBack_Click);
			// 
			// toolFwd
			// 
			this.toolFwd.Image = ((System.Drawing.Image)(resources.GetObject("toolFwd.Image")));
			this.toolFwd.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolFwd_Click);
			// 
			// toolNew
			// 
			this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
			this.toolNew.ToolTipText = "Create Report.";
			this.toolNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNew_Click);
			// 
			// toolDownload
			// 
			this.toolDownload.Image = ((System.Drawing.Image)(resources.GetObject("toolDownload.Image")));
			this.toolDownload.ToolTipText = "Download latest data.";
			this.toolDownload.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolDownload_Click);
			// 
			// toolBrowse
			// 
			this.toolBrowse.Image = ((System.Drawing.Image)(resources.GetObject("toolBrowse.Image")));
			this.toolBrowse.ToolTipText = "Browse.";
			this.toolBrowse.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolBrowse_Click);
			// 
			// toolSearch
			// 
			this.toolSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolSearch.Image")));
			this.toolSearch.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.toolSearch.ShowShortcut = false;
			this.toolSearch.Text = "Search";
			this.toolSearch.ToolTipText = "Search.";
			this.toolSearch.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolSearch_Click);
			// 
			// comboBoxToolWorkspace
			// 
			this.comboBoxToolWorkspace.Text = "Load Workspace:";
			// 
			// toolSelectNextAvailVoice
			// 
			this.toolSelectNextAvailVoice.Image = ((System.Drawing.Image)(resources.GetObject("toolSelectNextAvailVoice.Image")));
			this.toolSelectNextAvailVoice.Text = "Next Voice";
			this.toolSelectNextAvailVoice.ToolTipText = "Select Next Available Voice File";
			this.toolSelectNextAvailVoice.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolSelectNextAvailVoice_Click);
			// 
			// cmNavTree
			// 
			this.cmNavTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.miTreeOpen,
                                                                                  this.miTreeNewWindow,
                                                                                  this.menuItem1,
                                                                                  this.miTreeCollapseAll});
			// 
			// miTreeOpen
			// 
			this.miTreeOpen.Index = 0;
			this.miTreeOpen.Text = "Open";
			this.miTreeOpen.Click += new System.EventHandler(this.miTreeOpen_Click);
			// 
			// miTreeNewWindow
			// 
			this.miTreeNewWindow.Index = 1;
			this.miTreeNewWindow.Text = "Open in New Tab";
			this.miTreeNewWindow.Click += new System.EventHandler(this.miTreeNewWindow_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// miTreeCollapseAll
			// 
			this.miTreeCollapseAll.Index = 3;
			this.miTreeCollapseAll.Text = "Collapse All";
			this.miTreeCollapseAll.Click += new System.EventHandler(this.miTreeCollapseAll_Click);
			// 
			// cmUtilPad
			// 
			this.cmUtilPad.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.miUtilInitTree,
                                                                                  this.miUtilPopulateTreeWithDummy});
			// 
			// miUtilInitTree
			// 
			this.miUtilInitTree.Index = 0;
			this.miUtilInitTree.Text = "Init Tree";
			this.miUtilInitTree.Click += new System.EventHandler(this.miUtilInitTree_Click);
			// 
			// miUtilPopulateTreeWithDummy
			// 
			this.miUtilPopulateTreeWithDummy.Index = 1;
			this.miUtilPopulateTreeWithDummy.Text = "Populate Tree with Dummy Data";
			// 
			// timerDelayedTreeNav
			// 
			this.timerDelayedTreeNav.SynchronizingObject = this;
			this.timerDelayedTreeNav.Elapsed += new System.Timers.ElapsedEventHandler(this.timerDelayedTreeNav_Elapsed);
			// 
			// imagelistTree
			// 
			this.imagelistTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTree.ImageStream")));
			this.imagelistTree.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// timerSaveMemory
			// 
			this.timerSaveMemory.Enabled = true;
			this.timerSaveMemory.Interval = 2000;
			this.timerSaveMemory.SynchronizingObject = this;
			this.timerSaveMemory.Elapsed += new System.Timers.ElapsedEventHandler(this.timerSaveMemory_Elapsed);
			// 
			// timerDelayedStartUp
			// 
			this.timerDelayedStartUp.AutoReset = false;
			this.timerDelayedStartUp.Interval = 500;
			this.timerDelayedStartUp.SynchronizingObject = this;
			this.timerDelayedStartUp.Elapsed += new System.Timers.ElapsedEventHandler(this.timerDelayedStartUp_Elapsed);
			// 
			// progressPanel1
			// 
			this.progressPanel1.Text = "progressPanel1";
			// 
			// panelAnnouncementsContainer
			// 
			this.panelAnnouncementsContainer.Controls.Add(this.usrCtrlAnnouncements1);
			this.panelAnnouncementsContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAnnouncementsContainer.Location = new System.Drawing.Point(0, 50);
			this.panelAnnouncementsContainer.Name = "panelAnnouncementsContainer";
			this.panelAnnouncementsContainer.Size = new System.Drawing.Size(760, 30);
			this.panelAnnouncementsContainer.TabIndex = 14;
			// 
			// usrCtrlAnnouncements1
			// 
			this.usrCtrlAnnouncements1.BackColor = System.Drawing.SystemColors.Info;
			this.usrCtrlAnnouncements1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrCtrlAnnouncements1.Location = new System.Drawing.Point(0, 0);
			this.usrCtrlAnnouncements1.Name = "usrCtrlAnnouncements1";
			this.usrCtrlAnnouncements1.Size = new System.Drawing.Size(760, 30);
			this.usrCtrlAnnouncements1.TabIndex = 0;
			// 
			// nodeUtilImageClosed
			// 
			this.nodeUtilImageClosed.Image = ((System.Drawing.Image)(resources.GetObject("nodeUtilImageClosed.Image")));
			this.nodeUtilImageClosed.Text = "nodeUtilImageClosed";
			this.nodeUtilImageClosed.Visible = false;
			// 
			// nodeUtilImageOpen
			// 
			this.nodeUtilImageOpen.Image = ((System.Drawing.Image)(resources.GetObject("nodeUtilImageOpen.Image")));
			this.nodeUtilImageOpen.Text = "nodeUtilImageOpen";
			this.nodeUtilImageOpen.Visible = false;
			// 
			// nodeUtilRoot
			// 
			this.nodeUtilRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeUtilRoot.Image")));
			this.nodeUtilRoot.Items.AddRange(new object[] {
                                                                                                this.nodeUtilImageOpen,
                                                                                                this.nodeUtilImageClosed});
			this.nodeUtilRoot.Text = "nodeUtilRoot";
			this.nodeUtilRoot.Visible = false;
			// 
			// taskVoicesBy
			// 
			this.taskVoicesBy.Text = "by voice Id...";
			this.taskVoicesBy.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskVoicesBy_Click);
			// 
			// groupVoiceFiles
			// 
			this.groupVoiceFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupVoiceFiles.Image = ((System.Drawing.Image)(resources.GetObject("groupVoiceFiles.Image")));
			this.groupVoiceFiles.Items.AddRange(new object[] {
                                                                                                      this.taskVoicesBy,
                                                                                                      this.taskVoicesByExtID,
                                                                                                      this.taskVoicesByTransID,
                                                                                                      this.taskVoicesByOther});
			this.groupVoiceFiles.Text = "Search Voice Files";
			// 
			// taskVoicesByExtID
			// 
			this.taskVoicesByExtID.Text = "by external id...";
			this.taskVoicesByExtID.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskVoicesByExtID_Click);
			// 
			// taskVoicesByTransID
			// 
			this.taskVoicesByTransID.Text = "by transcription Id...";
			this.taskVoicesByTransID.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskVoicesByTransID_Click);
			// 
			// taskVoicesByOther
			// 
			this.taskVoicesByOther.Text = "by all other criteria...";
			this.taskVoicesByOther.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskVoicesByOther_Click);
			// 
			// groupReports
			// 
			this.groupReports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupReports.Image = ((System.Drawing.Image)(resources.GetObject("groupReports.Image")));
			this.groupReports.Items.AddRange(new object[] {
                                                                                                this.taskReportsByPatient,
                                                                                                this.taskReportsByTransID,
                                                                                                this.taskReportsByVoiceID,
                                                                                                this.taskReportsByOther});
			this.groupReports.Text = "Search Reports";
			// 
			// taskReportsByPatient
			// 
			this.taskReportsByPatient.Text = "by patient...";
			this.taskReportsByPatient.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskReportsByPatient_Click);
			// 
			// taskReportsByTransID
			// 
			this.taskReportsByTransID.Text = "by transcription id...";
			this.taskReportsByTransID.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskReportsByTransID_Click);
			// 
			// taskReportsByVoiceID
			// 
			this.taskReportsByVoiceID.Text = "by voice id...";
			this.taskReportsByVoiceID.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskReportsByVoiceID_Click);
			// 
			// taskReportsByOther
			// 
			this.taskReportsByOther.Text = "by all other criteria...";
			this.taskReportsByOther.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskReportsByOther_Click);
			// 
			// groupOpenSearches
			// 
			this.groupOpenSearches.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupOpenSearches.Text = "Open Searches";
			// 
			// nodeRejectedByMT
			// 
			this.nodeRejectedByMT.Image = ((System.Drawing.Image)(resources.GetObject("nodeRejectedByMT.Image")));
			this.nodeRejectedByMT.Text = "By Transcriptionist";
			// 
			// nodeRejectedByPhysician
			// 
			this.nodeRejectedByPhysician.Image = ((System.Drawing.Image)(resources.GetObject("nodeRejectedByPhysician.Image")));
			this.nodeRejectedByPhysician.Text = "By Dictating Physician";
			// 
			// nodeRejectedByAccount
			// 
			this.nodeRejectedByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeRejectedByAccount.Image")));
			this.nodeRejectedByAccount.Text = "By Account";
			// 
			// nodeQAByMT
			// 
			this.nodeQAByMT.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAByMT.Image")));
			this.nodeQAByMT.Text = "By Transcriptionist";
			// 
			// nodeQAByAccount
			// 
			this.nodeQAByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAByAccount.Image")));
			this.nodeQAByAccount.Text = "By Account";
			// 
			// nodeQARoot
			// 
			this.nodeQARoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQARoot.Image")));
			this.nodeQARoot.Items.AddRange(new object[] {
                                                                                              this.nodeQAByAccount,
                                                                                              this.nodeQAByMT});
			this.nodeQARoot.Text = "QA Voices";
			// 
			// tabSearch
			// 
			this.tabSearch.Image = ((System.Drawing.Image)(resources.GetObject("tabSearch.Image")));
			this.tabSearch.Text = "&Search";
			// 
			// tabBrowse
			// 
			this.tabBrowse.Image = ((System.Drawing.Image)(resources.GetObject("tabBrowse.Image")));
			this.tabBrowse.Text = "&Browse";
			// 
			// nodePreferred
			// 
			this.nodePreferred.Image = ((System.Drawing.Image)(resources.GetObject("nodePreferred.Image")));
			this.nodePreferred.Text = "Preferred";
			// 
			// nodeReserved
			// 
			this.nodeReserved.Image = ((System.Drawing.Image)(resources.GetObject("nodeReserved.Image")));
			this.nodeReserved.Text = "Reserved";
			// 
			// nodeSelected
			// 
			this.nodeSelected.Image = ((System.Drawing.Image)(resources.GetObject("nodeSelected.Image")));
			this.nodeSelected.Text = "Selected";
			// 
			// nodePoolByDictating
			// 
			this.nodePoolByDictating.Image = ((System.Drawing.Image)(resources.GetObject("nodePoolByDictating.Image")));
			this.nodePoolByDictating.Text = "By Dictating Physician";
			// 
			// nodePoolByAccount
			// 
			this.nodePoolByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodePoolByAccount.Image")));
			this.nodePoolByAccount.Text = "By Account";
			// 
			// nodePoolRoot
			// 
			this.nodePoolRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodePoolRoot.Image")));
			this.nodePoolRoot.Items.AddRange(new object[] {
                                                                                                this.nodePoolByAccount,
                                                                                                this.nodePoolByDictating});
			this.nodePoolRoot.Text = "Pool";
			// 
			// splitterVertical
			// 
			this.splitterVertical.Location = new System.Drawing.Point(216, 80);
			this.splitterVertical.Name = "splitterVertical";
			this.splitterVertical.Size = new System.Drawing.Size(3, 351);
			this.splitterVertical.TabIndex = 16;
			this.splitterVertical.TabStop = false;
			// 
			// panelNavBar
			// 
			this.panelNavBar.Controls.Add(this.smartTreeViewMain);
			this.panelNavBar.Controls.Add(this.smartExplorerTaskPaneMain);
			this.panelNavBar.Controls.Add(this.smartTabStripNavBar);
			this.panelNavBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelNavBar.Location = new System.Drawing.Point(0, 80);
			this.panelNavBar.Name = "panelNavBar";
			this.panelNavBar.Size = new System.Drawing.Size(216, 351);
			this.panelNavBar.TabIndex = 15;
			// 
			// smartTreeViewMain
			// 
			this.smartTreeViewMain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.smartTreeViewMain.ContextMenu = this.cmNavTree;
			this.smartTreeViewMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.smartTreeViewMain.HotTracking = true;
			this.smartTreeViewMain.Items.AddRange(new object[] {
                                                                                                     this.nodeRoot});
			this.smartTreeViewMain.Location = new System.Drawing.Point(8, 8);
			this.smartTreeViewMain.Name = "smartTreeViewMain";
			this.smartTreeViewMain.Size = new System.Drawing.Size(192, 200);
			this.smartTreeViewMain.TabIndex = 5;
			this.smartTreeViewMain.Text = "smartTreeViewMain";
			// 
			// nodeRoot
			// 
			this.nodeRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeRoot.Image")));
			this.nodeRoot.Items.AddRange(new object[] {
                                                                                            this.nodeTranscription,
                                                                                            this.nodeDictMgmtRoot,
                                                                                            this.nodeLocalReportsRoot,
                                                                                            this.nodeRejectedRoot,
                                                                                            this.nodeQARoot,
                                                                                            this.nodePatientMgmtRoot,
                                                                                            this.nodeMyProductivityRoot,
                                                                                            this.nodeUtilRoot,
                                                                                            this.nodeQAReportsRoot,
                                                                                            this.nodeUserManagementRoot});
			this.nodeRoot.Text = "demo.user";
			// 
			// nodeTranscription
			// 
			this.nodeTranscription.Image = ((System.Drawing.Image)(resources.GetObject("nodeTranscription.Image")));
			this.nodeTranscription.Items.AddRange(new object[] {
                                                                                                     this.nodeSelected,
                                                                                                     this.nodeReserved,
                                                                                                     this.nodePreferred,
                                                                                                     this.nodePoolRoot});
			this.nodeTranscription.Text = "Transcription";
			// 
			// nodeDictMgmtRoot
			// 
			this.nodeDictMgmtRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtRoot.Image")));
			this.nodeDictMgmtRoot.Items.AddRange(new object[] {
                                                                                                    this.nodeDictMgmtByAccount,
                                                                                                    this.nodeDictMgmtByDictating,
                                                                                                    this.nodeDictMgmtByMTs,
                                                                                                    this.nodeDictMgmtByStatus,
                                                                                                    this.nodeDictMgmtByWorktype});
			this.nodeDictMgmtRoot.Text = "Dictation Management";
			// 
			// nodeDictMgmtByAccount
			// 
			this.nodeDictMgmtByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByAccount.Image")));
			this.nodeDictMgmtByAccount.Text = "By Account";
			// 
			// nodeDictMgmtByDictating
			// 
			this.nodeDictMgmtByDictating.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByDictating.Image")));
			this.nodeDictMgmtByDictating.Text = "By Dictating Physician";
			// 
			// nodeDictMgmtByMTs
			// 
			this.nodeDictMgmtByMTs.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByMTs.Image")));
			this.nodeDictMgmtByMTs.Text = "By Transcriptionist";
			// 
			// nodeDictMgmtByStatus
			// 
			this.nodeDictMgmtByStatus.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByStatus.Image")));
			this.nodeDictMgmtByStatus.Items.AddRange(new object[] {
                                                                                                        this.nodeDictMgmtByStatusAvailable,
                                                                                                        this.nodeDictMgmtByStatusInProgress,
                                                                                                        this.nodeDictMgmtByStatusReserved,
                                                                                                        this.nodeDictMgmtByStatusSuspended});
			this.nodeDictMgmtByStatus.Text = "By Status";
			// 
			// nodeDictMgmtByStatusAvailable
			// 
			this.nodeDictMgmtByStatusAvailable.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByStatusAvailable.Image")));
			this.nodeDictMgmtByStatusAvailable.Text = "Available";
			// 
			// nodeDictMgmtByStatusInProgress
			// 
			this.nodeDictMgmtByStatusInProgress.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByStatusInProgress.Image")));
			this.nodeDictMgmtByStatusInProgress.Text = "In Progress";
			// 
			// nodeDictMgmtByStatusReserved
			// 
			this.nodeDictMgmtByStatusReserved.Cursor = System.Windows.Forms.Cursors.Default;
			this.nodeDictMgmtByStatusReserved.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByStatusReserved.Image")));
			this.nodeDictMgmtByStatusReserved.Text = "Reserved";
			// 
			// nodeDictMgmtByStatusSuspended
			// 
			this.nodeDictMgmtByStatusSuspended.Cursor = System.Windows.Forms.Cursors.Default;
			this.nodeDictMgmtByStatusSuspended.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByStatusSuspended.Image")));
			this.nodeDictMgmtByStatusSuspended.Text = "Suspended";
			// 
			// nodeDictMgmtByWorktype
			// 
			this.nodeDictMgmtByWorktype.Image = ((System.Drawing.Image)(resources.GetObject("nodeDictMgmtByWorktype.Image")));
			this.nodeDictMgmtByWorktype.Text = "By Worktype";
			// 
			// nodeLocalReportsRoot
			// 
			this.nodeLocalReportsRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeLocalReportsRoot.Image")));
			this.nodeLocalReportsRoot.Text = "Local Reports";
			// 
			// nodeRejectedRoot
			// 
			this.nodeRejectedRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeRejectedRoot.Image")));
			this.nodeRejectedRoot.Items.AddRange(new object[] {
                                                                                                    this.nodeRejectedByAccount,
                                                                                                    this.nodeRejectedByPhysician,
                                                                                                    this.nodeRejectedByMT});
			this.nodeRejectedRoot.Text = "Rejected Reports";
			// 
			// nodePatientMgmtRoot
			// 
			this.nodePatientMgmtRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodePatientMgmtRoot.Image")));
			this.nodePatientMgmtRoot.Text = "Patient Management";
			// 
			// nodeMyProductivityRoot
			// 
			this.nodeMyProductivityRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeMyProductivityRoot.Image")));
			this.nodeMyProductivityRoot.Text = "My Productivity";
			// 
			// nodeQAReportsRoot
			// 
			this.nodeQAReportsRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReportsRoot.Image")));
			this.nodeQAReportsRoot.Items.AddRange(new object[] {
                                                                                                    this.nodeQAPoolRoot,
                                                                                                    this.nodeQAReviewerInboxRoot,
                                                                                                    this.nodeQAReviewerOutboxRoot,
                                                                                                    this.nodeQAMyQASubmissionsRoot,
                                                                                                    this.nodeQAMyReviewedReportsroot,
                                                                                                    this.nodeQAManagementRoot});
			this.nodeQAReportsRoot.Text = "QA Reports";
			// 
			// nodeQAPoolRoot
			// 
			this.nodeQAPoolRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAPoolRoot.Image")));
			this.nodeQAPoolRoot.Items.AddRange(new object[] {
                                                                                                this.nodeQAPoolByWorkType,
                                                                                                this.nodeQAPoolByAccount,
                                                                                                this.nodeQAPoolByTranscriptionist});
			this.nodeQAPoolRoot.Text = "QA Pool";
			// 
			// nodeQAPoolByWorkType
			// 
			this.nodeQAPoolByWorkType.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAPoolByWorkType.Image")));
			this.nodeQAPoolByWorkType.Text = "By Worktype";
			// 
			// nodeQAPoolByAccount
			// 
			this.nodeQAPoolByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAPoolByAccount.Image")));
			this.nodeQAPoolByAccount.Text = "By Account";
			// 
			// nodeQAPoolByTranscriptionist
			// 
			this.nodeQAPoolByTranscriptionist.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAPoolByTranscriptionist.Image")));
			this.nodeQAPoolByTranscriptionist.Text = "By Transcriptionist";
			// 
			// nodeQAReviewerInboxRoot
			// 
			this.nodeQAReviewerInboxRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReviewerInboxRoot.Image")));
			this.nodeQAReviewerInboxRoot.Items.AddRange(new object[] {
                                                                                                          this.nodeQAReviewerInboxByAccount,
                                                                                                          this.nodeQAReviewerInboxByTranscriptionist});
			this.nodeQAReviewerInboxRoot.Text = "QA User Inbox";
			// 
			// nodeQAReviewerInboxByAccount
			// 
			this.nodeQAReviewerInboxByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReviewerInboxByAccount.Image")));
			this.nodeQAReviewerInboxByAccount.Text = "By Account";
			// 
			// nodeQAReviewerInboxByTranscriptionist
			// 
			this.nodeQAReviewerInboxByTranscriptionist.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReviewerInboxByTranscriptionist.Image")));
			this.nodeQAReviewerInboxByTranscriptionist.Text = "By Transcriptionist";
			// 
			// nodeQAReviewerOutboxRoot
			// 
			this.nodeQAReviewerOutboxRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReviewerOutboxRoot.Image")));
			this.nodeQAReviewerOutboxRoot.Items.AddRange(new object[] {
                                                                                                           this.nodeQAReviewerOutboxByTranscriptionist,
                                                                                                           this.nodeQAReviewerOutboxByAccount});
			this.nodeQAReviewerOutboxRoot.Text = "QA User Outbox";
			// 
			// nodeQAReviewerOutboxByTranscriptionist
			// 
			this.nodeQAReviewerOutboxByTranscriptionist.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReviewerOutboxByTranscriptionist.Image")));
			this.nodeQAReviewerOutboxByTranscriptionist.Text = "By Transcriptionist";
			// 
			// nodeQAReviewerOutboxByAccount
			// 
			this.nodeQAReviewerOutboxByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAReviewerOutboxByAccount.Image")));
			this.nodeQAReviewerOutboxByAccount.Text = "By Account";
			// 
			// nodeQAMyQASubmissionsRoot
			// 
			this.nodeQAMyQASubmissionsRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAMyQASubmissionsRoot.Image")));
			this.nodeQAMyQASubmissionsRoot.Text = "My QA Submissions";
			// 
			// nodeQAMyReviewedReportsroot
			// 
			this.nodeQAMyReviewedReportsroot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAMyReviewedReportsroot.Image")));
			this.nodeQAMyReviewedReportsroot.Text = "My Reviewed Reports";
			// 
			// nodeQAManagementRoot
			// 
			this.nodeQAManagementRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAManagementRoot.Image")));
			this.nodeQAManagementRoot.Items.AddRange(new object[] {
                                                                                                        this.nodeQAManagementByWorkType,
                                                                                                        this.nodeQAManagementByReviewer,
                                                                                                        this.nodeQAManagementByTranscriptionist,
                                                                                                        this.nodeQAManagementByAccount,
                                                                                                        this.nodeQAManagementByStatus});
			this.nodeQAManagementRoot.Text = "QA Management";
			// 
			// nodeQAManagementByWorkType
			// 
			this.nodeQAManagementByWorkType.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAManagementByWorkType.Image")));
			this.nodeQAManagementByWorkType.Text = "By Worktype";
			this.nodeQAManagementByWorkType.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.nodeQAManagementByWorkType_Click);
			// 
			// nodeQAManagementByReviewer
			// 
			this.nodeQAManagementByReviewer.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAManagementByReviewer.Image")));
			this.nodeQAManagementByReviewer.Text = "By QA User";
			// 
			// nodeQAManagementByTranscriptionist
			// 
			this.nodeQAManagementByTranscriptionist.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAManagementByTranscriptionist.Image")));
			this.nodeQAManagementByTranscriptionist.Text = "By Transcriptionist";
			// 
			// nodeQAManagementByAccount
			// 
			this.nodeQAManagementByAccount.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAManagementByAccount.Image")));
			this.nodeQAManagementByAccount.Text = "By Account";
			// 
			// nodeQAManagementByStatus
			// 
			this.nodeQAManagementByStatus.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAManagementByStatus.Image")));
			this.nodeQAManagementByStatus.Items.AddRange(new object[] {
                                                                                                          this.nodeByStatusWaitingForReview,
                                                                                                          this.nodeByStatusInReviewProcess,
                                                                                                          this.nodeByStatusReviewed});
			this.nodeQAManagementByStatus.Text = "By Status";
			// 
			// nodeByStatusWaitingForReview
			// 
			this.nodeByStatusWaitingForReview.Image = ((System.Drawing.Image)(resources.GetObject("nodeByStatusWaitingForReview.Image")));
			this.nodeByStatusWaitingForReview.Text = "Waiting For Review";
			// 
			// nodeByStatusInReviewProcess
			// 
			this.nodeByStatusInReviewProcess.Image = ((System.Drawing.Image)(resources.GetObject("nodeByStatusInReviewProcess.Image")));
			this.nodeByStatusInReviewProcess.Text = "In Review Process";
			// 
			// nodeByStatusReviewed
			// 
			this.nodeByStatusReviewed.Image = ((System.Drawing.Image)(resources.GetObject("nodeByStatusReviewed.Image")));
			this.nodeByStatusReviewed.Text = "Reviewed";
			// 
			// nodeUserManagementRoot
			// 
			this.nodeUserManagementRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeUserManagementRoot.Image")));
			this.nodeUserManagementRoot.Items.AddRange(new object[] {
                                                                                                          this.nodeInterceptQAThresholdsRoot,
                                                                                                          this.nodeMTPayRatesRoot,
                                                                                                          this.nodeQAPayRatesRoot});
			this.nodeUserManagementRoot.Text = "User Management";
			// 
			// nodeInterceptQAThresholdsRoot
			// 
			this.nodeInterceptQAThresholdsRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeInterceptQAThresholdsRoot.Image")));
			this.nodeInterceptQAThresholdsRoot.Text = "Intercept QA Thresholds";
			// 
			// nodeMTPayRatesRoot
			// 
			this.nodeMTPayRatesRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeMTPayRatesRoot.Image")));
			this.nodeMTPayRatesRoot.Text = "MT Pay Rates";
			// 
			// nodeQAPayRatesRoot
			// 
			this.nodeQAPayRatesRoot.Image = ((System.Drawing.Image)(resources.GetObject("nodeQAPayRatesRoot.Image")));
			this.nodeQAPayRatesRoot.Text = "QA Pay Rates";
			// 
			// smartExplorerTaskPaneMain
			// 
			this.smartExplorerTaskPaneMain.Cursor = System.Windows.Forms.Cursors.Hand;
			this.smartExplorerTaskPaneMain.Dock = System.Windows.Forms.DockStyle.None;
			this.smartExplorerTaskPaneMain.Items.AddRange(new object[] {
                                                                                                             this.groupVoiceFiles,
                                                                                                             this.groupReports,
                                                                                                             this.groupOpenSearches});
			this.smartExplorerTaskPaneMain.Location = new System.Drawing.Point(8, 216);
			this.smartExplorerTaskPaneMain.Name = "smartExplorerTaskPaneMain";
			this.smartExplorerTaskPaneMain.Size = new System.Drawing.Size(192, 128);
			this.smartExplorerTaskPaneMain.TabIndex = 14;
			this.smartExplorerTaskPaneMain.Text = "smartExplorerTaskPaneMain";
			// 
			// smartTabStripNavBar
			// 
			this.smartTabStripNavBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.smartTabStripNavBar.Items.AddRange(new object[] {
                                                                                                       this.tabBrowse,
                                                                                                       this.tabSearch});
			this.smartTabStripNavBar.Location = new System.Drawing.Point(0, 330);
			this.smartTabStripNavBar.Name = "smartTabStripNavBar";
			this.smartTabStripNavBar.Size = new System.Drawing.Size(216, 21);
			this.smartTabStripNavBar.TabIndex = 0;
			this.smartTabStripNavBar.Text = "smartTabStripNavBar";
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 454);
			this.Controls.Add(this.splitterVertical);
			this.Controls.Add(this.panelNavBar);
			this.Controls.Add(this.panelAnnouncementsContainer);
			this.Controls.Add(this.smartToolBarMain);
			this.Controls.Add(this.smartMenuBarMain);
			this.Controls.Add(this.smartStatusBarMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "FormMain";
			this.Text = "IxneLia TouchType 3";
			this.Load += new System.EventHandler(this.FormMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBarMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartMenuBarMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBarMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerDelayedTreeNav)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerSaveMemory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerDelayedStartUp)).EndInit();
			this.panelAnnouncementsContainer.ResumeLayout(false);
			this.panelNavBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartTreeViewMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPaneMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartTabStripNavBar)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
