/*
 * Declares a Windows Forms user control that hosts an Xceed GridControl and holds the context menu
 * items, picture boxes and option flags used with it. Data reaches the grid only through the
 * write-only KeyedList property, which hands the list to whatever getGrid returns and sets it as
 * that grid's DataSource. The constructor builds the designer components before calling InitGrid.
 * Dispose releases the components container before handing off to the base class.
 */
namespace IxneLia.SharedCodeUI.Reports
{
    using System.ComponentModel;
    using System.Data;
    using System.Runtime;
    using System.Windows.Forms;
    using IxneLia.SharedCodeCS.Entity.Reports;
    using IxneLia.SharedCodeCS.Entity.Voices;
    using IxneLia.SharedCodeCS.Util;
    using IxneLia.SharedCodeUI;
    using IxneLia.SharedCodeUI.Util;
    using IxneLia.WordController2;
    using Xceed.Grid;
    using Xceed.SmartUI;
    using System.Collections.Concurrent;


    public partial class UsrCtrlReportsGrid : UsrCtrlUserControlFromTreeWithPersistence, IDestroyableControl, IReportContainer, IVoiceDetailGridContainer, IVoiceContainer
    {
        // Fields
        protected GridControl grid;
        /// <summary>
        /// Row and header objects of the Xceed grid, kept as fields alongside the grid they belong
        /// to.
        /// </summary>
        private Xceed.Grid.DataRow dataRowTemplate1;
        private GroupByRow groupByRowTop;
        private ColumnManagerRow columnManagerRow1;
        private ContextMenu cmReport;
        private MenuItem mnItemDetails;
        private MenuItem mnItemSubmit;
        private MenuItem mnItemSubmitRequestQA;
        private MenuItem mnItemSubmitQA;
        private PictureBox pictureBoxReportLocal;
        private PictureBox pictureBoxReport;
        private PictureBox pictureBoxReportNew;
        private MenuItem mnItemDeleteLocal;
        private MenuItem mnItemEditProperties;
        private MenuItem mnItemEditContents;
        private MenuItem mnItemSeparatorEdits;
        private MenuItem mnItemDeleteRemote;
        private MenuItem mnItemSubmitIncomplete;
        private MenuItem mnItemReportPreview;
        private MenuItem mnItemHighlightAll;
        private PictureBox pictureBoxInfo;
        private PictureBox pictureBoxDocumentError;
        private PictureBox pictureBoxWarning;
        private ToolTip toolTipErrors;
        private MenuItem mnItemReportSaveAndClose;
        private MenuItem mnItemSelectForQA;
        private MenuItem mnItemSubmitToMT;
        private MenuItem mnItemSeparatorQA;
        private MenuItem mnItemSeparatorActions;
        private MenuItem mnItemMarkComplete;
        private MenuItem mnItemMarkIncomplete;
        private MenuItem mnItemSendToMT;
        private MenuItem mnItemSendToQAUser;
        private MenuItem mnItemAssignToQAUser;
        private MenuItem mnItemQADetails;
        private MenuItem mnItemEditPropertiesForQA;
        private MenuItem mnItemEditContentsForQA;
        private MenuItem mnItemReportGetVoice;
        private MenuItem mnItemSeparatorHighlightAll;
        private MenuItem mnItemVoiceDetails;
        private PictureBox pictureBoxLoudspeaker;
        private PictureBox pictureBoxLoudspeakerSelected;
        private MenuItem mnItemVoiceNotes;
        private MenuItem mnItemComplete;
        private PictureBox pictureBoxHighPriority;
        private PictureBox pictureBoxIncomplete;
        private MenuItem mnItemVoiceMarkInComplete;
        private MenuItem mnItemReserveTo;
        private MenuItem mnItemEdit;
        private MenuItem mnItemPlay;
        private MenuItem mnItemBarSimpleActions;
        private MenuItem mnItemBarPlay;
        private MenuItem mnItemBarRefresh;
        private MenuItem mnItemRefresh;
        private MenuItem mnItemHideVoice;
        private MenuItem mnItemShowVoice;
        private MenuItem mnItemCloseVoice;
        private MenuItem mnItemSelect;
        private MenuItem mnItemSuspend;
        private MenuItem mnItemSendToQA;
        private MenuItem mnItemReturnToPool;
        private MenuItem mnItemBarReturns;
        private MenuItem mnItemReturnToTelsaRix;
        private MenuItem mnItemSubmitAndCompleteVoice;
        private MenuItem mnItmSubmitToMTAndReserveVoice;
        private MenuItem mnItemReportSubmitWithScorecard;
        private MenuItem mnItemReportSubmitwithScoreandVoice;
        private MenuItem mnItemReportIncompleteWithScorecard;
        private MenuItem mnItemSubmitQAUser;
        private MenuItem mnItemShowRequestQANote;
        private MenuItem mnItemSubmitQAUserWithScore;
        private MenuItem mnItemRejectReport;
        private MenuItem mnItemReportView;
        private MenuItem mnItemSendtoQAReviewer;
        private MenuItem mnItemSendtoQAReviewerMultipleSelect;
        private MenuItem mnuPatientPreviousReport;
        /// <summary>
        /// Field name kept as spelled; it holds a HighlightColumnType value.
        /// </summary>
        private HighlightColumnType highlightColunm;

