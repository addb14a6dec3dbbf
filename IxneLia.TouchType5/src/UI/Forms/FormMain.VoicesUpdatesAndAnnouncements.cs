/*
 * Handles the main form's voice playback, update prompts, announcements, QA navigation links and
 * report or voice menu commands. Voice playback starts an asynchronous fetch in
 * BeginPlayVoiceFile, and its Completed and Failed handlers move back onto the UI thread through
 * Invoke before they play the file or show an error. The update agent raises UpdateIsAvailable,
 * which reveals a status bar panel; when the user agrees, UpdateApp sets updateAppOnExit and
 * closes the form, and UpdateAppOnExit exposes that flag. Most menu handlers take
 * ActiveUserControlFromTree, cast it to IReportContainer or IVoiceContainer, and do nothing when
 * the active control does not implement that interface.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Announcements;
using IxneLia.SharedCodeCS.UpdateAgentLib;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Announcements;
using IxneLia.SharedCodeUI.Patients;
using IxneLia.SharedCodeUI.Physicians.ReferringRequest;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.UserManagementSectionSummary;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using Syncfusion.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.TreeView;
using Managers = IxneLia.SharedCodeCS.Entity.Managers;
using MessageBox = System.Windows.Forms.MessageBox;

namespace IxneLia.TouchType5.UI.Forms
{
    public partial class FormMain : Form, IUpdateAgentInvoker
    {
        /// <summary>
        /// Starts fetching the voice file for sv and plays it once it arrives; a null sv does
        /// nothing. Playback itself happens in arhPlayVoice_Completed, and errors are reported from
        /// arhPlayVoice_Failed.
        /// </summary>
        private void BeginPlayVoiceFile(SuperVoice sv)
        {
            if (sv != null)
            {
                Console.WriteLine("Fetching Voice File...");
                // The fetch is keyed by the voiceId of the wrapped Voice. The handler it returns
                // has not started yet, so events and the progress form can be attached before any
                // result exists.
                AsynchRequestHandlerFetchVoicefiles arhPlayVoice = Managers.VoiceManager.VoiceFiles.Fetch(sv.Voice.voiceId);
                // Both handlers are attached before Begin, so a completion or failure raised by
                // the request reaches them.
                arhPlayVoice.Completed += new AsynchRequestHandler.CompletedEventHandler(arhPlayVoice_Completed);
                arhPlayVoice.Failed += new AsynchRequestHandler.FailedEventHandler(arhPlayVoice_Failed);

                // The progress form gets the same request handler, and it is shown before the
                // request begins.
                ShowDownloadProgressForm("PlayingVoice File...", arhPlayVoice, FormServerCommProgress.ServerIconType.VoiceDownload);
                // Begin comes last, after the handlers and the progress form are in place.
                arhPlayVoice.Begin();
            }
        }

        /// <summary>
        /// Completion may be raised off the UI thread. In that case the method re-enters itself on
        /// the UI thread through Invoke, which blocks until the UI thread has run it. The else
        /// branch therefore always runs on the UI thread.
        /// </summary>
        private void arhPlayVoice_Completed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                arhPlayVoice_CompletedDel delGeneric = arhPlayVoice_Completed;
                Invoke(delGeneric, new object[] { sender, e });
            }
            else
            {
                try
                {
                    // sender is the handler that raised Completed. BeginPlayVoiceFile only wires
                    // this method to AsynchRequestHandlerFetchVoicefiles instances, so the cast
                    // matches; any other sender type would throw InvalidCastException, which the
                    // outer catch reports.
                    AsynchRequestHandlerFetchVoicefiles arhPlayVoice = (AsynchRequestHandlerFetchVoicefiles)sender;

                    try
                    {
                        // Result holds the fetched file. The three player exceptions below get
                        // targeted messages, and any other exception falls through to the outer
                        // catch as "Unexpected Error".
                        Managers.VoiceManager.VoicePlayer.Play(arhPlayVoice.Result);
                    }
                    catch (IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayerNotConfigured)
                    {
                        // Both player-configuration cases send the user to Tools -> Options with a
                        // plain message box. Only the missing-file case reports exception details
                        // through DisplayError.
                        MessageBox.Show("You have not selected a voice player to use when playing voice file.\n\n Please use the Options dialog (Tools -> Options) to configure a voice player.");
                    }
                    catch (IxneLia.SharedCodeCS.Entity.VoicePlayer.VoicePlayerNotFoundException)
                    {
                        MessageBox.Show("Touch Type was unable to find a compatible voice player installed.\n\n Please use the Options dialog (Tools -> Options) to configure a voice player.");
                    }
                    catch (IxneLia.SharedCodeCS.Entity.VoicePlayer.VoiceFileNotFoundException vfnFE)
                    {
                        DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unable to find voice file", vfnFE.Message, vfnFE, this);
                    }

                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }

        /// <summary>
        /// Failure path of the same fetch. It marshals to the UI thread in the same way as the
        /// completion handler.
        /// </summary>
        private void arhPlayVoice_Failed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                arhPlayVoice_FailedDel delGeneric = arhPlayVoice_Failed;
                Invoke(delGeneric, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerFetchVoicefiles arhPlayVoice = (AsynchRequestHandlerFetchVoicefiles)sender;

                    // Reports the Exception that the request handler stored when it failed. Any
                    // exception raised while building the report is caught below.
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Error getting voice file", arhPlayVoice.Exception.Message, arhPlayVoice.Exception, this);

                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }

        /// <summary>
        /// Activates the document for node. When selectSuperVoice is true, it also asks the
        /// document's main control to put its voice in progress, but only if that control is an
        /// IVoiceContainer.
        /// </summary>
        private void ActivateVoiceNode(Node node, bool selectSuperVoice)
        {
            FormMDIDocument activeDoc = ActivateNode(node);

            if (selectSuperVoice)
            {
                Control c = activeDoc.MainControl;
                if (c != null)
                {
                    // The as-cast yields null for controls that are not voice containers, so other
                    // document types are left untouched.
                    IVoiceContainer voiceContainer = activeDoc.MainControl as IVoiceContainer;
                    if (voiceContainer != null)
                    {
                        voiceContainer.PutInProgress();
                    }
                }
            }
        }


        private void menuItemShowOptions_Click(object sender, SmartItemClickEventArgs e)
        {
            // Options is shown modally and disposed afterwards, because a form closed from
            // ShowDialog is not disposed automatically; the same pattern is used for the other
            // dialogs here.
            FormOptions frm = new FormOptions();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void patientGrid_ReportsFound(object sender, UsrCtrlPatientGrid.ReportsFoundArgs e)
        {
            // Hands the grid's found reports, criteria and search type unchanged to
            // OpenReportSearch.
            OpenReportSearch(e.SuperReports, e.ReportSearchCriteria, e.SearchType);
        }

        /// <summary>
        /// e.failures is the grid's running failure count. A count below 2 retries through
        /// BeginDownload. At 2 or more, the counter resets to 0 and the user is warned. For
        /// example, failures=1 retries once, and failures=2 stops and shows the message.
        /// </summary>
        void voiceGrid_AutoSelectFailed(object sender, UsrCtrlSelectedVoices.AutoSelectFailedArgs e)
        {
            _autoSelectFailures = e.failures;
            if (_autoSelectFailures < 2)
            {
                BeginDownload();
            }
            else
            {
                // Resetting to 0 lets the next auto-select start counting from scratch.
                _autoSelectFailures = 0;
                MessageBox.Show(@"The system was unable to find an available voice file.", @"Unable to Auto Select", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void menuItemCheckUpdates_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                FormCheckUpdates frm = new FormCheckUpdates();
                // The dialog gets the product name, the version and the cluster URL. A Yes result
                // means the user chose to update.
                DialogResult dr = frm.ShowDialog(Application.ProductName, Application.ProductVersion, IxneLiaApplication.JezebelClusterURL);
                // The dialog is disposed before UpdateApp closes the main form.
                frm.Dispose();
                if (dr == DialogResult.Yes)
                {
                    UpdateApp();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// method fires when user clicks on yes for update message box or when
        /// user clicks on update available icon. Closes the app and opens update agent.
        /// </summary>
        private void UpdateApp()
        {
            // Sets the flag before Close, so anything that reads UpdateAppOnExit while or after
            // the form closes sees true.
            Log.logEvent("Application is Exiting for Update Agent.");
            updateAppOnExit = true;
            Close();
        }

        private void menuItemAbout_Click(object sender, SmartItemClickEventArgs e)
        {
            FormAbout frm = new FormAbout();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Overload for UsrCtrlVoiceGrid with the same retry rule as the UsrCtrlSelectedVoices
        /// version. Both write the shared _autoSelectFailures field, so a change to the limit of 2
        /// must be made in both.
        /// </summary>
        void voiceGrid_AutoSelectFailed(object sender, UsrCtrlVoiceGrid.AutoSelectFailedArgs e)
        {
            _autoSelectFailures = e.failures;
            if (_autoSelectFailures < 2)
            {
                BeginDownload();
            }
            else
            {
                _autoSelectFailures = 0;

                MessageBox.Show(@"The system was unable to find an available voice file.", @"Unable to Auto Select", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the flag set by UpdateApp. It stays false unless the user has agreed to update.
        /// </summary>
        public bool UpdateAppOnExit()
        {
            return updateAppOnExit;
        }

        /// <summary>
        /// The panel clicked here is only visible after UpdateIsAvailable has run. Yes leads to
        /// UpdateApp; No leaves the panel showing so the user can decide later.
        /// </summary>
        private void statusBarPanelUpdateAvailable_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                DialogResult dr = MessageBox.Show("There is at least one update available for this application. " +
                    "It is highly recommended that you apply the latest updates. " +
                    "\nWould you like to update the application now?", "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.Yes)
                {
                    UpdateApp();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void StartUpdateAgent()
        {

            // Subscribing before Start means an update found as soon as the agent starts still
            // reaches UpdateIsAvailable.
            IxneLiaApplication.UpdateAgent.UpdateAvailable += new UpdateAgent.UpdateAvailableEventHandler(UpdateIsAvailable);
            IxneLiaApplication.UpdateAgent.Start();

        }

        private void StopUpdateAgent()
        {
            // The agent is stopped before the handler is removed. Removing a new delegate instance
            // works because delegate equality compares target and method, so this removes the
            // handler added in StartUpdateAgent.
            IxneLiaApplication.UpdateAgent.Stop();
            IxneLiaApplication.UpdateAgent.UpdateAvailable -= new UpdateAgent.UpdateAvailableEventHandler(UpdateIsAvailable);
        }

        private void UpdateIsAvailable(object sender, CancelEventArgs e)
        {
            // The agent may raise this off the UI thread, so the call is marshalled before the
            // status bar is touched. e is passed along unchanged and is not read.
            if (InvokeRequired)
            {
                UpdateIsAvailableDel delGeneric = UpdateIsAvailable;
                Invoke(delGeneric, new object[] { sender, e });
            }
            else
            {
                Log.logEvent("Update is Available.");
                // Only reveals the panel; no update starts until the user clicks it.
                statusBarPanelUpdateAvailable.Visible = true;
            }
        }


        /// <summary>
        /// Each += adds another handler, so calling this twice without
        /// UnsubscribeToAnnouncementManager would make each handler run twice per event.
        /// </summary>
        private void SubscribeToAnnouncementManager()
        {
            Managers.AnnouncementManager.NewAnnouncements += AnnouncementManager_NewAnnouncements;
            usrCtrlAnnouncements1.AnnouncementAreaClicked += usrCtrlAnnouncements1_AnnouncementAreaClicked;
            usrCtrlAnnouncements1.AnnouncementsNotifierClosed += usrCtrlAnnouncements1_AnnouncementsNotifierClosed;
        }

        /// <summary>
        /// Removes exactly the three handlers that SubscribeToAnnouncementManager adds, and should
        /// be paired with it.
        /// </summary>
        private void UnsubscribeToAnnouncementManager()
        {
            Managers.AnnouncementManager.NewAnnouncements -= AnnouncementManager_NewAnnouncements;
            usrCtrlAnnouncements1.AnnouncementAreaClicked -= usrCtrlAnnouncements1_AnnouncementAreaClicked;
            usrCtrlAnnouncements1.AnnouncementsNotifierClosed -= usrCtrlAnnouncements1_AnnouncementsNotifierClosed;
        }

        private void menuItemAnnoucements_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowAnnoucementsDialog();
        }

        private void ShowAnnoucementsDialog()
        {
            FormAnnouncements frm = new FormAnnouncements();
            // The dialog shares the form's AnnouncementManager rather than creating its own.
            frm.AnnouceManager = Managers.AnnouncementManager;

            frm.ShowDialog();
            frm.Dispose();
            // The notifier panel is hidden after the dialog closes, whatever the user did inside
            // it.
            panelAnnouncementsContainer.Visible = false;
        }

        private void AnnouncementManager_NewAnnouncements(object sender, EventArgs e)
        {
            // New announcements only reveal the notifier. It is hidden again by the announcements
            // dialog or by closing the notifier.
            panelAnnouncementsContainer.Visible = true;
        }

        private void menuItemMergePatient_Click(object sender, SmartItemClickEventArgs e)
        {
            ShowMergePatientDialog();
        }

        private void ShowMergePatientDialog()
        {
            FormMergePatient frm = new FormMergePatient();
            frm.ShowDialog();
            frm.Dispose();
        }


        void usrCtrlAnnouncements1_AnnouncementAreaClicked(object sender, EventArgs e)
        {
            // Clicking the notifier area opens the same dialog as the Announcements menu item.
            ShowAnnoucementsDialog();
        }

        void usrCtrlAnnouncements1_AnnouncementsNotifierClosed(object sender, EventArgs e)
        {
            panelAnnouncementsContainer.Visible = false;
        }

        private void menuItemShowReferringRequest_Click(object sender, SmartItemClickEventArgs e)
        {
            FormWizardFramework frm = new FormWizardFramework();
            frm.ShowDialog();
            frm.Dispose();

        }

        private void menuItemChangePassword_Click(object sender, SmartItemClickEventArgs e)
        {
            FormChangePassword f = new FormChangePassword();
            DialogResult result = f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// After a QA assignment, switches to the reviewer inbox and highlights the assigned
        /// reports by their trans ids, if the inbox control is an IReportContainer. For every
        /// action, the tree is then rebuilt and the report menu items are re-evaluated.
        /// </summary>
        private void reportGrid_ReportServerActionCompleted(object sender, UsrCtrlReportsGrid.ReportServerActionCompletedArgs e)
        {
            if (e.ActionPerformed == UsrCtrlReportsGrid.ReportServerActionCompletedArgs.Action.QAAssign)
            {
                ActivateNode(nodeQAReviewerInboxRoot);

                FormMDIDocument activeDoc = ActivateNode(nodeQAReviewerInboxRoot);

                Control c = activeDoc.MainControl;
                if (c != null)
                {
                    IReportContainer reportContainer = activeDoc.MainControl as IReportContainer;
                    if (reportContainer != null)
                    {
                        reportContainer.HighlightRow(e.SuperReportTransIds);
                    }
                }
            }

            // Runs for every action type, not only QAAssign, so counts and menu states follow any
            // server change.
            PopulateTree();
            DisableEnableReportMenuItems();
        }

       

        void VoiceGrid_ReportServerActionCompleted(object sender, UsrCtrlSelectedVoices.ReportServerActionCompletedArgs e)
        {
            // A voice grid server action refreshes the tree and the report menus in the same way
            // as the report grid handler.
            PopulateTree();
            DisableEnableReportMenuItems();
        }

 

        private void menuItemShowQaPool_Click(object sender, SmartItemClickEventArgs e)
        {
            // Opens the QA pool document through the same node activation used by the tree.
            ActivateNode(nodeQAPoolRoot);
        }

        private void menuItemShowReviewerInbox_Click(object sender, SmartItemClickEventArgs e)
        {
            ActivateNode(nodeQAReviewerInboxRoot);
        }
        private void nodeQAManagementByWorkType_Click(object sender, SmartItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Forwards Submit MT to the active tree control when it is an IReportContainer. Other
        /// controls ignore the command, and exceptions appear as "Unexpected Error". The report
        /// commands that follow use the same pattern.
        /// </summary>
        private void mainMnItmReportSubmitMT_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer frm = c as IReportContainer;
                if (frm != null)
                {
                    frm.SubmitMT();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Asks the active report container to select its report or reports for QA.
        /// </summary>
        private void mainMnItmReportSelectForQA_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer frm = c as IReportContainer;
                if (frm != null)
                {
                    frm.SelectQA();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Opens QA property editing on the active report container.
        /// </summary>
        private void menuItemReportEditPropertiesQA_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.EditPropertiesQA();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Opens QA text editing on the active report container.
        /// </summary>
        private void menuItemReportEditTextQA_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer frm = c as IReportContainer;
                if (frm != null)
                {
                    frm.EditTextQA();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Submits QA work through the active report container.
        /// </summary>
        private void mainMnItmReportSubmitQA_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer frm = c as IReportContainer;
                if (frm != null)
                {
                    frm.SubmitQA();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

       

        /// <summary>
        /// Forwards to an active IVoiceContainer. This handler has no try/catch, so an exception
        /// from SendVoiceQA propagates out of the click handler instead of reaching DisplayError.
        /// </summary>
        private void mainMnItmVoiceSendToQA_Click(object sender, SmartItemClickEventArgs e)
        {
            Control c = ActiveUserControlFromTree;
            IVoiceContainer voiceContainer = c as IVoiceContainer;
            if (voiceContainer != null)
            {
                voiceContainer.SendVoiceQA();
            }
        }

        private void mainMnItmVoice_Click(object sender, SmartItemClickEventArgs e)
        {

        }

        private void mainMnItmVoiceSendAndSubmitReportToQA_Click(object sender, SmartItemClickEventArgs e)
        {
            // All of the combined send-and-submit logic lives in SendVoiceAndSubmitToQA.
            SendVoiceAndSubmitToQA();
        }

        /// <summary>
        /// Sends the active container's selection to MT.
        /// </summary>
        private void mainMnItmReportSendToMT_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.SendMT();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Marks the active container's report complete; the handler below does the reverse through
        /// MarkInComplete.
        /// </summary>
        private void mainMnItmReportMarkComplete_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.MarkComplete();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void mainMnItmReportMarkIncomplete_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.MarkInComplete();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Asks the active report container to get the voice for its report.
        /// </summary>
        private void menuItemReportGetVoice_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.GetVoice();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Maps each QA summary link to its tree root, expanding the node before opening it. A link
        /// type not listed in the switch is ignored.
        /// </summary>
        private void qaReportsSectionSummary_LinkClicked(object sender, UsrCtrlQAReportsSectionSummary.LinkClickedArgs e)
        {
            switch (e.linkClicked)
            {
                case UsrCtrlQAReportsSectionSummary.LinkType.Pool:
                    nodeQAPoolRoot.Expanded = true;
                    OpenNode(nodeQAPoolRoot);
                    break;

                case UsrCtrlQAReportsSectionSummary.LinkType.ReviewerOutbox:
                    nodeQAReviewerOutboxRoot.Expanded = true;
                    OpenNode(nodeQAReviewerOutboxRoot);
                    break;

                case UsrCtrlQAReportsSectionSummary.LinkType.ReviewerInbox:
                    nodeQAReviewerInboxRoot.Expanded = true;
                    OpenNode(nodeQAReviewerInboxRoot);
                    break;

                case UsrCtrlQAReportsSectionSummary.LinkType.Management:
                    nodeQAManagementRoot.Expanded = true;
                    OpenNode(nodeQAManagementRoot);
                    break;

                case UsrCtrlQAReportsSectionSummary.LinkType.MyReviewedReports:
                    nodeQAMyReviewedReportsroot.Expanded = true;
                    OpenNode(nodeQAMyReviewedReportsroot);
                    break;

                case UsrCtrlQAReportsSectionSummary.LinkType.MyQASubmissions:
                    nodeQAMyQASubmissionsRoot.Expanded = true;
                    OpenNode(nodeQAMyQASubmissionsRoot);
                    break;
            }


        }

        /// <summary>
        /// Handles the My QA summary, which offers only two of the links handled by the QA summary
        /// above. It opens the same tree roots for them.
        /// </summary>
        private void myQAReportsSectionSummary_LinkClicked(object sender, UsrCtrlMyQAReportsSectionSummary.LinkClickedArgs e)
        {
            switch (e.linkClicked)
            {
                case UsrCtrlMyQAReportsSectionSummary.LinkType.MyReviewedReports:
                    nodeQAMyReviewedReportsroot.Expanded = true;
                    OpenNode(nodeQAMyReviewedReportsroot);
                    break;

                case UsrCtrlMyQAReportsSectionSummary.LinkType.MyQASubmissions:
                    nodeQAMyQASubmissionsRoot.Expanded = true;
                    OpenNode(nodeQAMyQASubmissionsRoot);
                    break;
            }
        }




        /// <summary>
        /// Hide and Show Voice are sent to an IReportContainer, not to an IVoiceContainer.
        /// </summary>
        private void menuItemHideVoice_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.HideVoice();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void menuItemShowVoice_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.ShowVoice();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Refreshes voices on the active control when it is an IVoiceContainer, with no error
        /// dialog around the call.
        /// </summary>
        private void mainmenuItem_Click(object sender, SmartItemClickEventArgs e)
        {
            Control c = ActiveUserControlFromTree;
            IVoiceContainer container = c as IVoiceContainer;
            if (container != null)
            {
                container.RefreshVoice();
            }
        }

        #region Voice popup menu
        /// <summary>
        /// These voice popup commands are also sent through IReportContainer and use the same error
        /// handling as the report commands.
        /// </summary>
        private void mainMnItmSubmitAndCompleteVoice_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.SubmitAndCompleteVoice();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Asks the active report container to submit and reserve the voice to MT.
        /// </summary>
        private void mainMnItmReportSubmitAndReserveVoiceToMT_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                Control c = ActiveUserControlFromTree;
                IReportContainer container = c as IReportContainer;
                if (container != null)
                {
                    container.SubmitAndReserveVoiceToMT();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }



        #endregion


        /// <summary>
        /// Maps user management links to the MT pay rate, QA pay rate and QA threshold roots. Other
        /// link types fall through untouched.
        /// </summary>
        private void userManagementSectionSummary_LinkClicked(object sender, UsrCtrlUserManagementSectionSummary.LinkClickedArgs e)
        {
            switch (e.linkClicked)
            {
                case UsrCtrlUserManagementSectionSummary.LinkType.ManagePayRates:
                    nodeMTPayRatesRoot.Expanded = true;
                    OpenNode(nodeMTPayRatesRoot);
                    break;

                case UsrCtrlUserManagementSectionSummary.LinkType.ManageQAPayRates:
                    nodeQAPayRatesRoot.Expanded = true;
                    OpenNode(nodeQAPayRatesRoot);
                    break;

                case UsrCtrlUserManagementSectionSummary.LinkType.ManageQAThresholds:
                    nodeInterceptQAThresholdsRoot.Expanded = true;
                    OpenNode(nodeInterceptQAThresholdsRoot);
                    break;

            }
        }

        /// <summary>
        /// Folder location settings are edited in a modal dialog that is disposed when it closes.
        /// </summary>
        private void mnuFolderLoaction_Click(object sender, SmartItemClickEventArgs e)
        {
            FormFolderLocation frm = new FormFolderLocation();
            frm.ShowDialog();
            frm.Dispose();
        }
        
        private void localReportsGrid_PreviousReportsAction(object sender, UsrCtrlReportsGrid.PreviousReportsActionArgs e)
        {
            // Passes the grid's selected order straight to ShowPreviousReportsForm.
            ShowPreviousReportsForm(e.so);
        }

        /// <summary>
        /// Keeps a single non-modal previous-reports window. A new one is created when none exists
        /// or the last one reports IsOpen false; otherwise the existing one is retargeted to the
        /// new order and activated.
        /// </summary>
        private void ShowPreviousReportsForm(SharedCodeCS.Entity.Reports.SuperOrder so)
        {
            if (globalFormPreviousReports == null || !globalFormPreviousReports.IsOpen)
            {
                globalFormPreviousReports = new FormPreviousReports();
                // The window is keyed by the order's transAccount and the patient's mrn, set
                // before it is shown.
                globalFormPreviousReports.TransAccount = so.order.transAccount;
                globalFormPreviousReports.PatientMrn = so.order.patient.mrn;
                ((Control)globalFormPreviousReports).Show();
            }
            else
            {
                // Reusing the open window replaces its account and MRN, so choosing another order
                // switches the same window to that patient.
                globalFormPreviousReports.TransAccount = so.order.transAccount;
                globalFormPreviousReports.PatientMrn = so.order.patient.mrn;
                globalFormPreviousReports.Activate();
            }
        }

        /// <summary>
        /// Overload taking SmartItemClickEventArgs; its body is empty.
        /// </summary>
        private void myQAReportsSectionSummary_LinkClicked(object sender, SmartItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Delegate types for re-entering methods on the UI thread through Invoke. Each signature
        /// must match the method it wraps.
        /// </summary>
        private delegate void AutoDownloader_DownloadStartDel(object sender, EventArgs e);

        private delegate void DisableEnableUIDel(bool enabled);

        private delegate void HideNavPanelDel();

        private delegate void HideStartMeUpDel();

        private delegate void LocalReports_RowDeletedDel(object sender, ViewEventArgs e);
    }
}
