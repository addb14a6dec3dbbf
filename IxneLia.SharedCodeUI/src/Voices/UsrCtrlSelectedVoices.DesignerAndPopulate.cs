/*
 * Builds the controls around the voice grid. A bottom panel holds Total and Total Mins labels,
 * which start empty for code to fill. A context menu holds voice and report actions, most of them
 * hidden at first. A toolbar carries the auto-select check tool, and hidden 16x16 picture boxes
 * only hold icon images. The members after the builder fill the grid from a VoiceView or a
 * KeyedList, refresh existing rows from the stored view, and expose the auto-select and highlight
 * settings.
 */
#region " Using "
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;

using Xceed.Grid;
using Xceed.Grid.Editors;

using Xceed.Editors;
using Xceed.UI;

using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Reports;

using IxneLia.SharedCodeCS.Util;
using IxneLia.WordController2;
#endregion

namespace IxneLia.SharedCodeUI.Voices {
	/// <summary>
	/// Summary description for UsrCtrlSelectedVoices.
	/// </summary>
	public partial class UsrCtrlSelectedVoices : UsrCtrlUserControlFromTreeWithPersistence, IDestroyableControl, IVoiceAndReportContainer, IVoiceContainer, IReportContainer {

		#region " Designer Generated Code "
		/*
			* Required method for Designer support - do not modify
			* the contents of this method with the code editor.
			*/

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlSelectedVoices));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.lblTotalMins = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmVoiceReport = new System.Windows.Forms.ContextMenu();
			this.mnItemCreateReport = new System.Windows.Forms.MenuItem();
			this.mnItemSelect = new System.Windows.Forms.MenuItem();
			this.mnItemSelectAndCreate = new System.Windows.Forms.MenuItem();
			this.mnItemSuspend = new System.Windows.Forms.MenuItem();
			this.mnItemMarkIncomplete = new System.Windows.Forms.MenuItem();
			this.mnItemSendQA = new System.Windows.Forms.MenuItem();
			this.mnItemReserveTo = new System.Windows.Forms.MenuItem();
			this.mnItemComplete = new System.Windows.Forms.MenuItem();
			this.mnItemCompleteAndSubmit = new System.Windows.Forms.MenuItem();
			this.mnItemSendVoiceAndSubmitReportToRequestQA = new System.Windows.Forms.MenuItem();
			this.mnItemSendVoiceAndSubmitReportToQA = new System.Windows.Forms.MenuItem();
			this.mnItemSendVoiceAndSubmitReportToQAUser = new System.Windows.Forms.MenuItem();
			this.mnItemEdit = new System.Windows.Forms.MenuItem();
			this.mnItemBarSimpleActions = new System.Windows.Forms.MenuItem();
			this.mnItemPlay = new System.Windows.Forms.MenuItem();
			this.mnItemBarPlay = new System.Windows.Forms.MenuItem();
			this.mnItemReturnToPool = new System.Windows.Forms.MenuItem();
			this.mnItemReturnToTelsarix = new System.Windows.Forms.MenuItem();
			this.mnItemBarReturns = new System.Windows.Forms.MenuItem();
			this.mnItemVoiceNotes = new System.Windows.Forms.MenuItem();
			this.mnItemDetails = new System.Windows.Forms.MenuItem();
			this.mnItemReportEditProperties = new System.Windows.Forms.MenuItem();
			this.mnItemReportEditContents = new System.Windows.Forms.MenuItem();
			this.mnItemReportSaveAndClose = new System.Windows.Forms.MenuItem();
			this.mnItemReportSeparatorEdits = new System.Windows.Forms.MenuItem();
			this.mnItemReportSubmit = new System.Windows.Forms.MenuItem();
			this.mnItemReportSubmitIncomplete = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitQA = new System.Windows.Forms.MenuItem();
			this.mnItemSubmitRequestQA = new System.Windows.Forms.MenuItem();
			this.mnItemReportDeleteLocal = new System.Windows.Forms.MenuItem();
			this.mnItemReportSeparatorActions = new System.Windows.Forms.MenuItem();
			this.mnItemReportPreview = new System.Windows.Forms.MenuItem();
			this.mnItemReportDetails = new System.Windows.Forms.MenuItem();
			this.labelTool1 = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.labelTool2 = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.checkMenuItemAutoSelect = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.imageListVoiceIcons = new System.Windows.Forms.ImageList(this.components);
			this.pictureBoxLoudspeaker = new System.Windows.Forms.PictureBox();
			this.pictureBoxLoudspeakerSelected = new System.Windows.Forms.PictureBox();
			this.pictureBoxReportLocal = new System.Windows.Forms.PictureBox();
			this.pictureBoxReportNew = new System.Windows.Forms.PictureBox();
			this.pictureBoxDocumentError = new System.Windows.Forms.PictureBox();
			this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
			this.toolTipErrors = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBoxIncomplete = new System.Windows.Forms.PictureBox();
			this.toolTipPriority = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBoxHighPriority = new System.Windows.Forms.PictureBox();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeaker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeakerSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportLocal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumentError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIncomplete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHighPriority)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.SystemColors.Info;
			this.panelBottom.Controls.Add(this.lblTotalMins);
			this.panelBottom.Controls.Add(this.label11);
			this.panelBottom.Controls.Add(this.lblTotal);
			this.panelBottom.Controls.Add(this.label5);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 758);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(1546, 21);
			this.panelBottom.TabIndex = 2;
			// 
			// lblTotalMins
			// 
			this.lblTotalMins.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotalMins.Location = new System.Drawing.Point(240, 0);
			this.lblTotalMins.Name = "lblTotalMins";
			this.lblTotalMins.Size = new System.Drawing.Size(68, 20);
			this.lblTotalMins.TabIndex = 7;
			this.lblTotalMins.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(168, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 20);
			this.label11.TabIndex = 6;
			this.label11.Text = "Total Mins:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTotal
			// 
			this.lblTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotal.Location = new System.Drawing.Point(80, 0);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(68, 20);
			this.lblTotal.TabIndex = 5;
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 20);
			this.label5.TabIndex = 4;
			this.label5.Text = "Total:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmVoiceReport
			// 
			this.cmVoiceReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnItemCreateReport,
            this.mnItemSelect,
            this.mnItemSelectAndCreate,
            this.mnItemSuspend,
            this.mnItemMarkIncomplete,
            this.mnItemSendQA,
            this.mnItemReserveTo,
            this.mnItemComplete,
            this.mnItemCompleteAndSubmit,
            this.mnItemSendVoiceAndSubmitReportToRequestQA,
            this.mnItemSendVoiceAndSubmitReportToQA,
            this.mnItemSendVoiceAndSubmitReportToQAUser,
            this.mnItemEdit,
            this.mnItemBarSimpleActions,
            this.mnItemPlay,
            this.mnItemBarPlay,
            this.mnItemReturnToPool,
            this.mnItemReturnToTelsarix,
            this.mnItemBarReturns,
            this.mnItemVoiceNotes,
            this.mnItemDetails,
            this.mnItemReportEditProperties,
            this.mnItemReportEditContents,
            this.mnItemReportSaveAndClose,
            this.mnItemReportSeparatorEdits,
            this.mnItemReportSubmit,
            this.mnItemReportSubmitIncomplete,
            this.mnItemSubmitQA,
            this.mnItemSubmitRequestQA,
            this.mnItemReportDeleteLocal,
            this.mnItemReportSeparatorActions,
            this.mnItemReportPreview,
            this.mnItemReportDetails});
			this.cmVoiceReport.Popup += new System.EventHandler(this.cmVoice_Popup);
			// 
			// mnItemCreateReport
			// 
			this.mnItemCreateReport.Index = 0;
			this.mnItemCreateReport.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mnItemCreateReport.Text = "Create Report...";
			this.mnItemCreateReport.Visible = false;
			this.mnItemCreateReport.Click += new System.EventHandler(this.mnItemCreateReport_Click);
			// 
			// mnItemSelect
			// 
			this.mnItemSelect.Index = 1;
			this.mnItemSelect.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.mnItemSelect.Text = "Select";
			this.mnItemSelect.Visible = false;
			this.mnItemSelect.Click += new System.EventHandler(this.mnItemSelect_Click);
			// 
			// mnItemSelectAndCreate
			// 
			this.mnItemSelectAndCreate.Index = 2;
			this.mnItemSelectAndCreate.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftL;
			this.mnItemSelectAndCreate.Text = "Select and Create Report...";
			this.mnItemSelectAndCreate.Visible = false;
			this.mnItemSelectAndCreate.Click += new System.EventHandler(this.mnItemSelectAndCreate_Click);
			// 
			// mnItemSuspend
			// 
			this.mnItemSuspend.Index = 3;
			this.mnItemSuspend.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.mnItemSuspend.Text = "Suspend";
			this.mnItemSuspend.Visible = false;
			this.mnItemSuspend.Click += new System.EventHandler(this.mnItemSuspend_Click);
			// 
			// mnItemMarkIncomplete
			// 
			this.mnItemMarkIncomplete.Index = 4;
			this.mnItemMarkIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.mnItemMarkIncomplete.Text = "Mark Incomplete...";
			this.mnItemMarkIncomplete.Visible = false;
			this.mnItemMarkIncomplete.Click += new System.EventHandler(this.mnItemMarkIncomplete_Click);
			// 
			// mnItemSendQA
			// 
			this.mnItemSendQA.Index = 5;
			this.mnItemSendQA.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.mnItemSendQA.Text = "Send To QA";
			this.mnItemSendQA.Click += new System.EventHandler(this.mnItemSendQA_Click);
			// 
			// mnItemReserveTo
			// 
			this.mnItemReserveTo.Index = 6;
			this.mnItemReserveTo.Text = "Reserve To";
			this.mnItemReserveTo.Visible = false;
			// 
			// mnItemComplete
			// 
			this.mnItemComplete.Index = 7;
			this.mnItemComplete.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			this.mnItemComplete.Text = "Complete";
			this.mnItemComplete.Visible = false;
			this.mnItemComplete.Click += new System.EventHandler(this.mnItemComplete_Click);
			// 
			// mnItemCompleteAndSubmit
			// 
			this.mnItemCompleteAndSubmit.Index = 8;
			this.mnItemCompleteAndSubmit.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftT;
			this.mnItemCompleteAndSubmit.Text = "Complete and Submit Reports";
			this.mnItemCompleteAndSubmit.Visible = false;
			this.mnItemCompleteAndSubmit.Click += new System.EventHandler(this.mnItemCompleteAndSubmit_Click);
			// 
			// mnItemSendVoiceAndSubmitReportToRequestQA
			// 
			this.mnItemSendVoiceAndSubmitReportToRequestQA.Index = 9;
			this.mnItemSendVoiceAndSubmitReportToRequestQA.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftQ;
			this.mnItemSendVoiceAndSubmitReportToRequestQA.Text = "Send to QA and Submit to Request QA...";
			this.mnItemSendVoiceAndSubmitReportToRequestQA.Visible = false;
			this.mnItemSendVoiceAndSubmitReportToRequestQA.Click += new System.EventHandler(this.mnItemSendVoiceAndSubmitReportToRequestQA_Click);
			// 
			// mnItemSendVoiceAndSubmitReportToQA
			// 
			this.mnItemSendVoiceAndSubmitReportToQA.Index = 10;
			this.mnItemSendVoiceAndSubmitReportToQA.Text = "Send to QA and Submit Reports to QA";
			this.mnItemSendVoiceAndSubmitReportToQA.Click += new System.EventHandler(this.mnItemSendVoiceAndSubmitReportToQA_Click);
			// 
			// mnItemSendVoiceAndSubmitReportToQAUser
			// 
			this.mnItemSendVoiceAndSubmitReportToQAUser.Index = 11;
			this.mnItemSendVoiceAndSubmitReportToQAUser.Text = "Send To QA and Submit Reports to QA User";
			// 
			// mnItemEdit
			// 
			this.mnItemEdit.Index = 12;
			this.mnItemEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.mnItemEdit.Text = "Edit...";
			this.mnItemEdit.Visible = false;
			this.mnItemEdit.Click += new System.EventHandler(this.mnItemEdit_Click);
			// 
			// mnItemBarSimpleActions
			// 
			this.mnItemBarSimpleActions.Index = 13;
			this.mnItemBarSimpleActions.Text = "-";
			this.mnItemBarSimpleActions.Visible = false;
			// 
			// mnItemPlay
			// 
			this.mnItemPlay.Index = 14;
			this.mnItemPlay.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.mnItemPlay.Text = "Play";
			this.mnItemPlay.Visible = false;
			this.mnItemPlay.Click += new System.EventHandler(this.mnItemPlay_Click);
			// 
			// mnItemBarPlay
			// 
			this.mnItemBarPlay.Index = 15;
			this.mnItemBarPlay.Text = "-";
			this.mnItemBarPlay.Visible = false;
			// 
			// mnItemReturnToPool
			// 
			this.mnItemReturnToPool.Index = 16;
			this.mnItemReturnToPool.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
			this.mnItemReturnToPool.Text = "Return To Pool";
			this.mnItemReturnToPool.Visible = false;
			this.mnItemReturnToPool.Click += new System.EventHandler(this.mnItemReturnToPool_Click);
			// 
			// mnItemReturnToTelsarix
			// 
			this.mnItemReturnToTelsarix.Index = 17;
			this.mnItemReturnToTelsarix.Text = "Return To IxneLia Service";
			this.mnItemReturnToTelsarix.Visible = false;
			this.mnItemReturnToTelsarix.Click += new System.EventHandler(this.mnItemReturnToTelsarix_Click);
			// 
			// mnItemBarReturns
			// 
			this.mnItemBarReturns.Index = 18;
			this.mnItemBarReturns.Text = "-";
			this.mnItemBarReturns.Visible = false;
			// 
			// mnItemVoiceNotes
			// 
			this.mnItemVoiceNotes.Index = 19;
			this.mnItemVoiceNotes.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnItemVoiceNotes.Text = "View/Add N&otes";
			this.mnItemVoiceNotes.Visible = false;
			this.mnItemVoiceNotes.Click += new System.EventHandler(this.mnItemVoiceNotes_Click);
			// 
			// mnItemDetails
			// 
			this.mnItemDetails.Index = 20;
			this.mnItemDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mnItemDetails.Text = "Details";
			this.mnItemDetails.Visible = false;
			this.mnItemDetails.Click += new System.EventHandler(this.mnItemDetails_Click);
			// 
			// mnItemReportEditProperties
			// 
			this.mnItemReportEditProperties.Index = 21;
			this.mnItemReportEditProperties.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.mnItemReportEditProperties.Text = "Edit Properties";
			this.mnItemReportEditProperties.Visible = false;
			this.mnItemReportEditProperties.Click += new System.EventHandler(this.mnItemReportEditProperties_Click);
			// 
			// mnItemReportEditContents
			// 
			this.mnItemReportEditContents.Index = 22;
			this.mnItemReportEditContents.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.mnItemReportEditContents.Text = "Edit Text";
			this.mnItemReportEditContents.Visible = false;
			this.mnItemReportEditContents.Click += new System.EventHandler(this.mnItemReportEditContents_Click);
			// 
			// mnItemReportSaveAndClose
			// 
			this.mnItemReportSaveAndClose.Index = 23;
			this.mnItemReportSaveAndClose.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnItemReportSaveAndClose.Text = "&Save and Close Document";
			this.mnItemReportSaveAndClose.Visible = false;
			this.mnItemReportSaveAndClose.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// mnItemReportSeparatorEdits
			// 
			this.mnItemReportSeparatorEdits.Index = 24;
			this.mnItemReportSeparatorEdits.Text = "-";
			this.mnItemReportSeparatorEdits.Visible = false;
			// 
			// mnItemReportSubmit
			// 
			this.mnItemReportSubmit.Index = 25;
			this.mnItemReportSubmit.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.mnItemReportSubmit.Text = "Submit as Complete";
			this.mnItemReportSubmit.Visible = false;
			this.mnItemReportSubmit.Click += new System.EventHandler(this.mnItemReportSubmit_Click);
			// 
			// mnItemReportSubmitIncomplete
			// 
			this.mnItemReportSubmitIncomplete.Index = 26;
			this.mnItemReportSubmitIncomplete.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
			this.mnItemReportSubmitIncomplete.Text = "Submit as Incomplete";
			this.mnItemReportSubmitIncomplete.Visible = false;
			this.mnItemReportSubmitIncomplete.Click += new System.EventHandler(this.mnItemReportSubmitIncomplete_Click);
			// 
			// mnItemSubmitQA
			// 
			this.mnItemSubmitQA.Index = 27;
			this.mnItemSubmitQA.Text = "Submit to QA";
			this.mnItemSubmitQA.Click += new System.EventHandler(this.mnItemSubmitQA_Click);
			// 
			// mnItemSubmitRequestQA
			// 
			this.mnItemSubmitRequestQA.Index = 28;
			this.mnItemSubmitRequestQA.Shortcut = System.Windows.Forms.Shortcut.ShiftF4;
			this.mnItemSubmitRequestQA.Text = "Submit to Request QA...";
			this.mnItemSubmitRequestQA.Click += new System.EventHandler(this.mnItemSubmitRequestQA_Click);
			// 
			// mnItemReportDeleteLocal
			// 
			this.mnItemReportDeleteLocal.Index = 29;
			this.mnItemReportDeleteLocal.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.mnItemReportDeleteLocal.Text = "Delete Unsubmitted Report...";
			this.mnItemReportDeleteLocal.Visible = false;
			this.mnItemReportDeleteLocal.Click += new System.EventHandler(this.mnItemReportDeleteLocal_Click);
			// 
			// mnItemReportSeparatorActions
			// 
			this.mnItemReportSeparatorActions.Index = 30;
			this.mnItemReportSeparatorActions.Text = "-";
			this.mnItemReportSeparatorActions.Visible = false;
			// 
			// mnItemReportPreview
			// 
			this.mnItemReportPreview.Index = 31;
			this.mnItemReportPreview.Text = "Preview";
			this.mnItemReportPreview.Visible = false;
			this.mnItemReportPreview.Click += new System.EventHandler(this.mnItemReportPreview_Click);
			// 
			// mnItemReportDetails
			// 
			this.mnItemReportDetails.Index = 32;
			this.mnItemReportDetails.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.mnItemReportDetails.Text = "Details";
			this.mnItemReportDetails.Visible = false;
			this.mnItemReportDetails.Click += new System.EventHandler(this.mnItemReportDetails_Click);
			// 
			// labelTool1
			// 
			this.labelTool1.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelTool1.Name = "labelTool1";
			this.labelTool1.Width = 0;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.labelTool1,
            this.labelTool2,
            this.checkMenuItemAutoSelect});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(1546, 26);
			this.smartToolBar1.TabIndex = 3;
			this.smartToolBar1.Text = "smartToolBar1";
			// 
			// labelTool2
			// 
			this.labelTool2.Name = "labelTool2";
			this.labelTool2.Text = "Auto Select Next Available Voice File:";
			// 
			// checkMenuItemAutoSelect
			// 
			this.checkMenuItemAutoSelect.Image = ((System.Drawing.Image)(resources.GetObject("checkMenuItemAutoSelect.Image")));
			this.checkMenuItemAutoSelect.Name = "checkMenuItemAutoSelect";
			this.checkMenuItemAutoSelect.Text = "Auto Select";
			this.checkMenuItemAutoSelect.ToolTipText = "Auto Select Next Available Voice File";
			this.checkMenuItemAutoSelect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.checkMenuItemAutoSelect_Click);
			// 
			// imageListVoiceIcons
			// 
			this.imageListVoiceIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListVoiceIcons.ImageStream")));
			this.imageListVoiceIcons.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// pictureBoxLoudspeaker
			// 
			this.pictureBoxLoudspeaker.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoudspeaker.Image")));
			this.pictureBoxLoudspeaker.Location = new System.Drawing.Point(528, 120);
			this.pictureBoxLoudspeaker.Name = "pictureBoxLoudspeaker";
			this.pictureBoxLoudspeaker.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxLoudspeaker.TabIndex = 4;
			this.pictureBoxLoudspeaker.TabStop = false;
			this.pictureBoxLoudspeaker.Visible = false;
			// 
			// pictureBoxLoudspeakerSelected
			// 
			this.pictureBoxLoudspeakerSelected.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoudspeakerSelected.Image")));
			this.pictureBoxLoudspeakerSelected.Location = new System.Drawing.Point(496, 245);
			this.pictureBoxLoudspeakerSelected.Name = "pictureBoxLoudspeakerSelected";
			this.pictureBoxLoudspeakerSelected.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxLoudspeakerSelected.TabIndex = 5;
			this.pictureBoxLoudspeakerSelected.TabStop = false;
			this.pictureBoxLoudspeakerSelected.Visible = false;
			// 
			// pictureBoxReportLocal
			// 
			this.pictureBoxReportLocal.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReportLocal.Image")));
			this.pictureBoxReportLocal.Location = new System.Drawing.Point(392, 184);
			this.pictureBoxReportLocal.Name = "pictureBoxReportLocal";
			this.pictureBoxReportLocal.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxReportLocal.TabIndex = 6;
			this.pictureBoxReportLocal.TabStop = false;
			this.pictureBoxReportLocal.Visible = false;
			// 
			// pictureBoxReportNew
			// 
			this.pictureBoxReportNew.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReportNew.Image")));
			this.pictureBoxReportNew.Location = new System.Drawing.Point(632, 192);
			this.pictureBoxReportNew.Name = "pictureBoxReportNew";
			this.pictureBoxReportNew.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxReportNew.TabIndex = 10;
			this.pictureBoxReportNew.TabStop = false;
			this.pictureBoxReportNew.Visible = false;
			// 
			// pictureBoxDocumentError
			// 
			this.pictureBoxDocumentError.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDocumentError.Image")));
			this.pictureBoxDocumentError.Location = new System.Drawing.Point(472, 184);
			this.pictureBoxDocumentError.Name = "pictureBoxDocumentError";
			this.pictureBoxDocumentError.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDocumentError.TabIndex = 12;
			this.pictureBoxDocumentError.TabStop = false;
			this.pictureBoxDocumentError.Visible = false;
			// 
			// pictureBoxWarning
			// 
			this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
			this.pictureBoxWarning.Location = new System.Drawing.Point(688, 128);
			this.pictureBoxWarning.Name = "pictureBoxWarning";
			this.pictureBoxWarning.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWarning.TabIndex = 13;
			this.pictureBoxWarning.TabStop = false;
			this.pictureBoxWarning.Visible = false;
			// 
			// pictureBoxIncomplete
			// 
			this.pictureBoxIncomplete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIncomplete.Image")));
			this.pictureBoxIncomplete.Location = new System.Drawing.Point(544, 280);
			this.pictureBoxIncomplete.Name = "pictureBoxIncomplete";
			this.pictureBoxIncomplete.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIncomplete.TabIndex = 14;
			this.pictureBoxIncomplete.TabStop = false;
			this.pictureBoxIncomplete.Visible = false;
			// 
			// pictureBoxHighPriority
			// 
			this.pictureBoxHighPriority.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHighPriority.Image")));
			this.pictureBoxHighPriority.Location = new System.Drawing.Point(312, 240);
			this.pictureBoxHighPriority.Name = "pictureBoxHighPriority";
			this.pictureBoxHighPriority.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxHighPriority.TabIndex = 15;
			this.pictureBoxHighPriority.TabStop = false;
			this.pictureBoxHighPriority.Visible = false;
			// 
			// UsrCtrlSelectedVoices
			// 
			this.Controls.Add(this.pictureBoxHighPriority);
			this.Controls.Add(this.pictureBoxIncomplete);
			this.Controls.Add(this.pictureBoxWarning);
			this.Controls.Add(this.pictureBoxDocumentError);
			this.Controls.Add(this.pictureBoxReportNew);
			this.Controls.Add(this.pictureBoxReportLocal);
			this.Controls.Add(this.pictureBoxLoudspeakerSelected);
			this.Controls.Add(this.pictureBoxLoudspeaker);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.panelBottom);
			this.Name = "UsrCtrlSelectedVoices";
			this.Size = new System.Drawing.Size(1546, 779);
			this.Load += new System.EventHandler(this.UsrCtrlSelectedVoices_Load);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeaker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoudspeakerSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportLocal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxReportNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocumentError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIncomplete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHighPriority)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gives the base class this control's grid through its overridable hook.
		/// </summary>
		protected override GridControl getGrid() {return grid;}

		/// <summary>
		/// Reads and writes the toolbar check tool's Checked state directly, so the setting has no
		/// field of its own.
		/// </summary>
		public bool AutoSelect {
			set { checkMenuItemAutoSelect.Checked = value;}
			get { return checkMenuItemAutoSelect.Checked;}
		}

		/// <summary>
		/// Only stores and returns highlightColunm.
		/// </summary>
		public UsrCtrlSelectedVoices.HighlightColumnType HighlighColumn {
			set { highlightColunm = value;}
			get { return highlightColunm;}
		}

		#region " IVoiceContainer "

		/// <summary>
		/// Setting the view repopulates the grid before subscribing, so rows exist before any
		/// voice, refresh or report event can update them. A null view clears the grid and leaves
		/// it empty.
		/// </summary>
		virtual public IxneLia.SharedCodeCS.Entity.Voices.VoiceView VoiceView {
			set {
				this._voiceView = value;
				PopulateGrid(_voiceView);
				SubscribeToVoiceView();
				SubscribeToViewsRefresh();
				SubscribeToReportView();
			}
		}

		/// <summary>
		/// Write-only. Assigning fills the grid from the list but does not subscribe to any view
		/// events.
		/// </summary>
		public KeyedList KeyedList {
			set { this.PopulateGrid(value); }
		}

		public bool UserHiddenFlag {
			get { return this._useHiddenFlag; }
			set { this._useHiddenFlag = value; }
		}

		#endregion

		#region " Populate, Refresh and Update Grid "

		/// <summary>
		/// Always clears first, so a null view yields an empty grid. Layout is suspended only
		/// around row insertion, and the grid is refreshed in every case.
		/// </summary>
		protected void PopulateGrid(VoiceView view) {
			// Clearing comes before the null check, so any earlier rows are always removed.
			this.ClearGrid();
			if ( view != null ) {
				grid.SuspendLayout();
				foreach ( SuperVoice superVoice in view ) {
					this.AddSuperVoice(superVoice);
				}
				grid.ResumeLayout();
			}
			grid.Refresh();
		}

		/// <summary>
		/// Updates existing rows in place rather than rebuilding them, then recomputes the totals.
		/// Needs a view to have been set first, because _voiceView is enumerated without a null
		/// check.
		/// </summary>
		protected void RefreshGrid() {
			grid.SuspendLayout();
			foreach ( SuperVoice superVoice in _voiceView ) {
				this.UpdateSuperVoice(superVoice);
			}
			PopulateStatistics();
			grid.ResumeLayout();
			grid.Refresh();
		}
		#endregion
	}
}
