/*
 * Wires the main window's report menu, startup, download lifecycle, saved window layout and
 * navigation tree together. At load the tree's fixed nodes get keys and the navigation panel is
 * hidden. A manual download stops the auto-downloader and disables the UI, then runs a handler
 * whose Completed or Failed event comes back on the UI thread. The first successful download
 * starts the managers and loads local reports; later ones refresh the tree. Opening a node finds
 * or lazily creates the MDI document of its top-level ancestor and records the node in the back
 * and forward stacks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using Xceed.SmartUI;

namespace IxneLia.TouchType5.UI.Forms
{
	public partial class FormMain : System.Windows.Forms.Form, IxneLia.SharedCodeCS.Util.IUpdateAgentInvoker
	{
		/// <summary>
		/// Forwards the command to the control shown for the selected tree item, but only if that
		/// control implements IReportContainer; otherwise the click does nothing. Any exception is
		/// shown in an error dialog rather than passed to the menu code. The handlers below follow
		/// the same pattern, each calling a different container method.
		/// </summary>
		private void menuItemReportDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                Control currentControl = this.ActiveUserControlFromTree;
                IReportContainer rptContainer = currentControl as IReportContainer;
                if (rptContainer != null) { rptContainer.ShowReportDetails(); }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void menuItemReportPreview_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                Control currentControl = this.ActiveUserControlFromTree;
                IReportContainer rptContainer = currentControl as IReportContainer;
                if (rptContainer != null) { rptContainer.PreviewReports(); }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void menuItemReportEditProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                Control currentControl = this.ActiveUserControlFromTree;
                IReportContainer rptContainer = currentControl as IReportContainer;
                if (rptContainer != null) { rptContainer.EditProperties(); }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void menuItemReportEditText_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                Control currentControl = this.ActiveUserControlFromTree;
                IReportContainer rptContainer = currentControl as IReportContainer;
                if (rptContainer != null) { rptContainer.EditText(); }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// Same dispatch as the other report commands; the container decides how an incomplete
        /// report is submitted.
        /// </summary>
        private void mainMnItmReportSubmitIncomplete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                Control currentControl = this.ActiveUserControlFromTree;
                IReportContainer rptContainer = currentControl as IReportContainer;
                if (rptContainer != null)
                {
                    rptContainer.SubmitIncomplete();
                }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        private void menuItemReportDeleteLocal_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
          try
          {
              Control currentControl = this.ActiveUserControlFromTree;
              IReportContainer rptContainer = currentControl as IReportContainer;
              if (rptContainer != null) { rptContainer.DeleteLocal(); }
          }
          catch (Exception ex)
          {
              DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
          }
        }

        private void menuItemReportDeleteRemote_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
                Control currentControl = this.ActiveUserControlFromTree;
                IReportContainer rptContainer = currentControl as IReportContainer;
                if (rptContainer != null) { rptContainer.DeleteRemote(); }
            }
            catch (Exception ex)
            {
                DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
            }
        }

        /// <summary>
        /// The order matters: the tree is set up, which hides the navigation panel, before delayed
        /// startup begins. The settings object is given the current client size before the saved
        /// file is read, so if reading fails it still holds a usable size for a later save.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            StartMemorySave();
			InitToolbar();
            InitTree();
			InitNavBar();

            BeginDelayedStartUp();

            formSettings.Size = ClientSize;
            ReadFormSettings();

			StartUpdateAgent();
            panelAnnouncementsContainer.Visible = false;
            SubscribeToAnnouncementManager();
        }

		/// <summary>
		/// Keeps the tree in step with the windows: activating a document window reselects the node
		/// that window last showed. Windows that are not FormMDIDocument, or have no current node,
		/// leave the tree unchanged.
		/// </summary>
		private void FormMain_MdiChildActivate(object sender, EventArgs e)
		{
			FormMDIDocument child = ActiveMdiChild as FormMDIDocument;
			if (child != null)
			{
				if (child.CurrentNode != null)
				{
					SelectTreeNode(child.CurrentNode);
				}
			}
		}

        /// <summary>
        /// The corrupt-report, completed and failed handlers are attached before the progress form
        /// is shown and Begin is called, so no event raised once loading starts is missed.
        /// </summary>
        private void BeginLocalReportLoad()
        {
            AsynchRequestHandlerLoad arhLocalReportsLoad = Managers.ReportManager.LocalReports.Load();
            arhLocalReportsLoad.CorruptReports += new AsynchRequestHandlerLoad.CorruptReportsEventHandler(arhLocalReportsLoad_CorruptReports);
            arhLocalReportsLoad.Completed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(arhLocalReportsLoad_Completed);
            arhLocalReportsLoad.Failed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(arhLocalReportsLoad_Failed);

            this.ShowLoadingReportsProgressForm(arhLocalReportsLoad);

            arhLocalReportsLoad.Begin();
        }

		/// <summary>
		/// Shows the reported status with an ellipsis; for example, a status that renders as
		/// "Connecting" appears as "Connecting...".
		/// </summary>
		private void arh_StatusChanged(object sender, DownloadStatusChangedEventArgs e)
		{
            SetDownloadProgressText(e.Status + "...");
        }

		/// <summary>
		/// Starts a manual download and returns before it finishes; arh_Completed or arh_Failed
		/// ends it on the UI thread.
		/// </summary>
		private void BeginDownload()
		{
			try
			{
                Log.logEvent(this.ToString() + " BeginDownload");
                // A download already in progress is cancelled first, so only one handler reports
                // progress and results.
                if (Managers.DownloadManager.IsDownloadExecuting)
                {
                    Managers.DownloadManager.ExecutingDownload.Cancel();
                }

                StopAutoDownloader();

                // Stop(true) above requests the stop; this loop keeps polling, logging each pass,
                // until the auto-downloader leaves the Running state. Only then is the UI disabled
                // and the new download started.
                while (Managers.DownloadManager.AutoDownloader.State == IxneLia.SharedCodeCS.Util.States.Running)
                {
                    Log.logEvent("AutoDownloader still running!!!!!!!!!!!!!!!!!! " + Managers.DownloadManager.AutoDownloader.State.ToString());
                }

                this.UIEnabled = false;

                AsynchRequestHandlerDownload arhDownload = null;
                StatusBarText = "Downloading data...";

                // After the first download, the voice manager's revoked and modified last-modified
                // values and the account worktypes are sent with the request. The first download
                // sends only an empty worktype array.
                if (_firstDownloadCompleted)
                {
                    arhDownload = Managers.DownloadManager.DownloadAsynch(true, Managers.VoiceManager.RevokedLastModified, Managers.VoiceManager.ModifiedLastModified, Managers.TransAccountManager.GetVoiceWorktypes());
                }
                else
                {
                    arhDownload = Managers.DownloadManager.DownloadAsynch(true, new VoiceWorktype[0]);
                }

                // Handlers are attached before the progress form is shown and Begin is called, so
                // events raised once the download starts reach this form.
                arhDownload.StatusChanged += new AsynchRequestHandlerDownload.StatusChangedEventHandler(arh_StatusChanged);
                arhDownload.Completed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(arh_Completed);
				arhDownload.Failed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(arh_Failed);
                this.ShowDownloadProgressForm("Downloading Data...", arhDownload, IxneLia.SharedCodeUI.Util.FormServerCommProgress.ServerIconType.Download);
                arhDownload.Begin();
            }
            catch (Exception ex)
            {
                // If setup fails, the auto-downloader is restarted before the exception goes on to
                // the caller, so a failed start does not leave it stopped.
                StartAutoDownloader();
                throw ex;
            }
		}

        private void DownloadManager_ScheduledDownloadStarted(object sender, EventArgs e)
        {
            Log.logEvent("Scheduled Download Started");
        }

        /// <summary>
        /// May be raised on a worker thread; in that case the same method is re-run on the UI
        /// thread through Invoke, and only that pass does the work.
        /// </summary>
        private void arh_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arh_CompletedDel del = new arh_CompletedDel(arh_Completed);

				this.Invoke(del, new object[]{sender, e});
			}
			else
			{
				try
				{
                    AsynchRequestHandlerDownload arh = (AsynchRequestHandlerDownload)sender;
					// A cancelled download grinds nothing. It clears the auto-select failure count
					// and gives the UI back.
					if (arh.IsCancelled)
					{
                        _autoSelectFailures = 0;
                        Log.logEvent("Download Cancelled.");
                        this.SetDownloadProgressText("Download Cancelled.");
						this.ResetStatusBar();
                        this.UIEnabled = true;

                    }
					else
					{
                        Log.logEvent("Download Completed. Start Grinding");
                        this.SetDownloadProgressText("Download Complete. Re-indexing data...");
                        // Results are ground into the managers before any tree or report work that
                        // depends on them.
                        Managers.Grind(arh.Result);
                        Log.logEvent("Download Completed. Finished Grinding " + arh.Result.ModifiedVoices.Count.ToString() + " modified voices.");
						// On the first success the flag is set and the report manager gets its
						// word controller before the account and report managers start. The local
						// reports are then loaded; the tree is not populated in this branch.
						if (!_firstDownloadCompleted)
						{
							_firstDownloadCompleted = true;
							_showWelcomeScreen = TouchType5Options.ShowWelcomeScreenOnStart;
                            Managers.ReportManager.WordController = IxneLiaApplication.WordController;
                            Managers.TransAccountManager.Start();
							Managers.ReportManager.Start();
							this.BeginLocalReportLoad();
						}
						else
						{
                            // Later downloads refresh the tree right away. If earlier auto-select
                            // attempts failed, auto-select is tried again now that fresh data is
                            // in.
                            DoDownloadCompleted();
                            if (_autoSelectFailures > 0)
                            {
                                BeginAutoSelect();
                            }
						}
					}
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
                finally
                {
                    // Runs after success, cancellation or a handled error, so the auto-downloader
                    // resumes after each completed manual download.
                    StartAutoDownloader();
                }
			}
		}

        /// <summary>
        /// Starts the auto-downloader from any state other than Running. When it is already
        /// running, the call only logs the state, so calling it twice is harmless.
        /// </summary>
        private void StartAutoDownloader()
        {
            Log.logEvent(ToString() + " -- " + "StartAutoDownloader");
            if (Managers.DownloadManager.AutoDownloader.State != States.Running)
            {
                Managers.DownloadManager.AutoDownloader.Start();
            }
            else
            {
                Log.logEvent(ToString() + " -- " + "Did NOT START the autodownloader. State is " + Managers.DownloadManager.AutoDownloader.State);
            }
        }

        /// <summary>
        /// Stops the auto-downloader only when it is Running; in any other state it just logs that
        /// state.
        /// </summary>
        private void StopAutoDownloader()
        {
            Log.logEvent(ToString() + " -- " + "StopAutoDownloader");
            if (Managers.DownloadManager.AutoDownloader.State == States.Running)
            {
                Managers.DownloadManager.AutoDownloader.Stop(true);
            }
            else
            {
                Log.logEvent(ToString() + " -- " + "Did NOT STOP the autodownloader. State is " + Managers.DownloadManager.AutoDownloader.State);
            }
        }

        /// <summary>
        /// Marshals to the UI thread like arh_Completed, then shows the handler's own exception
        /// before resetting the UI.
        /// </summary>
        private void arh_Failed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                arh_FailedDel del = new arh_FailedDel(arh_Failed);

                this.Invoke(del, new object[] { sender, e });
            }
            else
            {
                try
                {
                    AsynchRequestHandlerDownload arh = (AsynchRequestHandlerDownload)sender;
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, this);
                    DoDownloadFailed();
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
                finally
                {
                    // Whether or not the error display itself throws, the auto-downloader restarts
                    // and the auto-select failure count goes back to zero.
                    StartAutoDownloader();
                    _autoSelectFailures = 0;
                }
            }
        }

        /// <summary>
        /// Before any download has succeeded, the tree and managers are not ready. Only the manual
        /// download control and Exit are then enabled, so the user can retry or quit. After a first
        /// success, the panel and UI come back and the auto-download subscription is made if
        /// missing.
        /// </summary>
        private void DoDownloadFailed()
        {
            ResetStatusBar();
            StatusBarText = "Last download attempt failed.";
            if (_firstDownloadCompleted)
            {
                ShowNavPanel();
                this.UIEnabled = true;
                if (!_subscribedToAutoDownload)
                {
                    SubscribeToAutoDownload();
                }
            }
            else
            {
                EnableManualDownload();
            }
            Activate(); 
        }

        /// <summary>
        /// Exit is enabled after the loop, so it stays usable even if it is one of the File items
        /// switched off above.
        /// </summary>
        private void EnableManualDownload()
        {
            toolDownload.Enabled = true;

            mainMmItmFile.Enabled = true;
            foreach (SmartItem item in mainMmItmFile.Items)
            {
                item.Enabled = false; 
            }
            menuItmExit.Enabled = true;
        }

        /// <summary>
        /// Populates the tree before showing the panel, then subscribes to auto-download once; the
        /// flag keeps a second subscription from being made.
        /// </summary>
        private void DoDownloadCompleted()
        {
            this.PopulateTree();
			this.ShowNavPanel();
			this.ResetStatusBar();
            if (!_subscribedToAutoDownload)
            {
                SubscribeToAutoDownload();
            }
            this.UIEnabled = true;
            Activate();            
        }

        /// <summary>
        /// The current window state is copied into the settings before writing. FileMode.Create
        /// replaces any earlier file. Errors are only logged, so a failed save never stops the
        /// caller; the stream is closed in every case.
        /// </summary>
        private void SaveFormSettings()
        {
            FileStream stream = null;
            BinaryFormatter formatter = null;
            try
            {
                formSettings.State = this.WindowState;

                formatter = new BinaryFormatter();
                stream = new FileStream(formSettings.File, FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, formSettings);
            }
            catch (Exception ex)
            {
                Log.logEvent("Error while saving FormMain settings: " + ex.ToString());
            }
            finally
            {
                if (stream != null) { stream.Close(); }
            }
        }

        /// <summary>
        /// On success the deserialized object replaces formSettings and its size, position and
        /// state are applied. Any failure, such as a missing file, bad data or a type the binder
        /// rejects, falls through to centering the form. In that case formSettings keeps the object
        /// set up in FormMain_Load.
        /// </summary>
        private void ReadFormSettings()
        {
            BinaryFormatter formatter = null;
            FileStream stream = null;
            try
            {
                formatter = new BinaryFormatter();
                // The binder limits which types the file may bring back; anything else makes
                // Deserialize throw, which the catch below handles.
                formatter.Binder = new FormSettingsBinder();
                stream = new FileStream(formSettings.File, FileMode.Open, FileAccess.Read, FileShare.Read);
                formSettings = (FormMainSettings)formatter.Deserialize(stream);

                ClientSize = formSettings.Size;
                StartPosition = FormStartPosition.Manual;
                Location = formSettings.Location;
             
                // Convert to Normal mode if the form was in Minimized mode
                if (formSettings.State == FormWindowState.Minimized)
                {
                    // Restoring to Normal keeps the window from starting minimized, which would
                    // leave it hidden at startup.
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    WindowState = formSettings.State;
                }
            }
            catch (Exception )
            {
                this.SetDefaultFormSettings();
            }
            finally
            {
                if (stream != null) { stream.Close(); }
            }
        }

        // Only lets the settings file bring back the settings type and simple values
        private sealed class FormSettingsBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the name without throwing on failure. A name that does not resolve, or
            /// resolves outside the allowed groups, raises SerializationException. For example,
            /// FormWindowState passes as an enum and Point as a value type from the drawing
            /// assembly, while an arbitrary class from another assembly is refused.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null
                    && (type.Assembly == typeof(FormMainSettings).Assembly
                        || type.IsPrimitive
                        || type.IsEnum
                        || type == typeof(string)
                        || (type.IsValueType && type.Assembly == typeof(Size).Assembly)))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in form settings: " + typeName);
            }
        }

        /// <summary>
        /// Only the position is reset; the size and window state stay as designed.
        /// </summary>
        private void SetDefaultFormSettings()
		{
            this.CenterToScreen();
        }

		/// <summary>
		/// ShowDialog does not dispose the form when it closes, so it is disposed here after the
		/// dialog returns.
		/// </summary>
		private void DisplayWelcomeScreen()
		{
            FormWelcomeScreen form = new FormWelcomeScreen();
            form.Owner = this;
            form.ShowDialog();
            form.Dispose();
		}

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself through Invoke with no
        /// arguments and waits for it.
        /// </summary>
        private void ShowNavPanel()
		{
			if (this.InvokeRequired)
			{
                ShowNavPanelDel del = new ShowNavPanelDel(this.ShowNavPanel);

                this.Invoke(del);
			}
			else
			{
				panelNavBar.Visible = true;
			}
		}

        private void HideNavPanel()
		{
			if (this.InvokeRequired)
			{
                HideNavPanelDel del = new HideNavPanelDel(this.HideNavPanel);

				this.Invoke(del);
			}
			else
			{
				panelNavBar.Visible = false;
			}
		}

        /// <summary>
        /// Gives a fixed node its key and registers it for OpenNode's finite-node check and for key
        /// lookup. Hashtable.Add throws on a duplicate key, so each key must be unique.
        /// </summary>
        private void AssignKeyToFiniteNode(Xceed.SmartUI.Controls.TreeView.Node node, string key)
        {
            node.Key = key;
            finiteNodeKeys.Add(key);
            nodesHashtable.Add(key, node);
        }

        /// <summary>
        /// All three titles start as the node text; OpenNode later replaces LongTitle with the full
        /// node path.
        /// </summary>
        private void InitializeMDIDocument(FormMDIDocument mdiDoc, Xceed.SmartUI.Controls.TreeView.Node ownerNode)
        {
            mdiDoc.MdiParent = this;
            mdiDoc.OriginalText = ownerNode.Text;
            mdiDoc.ShortTitle = ownerNode.Text;
            mdiDoc.LongTitle = ownerNode.Text;
        }

        /// <summary>
        /// The empty tag marks the node as owning a document slot; FindMDIDocForNode fills it the
        /// first time the node or a descendant is opened.
        /// </summary>
        private void InitializeTopLevelNode(Xceed.SmartUI.Controls.TreeView.Node node)
        {
            SmartNodeTagItem tag = new SmartNodeTagItem();
            node.Tag = tag;
            toplevelNodes.Add(node);
        }

        #region UI Tree
        /*****************************
  Initializes the treeview
  *****************************/		
		private void InitTree()
		{
            // Fixed nodes get keys here; any node whose key is not in finiteNodeKeys is treated as
            // dynamic by OpenNode.
            finiteNodeKeys = new ArrayList();

            AssignKeyToFiniteNode(nodeRoot, "root");
            AssignKeyToFiniteNode(nodeTranscription, "transcription.root");
            AssignKeyToFiniteNode(this.nodeSelected, "selected.root");
            AssignKeyToFiniteNode(this.nodeReserved, "reserved.root");
            AssignKeyToFiniteNode(this.nodePreferred, "preferred.root");
            AssignKeyToFiniteNode(this.nodePoolRoot, "pool.root");
            AssignKeyToFiniteNode(this.nodePoolByAccount, "pool.account");
            AssignKeyToFiniteNode(this.nodePoolByDictating, "pool.physicians");
            AssignKeyToFiniteNode(this.nodeDictMgmtRoot, "dictMgmt.root");
            AssignKeyToFiniteNode(this.nodeDictMgmtByAccount, "dictMgmt.account");
            AssignKeyToFiniteNode(this.nodeDictMgmtByDictating, "dictMgmt.physician");
            AssignKeyToFiniteNode(this.nodeDictMgmtByMTs, "dictMgmt.mt");
            AssignKeyToFiniteNode(this.nodeDictMgmtByStatus, "dictMgmt.status");
            AssignKeyToFiniteNode(this.nodeDictMgmtByStatusAvailable, "dictMgmt.statusAvailable");
            AssignKeyToFiniteNode(this.nodeDictMgmtByStatusReserved, "dictMgmt.statusReserved");
            AssignKeyToFiniteNode(this.nodeDictMgmtByStatusInProgress, "dictMgmt.statusInProgress");
            AssignKeyToFiniteNode(this.nodeDictMgmtByStatusSuspended, "dictMgmt.statusSuspended");
            AssignKeyToFiniteNode(this.nodeDictMgmtByWorktype, "dictMgmt.worktype");
            
            AssignKeyToFiniteNode(this.nodeLocalReportsRoot, "localReports.root");
            AssignKeyToFiniteNode(this.nodeQARoot, "qa.root");
            AssignKeyToFiniteNode(this.nodeQAByAccount, "qa.account");
            AssignKeyToFiniteNode(this.nodeQAByMT, "qa.mt");
            AssignKeyToFiniteNode(this.nodeRejectedRoot, "rejected.root");
            AssignKeyToFiniteNode(this.nodeRejectedByAccount, "rejected.account");
            AssignKeyToFiniteNode(this.nodeRejectedByPhysician, "rejected.physician");
            AssignKeyToFiniteNode(this.nodeRejectedByMT, "rejected.mt");

            AssignKeyToFiniteNode(this.nodePatientMgmtRoot, "patientMgmt.root");
            AssignKeyToFiniteNode(this.nodeMyProductivityRoot, "myProductivity.root");
            AssignKeyToFiniteNode(this.nodeQAReportsRoot, "qaReports.root");
            AssignKeyToFiniteNode(this.nodeQAPoolRoot, "qaPool.root");

            AssignKeyToFiniteNode(this.nodeQAPoolByAccount, "qaPool.account");
            AssignKeyToFiniteNode(this.nodeQAPoolByTranscriptionist, "qaPool.transcriptionist");
            AssignKeyToFiniteNode(this.nodeQAPoolByWorkType, "qaPool.worktype");

            AssignKeyToFiniteNode(this.nodeQAReviewerInboxRoot, "qaReviewerInbox.root");
            AssignKeyToFiniteNode(this.nodeQAReviewerInboxByAccount, "qaReviewerInbox.account");
            AssignKeyToFiniteNode(this.nodeQAReviewerInboxByTranscriptionist, "qaReviewerInbox.transcriptionist");
            
            AssignKeyToFiniteNode(this.nodeQAReviewerOutboxRoot, "qaReviewerOutbox.root");
            AssignKeyToFiniteNode(this.nodeQAReviewerOutboxByAccount, "qaReviewerOutbox.account");
            AssignKeyToFiniteNode(this.nodeQAReviewerOutboxByTranscriptionist, "qaReviewerOutbox.transcriptionist");

            AssignKeyToFiniteNode(this.nodeMyReportinQARoot, "qaMyReportinQA.root");
            AssignKeyToFiniteNode(this.nodeQAMyQASubmissionsRoot, "qaSubmissions.root");
            AssignKeyToFiniteNode(this.nodeQAMyReviewedReportsroot, "qaReviewedReport.root");
            AssignKeyToFiniteNode(this.nodeQAManagementRoot, "qaManagement.root");
            AssignKeyToFiniteNode(this.nodeQAManagementByTranscriptionist, "qaManagement.transcriptionist");
            AssignKeyToFiniteNode(this.nodeQAManagementByReviewer, "qaManagement.reviewer");
            AssignKeyToFiniteNode(this.nodeQAManagementByAccount, "qaManagement.account");
            AssignKeyToFiniteNode(this.nodeQAManagementByWorkType, "qaManagement.worktype");
            AssignKeyToFiniteNode(this.nodeQAManagementByStatus, "qaManagement.status");
            AssignKeyToFiniteNode(this.nodeByStatusWaitingForReview, "qaManagement.byStatusReview");
            AssignKeyToFiniteNode(this.nodeByStatusInReviewProcess, "qaManagement.byStatusReviewing");
            AssignKeyToFiniteNode(this.nodeByStatusReviewed, "qaManagement.byStatusReviewed");

            AssignKeyToFiniteNode(this.nodeUserManagementRoot, "userManagement.root");
            AssignKeyToFiniteNode(this.nodeInterceptQAThresholdsRoot, "interceptQAThresholds.root");

            AssignKeyToFiniteNode(this.nodeMTPayRatesRoot, "mTPayRates.root");
            AssignKeyToFiniteNode(this.nodeQAPayRatesRoot, "qAPayRates.root");
            
            // These 11 nodes get their own document window; every other node shares the window of
            // the nearest of them above it.
            toplevelNodes = new ArrayList();

            InitializeTopLevelNode(nodeTranscription);
		    InitializeTopLevelNode(nodeDictMgmtRoot);
		    InitializeTopLevelNode(nodeLocalReportsRoot);
			InitializeTopLevelNode(nodeQARoot);
			InitializeTopLevelNode(nodeRejectedRoot);
            InitializeTopLevelNode(nodePatientMgmtRoot);
			InitializeTopLevelNode(nodeMyProductivityRoot);
            InitializeTopLevelNode(nodeQAReportsRoot);
			InitializeTopLevelNode(nodeQAManagementRoot);
			InitializeTopLevelNode(nodeMyReportinQARoot);
            InitializeTopLevelNode(nodeUserManagementRoot);
            
            smartTreeViewMain.SelectedItemChanged += new EventHandler(smartTreeViewMain_SelectedItemChanged);
            smartTreeViewMain.ItemMouseDown += new Xceed.SmartUI.SmartItemMouseEventHandler(smartTreeViewMain_ItemMouseDown);
            smartTreeViewMain.KeyPress += new KeyPressEventHandler(smartTreeViewMain_KeyPress);
            
            // The root shows the user name and only the transcription branch starts expanded.
            nodeRoot.Text = Managers.Username;
            this.CollapseChildren(nodeRoot);
            nodeTranscription.Expanded = true;
            
            smartTreeViewMain.Dock = DockStyle.Fill;
            // The navigation panel stays hidden until a download finishes or fails after a first
            // success, when ShowNavPanel is called.
            this.HideNavPanel();
		}



        private void SubscribeToNodeEvents(Xceed.SmartUI.Controls.TreeView.Node node)
		{
		}

        /// <summary>
        /// Walks up the tree until it reaches a node that already has a document or is a top-level
        /// node, creating that node's document when absent. For example, a dynamic node with no tag
        /// under the transcription node resolves to the transcription node's document. Reaching the
        /// root node means no owner was found, so it throws.
        /// </summary>
        private FormMDIDocument FindMDIDocForNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			if (node.Key == "root")
			{
				throw new Exception("The root node was reached without finding an MDI document.");
			}
			else
			{
                FormMDIDocument mdiDoc;
                // The cast throws if a node's Tag holds some other type; a null tag sends the
                // search up to the parent.
                SmartNodeTagItem tagItem = (SmartNodeTagItem)node.Tag;
                if (tagItem != null && tagItem.MDIDocument != null)
				{
					mdiDoc = tagItem.MDIDocument;
				}
				else
				{
                    if (toplevelNodes.Contains(node))
                    {
                        //if we disposed of it so create again
                        tagItem = (SmartNodeTagItem)node.Tag;
                        if (tagItem.MDIDocument == null)
                        {
                            tagItem.MDIDocument = new FormMDIDocument();

                            // The following must be called in order.                        
                            tagItem.MDIDocument.OwnerNode = node;
                            InitializeMDIDocument(tagItem.MDIDocument, node);
                        }
                        mdiDoc = tagItem.MDIDocument;
                    }
					else
					{
                        Xceed.SmartUI.Controls.TreeView.Node parent = (Xceed.SmartUI.Controls.TreeView.Node)node.ParentItem;
						mdiDoc = FindMDIDocForNode(parent);
					}
				}

				return mdiDoc;
			}
		}

        /// <summary>
        /// The tree keeps focus after opening.
        /// </summary>
        private FormMDIDocument OpenNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			return this.OpenNode(node, true);
		}

        /// <summary>
        /// Returns null without side effects for hidden nodes and the root node. It also returns
        /// null if the document has been disposed; otherwise it returns the shown document.
        /// </summary>
        private FormMDIDocument OpenNode(Xceed.SmartUI.Controls.TreeView.Node node, bool stayFocusedOnTree)
		{
            if (!node.Visible) return null;

            if (node.Key == "root") return null;

            // The flag is raised while the tree selection is changed here in code and is cleared
            // on both exits below.
            ignoreSICEvent = true;
			node.EnsureVisible();
			smartTreeViewMain.SelectedItem = node;
            SmartNodeTagItem smartTag = (SmartNodeTagItem)node.Tag;

            FormMDIDocument document = FindMDIDocForNode(node);

			// Fixed nodes and dynamically added nodes fill the shared document differently.
			if (finiteNodeKeys.Contains(node.Key))
			{
                OpenFiniteNode(node, document);
			}
			else
			{
                OpenDynamicNode(node, document);
            }

			document.LongTitle = this.GetNodePath(node);
			document.CurrentNode = node;
            var hadDocumentException = false;
            try
            {
                document.Show();
            }
            catch (ObjectDisposedException ex)
            {
				Log.logEvent(ex.ToString()); 
                hadDocumentException = true;
            }
            // A disposed document cannot be shown, so the flag is cleared and nothing is recorded
            // in the navigation history.
            if (hadDocumentException) { ignoreSICEvent = false; return null; }
            DisableEnableReportMenuItems();
            DisableEnableVoiceMenuItems();
            document.Activate();
			document.Refresh();

            Xceed.SmartUI.Controls.TreeView.Node nodeFromPeek = null;
			// The node is pushed unless it is already on top, so reopening the same node adds no
			// entry. For example, [A] then opening B gives [A, B], count 2, which enables Back.
			if (backNavigation.Count == 0)
			{
				backNavigation.Push(node);
			}
			else
			{
                nodeFromPeek = (Xceed.SmartUI.Controls.TreeView.Node)backNavigation.Peek();
				if (nodeFromPeek != node)
				{
					backNavigation.Push(node);
				}
			}

			toolBack.Enabled = backNavigation.Count > 1;

            Xceed.SmartUI.Controls.TreeView.Node nextNode = null;
			// Opening any node other than the one on top of the forward stack clears that stack.
			// Forward is enabled only when more than one entry remains.
			if (forwardNavigation.Count != 0)
			{
				nextNode = (Xceed.SmartUI.Controls.TreeView.Node)forwardNavigation.Peek();
				if (nextNode != node)
				{
					forwardNavigation.Clear();
				}
			}

			toolFwd.Enabled = forwardNavigation.Count > 1;

			lastSelectedNode = node;
            
			// Let's make sure to set the focus to the tree
			if (stayFocusedOnTree)
			{
				smartTreeViewMain.Select();
			}
			else
			{
                document.Activate();
                document.FocusWorkArea();
			}
			ignoreSICEvent = false;
            return document;
        }
        #endregion UI Tree
    }
}
