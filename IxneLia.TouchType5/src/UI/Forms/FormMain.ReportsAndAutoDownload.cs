/*
 * Drives the main window's report searches, delayed startup, corrupt-document notices, startup
 * loading of local reports, periodic auto-download, report creation, tree and status-bar
 * refreshes, and the voice details prefetch. Handlers raised by timers, managers or request
 * handlers check InvokeRequired and re-enter themselves through Invoke, so their UI work runs on
 * the form's thread while the raising thread waits. When local reports finish loading, the voice
 * manager is started, auto-download is armed, and the last workspace is loaded. From then on, the
 * DownloadStart subscription is dropped before each download and restored when that download
 * completes or fails, so downloads do not overlap. Manager and grid events refresh the tree, node
 * labels, status text and menu state, and closing saves the workspace before any MDI child is
 * closed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.SearchResults;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.StatusBar;
using ErrorHandling = IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeUI.TransAccounts;
using System.Timers;


namespace IxneLia.TouchType5.UI.Forms
{
	public partial class FormMain : System.Windows.Forms.Form, IUpdateAgentInvoker
	{
		#region Report Related Events and Methods

		/// <summary>
		/// Builds a results grid and wraps it in an MDI document. Saved grid layout is loaded from
		/// persistence before the rows are assigned, and the result count is filled in before
		/// sorting.
		/// </summary>
		private void OpenReportSearch(KeyedList results, ReportSearchCriteria searchCriteria, 
            FormSearchReports.SearchType typeOfSearch)
		{
			// make the report grid view
			UsrCtrlReportsGridSearchResults theUsrCtrlReportsGrid = new UsrCtrlReportsGridSearchResults();
			this.SubscribeToReportGridEvents(theUsrCtrlReportsGrid);
			theUsrCtrlReportsGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
			theUsrCtrlReportsGrid.LoadGridFromPersistence();
            theUsrCtrlReportsGrid.KeyedList = results;
            // this is for the report search results column
            theUsrCtrlReportsGrid.SearchCriteria = new SuperReportSearchCriteria(searchCriteria).ToString();
			theUsrCtrlReportsGrid.ReportSearchCriteria = searchCriteria;
			theUsrCtrlReportsGrid.TypeOfSearch = typeOfSearch;
			theUsrCtrlReportsGrid.PopulateResultsCount();
			theUsrCtrlReportsGrid.Sort();
			this.SubscribeToReportGridEvents(theUsrCtrlReportsGrid);

			// make the document
			FormMDIDocument doc = new FormMDIDocument();
			doc.MdiParent = this;
			doc.Text = "Report Search Results";
			doc.ClearControls();
			doc.AddControl(theUsrCtrlReportsGrid);

			// make the report search result entity and place in report search results collection
			ReportSearchResult rsr = new ReportSearchResult(searchCriteria, doc);
			// The new result is registered against its criteria. When Add hands back an earlier
			// result, that result's window is closed, so only the new window stays open for it.
			SearchResult oldResult = Managers.SearchResultManager.ReportSearchResults.Add(rsr);
			if (oldResult != null)
			{
				oldResult.form.Close();
			}
			doc.ShowTopBar = false;
			OpenMDIForm(doc);
		}

		/// <summary>
		/// Shows the search dialog modally. Results open only when the user confirms with OK, and
		/// the dialog is disposed whether or not it was confirmed.
		/// </summary>
		private void ShowSearchReportsDialog(FormSearchReports.SearchType typeOfSearch)
		{
			//First show the Report Search Form to let the user choose their search criteria
			FormSearchReports frm = new FormSearchReports();
			frm.TypeOfSearch = typeOfSearch;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				OpenReportSearch(frm.ResultsList, frm.SearchCriteria, frm.TypeOfSearch);
			}
			frm.Dispose();
		}

		/// <summary>
		/// The public entry point searches with the Other type. The task-pane handlers below pass
		/// TransID, VoiceId or Demographic instead.
		/// </summary>
		public void ShowSearchReportsDialog()
		{
			ShowSearchReportsDialog(FormSearchReports.SearchType.Other);
		}

		private void taskReportsByTransID_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowSearchReportsDialog(FormSearchReports.SearchType.TransID);
		}

		private void taskReportsByVoiceID_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowSearchReportsDialog(FormSearchReports.SearchType.VoiceId);
		}

		private void taskReportsByPatient_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowSearchReportsDialog(FormSearchReports.SearchType.Demographic);
		}

		private void taskReportsByOther_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowSearchReportsDialog();
		}
		#endregion

		#region Delayed Startup Related Events and Methods

		/// <summary>
		/// Starts the timer that calls StartTouchType when it elapses
		/// </summary>
		private void BeginDelayedStartUp()
		{
			this.timerDelayedStartUp.Enabled = true;
			this.timerDelayedStartUp.Start();
		}

		/// <summary>
		/// Stopping and disabling the timer before calling StartTouchType keeps a repeating timer
		/// from starting the application a second time.
		/// </summary>
		private void timerDelayedStartUp_Elapsed(object sender, ElapsedEventArgs e)
		{
			//First disable the timer
			this.timerDelayedStartUp.Stop();
			this.timerDelayedStartUp.Enabled = false;
			StartTouchType();
		}
		#endregion

		#region Corrupt Docs Related Events and Methods

		/// <summary>
		/// Opened from the menu, the dialog is shown without a Filenames list. The load handler
		/// below fills that list from the event.
		/// </summary>
		private void menuItmUtilCorruptDocs_Click(object sender, SmartItemClickEventArgs e)
		{
			FormCorruptDocuments frmDocs = new FormCorruptDocuments();
			frmDocs.ShowDialog();
			frmDocs.Dispose();
		}

		/// <summary>
		/// Raised while local reports load. The Invoke re-entry makes sure the modal dialog listing
		/// the corrupt files is created on the UI thread.
		/// </summary>
		private void arhLocalReportsLoad_CorruptReports(object sender, CorruptReportsEventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhLocalReportsLoad_CorruptReportsDel del = new 
					arhLocalReportsLoad_CorruptReportsDel(this.arhLocalReportsLoad_CorruptReports);
				this.Invoke(del, new object[] { sender, e });
			}
			else
			{
				FormCorruptDocuments frmDocs = new FormCorruptDocuments();
				frmDocs.Filenames = e.Filenames;
				frmDocs.ShowDialog();
				frmDocs.Dispose();
			}
		}

		#endregion
        
        #region Local Reports Load
        
		/// <summary>
		/// Runs after local reports load, on the UI thread, and the order of steps matters.
		/// VoiceManager receives the loaded reports before Start, auto-download is armed next, and
		/// the progress form is hidden. The workspace is loaded only after DoDownloadCompleted.
		/// </summary>
		private void arhLocalReportsLoad_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhLocalReportsLoad_CompletedDel del = new arhLocalReportsLoad_CompletedDel(this.arhLocalReportsLoad_Completed);
				this.Invoke(del, new object[] { sender, e });
			}
			else
			{
				try
				{
					AsynchRequestHandlerLoad arh = (AsynchRequestHandlerLoad)sender;
					//now use the local repots
					Managers.VoiceManager.LocalReports = Managers.ReportManager.LocalReports;
					Managers.VoiceManager.Start();

					//start the AutoDownloader
					StartAutoDownloader();
					
					//hide the loading progress dialog
					HideLoadingReportsProgressForm();

					// DoEvents lets pending messages, such as repaints after the progress form is
					// hidden, be processed before the longer steps that follow.
					Application.DoEvents();

					DoDownloadCompleted();
					Application.DoEvents();
					this.LoadWorkspace(NameOfLastWorkspace);

					// Clearing _showWelcomeScreen after displaying the welcome screen keeps later
					// passes through this handler from showing it again.
					if (ShowWelcomeScreen)
					{
						DisplayWelcomeScreen();
						_showWelcomeScreen = false;
					}
					Application.DoEvents();
				}

				catch (Exception ex)
				{
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error",
						ex.Message, ex, this);
				}
			}
		}

		/// <summary>
		/// Reports a failed local reports load with the request handler's exception. The caller is
		/// not retried, and none of the Completed steps run.
		/// </summary>
		private void arhLocalReportsLoad_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhLocalReportsLoad_FailedDel del = new arhLocalReportsLoad_FailedDel(this.arhLocalReportsLoad_Failed);
				this.Invoke(del, new object[] { sender, e });
			}
			else
			{
				AsynchRequestHandlerLoad arh = (AsynchRequestHandlerLoad)sender;
				//show a message about the failure
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, 
					"Local Reports Load Failed.", "Local Reports Load Failed. " + arh.Exception.Message, arh.Exception, this);
			}
		}

		/// <summary>
		/// The FormServerCommProgress dialog will show progress while reports are being loaded on startup.
		/// </summary>
		/// <param name="arh">The AsynchRequestHandlerLoad that is loading the local reports file</param>
		private void ShowLoadingReportsProgressForm(AsynchRequestHandler arh)
		{
			// The handler is assigned before SubscribeToArhEvents, because the progress form
			// subscribes to the events of the handler it holds. The Cancel button is enabled so
			// the user can stop the load.
			this.loadingReportsForm = new FormServerCommProgress();
			this.loadingReportsForm.Owner = this;
			this.loadingReportsForm.AsyncRequestHdlr = arh;
			loadingReportsForm.SubscribeToArhEvents();
			this.loadingReportsForm.ProgressText = "Loading Unsubmitted Reports...";
			this.loadingReportsForm.EnableCancelBttn = true;
			this.loadingReportsForm.ServerIcon = FormServerCommProgress.ServerIconType.Lock;
			this.loadingReportsForm.Show();
		}

		/// <summary>
		/// Stops the update agent, then saves the workspace under the last workspace name and the
		/// form settings. FormMain_Closing calls this before any MDI child is closed.
		/// </summary>
		private void BeginExitApp()
		{
			Log.logEvent("Exiting Application...");
			StopUpdateAgent();
			SaveWorkspaceAs(nameOfLastWorkspace);
			SaveFormSettings();
		}
		#endregion

		#region close events
		/// <summary>
		/// Captures the windows message to Close the window
		/// </summary>
		/// <param name="m">windows message info</param>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// A close chosen from the system menu sets KeepMdiChildrenOpen. FormMain_Closing
			// clears that flag again before it closes the children.
			if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
			{
				KeepMdiChildrenOpen = true;
			}

			// SystemShutdown is set to true only for WM_QUERYENDSESSION and reset to false for
			// every other message. Code that runs inside base.WndProc for that message sees it as
			// true.
			if (m.Msg == WM_QUERYENDSESSION)
			{
				SystemShutdown = true;
			}
			else
			{
				SystemShutdown = false;
			}

			base.WndProc(ref m);
		}

        /// <summary>
        /// Event handler for user closing application window
        /// </summary>
        /// <param name="sender">Event originator</param>
        /// <param name="e">Event args</param>
        private void FormMain_Closing(object sender, CancelEventArgs e)
        {
            // The exit steps run first, while the MDI children are still open, and the children
            // are closed only afterwards. Setting e.Cancel to false lets the close go ahead.
            BeginExitApp();
            if (this.KeepMdiChildrenOpen)
            {
                this.KeepMdiChildrenOpen = false;
            }
            this.CloseAllMdiChildren();

            e.Cancel = false;
        }

        /// <summary>
        /// This gets the Section Summary Grid to tell the node in the tree to open
        /// </summary>
        private void OnDictationMangementSectionItemOpening(object sender, 
            UsrCtrlDictManagementSectionSummary.ItemOpeningEventArgs e)
        {
            // Builds a tree key from the branch that matches the statistics type plus the item id.
            // Status uses its own key builder. An unmatched type leaves the key empty, and when no
            // node is found nothing is opened.
            string nodeKey = "";
            switch (e.StatsType)
            {
                case UsrCtrlDictManagementSectionSummary.StatisticsType.Account:
                    nodeKey = MakeCompoundNodeKey(this.nodeDictMgmtByAccount.Key, e.id);
                    break;
                case UsrCtrlDictManagementSectionSummary.StatisticsType.Dictation:
                    nodeKey = MakeCompoundNodeKey(this.nodeDictMgmtByDictating.Key, e.id);
                    break;
                case UsrCtrlDictManagementSectionSummary.StatisticsType.MedTran:
                    nodeKey = MakeCompoundNodeKey(this.nodeDictMgmtByMTs.Key, e.id);
                    break;
                case UsrCtrlDictManagementSectionSummary.StatisticsType.Status:
                    nodeKey = MakeCompoundNodeKeyForStatus(this.nodeDictMgmtByStatus.Key, e.id);
                    break;
                case UsrCtrlDictManagementSectionSummary.StatisticsType.Worktype:
                    nodeKey = MakeCompoundNodeKey(this.nodeDictMgmtByWorktype.Key, e.id);
                    break;
            }
            Node node = this.FindNode(nodeKey);
            if (node != null)
            {
                this.OpenNode(node, false);
            }

        }


		#endregion

		#region Auto Downloading

		/// <summary>
		/// A convenience method to show or hide the AutoDownloader icon while downloading
		/// </summary>
		private void ShowHideAutoDownloadIcon(bool visible)
		{
			this.statusBarPanelDownloadIcon.Visible = visible;
		}

        private void SubscribeToAutoDownload()
        {
            // TimeSpan(0, minutes, 0) takes hours, minutes and seconds, so an autoDownloadInterval
            // of 15 gives a 15-minute interval. Each call adds one more handler, so calls must
            // alternate with UnsubscribeFromAutoDownload. _subscribedToAutoDownload records which
            // of the two ran last.
            Managers.DownloadManager.AutoDownloader.DownloadInterval = new TimeSpan(0,autoDownloadInterval,0);
            Managers.DownloadManager.AutoDownloader.DownloadStart += new AutoDownloader.DownloadStartEventHandler(AutoDownloader_DownloadStart);
            _subscribedToAutoDownload = true;
        }

        private void UnsubscribeFromAutoDownload()
        {
            // Removing a newly created delegate works because delegates for the same method and
            // target compare equal.
            Managers.DownloadManager.AutoDownloader.DownloadStart -= new AutoDownloader.DownloadStartEventHandler(AutoDownloader_DownloadStart);
            _subscribedToAutoDownload = false;        
        }


        /// <summary>
        /// Raised by the AutoDownloader when an interval is due. It moves onto the UI thread before
        /// starting the download request.
        /// </summary>
        private void AutoDownloader_DownloadStart(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                AutoDownloader_DownloadStartDel del = new AutoDownloader_DownloadStartDel(AutoDownloader_DownloadStart);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                BeginAutoDownload();
            }
        }

        /// <summary>
        /// Runs on the UI thread. Unsubscribing first keeps further DownloadStart events from
        /// queuing overlapping downloads; arhAutoDownload_Completed subscribes again in both its
        /// cancelled and successful paths, and arhAutoDownload_Failed after a failure, so each tick
        /// produces at most one download in flight.
        /// </summary>
        private void BeginAutoDownload()
        {
            //unsubscribe from download start so we don't just keep firing off requests
            UnsubscribeFromAutoDownload();
            //now create a download request
		    AsynchRequestHandlerDownload arh = null;
			// The download is asked for using the voice manager's last-modified marks for revoked
			// and modified voices and the voice worktypes of the trans accounts. All three
			// handlers are attached before Begin, so none of the handler's events is missed.
			this.ShowHideAutoDownloadIcon(true);
			//it's time for an auto download
            arh = Managers.DownloadManager.DownloadAsynch(false, Managers.VoiceManager.RevokedLastModified, Managers.VoiceManager.ModifiedLastModified, Managers.TransAccountManager.GetVoiceWorktypes());
			arh.StatusChanged += new AsynchRequestHandlerDownload.StatusChangedEventHandler(arhAutoDownload_StatusChanged);
			arh.Completed += new AsynchRequestHandlerDownload.CompletedEventHandler(arhAutoDownload_Completed);
			arh.Failed += new AsynchRequestHandlerDownload.FailedEventHandler(arhAutoDownload_Failed);
			arh.Begin();
        }

        /// <summary>
        /// After a failure, the status text and tooltip report it, the icon is hidden, and
        /// DownloadStart is subscribed again, so the next interval tries once more.
        /// </summary>
        private void arhAutoDownload_Failed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.arhAutoDownload_Failed), new object[] { sender, e });
            }
            else
            {
                try
                {
                    this.statusBarPanelDownloadIcon.ToolTipText = "Auto Download failed.";
                    this.StatusBarText = "Auto Download failed.";
                    this.ResetStatusBar(false);
                    this.ShowHideAutoDownloadIcon(false);
                    SubscribeToAutoDownload();
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error",
                        ex.Message, ex, this);
                }
            }
        }

        private void AutoDownloader_Started(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each status message from the download request becomes the tooltip of the download icon
        /// in the status bar.
        /// </summary>
        private void arhAutoDownload_StatusChanged(object sender, DownloadStatusChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                arhAutoDownload_StatusChangedDel del = new arhAutoDownload_StatusChangedDel(this.arhAutoDownload_StatusChanged);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                this.statusBarPanelDownloadIcon.ToolTipText = e.Status;
            }
        }

        /// <summary>
        /// A cancelled download only updates the status text. A successful one passes arh.Result to
        /// VoiceManager.Grind before the tree is rebuilt, so the tree shows the downloaded data.
        /// Both paths hide the icon and subscribe again for the next interval.
        /// </summary>
        private void arhAutoDownload_Completed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                arhAutoDownload_CompletedDel del = new arhAutoDownload_CompletedDel(this.arhAutoDownload_Completed);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerDownload arh = (AsynchRequestHandlerDownload)sender;
                    if (arh.IsCancelled)
                    {
                        this.statusBarPanelDownloadIcon.ToolTipText = "Auto Download cancelled.";
                        this.StatusBarText = "Auto Download cancelled.";
                        this.ResetStatusBar(false);
                    }
                    else
                    {
                        this.statusBarPanelDownloadIcon.ToolTipText = "Auto Download successfull.";
                        this.StatusBarText = "Auto Download successfull.";
                        Managers.VoiceManager.Grind(arh.Result);
                        this.ResetStatusBar(false);
                        this.PopulateTree();
                    }
                    this.ShowHideAutoDownloadIcon(false);
                    SubscribeToAutoDownload();
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error",
                        ex.Message, ex, this);
                }
            }
        }

        #endregion

        #region Report Creation

        /// <summary>
        /// Picks the trans account for a new report. A selected voice in the active voice container
        /// is used when it can create a report. Otherwise a single Normal-role account is used
        /// without asking, and with more accounts the user chooses one.
        /// </summary>
        private void ShowCreateReportForm()
        {
            FormCreateReport form = new FormCreateReport();

            DialogResult result = DialogResult.None;

            Control uc = this.ActiveUserControlFromTree;
            IVoiceContainer uch = uc as IVoiceContainer;
            SuperVoice sv = null;
            SuperTransAccount sta = null;

            if (uch == null)
            {
                /* If a voice grid is not the active window then a trans account has to be chosen */
                if (Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal).Count == 1)
                {
                    // With exactly one account, for example, it is taken directly. With two or
                    // more, the selection dialog below decides.
                    sta = Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal)[0] as SuperTransAccount;
                }
                else
                {
                    FormSelectTransAccount frmSelectTransAccount = new FormSelectTransAccount();
                    frmSelectTransAccount.DisplayWarningPanel = false;
                    result = frmSelectTransAccount.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        sta = frmSelectTransAccount.SelectedSuperTransAcc;
                    }
                    frmSelectTransAccount.Dispose();
                }
            }
            else
            {
                sv = uch.GetSelected();
                if(sv != null && sv.CanCreateReport)
                {
                    // Pre-filling VoiceId ties the new report to the selected voice, and that
                    // voice's own trans account is used.
                    form.VoiceId = sv.Voice.voiceId;
                    sta = Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount);
                }
                else
                {
                    if (Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal).Count == 1)
                    {
                        sta = Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal)[0] as SuperTransAccount;
                    }
                    else
                    {
                        FormSelectTransAccount frmSelectTransAccount = new FormSelectTransAccount();
                        frmSelectTransAccount.DisplayWarningPanel = false;
                        result = frmSelectTransAccount.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            sta = frmSelectTransAccount.SelectedSuperTransAcc;
                        }
                        frmSelectTransAccount.Dispose();
                    }
                }
            }

            // A null account, from a cancelled selection dialog, skips the create dialog entirely.
            // The form is still disposed at the end.
            if (sta != null)
            {
                form.SelectedSuperTransAcc = sta;
                result = result = form.ShowDialog();

                if (result == DialogResult.OK)
                {
                    SuperVoice theSuperVoice = form.SuperVoice;
                    // A Locked or Complete voice means the active tree node's data changed, so
                    // that node is refreshed. Otherwise the new report is shown under Unsubmitted
                    // Reports.
                    if (theSuperVoice != null && (theSuperVoice.Status == SuperVoice.Statuses.Locked ||
                        theSuperVoice.Status == SuperVoice.Statuses.Complete))
                    {
                        // Need to refresh the active node in tree
                        ActivateSelectedNode();
                    }
                    else
                    {
                        SuperReport theSuperReport = form.SuperReport;
                        ActivateUnsubmittedReportsNode(theSuperReport);
                    }
                }
            }
            form.Dispose();
        }
        #endregion

        #region VoiceManager_ActionCompleted Handling
		
        /// <summary>
        /// Raised by VoiceManager when an action ends. The tree and the voice menu items are
        /// refreshed on the UI thread to match the new state.
        /// </summary>
        private void VoiceManager_ActionCompleted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                VoiceManager_ActionCompletedDel del = new VoiceManager_ActionCompletedDel(this.VoiceManager_ActionCompleted);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                System.Console.WriteLine("action completed");
                PopulateTree();
                DisableEnableVoiceMenuItems();
            }
        }
       
        #endregion

        #region ReportManager_ActionCompleted Handling

        /// <summary>
        /// Handles ReportManager completions the same way as VoiceManager completions, by
        /// rebuilding the tree and re-evaluating the voice menu items.
        /// </summary>
        private void ReportManager_ActionCompleted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                ReportManager_ActionCompletedDel del = new ReportManager_ActionCompletedDel(this.ReportManager_ActionCompleted);
                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                System.Console.WriteLine("action completed");
                PopulateTree();
                DisableEnableVoiceMenuItems();
            }
        }
        #endregion
		#region Local Reports Event Handlers

		/// <summary>
		/// Keeps the root label's count in step with the collection. With 3 reports left after a
		/// delete, for example, the label reads "Unsubmitted Reports (3)".
		/// </summary>
		private void LocalReports_RowDeleted(object sender, ViewEventArgs e)
		{
			if (this.InvokeRequired)
			{
				LocalReports_RowDeletedDel del = new LocalReports_RowDeletedDel(this.LocalReports_RowDeleted);
				this.Invoke(del, new object[] { sender, e });
			}
			else
			{
				// report deleted so update node text.
				nodeLocalReportsRoot.Text = "Unsubmitted Reports (" + Managers.ReportManager.LocalReports.Count + ")";
			}
		}

		/// <summary>
		/// Mirrors the delete handler, so inserts and deletes both leave the label showing the
		/// current count.
		/// </summary>
		private void LocalReports_RowInserted(object sender, ViewEventArgs e)
		{
			if (this.InvokeRequired)
			{
				LocalReports_RowInsertedDel del = new LocalReports_RowInsertedDel(this.LocalReports_RowInserted);
				this.Invoke(del, new object[] { sender, e });
			}
			else
			{
				// report added so update node text.
				nodeLocalReportsRoot.Text = "Unsubmitted Reports (" + Managers.ReportManager.LocalReports.Count + ")";
			}
		}

		#endregion

		#region VoiceGrid Event Handlers

		/// <summary>
		/// With zero rows selected the previous selection text is left as it is. The voice menu
		/// items are re-evaluated for every change.
		/// </summary>
		private void voiceGrid_SelectedRowsChanged(object sender, UsrCtrlVoiceGrid.SelectedRowsChangedArgs e)
		{
			if (e.selectedRows == 1)
			{
				StatusBarTextSelected = "1 Item selected.";
			}
			else if (e.selectedRows > 1)
			{
				StatusBarTextSelected = e.selectedRows.ToString() + " Items selected.";
			}
			DisableEnableVoiceMenuItems();
		}

		/// <summary>
		/// Opens the selected node's document and selects the voice by id in whichever grid type
		/// the document holds, then activates the document and focuses its work area.
		/// </summary>
		private void voiceGrid_VoiceChangedToSelected(object sender, UsrCtrlVoiceGrid.VoiceChangedToSelectedArgs e)
		{
			FormMDIDocument doc = OpenNode(nodeSelected, false);

			UsrCtrlVoiceGrid vg = doc.MainControl as UsrCtrlVoiceGrid;
			if (vg != null)
			{
				vg.SelectRow(e.SuperVoice.Voice.voiceId);
			}

			UsrCtrlSelectedVoices vg2 = doc.MainControl as UsrCtrlSelectedVoices;
			if (vg2 != null)
			{
				vg2.SelectRow(e.SuperVoice.Voice.voiceId);
			}

			// If the voice has notes, get its details now so they are ready when needed
			if (e.SuperVoice.Voice.noteCount > 0)
			{
				// The notes prefetch disables the UI and shows a progress form until the request
				// ends.
				BeginGetVoiceDetailsForDetailsDialog(e.SuperVoice);
			}
			doc.Activate();
			doc.FocusWorkArea();
		}
		#endregion

		#region SmartStatusBar Event Handlers
		private void smartStatusBarMain_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Report Manager Stuff

		#region ReportGrid Event Handlers

		/// <summary>
		/// Besides the status text and report menu state, this sets MergeMenuType from the kind of
		/// row selected. When the row is neither a report nor a voice, the previous MergeMenuType
		/// is kept.
		/// </summary>
		private void reportGrid_SelectedRowsChanged(object sender, UsrCtrlReportsGrid.SelectedRowsChangedArgs e)
		{
			if (e.selectedRows == 1)
			{
				StatusBarTextSelected = "1 Item selected.";
			}
			else if (e.selectedRows > 1)
			{
				StatusBarTextSelected = e.selectedRows.ToString() + " Items selected.";
			}
			DisableEnableReportMenuItems();
			IVoiceDetailGridContainer idgc = sender as IVoiceDetailGridContainer;

			if (idgc != null)
			{
				if (idgc.isRowOfTypeReport())
				{
					MergeMenuType = FormMain.MergeMenuDataType.Report;
				}
				else if (idgc.isRowOfTypeVoice())
				{
					MergeMenuType = FormMain.MergeMenuDataType.Voice;
				}
			}
		}

		/// <summary>
		/// A report created from a report grid is shown by activating the Unsubmitted Reports node
		/// with that report.
		/// </summary>
		private void reportGrid_ReportCreated(object sender, UsrCtrlReportsGrid.ReportCreatedArgs e)
		{
			ActivateUnsubmittedReportsNode(e.SuperReport);
		}

		#endregion

		#endregion
		
		#region Combining reports and voices

		#region voiceGrid_SelectedRowsChanged
		/// <summary>
		/// This overload serves UsrCtrlSelectedVoices, which can hold both voices and reports. It
		/// updates the voice menu items and sets MergeMenuType from the data type, keeping the
		/// previous value when the data is neither type.
		/// </summary>
		private void voiceGrid_SelectedRowsChanged(object sender, UsrCtrlSelectedVoices.SelectedRowsChangedArgs e)
		{
			if (e.selectedRows == 1)
			{
				StatusBarTextSelected = "1 Item selected.";
			}
			else if (e.selectedRows > 1)
			{
				StatusBarTextSelected = e.selectedRows.ToString() + " Items selected.";
			}
			DisableEnableVoiceMenuItems();
			IVoiceAndReportContainer ivrc = sender as IVoiceAndReportContainer;

			if (ivrc != null)
			{
				if (ivrc.isDataOfTypeReport())
				{
					MergeMenuType = FormMain.MergeMenuDataType.Report;
				}
				else if (ivrc.isDataOfTypeVoice())
				{
					MergeMenuType = FormMain.MergeMenuDataType.Voice;
				}
			}
		}
		#endregion

		#region voiceGrid_VoiceChangedToSelected
		/// <summary>
		/// Same flow as the UsrCtrlVoiceGrid overload, for the argument type raised by
		/// UsrCtrlSelectedVoices.
		/// </summary>
		private void voiceGrid_VoiceChangedToSelected(object sender, UsrCtrlSelectedVoices.VoiceChangedToSelectedArgs e)
		{
			FormMDIDocument doc = OpenNode(nodeSelected, false);

			UsrCtrlVoiceGrid vg = doc.MainControl as UsrCtrlVoiceGrid;
			if (vg != null)
			{
				vg.SelectRow(e.SuperVoice.Voice.voiceId);
			}

			UsrCtrlSelectedVoices vg2 = doc.MainControl as UsrCtrlSelectedVoices;
			if (vg2 != null)
			{
				vg2.SelectRow(e.SuperVoice.Voice.voiceId);
			}

			// If the voice has notes, get its details now so they are ready when needed
			if (e.SuperVoice.Voice.noteCount > 0)
			{
				BeginGetVoiceDetailsForDetailsDialog(e.SuperVoice);
			}
			doc.Activate();
			doc.FocusWorkArea();
		}
		#endregion
		#endregion
		
		#region Voice Details Dialog Events
		/// <summary>
		/// One details form is created on first use, owned by the main window, and reused for later
		/// voices. Its properties are reset for each voice before it is shown. A null voice shows
		/// nothing.
		/// </summary>
		private void ShowVoiceDetailsDialog(SuperVoice sv)
		{
			if (sv != null)
			{
				if (voiceDetailsForm == null)
				{
					voiceDetailsForm = new FormVoiceDetails();
					voiceDetailsForm.Owner = this;
				}
				voiceDetailsForm.HideOnClose = true;
				voiceDetailsForm.NotesAndHistoryLoaded = true;
				voiceDetailsForm.SuperVoice = sv;
				voiceDetailsForm.FocusNotes = true;
				voiceDetailsForm.Show();
			}
		}


		/// <summary>
		/// Begins retrieval of the voice details information needed to display the voice details form
		/// </summary>
		private void BeginGetVoiceDetailsForDetailsDialog(SuperVoice sv)
		{
			if (sv != null)
			{
				// The UI stays disabled while notes and history are fetched. The Completed and
				// Failed handlers are attached before Begin, so no outcome of the request is
				// missed.
				UIEnabled = false;
				AsynchRequestHandlerGetNotesAndHistory arhGetNotes = Managers.VoiceManager.GetNotesAndHistory(sv.Voice);
				arhGetNotes.Completed += new AsynchRequestHandler.CompletedEventHandler(arhGetVoiceDetailsForDetailsDialog_Completed);
				arhGetNotes.Failed += new AsynchRequestHandler.FailedEventHandler(arhGetVoiceDetailsForDetailsDialog_Failed);
				this.ShowDownloadProgressForm("Getting Voice File Details...", arhGetNotes, FormServerCommProgress.ServerIconType.Download);
				//Start it Running...
				arhGetNotes.Begin();
			}
		}

		#endregion
	}
}
