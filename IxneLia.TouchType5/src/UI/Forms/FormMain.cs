/*
 * Declares the controls, navigation state and constructor of the main window, which hosts child
 * forms as tabs. The constructor sets the Xceed license key, then calls InitializeComponent to
 * build the designer controls. After that it creates the settings object and the tabbed MDI
 * manager, and hooks handlers onto controls and shared events that only exist once
 * InitializeComponent has run. It then turns tabbed MDI on, sets the menu merge mode to None and
 * resets the status bar. Dispose releases the designer's component container and then hands off to
 * the base form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.Grid;
using System.Threading;
using Xceed.Editors;
using Xceed.SmartUI.Controls.StatusBar;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Reports;
using System.Data.SqlClient;
using IxneLia.SharedCodeUI.Announcements;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using Syncfusion.Windows.Forms.Tools;
using Xceed.SmartUI.Controls.TabStrip;

namespace IxneLia.TouchType5.UI.Forms
{
    public partial class FormMain : System.Windows.Forms.Form, IUpdateAgentInvoker
    {
        /// <summary>
        /// The control fields from here down to statusBarPanelServerFQDN are assigned by
        /// InitializeComponent. Each one is null until that call returns, so any code that touches
        /// them must run after it.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.Tool toolNew;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBarMain;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smartMenuBarMain;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMmItmFile;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItmExit;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBarMain;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmWindow;
        private System.Windows.Forms.ContextMenu cmUtilPad;
        private System.Windows.Forms.MenuItem miUtilInitTree;
        private System.Windows.Forms.MenuItem miUtilPopulateTreeWithDummy;
        private System.Windows.Forms.ContextMenu cmNavTree;
        private System.Windows.Forms.MenuItem miTreeNewWindow;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem miTreeCollapseAll;
        private System.Windows.Forms.MenuItem miTreeOpen;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolBack;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolFwd;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmView;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItmTree;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread by default unless its
        /// SynchronizingObject is set, so handlers that touch controls must marshal to the UI
        /// thread.
        /// </summary>
        private System.Timers.Timer timerDelayedTreeNav;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolDownload;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolStartMeUp;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorToolStartMeUp;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmUtil;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItmUtilPopulateTreeWithFakeData;
        private Xceed.SmartUI.Controls.StatusBar.Panel statusBarPanelStatus;
        private System.Windows.Forms.ImageList imagelistTree;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItmUtilRemoveNode;
        private System.Timers.Timer timerSaveMemory;
        private Xceed.SmartUI.Controls.MenuBar.CheckMenuItem checkMenuItemShowGridStats;
        private System.Timers.Timer timerDelayedStartUp;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItmUtilCorruptDocs;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmVoice;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceDetails;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceEdit;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceSelect;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceSuspend;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceComplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceIncomplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoicePlay;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceReturnPool;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceReturnTelsarix;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItemVoiceSimpleActions;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItemVoiceVoicePlay;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItemVoiceReturns;
        private Xceed.SmartUI.Controls.StatusBar.Panel statusBarPanelSelected;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnItemFileNewReport;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem1;
        private Xceed.SmartUI.Controls.StatusBar.SpringPanel springPanelStatus;
        private Xceed.SmartUI.Controls.StatusBar.DateTimePanel dateTimePanel1;
        private Xceed.SmartUI.Controls.StatusBar.ScrollStatePanel scrollStatePanel1;
        private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmReport;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSubmit;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportDetails;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceSelectAndCreate;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceCompleteAndSubmit;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemTestCode;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnItemLoadTabs;
        private Xceed.SmartUI.Controls.StatusBar.CapsStatePanel capsStatePanel1;
        private Xceed.SmartUI.Controls.StatusBar.Panel statusBarPanelDownloadIcon;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportEditProperties;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportEditText;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItemReportActions;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuReportEdits;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportDeleteLocal;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportDeleteRemote;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSubmitIncomplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowSelected;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowDictationManagement;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowUnsubmittedReports;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowPatientManagement;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportPreview;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem2;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemWelcomeScree;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmTools;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowOptions;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemTransAccPreferences;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem3;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolSelectNextAvailVoice;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem4;
        private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem popupMenuItemWorkspace;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemWorkspaceManager;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemWorkspaceSave;
        private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboBoxToolWorkspace;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool3;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool4;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolBrowse;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolSearch;
        private System.ComponentModel.IContainer components;
        private Xceed.SmartUI.Controls.StatusBar.Panel panelSecure;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceNotes;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem5;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnItemDownloadLatestData;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem6;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemFindPatients;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool5;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mainMnItmHelp;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemAbout;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemCheckUpdates;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem7;
        private Xceed.SmartUI.Controls.StatusBar.Panel statusBarPanelUpdateAvailable;
        private Xceed.SmartUI.Controls.TreeView.Node nodeUtilImageClosed;
        private Xceed.SmartUI.Controls.TreeView.Node nodeUtilImageOpen;
        private Xceed.SmartUI.Controls.TreeView.Node nodeUtilRoot;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesBy;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupVoiceFiles;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesByExtID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesByTransID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskVoicesByOther;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupReports;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByTransID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByVoiceID;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByPatient;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskReportsByOther;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupOpenSearches;
        private Xceed.SmartUI.Controls.TreeView.Node nodeRejectedByMT;
        private Xceed.SmartUI.Controls.TreeView.Node nodeRejectedByPhysician;
        private Xceed.SmartUI.Controls.TreeView.Node nodeRejectedByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAByMT;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQARoot;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabSearch;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabBrowse;
        private Xceed.SmartUI.Controls.TreeView.Node nodePreferred;
        private Xceed.SmartUI.Controls.TreeView.Node nodeReserved;
        private Xceed.SmartUI.Controls.TreeView.Node nodeSelected;
        private Xceed.SmartUI.Controls.TreeView.Node nodePoolByDictating;
        private Xceed.SmartUI.Controls.TreeView.Node nodePoolByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodePoolRoot;
        private System.Windows.Forms.Splitter splitterVertical;
        private System.Windows.Forms.Panel panelNavBar;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeViewMain;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPaneMain;
        private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip smartTabStripNavBar;
        private Xceed.SmartUI.Controls.TreeView.Node nodeRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeTranscription;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByDictating;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByMTs;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByStatus;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByStatusAvailable;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByStatusInProgress;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByStatusReserved;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByStatusSuspended;
        private Xceed.SmartUI.Controls.TreeView.Node nodeDictMgmtByWorktype;
        private Xceed.SmartUI.Controls.TreeView.Node nodeLocalReportsRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeRejectedRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodePatientMgmtRoot;
        private System.Windows.Forms.Panel panelAnnouncementsContainer;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem8;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemAnnoucements;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemMergePatient;
        private IxneLia.SharedCodeUI.Announcements.UsrCtrlAnnouncements usrCtrlAnnouncements1;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem9;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowReferringRequest;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemChangePassword;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItem10;
        private Xceed.SmartUI.Controls.TreeView.Node nodeMyProductivityRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReportsRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAPoolRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAPoolByWorkType;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAPoolByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAPoolByTranscriptionist;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReviewerInboxRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReviewerInboxByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReviewerInboxByTranscriptionist;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReviewerOutboxRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReviewerOutboxByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAMyQASubmissionsRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAMyReviewedReportsroot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAManagementRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAManagementByWorkType;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAManagementByReviewer;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAManagementByTranscriptionist;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAManagementByAccount;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAManagementByStatus;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAReviewerOutboxByTranscriptionist;
        private Xceed.SmartUI.Controls.TreeView.Node nodeByStatusWaitingForReview;
        private Xceed.SmartUI.Controls.TreeView.Node nodeByStatusInReviewProcess;
        private Xceed.SmartUI.Controls.TreeView.Node nodeByStatusReviewed;
        private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem separatorMenuItemQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowQaPool;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemShowReviewerInbox;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSubmitMT;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSelectForQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportEditPropertiesQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportEditTextQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSubmitQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceSendToQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceSendAndSubmitReportToQA;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSendToMT;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportMarkComplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportMarkIncomplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportGetVoice;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSendToQAUser;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmVoiceRefresh;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportHideVoice;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem menuItemReportShowVoice;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSubmitAndCompleteVoice;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mainMnItmReportSubmitAndReserveVoiceToMT;
        private Xceed.SmartUI.Controls.TreeView.Node nodeUserManagementRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeMTPayRatesRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeQAPayRatesRoot;
        private Xceed.SmartUI.Controls.TreeView.Node nodeInterceptQAThresholdsRoot;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuFolderLocation;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuItemPreviousPatientAction;
        private Xceed.SmartUI.Controls.TreeView.Node nodeMyReportinQARoot;
        private Xceed.SmartUI.Controls.StatusBar.Panel statusBarPanelServerFQDN;

        /// <summary>
        /// The constructor creates and configures this manager itself instead of leaving it to
        /// InitializeComponent. So it is never added to the components container that Dispose
        /// releases.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabbedMDIManager;
        private bool tabWindowsOn;

        /// <summary>
        /// Starts false. Its value is read and written only outside the code shown here.
        /// </summary>
        private bool updateAppOnExit = false;
        private bool _showWelcomeScreen = false;

        /// <summary>
        /// This stack and the next are non-generic System.Collections stacks and start empty. Pop
        /// and Peek return object, so callers must cast each item back to its real type, and
        /// popping an empty stack throws InvalidOperationException.
        /// </summary>
        private System.Collections.Stack backNavigation = new System.Collections.Stack();
        private System.Collections.Stack forwardNavigation = new System.Collections.Stack();
        /// <summary>
        /// The two int settings below both start at 10. They are plain fields, not constants, so
        /// they can change at run time.
        /// </summary>
        private int autoSelectMaxTries = 10;
        private int autoDownloadInterval = 10;
        private bool _firstDownloadCompleted = false;
        /// <summary>
        /// Starts false. It is a bool flag, so only one level of suppression can be held at a time;
        /// nesting two suppressions would clear the flag early.
        /// </summary>
        private bool ignoreSICEvent = false;

        /// <summary>
        /// Created in the constructor right after InitializeComponent. It is non-null for the
        /// form's whole life after construction.
        /// </summary>
        private FormMainSettings formSettings;

        /// <summary>
        /// A non-generic Hashtable keyed and valued by object. Reading a missing key through the
        /// indexer returns null rather than throwing, while Add throws ArgumentException on a
        /// duplicate key.
        /// </summary>
        private System.Collections.Hashtable nodesHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Field initializers run before the constructor body. So this progress form is constructed
        /// before InitializeComponent, and before the license key is assigned in the constructor.
        /// </summary>
        private FormServerCommProgress _downloadDataProgressForm = new FormServerCommProgress();

        /// <summary>
        /// Public and writable by any caller. Both flags start false and are not set anywhere in
        /// the code shown.
        /// </summary>
        public bool KeepMdiChildrenOpen = false;
        public bool SystemShutdown = false;

        /// <summary>
        /// A const string, so its value is compiled into every place that reads it. Changing it
        /// changes which saved workspace name is used, without any migration.
        /// </summary>
        private const string nameOfLastWorkspace = "current";

        /// <summary>
        /// Null until some code assigns a details form. Callers must check for null before using
        /// it.
        /// </summary>
        private IxneLia.SharedCodeUI.Voices.FormVoiceDetails voiceDetailsForm;

        /// <summary>
        /// These match the standard Win32 values: WM_SYSCOMMAND 0x0112 with command SC_CLOSE 0xF060
        /// is the close request sent from the window menu or title-bar close box.
        /// WM_QUERYENDSESSION 0x11 is sent when Windows asks applications whether the session may
        /// end.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;

        private const int WM_QUERYENDSESSION = 0x11;

        public FormMain()
        {
            // Assigned before InitializeComponent so the key is already in place when the designer
            // code creates the Xceed controls.
            Xceed.Editors.Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY";

            // Every control field, including cmNavTree, mainMnItmView and comboBoxToolWorkspace,
            // is created here. The event subscriptions below dereference those fields and would
            // throw NullReferenceException if moved above this call.
            InitializeComponent();

            formSettings = new FormMainSettings();

            // A CancelEventHandler lets FormMain_Closing stop the close by setting Cancel on its
            // event args.
            Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            // The manager is constructed here, ahead of the TabbedMDIOn assignment further down.
            // It therefore already exists whenever that property is set during construction.
            tabbedMDIManager = new Syncfusion.Windows.Forms.Tools.TabbedMDIManager();
            // Tabs show text only. AllowTabGroupCustomizing lets the user rearrange tab groups,
            // and TabControlAdded fires for each tab control the manager adds.
            tabbedMDIManager.UseIconsInTabs = false;
            tabbedMDIManager.AllowTabGroupCustomizing = true;
            tabbedMDIManager.TabControlAdded += new TabbedMDITabControlEventHandler(this.tabbedMDIManager_TabControlAdded);
            MdiChildActivate += new EventHandler(FormMain_MdiChildActivate);
            cmNavTree.Popup += new EventHandler(cmNavTree_Popup);
            mainMnItmView.OpeningDropDown += new EventHandler(mainMnItmView_OpeningDropDown);
            comboBoxToolWorkspace.SelectedChanged += new EventHandler(comboBoxToolWorkspace_SelectedChanged);
            comboBoxToolWorkspace.OpeningDropDown += new EventHandler(comboBoxToolWorkspace_OpeningDropDown);

            // This subscribes to an event on a static member. The publisher holds a reference to
            // this form for as long as the handler stays attached.
            IxneLiaApplication.ConflictingApplicationChecker.ApplicationConflict += new ConflictingApplicationChecker.ApplicationConflictEventHandler(ConflictingApplicationChecker_ApplicationConflict);

            // Set only after the manager above is created and configured. MergeMenuType is then
            // set to None, the first value written to _mergeMenuType in the code shown.
            TabbedMDIOn = true;
            MergeMenuType = FormMain.MergeMenuDataType.None;

            // Size and move handlers are attached near the end, so layout changes made earlier in
            // the constructor do not reach FormMain_SizeChanged or FormMain_Move.
            this.SizeChanged += new EventHandler(this.FormMain_SizeChanged);
            this.Move += new EventHandler(this.FormMain_Move);

            // Runs last, once the status bar panels created by InitializeComponent exist, and
            // resets them to their starting state.
            ResetStatusBar();
        }

        /// <summary>
        /// The disposing flag is true when called through Dispose() and false from a finalizer.
        /// Only the managed component container is released in the true case, while base.Dispose
        /// runs on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components can be null when no designer component was added to it, so the null
                // check stops a NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Backing store for the merge mode. Its first assignment in the code shown is in the
        /// constructor, which sets None.
        /// </summary>
        private FormMain.MergeMenuDataType _mergeMenuType;

        /// <summary>
        /// Public ArrayList fields with no initializer. Both stay null until some code assigns
        /// them, so readers must check for null.
        /// </summary>
        public ArrayList finiteNodeKeys;
        public ArrayList toplevelNodes;

        /// <summary>
        /// The failure counter starts at 0 and is compared against the constant limit of 2 below.
        /// Both are plain ints with no bounds check in the code shown.
        /// </summary>
        private int _autoSelectFailures = 0;
        private const int _maxAutoSelectFailures = 2;

        /// <summary>
        /// Starts false. A single bool records one state only, so it cannot count repeated
        /// subscriptions to the same event.
        /// </summary>
        private bool _subscribedToAutoDownload = false;

        /// <summary>
        /// Null until a node is recorded, so code comparing against it must allow for the first
        /// selection having no predecessor.
        /// </summary>
        private Xceed.SmartUI.Controls.TreeView.Node lastSelectedNode;
        /// <summary>
        /// Starts false. It is read and written only outside the code shown.
        /// </summary>
        private bool _ignore_comboBoxToolWorkspace_SelectedChanged = false;
        /// <summary>
        /// Both form references start null and are assigned only outside the code shown. Check them
        /// for null before use.
        /// </summary>
        private FormServerCommProgress loadingReportsForm;
        private FormPreviousReports globalFormPreviousReports;
    }
}
