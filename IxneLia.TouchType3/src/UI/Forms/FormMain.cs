/*
 * Sets up the application's main window: a Windows Forms form that also implements the shared
 * IUpdateAgentInvoker interface. The constructor runs InitializeComponent first, then creates the
 * settings object and a Syncfusion TabbedMDIManager, and wires handlers for closing, MDI child
 * activation, the navigation tree context menu, the View menu, the workspace combo box and
 * application-conflict notices. It then switches tabbed MDI on, sets the menu merge type to None,
 * subscribes to size and move changes, and resets the status bar. Dispose releases the designer
 * components container before the base form cleans up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI.Forms
{
    public partial class FormMain : Form, IxneLia.SharedCodeCS.Util.IUpdateAgentInvoker
    {
        /// <summary>
        /// Fixed workspace name, "current", kept as a constant so every use of that name uses the
        /// same string.
        /// </summary>
        private const string nameOfLastWorkspace = "current";
        /// <summary>
        /// Standard Win32 message and command values: WM_SYSCOMMAND is 0x0112, and SC_CLOSE
        /// (0xF060) is the command it carries when the user chooses Close from the system menu or
        /// title bar.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// Standard Win32 value 0x0011, the message Windows sends to each top-level window when the
        /// user logs off or the system shuts down.
        /// </summary>
        private const int WM_QUERYENDSESSION = 0x0011;
        /// <summary>
        /// Ceiling of 2 for the _autoSelectFailures counter, which starts at 0.
        /// </summary>
        private const int _maxAutoSelectFailures = 2;

        /// <summary>
        /// Control fields with no initializer stay null until assigned. cmNavTree, mainMnItmView
        /// and comboBoxToolWorkspace are dereferenced in the constructor right after
        /// InitializeComponent, so that call must have created at least those.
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
        /// System.Timers.Timer, not the Windows Forms timer: its Elapsed event is raised on a
        /// thread-pool thread unless SynchronizingObject is set. Handlers that touch controls then
        /// have to marshal back to the UI thread.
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
        /// <summary>
        /// Also a System.Timers.Timer, with the same threading rule for its Elapsed handler as
        /// timerDelayedTreeNav.
        /// </summary>
        private System.Timers.Timer timerSaveMemory;
        private Xceed.SmartUI.Controls.MenuBar.CheckMenuItem checkMenuItemShowGridStats;
        /// <summary>
        /// Another System.Timers.Timer; its Elapsed handler follows the same rule about touching
        /// controls from a worker thread.
        /// </summary>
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
        /// <summary>
        /// Container that Dispose disposes when disposing is true. It is null until something
        /// assigns it, which is why Dispose checks it first.
        /// </summary>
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

        /// <summary>
        /// Settings object created in the constructor right after InitializeComponent.
        /// </summary>
        private FormMainSettings formSettings;
        private IxneLia.SharedCodeUI.Voices.FormVoiceDetails voiceDetailsForm;
        /// <summary>
        /// Built in the constructor, not by the designer, and set up there before TabbedMDIOn is
        /// assigned.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabbedMDIManager;
        /// <summary>
        /// Boolean state that starts false.
        /// </summary>
        private bool tabWindowsOn;
        private MergeMenuDataType _mergeMenuType;
        /// <summary>
        /// Public and never initialized here, so it is null until some code assigns it; callers
        /// must not enumerate it before then.
        /// </summary>
        public System.Collections.ArrayList finiteNodeKeys;
        /// <summary>
        /// Same as finiteNodeKeys: a public ArrayList that is null until assigned.
        /// </summary>
        public System.Collections.ArrayList toplevelNodes;
        /// <summary>
        /// Null when the form is constructed; no tree node counts as selected until it is assigned.
        /// </summary>
        private Xceed.SmartUI.Controls.TreeView.Node lastSelectedNode;
        /// <summary>
        /// Left null here, unlike _downloadDataProgressForm, which gets an instance as soon as the
        /// form object is created.
        /// </summary>
        private IxneLia.SharedCodeUI.Util.FormServerCommProgress loadingReportsForm;
        private bool updateAppOnExit = false;
        private bool _showWelcomeScreen = false;
        /// <summary>
        /// Back and forward history as two non-generic stacks. Pop returns the most recently pushed
        /// entry, so the last place pushed is the first returned.
        /// </summary>
        private System.Collections.Stack backNavigation = new System.Collections.Stack();
        private System.Collections.Stack forwardNavigation = new System.Collections.Stack();
        /// <summary>
        /// Both start at 10; the code here does not state their units.
        /// </summary>
        private int autoSelectMaxTries = 10;
        private int autoDownloadInterval = 10;
        /// <summary>
        /// Starts false; nothing here sets it true.
        /// </summary>
        private bool _firstDownloadCompleted = false;
        private bool ignoreSICEvent = false;
        /// <summary>
        /// Non-generic Hashtable, created empty with the form. Add throws ArgumentException on a
        /// duplicate key, while the indexer setter replaces the existing value.
        /// </summary>
        private System.Collections.Hashtable nodesHashtable = new System.Collections.Hashtable();
        /// <summary>
        /// Field initializers run before the constructor body, so this progress form exists even
        /// before InitializeComponent is called.
        /// </summary>
        private IxneLia.SharedCodeUI.Util.FormServerCommProgress _downloadDataProgressForm = new IxneLia.SharedCodeUI.Util.FormServerCommProgress();
        /// <summary>
        /// Public flags that outside code can read or set; both start false.
        /// </summary>
        public bool KeepMdiChildrenOpen = false;
        public bool SystemShutdown = false;
        private bool _subscribedToAutoDownload = false;
        /// <summary>
        /// Starts false, which means the comboBoxToolWorkspace SelectedChanged handler wired in the
        /// constructor is not marked to be ignored at first.
        /// </summary>
        private bool _ignore_comboBoxToolWorkspace_SelectedChanged = false;
        /// <summary>
        /// Failure counter that starts at 0, checked against the constant limit of 2
        /// (_maxAutoSelectFailures).
        /// </summary>
        private int _autoSelectFailures = 0;

        /// <summary>
        /// Builds the main window. Designer initialization comes first, then settings, then event
        /// wiring and the tabbed MDI setup, and the status bar is reset last. Each subscription is
        /// made once here and none is removed in the code shown, so each handler stays attached for
        /// the life of the form.
        /// </summary>
        public FormMain()
        {
            // Do for all builds
            Xceed.Editors.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

            // Build initialization
            InitializeComponent();

            // Created only after InitializeComponent has run, so the settings object exists before
            // any of the handlers wired below can fire.
            formSettings = new FormMainSettings();

            // Subscribe to events
            this.Closing  += new CancelEventHandler(FormMain_Closing);

            // The manager's options and its TabControlAdded handler are set before tabbed mode is
            // switched on at the end of the constructor. Any tab controls it adds once that
            // happens are then already reported to tabbedMDIManager_TabControlAdded.
            this.tabbedMDIManager = new Syncfusion.Windows.Forms.Tools.TabbedMDIManager();
            this.tabbedMDIManager.UseIconsInTabs = false;
            tabbedMDIManager.AllowTabGroupCustomizing = true;
            // MdiChildActivate is raised by the form itself, separately from the manager, whenever
            // the active MDI child changes.
            tabbedMDIManager.TabControlAdded += new Syncfusion.Windows.Forms.Tools.TabbedMDITabControlEventHandler(tabbedMDIManager_TabControlAdded);
            this.MdiChildActivate  += new EventHandler(FormMain_MdiChildActivate);

            // Context menu popup
            this.cmNavTree.Popup += new EventHandler(cmNavTree_Popup);

            // View menu (Tab window options)
            this.mainMnItmView.OpeningDropDown += new EventHandler(mainMnItmView_OpeningDropDown);
            // Workspaces
            comboBoxToolWorkspace.SelectedChanged += new EventHandler(comboBoxToolWorkspace_SelectedChanged);
            // The combo box gets two handlers: one when its list is about to open and one when its
            // selection changes.
            comboBoxToolWorkspace.OpeningDropDown += new EventHandler(comboBoxToolWorkspace_OpeningDropDown);

            // Application conflicts
            IxneLia.SharedCodeCS.Util.IxneLiaApplication.ConflictingApplicationChecker.ApplicationConflict
                    += new IxneLia.SharedCodeCS.Util.ConflictingApplicationChecker.ApplicationConflictEventHandler(ConflictingApplicationChecker_ApplicationConflict);

            // Assigned after the manager is created and configured, and after all the handlers
            // above are wired.
            this.TabbedMDIOn = true;
            // Menu merge type starts as MergeMenuDataType.None.
            this.MergeMenuType = MergeMenuDataType.None;

            // Wired after the earlier setup steps, so these handlers are not called for any size
            // or position changes made before this point in the constructor.
            this.SizeChanged  += new EventHandler(FormMain_SizeChanged);
            this.Move  += new EventHandler(FormMain_Move);

            // Last step, so the status bar is reset after the controls, settings and tabbed MDI
            // setup above are in place.
            this.ResetStatusBar();            // Reset the status bar
        }    // of constructor

        /// <summary>
        /// Standard dispose pattern. With disposing true (called from Dispose()), owned managed
        /// components are released as well; with false (finalizer path) only the base class cleanup
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: the components are touched only on the disposing path,
            // and only if the container was actually assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, on both paths, after the components are released, so the base Form
            // releases its own resources last.
            base.Dispose(disposing);
        }
    }
}
