namespace IxneLia.SharedCodeUI.Reports {
    public partial class UsrCtrlReportsGrid : UsrCtrlUserControlFromTreeWithPersistence, IDestroyableControl, IReportContainer, IVoiceDetailGridContainer, IVoiceContainer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlReportsGrid));
			this.grid = new Xceed.Grid.GridControl();
			this.cmReport = new System.Windows.Forms.ContextMenu();
			this.mnItemEditProperties = new System.Windows.Forms.MenuItem();
			this.mnItemEditPropertiesForQA = new System.Windows.Forms.MenuItem();
			this.mnItemEditContents = new System.Windows.Forms.MenuItem();
			this.mnItemEditContentsForQA = new System.Windows.Forms.MenuItem();
			this.mnItemReportSaveAndClose = new System.Windows.Forms.MenuItem();
			this.mnItemSeparatorEdits = new System.Windows.Forms.MenuItem();
			this.mnItemSubmit = new System.Windows.Forms.MenuItem();
			this.mnItemReportSubmitWithScorecard = new System.Windows.Forms.MenuItem();
			this.mnItemReportSubmitwithScoreandVoice = new System.Windows.Forms.MenuItem();
			this.mnItemReportIncompleteWithScorecard = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitAndCompleteVoice = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitIncomplete = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitRequestQA = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitQA = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitQAUser = new System.Windows.Forms.MenuItem();
			this.mnItemSendtoQAReviewerMultipleSelect = new System.Windows.Forms.MenuItem();
			this.mnItemSendtoQAReviewer = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitQAUserWithScore = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitToMT = new System.Windows.Forms.MenuItem();
			this.mnItmSubmitToMTAndReserveVoice = new System.Windows.Forms.MenuItem();
			this.mnItemDeleteLocal = new System.Windows.Forms.MenuItem();
			this.mnItemDeleteRemote = new System.Windows.Forms.MenuItem();
			this.mnItemSeparatorActions = new System.Windows.Forms.MenuItem();
			this.mnItemSelectForQA = new System.Windows.Forms.MenuItem();
			this.mnItemMarkComplete = new System.Windows.Forms.MenuItem();
			this.mnItemMarkIncomplete = new System.Windows.Forms.MenuItem();
			this.mnItemSendToMT = new System.Windows.Forms.MenuItem();
			this.mnItemSendToQAUser = new System.Windows.Forms.MenuItem();
			this.mnItemRejectReport = new System.Windows.Forms.MenuItem();
			this.mnItemAssignToQAUser = new System.Windows.Forms.MenuItem();
			this.mnItemSeparatorQA = new System.Windows.Forms.MenuItem();
			this.mnItemReportPreview = new System.Windows.Forms.MenuItem();
			this.mnItemReportView = new System.Windows.Forms.MenuItem();
			this.mnItemDetails = new System.Windows.Forms.MenuItem();
			this.mnItemShowRequestQANote = new System.Windows.Forms.MenuItem();
			this.mnItemQADetails = new System.Windows.Forms.MenuItem();
			this.mnItemReportGetVoice = new System.Windows.Forms.MenuItem();
			this.mnItemHideVoice = new System.Windows.Forms.MenuItem();
			this.mnItemShowVoice = new System.Windows.Forms.MenuItem();
			this.mnItemCloseVoice = new System.Windows.Forms.MenuItem();
			this.mnItemSeparatorHighlightAll = new System.Windows.Forms.MenuItem();
			this.mnItemHighlightAll = new System.Windows.Forms.MenuItem();
			this.mnItemSelect = new System.Windows.Forms.MenuItem();
			this.mnItemSuspend = new System.Windows.Forms.MenuItem();
			this.mnItemComplete = new System.Windows.Forms.MenuItem();
			this.mnItemVoiceMarkInComplete = new System.Windows.Forms.MenuItem();
			this.mnItemSendToQA = new System.Windows.Forms.MenuItem();
			this.mnItemReserveTo = new System.Windows.Forms.MenuItem();
			this.mnItemEdit = new System.Windows.Forms.MenuItem();
			this.mnItemBarSimpleActions = new System.Windows.Forms.MenuItem();
			this.mnItemPlay = new System.Windows.Forms.MenuItem();
			this.mnItemBarPlay = new System.Windows.Forms.MenuItem();
			this.mnItemReturnToPool = new System.Windows.Forms.MenuItem();
			this.mnItemReturnToTelsaRix = new System.Windows.Forms.MenuItem();
			this.mnItemBarReturns = new System.Windows.Forms.MenuItem();
			this.mnItemVoiceDetails = new System.Windows.Forms.MenuItem();
			this.mnItemVoiceNotes = new System.Windows.Forms.MenuItem();
			this.mnItemBarRefresh = new System.Windows.Forms.MenuItem();
			this.mnItemRefresh = new System.Windows.Forms.MenuItem();
			this.mnuPatientPreviousReport = new System.Windows.Forms.MenuItem();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.groupByRowTop = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.pictureBoxReportLocal = new System.Windows.Forms.PictureBox();
			this.pictureBoxReport = new System.Windows.Forms.PictureBox();
			this.pictureBoxReportNew = new System.Windows.Forms.PictureBox();
			this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
			this.pictureBoxDocumentError = new System.Windows.Forms.PictureBox();
			this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
			this.toolTipErrors = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBoxLoudspeaker = new System.Windows.Forms.PictureBox();
			this.pictureBoxLoudspeakerSelected = new System.Windows.Forms.PictureBox();
			this.pictureBoxHighPriority = new System.Windows.Forms.PictureBox();
			this.pictureBoxIncomplete = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportLocal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumentError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeaker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeakerSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHighPriority)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIncomplete)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid.ContextMenu = this.cmReport;
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.FixedHeaderRows.Add(this.groupByRowTop);
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.grid.Location = new System.Drawing.Point(16, 16);
			this.grid.Name = "grid";
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.grid.Size = new System.Drawing.Size(352, 136);
			this.grid.TabIndex = 1;
			this.grid.UIStyle = Xceed.UI.UIStyle.Default;
			// 
			// cmReport
			// 
			this.cmReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnItemEditProperties,
            this.mnItemEditPropertiesForQA,
            this.mnItemEditContents,
            this.mnItemEditContentsForQA,
            this.mnItemReportSaveAndClose,
            this.mnItemSeparatorEdits,
            this.mnItemSubmit,
            this.mnItemReportSubmitWithScorecard,
            this.mnItemReportSubmitwithScoreandVoice,
            this.mnItemReportIncompleteWithScorecard,
            this.mnItemSubmitAndCompleteVoice,
            this.mnItemSubmitIncomplete,
            this.mnItemSubmitRequestQA,
            this.mnItemSubmitQA,
            this.mnItemSubmitQAUser,
            this.mnItemSendtoQAReviewerMultipleSelect,
            this.mnItemSendtoQAReviewer,
            this.mnItemSubmitQAUserWithScore,
            this.mnItemSubmitToMT,
            this.mnItmSubmitToMTAndReserveVoice,
            this.mnItemDeleteLocal,
            this.mnItemDeleteRemote,
            this.mnItemSeparatorActions,
            this.mnItemSelectForQA,
            this.mnItemMarkComplete,
            this.mnItemMarkIncomplete,
            this.mnItemSendToMT,
            this.mnItemSendToQAUser,
            this.mnItemRejectReport,
            this.mnItemAssignToQAUser,
            this.mnItemSeparatorQA,
            this.mnItemReportPreview,
            this.mnItemReportView,
            this.mnItemDetails,
            this.mnItemShowRequestQANote,
            this.mnItemQADetails,
            this.mnItemReportGetVoice,
            this.mnItemHideVoice,
            this.mnItemShowVoice,
            this.mnItemCloseVoice,
            this.mnItemSeparatorHighlightAll,
            this.mnItemHighlightAll,
            this.mnItemSelect,
            this.mnItemSuspend,
            this.mnItemComplete,
            this.mnItemVoiceMarkInComplete,
            this.mnItemSendToQA,
            this.mnItemReserveTo,
            this.mnItemEdit,
            this.mnItemBarSimpleActions,
            this.mnItemPlay,
            this.mnItemBarPlay,
            this.mnItemReturnToPool,
            this.mnItemReturnToTelsaRix,
            this.mnItemBarReturns,
            this.mnItemVoiceDetails,
            this.mnItemVoiceNotes,
            this.mnItemBarRefresh,
            this.mnItemRefresh,
            this.mnuPatientPreviousReport});
			this.cmReport.Popup += new System.EventHandler(this.cmReport_Popup);
			// 
			// mnItemEditProperties
			// 
			this.mnItemEditProperties.Index = 0;
			this.mnItemEditProperties.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.mnItemEditProperties.Text = "Edit Properties";
			this.mnItemEditProperties.Visible = false;
			this.mnItemEditProperties.Click += new System.EventHandler(this.mnItemEditProperties_Click);
			// 
			// mnItemEditPropertiesForQA
			// 
			this.mnItemEditPropertiesForQA.Index = 1;
			this.mnItemEditPropertiesForQA.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftE;
			this.mnItemEditPropertiesForQA.Text = "Edit Properties (QA)";
			this.mnItemEditPropertiesForQA.Visible = false;
			this.mnItemEditPropertiesForQA.Click += new System.EventHandler(this.mnItemEditPropertiesForQA_Click);
			// 
			// mnItemEditContents
			// 
			this.mnItemEditContents.Index = 2;
			this.mnItemEditContents.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.mnItemEditContents.Text = "Edit Text";
			this.mnItemEditContents.Visible = false;
			this.mnItemEditContents.Click += new System.EventHandler(this.mnItemEditContents_Click);
			// 
			// mnItemEditContentsForQA
			// 
			this.mnItemEditContentsForQA.Index = 3;
			this.mnItemEditContentsForQA.Shortcut = System.Windows.Forms.Shortcut.ShiftF8;
			this.mnItemEditContentsForQA.Text = "Edit Text (QA)";
			this.mnItemEditContentsForQA.Visible = false;
			this.mnItemEditContentsForQA.Click += new System.EventHandler(this.mnItemEditContentsForQA_Click);
			// 
			// mnItemReportSaveAndClose
			// 
			this.mnItemReportSaveAndClose.Index = 4;
			this.mnItemReportSaveAndClose.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnItemReportSaveAndClose.Text = "&Save and Close Document";
			this.mnItemReportSaveAndClose.Visible = false;
			this.mnItemReportSaveAndClose.Click += new System.EventHandler(this.mnItemReportSaveAndClose_Click);
			// 
			// mnItemSeparatorEdits
			// 
			this.mnItemSeparatorEdits.Index = 5;
			this.mnItemSeparatorEdits.Text = "-";
			this.mnItemSeparatorEdits.Visible = false;
			// 
			// mnItemSubmit
			// 
			this.mnItemSubmit.Index = 6;
			this.mnItemSubmit.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.mnItemSubmit.Text = "Submit as Complete";
			this.mnItemSubmit.Visible = false;
			this.mnItemSubmit.Click += new System.EventHandler(this.mnItemSubmit_Click);
			// 
			// mnItemReportSubmitWithScorecard
			// 
			this.mnItemReportSubmitWithScorecard.Index = 7;
			this.mnItemReportSubmitWithScorecard.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.mnItemReportSubmitWithScorecard.Text = "Submit as Complete with Score";
			this.mnItemReportSubmitWithScorecard.Click += new System.EventHandler(this.mnItemReportSubmitWithScorecard_Click);
			// 
			// mnItemReportSubmitwithScoreandVoice
			// 
			this.mnItemReportSubmitwithScoreandVoice.Index = 8;
			this.mnItemReportSubmitwithScoreandVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF4;
			this.mnItemReportSubmitwithScoreandVoice.Text = "Submit as Complete with Score && Voice";
			this.mnItemReportSubmitwithScoreandVoice.Click += new System.EventHandler(this.mnItemReportSubmitwithScoreandVoice_Click);
			// 
			// mnItemReportIncompleteWithScorecard
			// 
			this.mnItemReportIncompleteWithScorecard.Index = 9;
			this.mnItemReportIncompleteWithScorecard.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
			this.mnItemReportIncompleteWithScorecard.Text = "Submit as Incomplete with Score";
			this.mnItemReportIncompleteWithScorecard.Click += new System.EventHandler(this.mnItemReportIncompleteWithScorecard_Click);
			// 
			// mnItemSubmitAndCompleteVoice
			// 
			this.mnItemSubmitAndCompleteVoice.Index = 10;
			this.mnItemSubmitAndCompleteVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF4;
			this.mnItemSubmitAndCompleteVoice.Text = "Submit as Complete and Complete Voice";
			this.mnItemSubmitAndCompleteVoice.Visible = false;
			this.mnItemSubmitAndCompleteVoice.Click += new System.EventHandler(this.mnItemSubmitAndCompleteVoice_Click);
			// 
			// mnItemSubmitIncomplete
			// 
			this.mnItemSubmitIncomplete.Index = 11;
			this.mnItemSubmitIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
			this.mnItemSubmitIncomplete.Text = "Submit as Incomplete";
			this.mnItemSubmitIncomplete.Visible = false;
			this.mnItemSubmitIncomplete.Click += new System.EventHandler(this.mnItemSubmitIncomplete_Click);
			// 
			// mnItemSubmitRequestQA
			// 
			this.mnItemSubmitRequestQA.Index = 12;
			this.mnItemSubmitRequestQA.Text = "Submit to Request QA...";
			this.mnItemSubmitRequestQA.Shortcut = System.Windows.Forms.Shortcut.ShiftF4;
			this.mnItemSubmitRequestQA.Visible = false;
			this.mnItemSubmitRequestQA.Click += new System.EventHandler(this.mnItemSubmitRequestQA_Click);
			// 
			// mnItemSubmitQA
			// 
			this.mnItemSubmitQA.Index = 13;
			this.mnItemSubmitQA.Shortcut = System.Windows.Forms.Shortcut.ShiftF4;
			this.mnItemSubmitQA.Text = "Submit to QA";
			this.mnItemSubmitQA.Click += new System.EventHandler(this.mnItemSubmitQA_Click);
			// 
			// mnItemSubmitQAUser
			// 
			this.mnItemSubmitQAUser.Index = 14;
			this.mnItemSubmitQAUser.Text = "Submit to QA User";
			// 
			// mnItemSendtoQAReviewerMultipleSelect
			// 
			this.mnItemSendtoQAReviewerMultipleSelect.Index = 15;
			this.mnItemSendtoQAReviewerMultipleSelect.Text = "Send to QA Reviewer";
			// 
			// mnItemSendtoQAReviewer
            // 
            this.mnItemSendtoQAReviewer.Index = 16;
			this.mnItemSendtoQAReviewer.Text = "Send to QA Reviewer...";
			this.mnItemSendtoQAReviewer.Click += new System.EventHandler(this.mnItemSendtoQAReviewer_Click);
			// 
			// mnItemSubmitQAUserWithScore
			// 
			this.mnItemSubmitQAUserWithScore.Index = 17;
			this.mnItemSubmitQAUserWithScore.Text = "Submit to QA User with Score";
			// 
			// mnItemSubmitToMT
			// 
			this.mnItemSubmitToMT.Index = 18;
			this.mnItemSubmitToMT.Text = "Submit to MT";
			this.mnItemSubmitToMT.Visible = false;
			this.mnItemSubmitToMT.Click += new System.EventHandler(this.mnItemSubmitToMT_Click);
			// 
			// mnItmSubmitToMTAndReserveVoice
			// 
			this.mnItmSubmitToMTAndReserveVoice.Index = 19;
			this.mnItmSubmitToMTAndReserveVoice.Text = "Submit to MT and Reserve Voice";
			this.mnItmSubmitToMTAndReserveVoice.Visible = false;
			this.mnItmSubmitToMTAndReserveVoice.Click += new System.EventHandler(this.mnItmSubmitToMTAndReserveVoice_Click);
			// 
			// mnItemDeleteLocal
			// 
			this.mnItemDeleteLocal.Index = 20;
			this.mnItemDeleteLocal.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnItemDeleteLocal.Text = "Delete Unsubmitted Report...";
			this.mnItemDeleteLocal.Visible = false;
			this.mnItemDeleteLocal.Click += new System.EventHandler(this.mnItemDeleteLocal_Click);
			// 
			// mnItemDeleteRemote
			// 
			this.mnItemDeleteRemote.Index = 21;
			this.mnItemDeleteRemote.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
			this.mnItemDeleteRemote.Text = "Delete...";
			this.mnItemDeleteRemote.Visible = false;
			this.mnItemDeleteRemote.Click += new System.EventHandler(this.menuItemDeleteRemote_Click);
			// 
			// mnItemSeparatorActions
			// 
			this.mnItemSeparatorActions.Index = 22;
			this.mnItemSeparatorActions.Text = "-";
			this.mnItemSeparatorActions.Visible = false;
			// 
			// mnItemSelectForQA
			// 
			this.mnItemSelectForQA.Index = 23;
			this.mnItemSelectForQA.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.mnItemSelectForQA.Text = "Select for QA";
			this.mnItemSelectForQA.Visible = false;
			this.mnItemSelectForQA.Click += new System.EventHandler(this.mnItemSelectForQA_Click);
			// 
			// mnItemMarkComplete
			// 
			this.mnItemMarkComplete.Index = 24;
			this.mnItemMarkComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.mnItemMarkComplete.Text = "Mark Complete";
			this.mnItemMarkComplete.Visible = false;
			this.mnItemMarkComplete.Click += new System.EventHandler(this.mnItemMarkComplete_Click);
			// 
			// mnItemMarkIncomplete
			// 
			this.mnItemMarkIncomplete.Index = 25;
			this.mnItemMarkIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
			this.mnItemMarkIncomplete.Text = "Mark Incomplete";
			this.mnItemMarkIncomplete.Visible = false;
			this.mnItemMarkIncomplete.Click += new System.EventHandler(this.mnItemMarkIncomplete_Click);
			// 
			// mnItemSendToMT
			// 
			this.mnItemSendToMT.Index = 26;
			this.mnItemSendToMT.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
			this.mnItemSendToMT.Text = "Send to MT...";
			this.mnItemSendToMT.Visible = false;
			this.mnItemSendToMT.Click += new System.EventHandler(this.mnItemSendToMT_Click);
			// 
			// mnItemSendToQAUser
			// 
			this.mnItemSendToQAUser.Index = 27;
			this.mnItemSendToQAUser.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO;
			this.mnItemSendToQAUser.Text = "Send to QA User...";
			this.mnItemSendToQAUser.Visible = false;
			this.mnItemSendToQAUser.Click += new System.EventHandler(this.mnItemSendToQAUser_Click);
			// 
			// mnItemRejectReport
			// 
			this.mnItemRejectReport.Index = 28;
			this.mnItemRejectReport.Text = "Reject...";
			this.mnItemRejectReport.Visible = false;
			this.mnItemRejectReport.Click += new System.EventHandler(this.mnItemRejectReport_Click);
			// 
			// mnItemAssignToQAUser
			// 
			this.mnItemAssignToQAUser.Index = 29;
			this.mnItemAssignToQAUser.Text = "Assign to QA User";
			this.mnItemAssignToQAUser.Visible = false;
			// 
			// mnItemSeparatorQA
			// 
			this.mnItemSeparatorQA.Index = 30;
			this.mnItemSeparatorQA.Text = "-";
			this.mnItemSeparatorQA.Visible = false;
			// 
			// mnItemReportPreview
            // 
            this.mnItemReportPreview.Index = 31;
			this.mnItemReportPreview.Text = "Preview";
			this.mnItemReportPreview.Visible = false;
			this.mnItemReportPreview.Click += new System.EventHandler(this.mnItemReportPreview_Click);
			// 
			// mnItemReportView
			// 
			this.mnItemReportView.Index = 32;
			this.mnItemReportView.Tag = "";
			this.mnItemReportView.Text = "View";
			this.mnItemReportView.Visible = false;
			this.mnItemReportView.Click += new System.EventHandler(this.mnItemReportView_Click);
			// 
			// mnItemDetails
			// 
			this.mnItemDetails.Index = 33;
			this.mnItemDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mnItemDetails.Text = "Details";
			this.mnItemDetails.Visible = false;
			this.mnItemDetails.Click += new System.EventHandler(this.mnItemDetails_Click);
			// 
			// mnItemShowRequestQANote
			// 
			this.mnItemShowRequestQANote.Index = 34;
			this.mnItemShowRequestQANote.Text = "Show Request-QA Note";
			this.mnItemShowRequestQANote.Click += new System.EventHandler(this.mnItemShowRequestQANote_Click);
			// 
			// mnItemQADetails
			// 
			this.mnItemQADetails.Index = 35;
			this.mnItemQADetails.Text = "QA Details";
			this.mnItemQADetails.Visible = false;
			this.mnItemQADetails.Click += new System.EventHandler(this.mnItemQADetails_Click);
			// 
			// mnItemReportGetVoice
			// 
			this.mnItemReportGetVoice.Index = 36;
			this.mnItemReportGetVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
			this.mnItemReportGetVoice.Text = "Get Voice";
			this.mnItemReportGetVoice.Visible = false;
			this.mnItemReportGetVoice.Click += new System.EventHandler(this.mnItemReportGetVoice_Click);
			// 
			// mnItemHideVoice
			// 
			this.mnItemHideVoice.Index = 37;
			this.mnItemHideVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
			this.mnItemHideVoice.Text = "Hide Voice";
			this.mnItemHideVoice.Visible = false;
			this.mnItemHideVoice.Click += new System.EventHandler(this.mnItemHideVoice_Click);
			// 
			// mnItemShowVoice
			// 
			this.mnItemShowVoice.Index = 38;
			this.mnItemShowVoice.Text = "Show Voice";
			this.mnItemShowVoice.Visible = false;
			this.mnItemShowVoice.Click += new System.EventHandler(this.mnItemShowVoice_Click);
			// 
			// mnItemCloseVoice
			// 
			this.mnItemCloseVoice.Index = 39;
			this.mnItemCloseVoice.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.mnItemCloseVoice.Text = "Close Voice";
			this.mnItemCloseVoice.Visible = false;
			this.mnItemCloseVoice.Click += new System.EventHandler(this.mnItemCloseVoice_Click);
			// 
			// mnItemSeparatorHighlightAll
			// 
			this.mnItemSeparatorHighlightAll.Index = 40;
			this.mnItemSeparatorHighlightAll.Text = "-";
			this.mnItemSeparatorHighlightAll.Visible = false;
			// 
			// mnItemHighlightAll
			// 
			this.mnItemHighlightAll.Index = 41;
			this.mnItemHighlightAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.mnItemHighlightAll.Text = "Highlight &All";
			this.mnItemHighlightAll.Visible = false;
			this.mnItemHighlightAll.Click += new System.EventHandler(this.mnItemHighlightAll_Click);
			// 
			// mnItemSelect
			// 
			this.mnItemSelect.Index = 42;
			this.mnItemSelect.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.mnItemSelect.Text = "Select";
			this.mnItemSelect.Visible = false;
			this.mnItemSelect.Click += new System.EventHandler(this.mnItemSelect_Click);
			// 
			// mnItemSuspend
			// 
			this.mnItemSuspend.Index = 43;
			this.mnItemSuspend.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.mnItemSuspend.Text = "Suspend";
			this.mnItemSuspend.Visible = false;
			this.mnItemSuspend.Click += new System.EventHandler(this.mnItemSuspend_Click);
			// 
			// mnItemComplete
			// 
			this.mnItemComplete.Index = 44;
			this.mnItemComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			this.mnItemComplete.Text = "Complete";
			this.mnItemComplete.Visible = false;
			this.mnItemComplete.Click += new System.EventHandler(this.mnItemComplete_Click);
			// 
			// mnItemVoiceMarkInComplete
			// 
			this.mnItemVoiceMarkInComplete.Index = 45;
			this.mnItemVoiceMarkInComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.mnItemVoiceMarkInComplete.Text = "Mark Incomplete...";
			this.mnItemVoiceMarkInComplete.Visible = false;
			this.mnItemVoiceMarkInComplete.Click += new System.EventHandler(this.mnItemVoiceMarkInComplete_Click);
			// 
			// mnItemSendToQA
			// 
			this.mnItemSendToQA.Index = 46;
			this.mnItemSendToQA.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.mnItemSendToQA.Text = "Send To QA";
			this.mnItemSendToQA.Visible = false;
			this.mnItemSendToQA.Click += new System.EventHandler(this.mnItemSendToQA_Click);
			// 
			// mnItemReserveTo
			// 
			this.mnItemReserveTo.Index = 47;
			this.mnItemReserveTo.Text = "Reserve To";
			this.mnItemReserveTo.Visible = false;
			// 
			// mnItemEdit
			// 
			this.mnItemEdit.Index = 48;
			this.mnItemEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.mnItemEdit.Text = "Edit...";
			this.mnItemEdit.Visible = false;
			this.mnItemEdit.Click += new System.EventHandler(this.mnItemEdit_Click);
			// 
			// mnItemBarSimpleActions
			// 
			this.mnItemBarSimpleActions.Index = 49;
			this.mnItemBarSimpleActions.Text = "-";
			this.mnItemBarSimpleActions.Visible = false;
			// 
			// mnItemPlay
			// 
			this.mnItemPlay.Index = 50;
			this.mnItemPlay.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mnItemPlay.Text = "Play";
			this.mnItemPlay.Visible = false;
			this.mnItemPlay.Click += new System.EventHandler(this.mnItemPlay_Click);
			// 
			// mnItemBarPlay
			// 
			this.mnItemBarPlay.Index = 51;
			this.mnItemBarPlay.Text = "-";
			this.mnItemBarPlay.Visible = false;
			// 
			// mnItemReturnToPool
			// 
			this.mnItemReturnToPool.Index = 52;
			this.mnItemReturnToPool.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
			this.mnItemReturnToPool.Text = "Return To Pool";
			this.mnItemReturnToPool.Visible = false;
			this.mnItemReturnToPool.Click += new System.EventHandler(this.mnItemReturnToPool_Click);
			// 
			// mnItemReturnToTelsaRix
			// 
			this.mnItemReturnToTelsaRix.Index = 53;
			this.mnItemReturnToTelsaRix.Text = "Return To IxneLia Service";
			this.mnItemReturnToTelsaRix.Visible = false;
			this.mnItemReturnToTelsaRix.Click += new System.EventHandler(this.mnItemReturnToTelsaRix_Click);
			// 
			// mnItemBarReturns
			// 
			this.mnItemBarReturns.Index = 54;
			this.mnItemBarReturns.Text = "-";
			this.mnItemBarReturns.Visible = false;
			// 
			// mnItemVoiceDetails
			// 
			this.mnItemVoiceDetails.Index = 55;
			this.mnItemVoiceDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mnItemVoiceDetails.Text = "Details";
			this.mnItemVoiceDetails.Visible = false;
			this.mnItemVoiceDetails.Click += new System.EventHandler(this.mnItemVoiceDetails_Click);
			// 
			// mnItemVoiceNotes
			// 
			this.mnItemVoiceNotes.Index = 56;
			this.mnItemVoiceNotes.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnItemVoiceNotes.Text = "View/Add Notes";
			this.mnItemVoiceNotes.Visible = false;
			this.mnItemVoiceNotes.Click += new System.EventHandler(this.mnItemVoiceNotes_Click);
			// 
			// mnItemBarRefresh
			// 
			this.mnItemBarRefresh.Index = 57;
			this.mnItemBarRefresh.Text = "-";
			this.mnItemBarRefresh.Visible = false;
			// 
			// mnItemRefresh
			// 
			this.mnItemRefresh.Index = 58;
			this.mnItemRefresh.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.mnItemRefresh.Text = "Refresh";
			this.mnItemRefresh.Visible = false;
			this.mnItemRefresh.Click += new System.EventHandler(this.mnItemRefresh_Click);
			// 
			// mnuPatientPreviousReport
			// 
			this.mnuPatientPreviousReport.Index = 59;
			this.mnuPatientPreviousReport.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			this.mnuPatientPreviousReport.Text = "Patient\'s Previous Report";
			this.mnuPatientPreviousReport.Click += new System.EventHandler(this.mnuPatientPreviousReport_Click);
			// 
			// pictureBoxReportLocal
			// 
			this.pictureBoxReportLocal.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReportLocal.Image")));
			this.pictureBoxReportLocal.Location = new System.Drawing.Point(512, 232);
			this.pictureBoxReportLocal.Name = "pictureBoxReportLocal";
			this.pictureBoxReportLocal.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxReportLocal.TabIndex = 7;
			this.pictureBoxReportLocal.TabStop = false;
			this.pictureBoxReportLocal.Visible = false;
			// 
			// pictureBoxReport
			// 
			this.pictureBoxReport.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReport.Image")));
			this.pictureBoxReport.Location = new System.Drawing.Point(608, 272);
			this.pictureBoxReport.Name = "pictureBoxReport";
			this.pictureBoxReport.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxReport.TabIndex = 8;
			this.pictureBoxReport.TabStop = false;
			this.pictureBoxReport.Visible = false;
			// 
			// pictureBoxReportNew
			// 
			this.pictureBoxReportNew.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReportNew.Image")));
			this.pictureBoxReportNew.Location = new System.Drawing.Point(416, 264);
			this.pictureBoxReportNew.Name = "pictureBoxReportNew";
			this.pictureBoxReportNew.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxReportNew.TabIndex = 9;
			this.pictureBoxReportNew.TabStop = false;
			this.pictureBoxReportNew.Visible = false;
			// 
			// pictureBoxInfo
			// 
			this.pictureBoxInfo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInfo.Image")));
			this.pictureBoxInfo.Location = new System.Drawing.Point(544, 128);
			this.pictureBoxInfo.Name = "pictureBoxInfo";
			this.pictureBoxInfo.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxInfo.TabIndex = 10;
			this.pictureBoxInfo.TabStop = false;
			this.pictureBoxInfo.Visible = false;
			// 
			// pictureBoxDocumentError
			// 
			this.pictureBoxDocumentError.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDocumentError.Image")));
			this.pictureBoxDocumentError.Location = new System.Drawing.Point(464, 192);
			this.pictureBoxDocumentError.Name = "pictureBoxDocumentError";
			this.pictureBoxDocumentError.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDocumentError.TabIndex = 11;
			this.pictureBoxDocumentError.TabStop = false;
			this.pictureBoxDocumentError.Visible = false;
			// 
			// pictureBoxWarning
			// 
			this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
			this.pictureBoxWarning.Location = new System.Drawing.Point(488, 352);
			this.pictureBoxWarning.Name = "pictureBoxWarning";
			this.pictureBoxWarning.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWarning.TabIndex = 12;
			this.pictureBoxWarning.TabStop = false;
			this.pictureBoxWarning.Visible = false;
			// 
			// pictureBoxLoudspeaker
			// 
			this.pictureBoxLoudspeaker.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoudspeaker.Image")));
			this.pictureBoxLoudspeaker.Location = new System.Drawing.Point(672, 136);
			this.pictureBoxLoudspeaker.Name = "pictureBoxLoudspeaker";
			this.pictureBoxLoudspeaker.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxLoudspeaker.TabIndex = 4;
			this.pictureBoxLoudspeaker.TabStop = false;
			this.pictureBoxLoudspeaker.Visible = false;
			// 
			// pictureBoxLoudspeakerSelected
			// 
			this.pictureBoxLoudspeakerSelected.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoudspeakerSelected.Image")));
			this.pictureBoxLoudspeakerSelected.Location = new System.Drawing.Point(480, 235);
			this.pictureBoxLoudspeakerSelected.Name = "pictureBoxLoudspeakerSelected";
			this.pictureBoxLoudspeakerSelected.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxLoudspeakerSelected.TabIndex = 13;
			this.pictureBoxLoudspeakerSelected.TabStop = false;
			this.pictureBoxLoudspeakerSelected.Visible = false;
			// 
			// pictureBoxHighPriority
			// 
			this.pictureBoxHighPriority.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHighPriority.Image")));
			this.pictureBoxHighPriority.Location = new System.Drawing.Point(488, 256);
			this.pictureBoxHighPriority.Name = "pictureBoxHighPriority";
			this.pictureBoxHighPriority.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxHighPriority.TabIndex = 16;
			this.pictureBoxHighPriority.TabStop = false;
			this.pictureBoxHighPriority.Visible = false;
			// 
			// pictureBoxIncomplete
			// 
			this.pictureBoxIncomplete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIncomplete.Image")));
			this.pictureBoxIncomplete.Location = new System.Drawing.Point(552, 304);
			this.pictureBoxIncomplete.Name = "pictureBoxIncomplete";
			this.pictureBoxIncomplete.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIncomplete.TabIndex = 17;
			this.pictureBoxIncomplete.TabStop = false;
			this.pictureBoxIncomplete.Visible = false;
			// 
			// UsrCtrlReportsGrid
			// 
			this.Controls.Add(this.pictureBoxIncomplete);
			this.Controls.Add(this.pictureBoxHighPriority);
			this.Controls.Add(this.pictureBoxLoudspeakerSelected);
			this.Controls.Add(this.pictureBoxWarning);
			this.Controls.Add(this.pictureBoxDocumentError);
			this.Controls.Add(this.pictureBoxInfo);
			this.Controls.Add(this.pictureBoxReportNew);
			this.Controls.Add(this.pictureBoxReport);
			this.Controls.Add(this.pictureBoxReportLocal);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.pictureBoxLoudspeaker);
			this.Name = "UsrCtrlReportsGrid";
			this.Size = new System.Drawing.Size(1542, 642);
			this.Load += new System.EventHandler(this.UsrCtrlReportsGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportLocal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumentError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeaker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeakerSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHighPriority)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIncomplete)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