        protected ReportView _reportView;
        private SuperVoice _superVoice;
        /// <summary>
        /// Both flags start false, so nothing changes unless code sets them explicitly.
        /// </summary>
        private bool _openNotesTabWhenShowingVoiceDetails = false;
        private bool _reserveVoiceToMT = false;

        /// <summary>
        /// Unlike the other column flags, _showDosColumnFirst starts false, while _showMrnColumn,
        /// _showPatientNameColumn and _showReportStatusColumn start true.
        /// </summary>
        private bool _showingCompleteandCompleteWithScoreMenu = false;
        private SuperVoice _selectedSuperVoicetoPlay = null;
        private bool _showDosColumnFirst = false;
        private bool _showMrnColumn = true;
        private bool _showPatientNameColumn = true;
        private bool _showReportStatusColumn = true;
        private SelectedRowsChangedHandler p;
        private bool _sortListInReverse = false;
        private bool _createReportAfterSelect = false;
        /// <summary>
        /// Starts at 10 unless it is reassigned.
        /// </summary>
        private int _maxItemInQAInbox = 10;
        private bool _ignoreSelectedRowsChangedEvent = false;
        private ReportCreatedHandler q;
        private VoiceChangedToSelectedHandler r;
        private ReportServerActionCompletedHandler s;
        private PreviousReportsActionHandler t;
        /// <summary>
        /// Field initializers run before the constructor body, so this progress form already exists
        /// when InitializeComponent and InitGrid execute.
        /// </summary>
        private FormServerCommProgress progressForm = new FormServerCommProgress();

        private bool tempForQA = false;

        // Properties
        public KeyedList KeyedList
        {
            // There is no getter, so callers can replace the bound list but cannot read it back
            // through this property.
            set
            {
                // Binding goes through getGrid rather than the grid field, so a subclass that
                // overrides getGrid receives the list in its own grid.
                this.getGrid().DataSource = value;
            }
        }

        /// <summary>
        /// Auto-property with its own hidden backing field; assigning it does not change the
        /// private _superVoice field.
        /// </summary>
        public SuperVoice SuperVoice {get;set;}

        // Methods
        public UsrCtrlReportsGrid()
        {
            // Designer setup must come first so that designer-created members exist before
            // InitGrid runs against them.
            this.InitializeComponent();
            this.InitGrid();
        }

        protected override GridControl getGrid()
        {
            // Override of the base class hook, letting inherited code reach this control's grid
            // without knowing the field.
            return this.grid;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose call; on the finalizer
            // path (disposing false) this block is skipped.
            if (disposing)
            {
                // The container can be null when no designer component needed one, so it is
                // checked before disposal.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // Called in both paths so the base control always runs its own cleanup.
            base.Dispose(disposing);

        }

        /// <summary>
        /// Despite its position after the methods, this list is created by the field initializers
        /// before the constructor body runs, so it is never null during construction.
        /// </summary>
        private KeyedList attachedSuperVoices = new KeyedList();
    }
}
