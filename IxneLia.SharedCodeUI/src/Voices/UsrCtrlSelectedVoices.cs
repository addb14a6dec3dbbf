/*
 * A Windows Forms user control that shows selected voices and their reports in an Xceed grid, with
 * context menus, a smart toolbar and an auto-select toggle. The constructor builds the designer
 * components first, then sets up the grid, then subscribes to the auto-select check tool. The
 * `ReportServerActionCompleted` event stores its subscribers in one delegate field, which the add
 * and remove accessors update without locks. Derived controls or internal code raise the event
 * through `OnReportServerActionCompleted`.
 */
namespace IxneLia.SharedCodeUI.Voices {
    using static IxneLia.SharedCodeCS.Entity.Managers;
    using IxneLia.SharedCodeCS.Entity.Reports;
    using IxneLia.SharedCodeCS.Entity.Voices;
    using IxneLia.SharedCodeUI.Util;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Xceed.Grid;
    using Xceed.SmartUI.Controls.ToolBar;

    public partial class UsrCtrlSelectedVoices : UsrCtrlUserControlFromTreeWithPersistence, IDestroyableControl, IVoiceAndReportContainer, IVoiceContainer, IReportContainer {
        /// <summary>
        /// Container for designer-created components; `Dispose` releases it when the control is
        /// disposed.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing delegate for `ReportServerActionCompleted`; it is changed only through the
        /// compare-and-swap loops in the event accessors.
        /// </summary>
        private ReportServerActionCompletedHandler _reportServerActionCompletedHandler;
        private MenuItem mnItemVoiceNotes;
        private MenuItem mnItemSendQA;
        private MenuItem mnItemSubmitRequestQA;
        private MenuItem mnItemSendVoiceAndSubmitReportToRequestQA;
        private MenuItem mnItemSendVoiceAndSubmitReportToQA;
        private MenuItem mnItemSendVoiceAndSubmitReportToQAUser;
        private MenuItem mnItemSubmitQA;
        protected Hashtable rowIndex;
        private System.Windows.Forms.Panel panelBottom;
        private Label lblTotalMins;
        private Label label11;
        private Label lblTotal;
        private Label label5;
        private MenuItem mnItemCreateReport;
        private MenuItem mnItemSelect;
        private MenuItem mnItemSelectAndCreate;
        private MenuItem mnItemSuspend;
        private MenuItem mnItemComplete;
        private MenuItem mnItemMarkIncomplete;
        private MenuItem mnItemReserveTo;
        private MenuItem mnItemEdit;
        private MenuItem mnItemBarSimpleActions;
        private MenuItem mnItemPlay;
        private MenuItem mnItemBarPlay;
        private MenuItem mnItemReturnToPool;
        private MenuItem mnItemReturnToTelsarix;
        private MenuItem mnItemBarReturns;
        private MenuItem mnItemDetails;
        private LabelTool labelTool1;
        private SmartToolBar smartToolBar1;
        private ContextMenu cmVoiceReport;
        private MenuItem mnItemReportSubmit;
        private MenuItem mnItemReportDetails;
        private MenuItem mnItemCompleteAndSubmit;
        private CheckTool checkMenuItemAutoSelect;
        private LabelTool labelTool2;
        private ImageList imageListVoiceIcons;
        private PictureBox pictureBoxLoudspeaker;
        private PictureBox pictureBoxLoudspeakerSelected;
        private PictureBox pictureBoxReportLocal;
        private PictureBox pictureBoxReportNew;
        private bool _openNotesTabWhenShowingVoiceDetails;
        protected VoiceView _voiceView;
        private MenuItem mnItemReportEditProperties;
        private MenuItem mnItemReportEditContents;
        private MenuItem mnItemReportSeparatorEdits;
        private MenuItem mnItemReportDeleteLocal;
        private MenuItem mnItemReportSeparatorActions;
        private MenuItem mnItemReportSubmitIncomplete;
        private MenuItem mnItemReportPreview;
        private PictureBox pictureBoxDocumentError;
        private PictureBox pictureBoxWarning;
        private ToolTip toolTipErrors;
        private PictureBox pictureBoxIncomplete;
        private MenuItem mnItemReportSaveAndClose;
        private ToolTip toolTipPriority;
        private PictureBox pictureBoxHighPriority;
        private SelectedRowsChangedHandler _selectedRowsChangedHandler;
        private VoiceChangedToSelectedHandler _voiceChangedToSelectedHandler;
        private AutoSelectFailedHandler _autoSelectFailedHandler;
        protected ColumnManagerRow columnManagerRow1;
        /// <summary>
        /// The field initializer runs before the constructor body, so the grid instance already
        /// exists when `InitializeComponent` and `InitGrid` run.
        /// </summary>
        protected GridControl grid = new GridControl();
        private bool _createReportAfterSelect = false;
        private int autoSelectMaxTries = 10;
        /// <summary>
        /// Read once per control instance at construction from the static report manager.
        /// </summary>
        private ReportView _reportView = IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports;
        private SuperVoice _selectedSuperVoicetoPlay = null;
        private HighlightColumnType highlightColunm;
        private bool _useHiddenFlag = false;
        /// <summary>
        /// Both highlight colors are parsed once per instance from HTML hex notation.
        /// </summary>
        private Color _warningColor = ColorTranslator.FromHtml("#FFC0C0");
        private Color _watchColor = ColorTranslator.FromHtml("#FFFFC0");
        /// <summary>
        /// Each control instance creates its own progress form.
        /// </summary>
        private FormServerCommProgress progressForm = new FormServerCommProgress();
        private bool _ignoreSelectedRowsChangedEvent = false;
        public UsrCtrlSelectedVoices() {
            // Designer setup must come first, because it creates the menu items and tools that the
            // following steps use.
            this.InitializeComponent();
            this.InitGrid();
            // `checkMenuItemAutoSelect` is assigned in `InitializeComponent`, so subscribing
            // before that call would throw a `NullReferenceException`.
            this.checkMenuItemAutoSelect.CheckedChanged += new EventHandler(this.checkMenuItemAutoSelect_CheckedChanged);
        }

        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit dispose; on the finalizer path
            // (`disposing` false) they are left alone, while the base class is still called in
            // both cases.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Subscriptions are added or removed without a lock by retrying until the field swap
        /// succeeds. For example, if another thread changes the field between the read and
        /// `CompareExchange`, the call returns that newer value, which differs from `previous`. The
        /// loop then repeats, combining with the newer list, so neither subscriber is lost.
        /// </summary>
        public event ReportServerActionCompletedHandler ReportServerActionCompleted {
            add {
                ReportServerActionCompletedHandler current = this._reportServerActionCompletedHandler;
                ReportServerActionCompletedHandler previous;
                do {
                    previous = current;
                    // Combining with a null `previous` yields just `value`, so the first
                    // subscription needs no special case.
                    ReportServerActionCompletedHandler combined = (ReportServerActionCompletedHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ReportServerActionCompletedHandler>(ref this._reportServerActionCompletedHandler, combined, previous);
                }
                while (current != previous);
            }
            remove {
                ReportServerActionCompletedHandler current = this._reportServerActionCompletedHandler;
                ReportServerActionCompletedHandler previous;
                do {
                    previous = current;
                    // Removing the only remaining handler yields null, which returns the event to
                    // its no-subscriber state.
                    ReportServerActionCompletedHandler reduced = (ReportServerActionCompletedHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ReportServerActionCompletedHandler>(ref this._reportServerActionCompletedHandler, reduced, previous);
                }
                while (current != previous);
            }
        }
        /// <summary>
        /// Calls every subscriber with this control as sender; when nothing is subscribed, it does
        /// nothing. Being `protected virtual`, it lets derived controls change how the event is
        /// raised.
        /// </summary>
        protected virtual void OnReportServerActionCompleted(ReportServerActionCompletedArgs e) {
            if (this._reportServerActionCompletedHandler != null) {
                this._reportServerActionCompletedHandler(this, e);
            }
        }
    }
}
