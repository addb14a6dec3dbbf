/*
 * Handles the main window's menu, toolbar and child-control events: it opens patient search
 * results in MDI child windows and turns clicks on section-summary items into tree-node keys that
 * open the matching node. Its largest part is the self-selecting voice flow. BeginAutoSelect
 * starts an asynchronous request. The request's Completed or Failed handler is moved onto the UI
 * thread with Invoke, and on success it calls BeginPlayVoiceFile, which fetches the file and hands
 * it to the voice player. The _autoSelectFailures counter is shared by the Failed handler and both
 * grid AutoSelectFailed handlers: below 2 they call BeginDownload, and at 2 they reset it and warn
 * the user. It also wires the update agent to a status-bar panel, toggles the announcements panel
 * and opens modal dialogs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using IxneLia.SharedCode;
using IxneLia.SharedCode.ErrorHandling;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Announcements;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Patients;
using IxneLia.SharedCodeUI.Physicians.ReferringRequest;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.Announcements;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Console = System.Console;
using VoicePlayer = IxneLia.SharedCodeCS.Entity.VoicePlayer;
using IxneLia.SharedCodeCS.UpdateAgentLib;
using IxneLia.SharedCodeUI.Physicians;

namespace IxneLia.TouchType3.UI.Forms
{
	public partial class FormMain : System.Windows.Forms.Form, IUpdateAgentInvoker
	{
		#region Methods
        /// <summary>
        /// Builds a results control and hosts it in a new MDI child of this form. The control is
        /// given its patient list and criteria before PopulateResultsCount runs, and the grid
        /// events are hooked before the child is opened.
        /// </summary>
        private void DisplayPatientSearchResults(ArrayList superPatients, PatientSearchCriteria psc)
        {
            UsrCtrlPatientSearchResults uc = new UsrCtrlPatientSearchResults();
            uc.PatientArrayList = superPatients;
            uc.PatientSearchCriteria = psc;
            uc.ShowTransAccount = true;
            // Called only after PatientArrayList and PatientSearchCriteria have been assigned on
            // the control.
            uc.PopulateResultsCount();
            // Subscribes this form to the new control's grid events so that actions in the results
            // reach the main window.
            SubscribeToPatientGridEvents(uc);
            FormMDIDocument childDocument = new FormMDIDocument();
            // The child is parented to this form before OpenMDIForm, so it opens inside the main
            // window.
            childDocument.MdiParent = this;
            childDocument.Text = "Patient Search Results";
            childDocument.ClearControls();
            childDocument.AddControl(uc);
            OpenMDIForm(childDocument);
        }
        private void menuItemFindPatients_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            DisplayPatientSearch();
        }
        /// <summary>
        /// Raised by the patient front-door control when a search returns; the results are shown in
        /// their own MDI child through DisplayPatientSearchResults.
        /// </summary>
        private void patientMgmtFrontDoor_PatientsFound(object sender, UsrCtrlPatientMgntFrontDoor.PatientsFoundArgs e)
        {
            DisplayPatientSearchResults(e.SuperPatients, e.PatientSearchCriteria);
        }
        /// <summary>
        /// Maps a pool summary item to a tree-node key. Account items go under the pool-by-account
        /// node and physician items go under the pool-by-dictating node, each combined with the
        /// item's Id by MakeCompoundNodeKey. Any other item type leaves the key as the empty
        /// string. The node is opened only when FindNode returns one.
        /// </summary>
        private void OnPoolSectionItemOpening(object sender, UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodePoolByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Physician:
                    {
                        key = MakeCompoundNodeKey(nodePoolByDictating.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // The lookup runs even when no case matched. The null check below is what keeps an
            // unmatched key from opening anything.
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        /// <summary>
        /// Same key-building pattern for the QA section: account and transcriptionist items map to
        /// the QA-by-account and QA-by-MT nodes. Other types leave an empty key and open nothing
        /// unless FindNode returns a node.
        /// </summary>
        private void OnQASectionItemOpening(object sender,
            UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodeQAByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Transcriptionist:
                    {
                        key = MakeCompoundNodeKey(nodeQAByMT.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        /// <summary>
        /// Rejected section: account, physician and transcriptionist items each map to their own
        /// rejected grouping node, combined with the item's Id.
        /// </summary>
        private void OnRejectedSectionItemOpening(object sender, UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodeRejectedByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Physician:
                    {
                        key = MakeCompoundNodeKey(nodeRejectedByPhysician.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Transcriptionist:
                    {
                        key = MakeCompoundNodeKey(nodeRejectedByMT.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        /// <summary>
        /// QA pool section: account, transcriptionist and work-type items map to the matching QA
        /// pool grouping nodes. The key is built from the grouping node's Key and the item's Id.
        /// </summary>
        private void OnQAPoolItemSectionOpening(object sender, UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodeQAPoolByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Physician:
                    {
                        key = MakeCompoundNodeKey(nodeRejectedByPhysician.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Transcriptionist:
                    {
                        key = MakeCompoundNodeKey(nodeQAPoolByTranscriptionist.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.WorkType:
                    {
                        key = MakeCompoundNodeKey(nodeQAPoolByWorkType.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        /// <summary>
        /// Reviewer inbox section: account and transcriptionist items map to the inbox grouping
        /// nodes. Any other type opens nothing unless FindNode returns a node for the empty key.
        /// </summary>
        private void OnQAReviewerInboxItemSectionOpening(object sender, UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodeQAReviewerInboxByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Transcriptionist:
                    {
                        key = MakeCompoundNodeKey(nodeQAReviewerInboxByTranscriptionist.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        /// <summary>
        /// QA management section accepts four item types (account, transcriptionist, reviewer and
        /// status), and each maps to its own management grouping node.
        /// </summary>
        private void OnQAManagementItemSectionOpening(object sender, UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodeQAManagementByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Transcriptionist:
                    {
                        key = MakeCompoundNodeKey(nodeQAManagementByTranscriptionist.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Reviewer:
                    {
                        key = MakeCompoundNodeKey(nodeQAManagementByReviewer.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Status:
                    {
                        key = MakeCompoundNodeKey(nodeQAManagementByStatus.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        /// <summary>
        /// Reviewer outbox section: account and transcriptionist items map to the outbox grouping
        /// nodes.
        /// </summary>
        private void OnQAReviewerOutboxItemSectionOpening(object sender, UsrCtrlSectionSummary.ItemOpeningEventArgs e)
        {
            string key = "";
            switch (e.ItemType)
            {
                case UsrCtrlSectionSummary.TypeOfItem.Account:
                    {
                        key = MakeCompoundNodeKey(nodeQAReviewerOutboxByAccount.Key, e.Id);
                        break;
                    }
                case UsrCtrlSectionSummary.TypeOfItem.Transcriptionist:
                    {
                        key = MakeCompoundNodeKey(nodeQAReviewerOutboxByTranscriptionist.Key, e.Id);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            Node node = FindNode(key);
            if (node != null)
            {
                OpenNode(node, false);
            }
        }
        private void toolSelectNextAvailVoice_Click(object sender, SmartItemClickEventArgs e)
        {
            SelectNextAvailVoice();
        }
        #region self-selecting voices
        /// <summary>
        /// Entry point for picking the next available voice. It is refused with a warning while any
        /// voice in the selected view is In Progress; otherwise the asynchronous auto-select
        /// starts.
        /// </summary>
        public void SelectNextAvailVoice()
        {
            Log.logEvent(ToString() + " SelectNextAvailVoice");
            if (VoiceInProgress())
                MessageBox.Show("We have a voice currently In Progress. This feature cannot be used when you have a voice In Progress.", "Action Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                BeginAutoSelect();
        }

        /// <summary>
        /// Linear scan of the selected view that stops at the first In Progress voice. An empty
        /// view returns false, which lets auto-select proceed.
        /// </summary>
        private bool VoiceInProgress()
        {
            foreach(SuperVoice sv in Managers.VoiceManager.SelectedView)
                if (sv.Status == SuperVoice.Statuses.InProgress)
                    return true;
            return false;
        }

        /// <summary>
        /// Order matters here. Completed and Failed are subscribed and the progress form is shown
        /// with the handler before Begin is called, so a result that arrives quickly still reaches
        /// this form's handlers. autoSelectMaxTries is passed to the voice manager's AutoSelect.
        /// </summary>
        private void BeginAutoSelect()
        {
            Log.logEvent(ToString() + " BeginAutoSelect");
            AsynchRequestHandlerAutoSelect arhAutoSelect = Managers.VoiceManager.AutoSelect(autoSelectMaxTries);
            arhAutoSelect.Completed += new AsynchRequestHandler.CompletedEventHandler(arhAutoSelect_Completed);
            arhAutoSelect.Failed += new AsynchRequestHandler.FailedEventHandler(arhAutoSelect_Failed);
            ShowDownloadProgressForm("Selecting Next Voice File...", arhAutoSelect, FormServerCommProgress.ServerIconType.Vox);
            arhAutoSelect.Begin();
        }
        /// <summary>
        /// Runs when auto-select finishes. When called off the UI thread, it re-enters itself
        /// through Invoke; otherwise it finds the chosen voice in the selected view and starts
        /// playback.
        /// </summary>
        private void arhAutoSelect_Completed(object sender, EventArgs e)
        {
            //we might call this method from a separate thread so we need to invoke 
            //this method from our own thread
            if (InvokeRequired)
            {
                arhAutoSelect_CompletedDel del = new arhAutoSelect_CompletedDel(arhAutoSelect_Completed);
                // Invoke blocks the calling thread until the UI-thread run of this same method
                // returns, with the same sender and args.
                Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerAutoSelect arhAutoSelect = (AsynchRequestHandlerAutoSelect)sender;
                    // A cancelled request skips selection and playback, but the finally block
                    // below still resets the failure counter.
                    if (!arhAutoSelect.IsCancelled)
                    {
                        SuperVoice sv = null;
                        // Only the last entry of Result is read, as a VoiceRequestStatus; any
                        // earlier entries are ignored.
                        VoiceRequestStatus vrs =
                            (VoiceRequestStatus)arhAutoSelect.Result[arhAutoSelect.Result.Count - 1];
                        Voice voice = vrs.voice; 
                        if (voice != null)
                        {
                            // The voice is looked up in the selected view by its voiceId. A
                            // missing voice or a null lookup leaves sv null, and nothing is
                            // played.
                            sv =
                                (SuperVoice)Managers.VoiceManager.SelectedView[voice.voiceId];
                        }
                        if (sv != null)
                        {
                            // The selected node is activated before playback starts, so the
                            // selected view is shown while the file is fetched.
                            ActivateSelectedNode();
                            BeginPlayVoiceFile(sv);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception while reading the result or starting playback is reported to
                    // the user instead of propagating into the request handler.
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
                }
                finally
                {
                    // Runs on every UI-thread pass, whether the request succeeded, was cancelled
                    // or threw, so the next failure streak starts counting from zero.
                    _autoSelectFailures = 0;
                }
            }
        }
        /// <summary>
        /// Runs when auto-select fails. After moving to the UI thread, it rethrows the handler's
        /// stored exception so the catch blocks can sort it by type. A DataException is logged and
        /// counted, and the count decides between retrying through BeginDownload and giving up. Any
        /// other exception is shown as an unexpected error.
        /// </summary>
        private void arhAutoSelect_Failed(object sender, EventArgs e)
        {
            //we might call this method from a separate thread so we need to invoke 
            //this method from our own thread
            if (InvokeRequired)
            {
                arhAutoSelect_FailedDel del = new arhAutoSelect_FailedDel(arhAutoSelect_Failed);
                Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerAutoSelect arhAutoSelect = (AsynchRequestHandlerAutoSelect)sender;
                    // Rethrowing lets the type decide the branch. If Exception were null, throw
                    // would raise a NullReferenceException, which falls to the general catch.
                    throw arhAutoSelect.Exception;
                }
                catch (DataException exception)
                {
                    Log.logEvent(exception.ToString());

                    // Worked trace: starting from 0, the first DataException makes the count 1,
                    // which is below 2, so BeginDownload runs. A second consecutive failure makes
                    // it 2, so the count is reset to 0 and the warning is shown.
                    _autoSelectFailures++;
                    if (_autoSelectFailures < 2)
                    {
                        BeginDownload();
                    }
                    else
                    {
                        _autoSelectFailures = 0;
                        MessageBox.Show("The system was unable to find an available voice file.",
                            "Unable to Auto Select",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception exception)
                {
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
                }

            }
        }
        /// <summary>
        /// Starts an asynchronous fetch of the voice's file by voiceId, with this form's handlers
        /// attached and a progress form shown before Begin. A null voice does nothing.
        /// </summary>
        private void BeginPlayVoiceFile(SuperVoice sv)
        {
            if (sv != null)
            {
                Console.WriteLine("Fetching Voice File...");
                AsynchRequestHandlerFetchVoicefiles arh = Managers.VoiceManager.VoiceFiles.Fetch(sv.Voice.voiceId);
                arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhPlayVoice_Completed);
                arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhPlayVoice_Failed);
                ShowDownloadProgressForm("PlayingVoice File...", arh, FormServerCommProgress.ServerIconType.Vox);
                arh.Begin();
            }
        }
        /// <summary>
        /// Runs when the file fetch finishes. On the UI thread it passes the fetched result to the
        /// voice player. Three player exceptions get a specific message: no player configured, no
        /// compatible player found, and voice file not found. Anything else falls to the outer
        /// catch as an unexpected error.
        /// </summary>
        private void arhPlayVoice_Completed(object sender, EventArgs e)
        {
            //we might call this method from a separate thread so we need to invoke 
            //this method from our own thread
            if (InvokeRequired)
            {
                arhPlayVoice_CompletedDel del = new arhPlayVoice_CompletedDel(arhPlayVoice_Completed);
                Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerFetchVoicefiles arh = (AsynchRequestHandlerFetchVoicefiles)sender;
                    try
                    {
                        // Plays whatever the fetch handler returned as Result.
                        Managers.VoiceManager.VoicePlayer.Play(arh.Result);
                    }
                    catch (VoicePlayer.VoicePlayerNotConfigured)
                    {
                        MessageBox.Show(
                            "You have not selected a voice player to use when playing voice file.\n\n" +
                            " Please use the Options dialog (Tools -> Options) to configure a voice player.");
                    }
                    catch (VoicePlayer.VoicePlayerNotFoundException)
                    {
                        MessageBox.Show(
                            "Touch Type was unable to find a compatible voice player installed.\n\n" +
                            " Please use the Options dialog (Tools -> Options) to configure a voice player.");
                    }
                    catch (VoicePlayer.VoiceFileNotFoundException exception)
                    {
                        DisplayError.ShowError(Application.ProductName,
                            Application.ProductVersion,
                            "Unable to find voice file", exception.Message, exception, this);
                    }
                }
                catch (Exception exception)
                {
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
                }
            }
        }
        /// <summary>
        /// Runs when the fetch fails. The handler's stored exception is shown under an "Error
        /// getting voice file" heading. The outer catch covers errors raised while building that
        /// report, such as a missing exception.
        /// </summary>
        private void arhPlayVoice_Failed(object sender, EventArgs e)
        {
            //we might call this method from a separate thread so we need to invoke 
            //this method from our own thread
            if (InvokeRequired)
            {
                arhPlayVoice_FailedDel del = new arhPlayVoice_FailedDel(arhPlayVoice_Failed);
                Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerFetchVoicefiles arh = (AsynchRequestHandlerFetchVoicefiles)sender;
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion,
                        "Error getting voice file", arh.Exception.Message, arh.Exception, this);
                }
                catch (Exception exception)
                {
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
                }
            }
        }


        #endregion self-selecting voices

        /// <summary>
        /// Activates the node's MDI document. When selectSuperVoice is true and the document's main
        /// control implements IVoiceContainer, it also asks that control to put its voice In
        /// Progress. Controls of other types are left untouched.
        /// </summary>
        private void ActivateVoiceNode(Node node, bool selectSuperVoice)
        {
            FormMDIDocument childDocument = ActivateNode(node);
            if (selectSuperVoice)
            {
                Control ctrl = childDocument.MainControl;
                if (ctrl != null)
                {
                    IVoiceContainer vc = childDocument.MainControl as IVoiceContainer;
                    if (vc != null)
                        vc.PutInProgress();
                }
            }
        }
        /// <summary>
        /// Shows the options dialog modally. The form is disposed afterwards because a form shown
        /// with ShowDialog is not disposed when it closes.
        /// </summary>
        private void menuItemShowOptions_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            FormOptions formOptions = new FormOptions();
            formOptions.ShowDialog();
            formOptions.Dispose();
        }
        private void patientGrid_ReportsFound(object sender, UsrCtrlPatientGrid.ReportsFoundArgs e)
        {
            OpenReportSearch(e.SuperReports, e.ReportSearchCriteria, e.SearchType);
        }
        /// <summary>
        /// Failure report from the selected-voices grid. The count is copied from the event args
        /// instead of being incremented here, and the same threshold applies: below 2 it retries
        /// with BeginDownload, at 2 or more it resets to 0 and warns.
        /// </summary>
        private void voiceGrid_AutoSelectFailed(object sender,
            UsrCtrlSelectedVoices.AutoSelectFailedArgs e)
        {
            _autoSelectFailures = e.failures;
            if (_autoSelectFailures < 2)
            {
                BeginDownload();
            }
            else
            {
                _autoSelectFailures = 0;
                MessageBox.Show("The system was unable to find an available voice file.",
                    "Unable to Auto Select",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lets the user check for updates against the configured cluster URL. A Yes result closes
        /// the application so the update can be applied. Errors from the dialog are shown instead
        /// of being thrown.
        /// </summary>
        private void menuItemCheckUpdates_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                FormCheckUpdates formCheckUpdates = new FormCheckUpdates();
                DialogResult res = formCheckUpdates.ShowDialog(Application.ProductName, Application.ProductVersion, IxneLiaApplication.JezebelClusterURL);
                formCheckUpdates.Dispose();
                if (res == DialogResult.Yes)
                    UpdateApp();
            }
            catch (Exception exception)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
            }
        }
        /// <summary>
        /// The flag must be set before Close, because it is what UpdateAppOnExit reports once the
        /// form has closed.
        /// </summary>
        private void UpdateApp()
        {
            Log.logEvent("Application is Exiting for Update Agent.");
            updateAppOnExit = true;
            Close();
        }

        private void menuItemAbout_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            FormAbout about = new FormAbout();
            about.ShowDialog();
            about.Dispose();
        }

        /// <summary>
        /// Same failure handling as the selected-voices grid handler, for the voice grid's own
        /// event args type.
        /// </summary>
        private void voiceGrid_AutoSelectFailed(object sender,
            UsrCtrlVoiceGrid.AutoSelectFailedArgs e)
        {
            _autoSelectFailures = e.failures;
            if (_autoSelectFailures < 2)
            {
                BeginDownload();
            }
            else
            {
                _autoSelectFailures = 0;
                MessageBox.Show("The system was unable to find an available voice file.",
                    "Unable to Auto Select",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Returns the flag that UpdateApp sets just before closing the form.
        /// </summary>
        public bool UpdateAppOnExit()
        {
            return updateAppOnExit;
        }

        /// <summary>
        /// Clicking the update-available panel asks for confirmation and, on Yes, closes the
        /// application for update, just as the check-updates menu does.
        /// </summary>
        private void statusBarPanelUpdateAvailable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("There is at least one update available for this application. It is highly recommended that you apply the latest updates. \nWould you like to update the application now?", "Update Available", MessageBoxButtons.YesNo,MessageBoxIcon.Information);
                if (res == DialogResult.Yes)
                    UpdateApp();
            }
            catch (Exception exception)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
            }
        }
        /// <summary>
        /// The handler is attached before Start, so an update found as soon as the agent starts is
        /// still delivered.
        /// </summary>
        private void StartUpdateAgent()
        {
            IxneLiaApplication.UpdateAgent.UpdateAvailable += new UpdateAgent.UpdateAvailableEventHandler(UpdateIsAvailable);
            IxneLiaApplication.UpdateAgent.Start();
        }
        /// <summary>
        /// The agent is stopped before the handler is detached. Removing a new delegate instance
        /// works because delegates compare equal by target and method.
        /// </summary>
        private void StopUpdateAgent()
        {
            IxneLiaApplication.UpdateAgent.Stop();
            IxneLiaApplication.UpdateAgent.UpdateAvailable -= new UpdateAgent.UpdateAvailableEventHandler(UpdateIsAvailable);
        }
        /// <summary>
        /// Raised by the update agent, possibly off the UI thread, so it re-enters through Invoke
        /// before touching the status bar. The CancelEventArgs is left unchanged.
        /// </summary>
        private void UpdateIsAvailable(object sender, CancelEventArgs e)
        {
            if (InvokeRequired)
            {
                UpdateIsAvailableDel del = new UpdateIsAvailableDel(UpdateIsAvailable);
                Invoke(del, new object[] {sender, e});
            }
            else
            {
                Log.logEvent("Update is Available.");
                // The panel stays visible from this point. Clicking it is what offers the update.
                this.statusBarPanelUpdateAvailable.Visible = true;
            }

           
        }

        #region Announcement

        /// <summary>
        /// Wires the new-announcements event and the announcements control's click and close events
        /// to this form. UnsubscribeToAnnouncementManager removes the same three handlers.
        /// </summary>
        private void SubscribeToAnnouncementManager()
        {
            Managers.AnnouncementManager.NewAnnouncements += new AnnouncementManager.NewAnnouncementsEventHandler(AnnouncementManager_NewAnnouncements);
            usrCtrlAnnouncements1.AnnouncementAreaClicked += new UsrCtrlAnnouncements.AnnouncementAreaClickedHandler(usrCtrlAnnouncements1_AnnouncementAreaClicked);
            usrCtrlAnnouncements1.AnnouncementsNotifierClosed += new UsrCtrlAnnouncements.AnnouncementsNotifierClosedHandler(usrCtrlAnnouncements1_AnnouncementsNotifierClosed);
        }
        /// <summary>
        /// Detaches the three handlers that SubscribeToAnnouncementManager attached, using new
        /// delegate instances that compare equal to the originals.
        /// </summary>
        private void UnsubscribeToAnnouncementManager()
        {
            Managers.AnnouncementManager.NewAnnouncements -= new AnnouncementManager.NewAnnouncementsEventHandler(AnnouncementManager_NewAnnouncements);
            usrCtrlAnnouncements1.AnnouncementAreaClicked -= new UsrCtrlAnnouncements.AnnouncementAreaClickedHandler(usrCtrlAnnouncements1_AnnouncementAreaClicked);
            usrCtrlAnnouncements1.AnnouncementsNotifierClosed -= new UsrCtrlAnnouncements.AnnouncementsNotifierClosedHandler(usrCtrlAnnouncements1_AnnouncementsNotifierClosed);
        }
        #endregion

        private void menuItemAnnoucements_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowAnnoucementsDialog();
        }
        /// <summary>
        /// Opens the announcements dialog on the shared announcement manager. Once the dialog
        /// closes, it disposes the dialog and hides the notification panel, since the user has now
        /// seen the announcements.
        /// </summary>
        private void ShowAnnoucementsDialog()
        {
            FormAnnouncements formAnnouncements = new FormAnnouncements();
            formAnnouncements.AnnouceManager = Managers.AnnouncementManager;
            formAnnouncements.ShowDialog();
            formAnnouncements.Dispose();
            this.panelAnnouncementsContainer.Visible = false;
        }
        /// <summary>
        /// Any new announcement simply reveals the notification panel. The panel is hidden again by
        /// the dialog or by the notifier's close event.
        /// </summary>
        private void AnnouncementManager_NewAnnouncements(object sender, EventArgs e)
        {
            panelAnnouncementsContainer.Visible = true;
        }

        private void menuItemMergePatient_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ShowMergePatientDialog();
        }
        /// <summary>
        /// Merge-patient dialog shown modally and disposed after it closes.
        /// </summary>
        private void ShowMergePatientDialog()
        {
            FormMergePatient formMergePatient = new FormMergePatient();
            formMergePatient.ShowDialog();
            formMergePatient.Dispose();
        }

        #region NotifyIcon Delegates
        /// <summary>
        /// Clicking the announcement notifier area opens the same dialog as the menu item, which
        /// also hides the panel.
        /// </summary>
        void usrCtrlAnnouncements1_AnnouncementAreaClicked(object sender, EventArgs e)
        {
            ShowAnnoucementsDialog();
        }
        /// <summary>
        /// Closing the notifier hides the panel without opening the dialog.
        /// </summary>
        void usrCtrlAnnouncements1_AnnouncementsNotifierClosed(object sender, EventArgs e)
        {
            this.panelAnnouncementsContainer.Visible = false;
        }

        /// <summary>
        /// Opens the referring-request wizard modally and disposes it afterwards.
        /// </summary>
        private void menuItemShowReferringRequest_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            FormWizardFramework form = new FormWizardFramework();
            form.ShowDialog();
            form.Dispose();
        }
        #endregion

        /// <summary>
        /// Password-change dialog shown modally and disposed once closed.
        /// </summary>
        private void menuItemChangePassword_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            FormChangePassword formChangePassword = new FormChangePassword();
            DialogResult result = formChangePassword.ShowDialog();
            formChangePassword.Dispose();
        }

        /// <summary>
        /// After a QA discard, the reviewer inbox node is activated. If its main control implements
        /// IReportContainer, the affected report rows are highlighted there. For every action the
        /// tree is then rebuilt and the report menu items refreshed, so counts and enabled states
        /// match the server.
        /// </summary>
        private void reportGrid_ReportServerActionCompleted(object sender,
            UsrCtrlReportsGrid.ReportServerActionCompletedArgs e)
        {
            if (e.ActionPerformed == UsrCtrlReportsGrid.ReportServerActionCompletedArgs.Action.QADiscardReport)
            {
                ActivateNode(nodeQAReviewerInboxRoot);
                FormMDIDocument childDocument = ActivateNode(nodeQAReviewerInboxRoot);
                Control ctrl = childDocument.MainControl;
                if (ctrl != null)
                {
                    IReportContainer rc = childDocument.MainControl as IReportContainer;
                    if (rc != null)
                        rc.HighlightRow(e.SuperReportTransIds);
                }
            }
            PopulateTree();
            DisableEnableReportMenuItems();
        }
        /// <summary>
        /// Voice grid report actions need no node switch; the tree and report menu states are
        /// simply refreshed.
        /// </summary>
        private void VoiceGrid_ReportServerActionCompleted(object sender, UsrCtrlSelectedVoices.ReportServerActionCompletedArgs e)
        {
            PopulateTree();
            DisableEnableReportMenuItems();
        }

        /// <summary>
        /// Menu shortcut that activates the QA pool root node.
        /// </summary>
        private void menuItemShowQaPool_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ActivateNode(nodeQAPoolRoot);
        }

        /// <summary>
        /// Menu shortcut that activates the reviewer inbox root node.
        /// </summary>
        private void menuItemShowReviewerInbox_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            ActivateNode(nodeQAReviewerInboxRoot);
        }

        private void nodeQAManagementByWorkType_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

        }
        /// <summary>
        /// Submits from the control currently active in the tree when it implements
        /// IReportContainer. Other controls are ignored, and errors are shown instead of being
        /// thrown.
        /// </summary>
        private void mainMnItmReportSubmitMT_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                Control ctrl = ActiveUserControlFromTree;
                IReportContainer rc = ctrl as IReportContainer;
                if (rc != null)
                    rc.SubmitMT();
            }
            catch (Exception exception)
            {
                DisplayError.ShowError(Application.ProductName,
                    Application.ProductVersion, "Unexpected Error", exception.Message, exception, this);
            }
        }
        #endregion
    }
}
