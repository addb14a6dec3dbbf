/*
 * Holds the main window's startup, data download, window-settings and navigation-tree logic.
 * FormMain_Load sets up the toolbar, tree and nav bar, restores saved window settings and starts
 * the update agent. BeginDownload stops the auto-downloader and starts an asynchronous download.
 * Its Completed and Failed handlers switch to the UI thread and process the result. The first
 * successful download starts the account and report managers and loads local reports; later ones
 * repopulate the tree. Every path restarts the auto-downloader. Tree nodes open into MDI documents
 * through FindMDIDocForNode and OpenNode, which share finiteNodeKeys, toplevelNodes, the back and
 * forward stacks, and ignoreSICEvent.
 */
namespace IxneLia.TouchType3.UI.Forms
{
	public partial class FormMain  : System.Windows.Forms.Form , IxneLia.SharedCodeCS.Util.IUpdateAgentInvoker
	{
		/// <summary>
		/// Sends submit-incomplete to the control selected in the tree, but only if it implements
		/// IReportContainer; any other control makes the click do nothing. Exceptions are shown in
		/// an error dialog instead of leaving the event handler.
		/// </summary>
		private void mainMnItmReportSubmitIncomplete_Click(System.Object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				System.Windows.Forms.Control control = this.ActiveUserControlFromTree;
				IxneLia.SharedCodeUI.IReportContainer iReportContainer = control as IxneLia.SharedCodeUI.IReportContainer;
				if (iReportContainer != null)
				{
					iReportContainer.SubmitIncomplete();
				}
			}
			catch (System.Exception ex)
			{
				IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		/// <summary>
		/// Same pattern as the submit handler, but asks the report container to delete its local
		/// copy.
		/// </summary>
		private void menuItemReportDeleteLocal_Click(System.Object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				System.Windows.Forms.Control control = this.ActiveUserControlFromTree;
				IxneLia.SharedCodeUI.IReportContainer iReportContainer = control as IxneLia.SharedCodeUI.IReportContainer;
				if (iReportContainer != null)
				{
					iReportContainer.DeleteLocal();
				}
			}
			catch (System.Exception ex)
			{
				IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		/// <summary>
		/// Same pattern again, this time asking the report container for a remote delete.
		/// </summary>
		private void menuItemReportDeleteRemote_Click(System.Object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				System.Windows.Forms.Control control = this.ActiveUserControlFromTree;
				IxneLia.SharedCodeUI.IReportContainer iReportContainer = control as IxneLia.SharedCodeUI.IReportContainer;
				if (iReportContainer != null)
				{
					iReportContainer.DeleteRemote();
				}
			}
			catch (System.Exception ex)
			{
				IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		private void FormMain_Load(System.Object sender, System.EventArgs e)
		{
			this.StartMemorySave();

			this.InitToolbar();
			this.InitTree();
			this.InitNavBar();

			this.BeginDelayedStartUp();

			// Seeds the settings object with the current client size before reading. If
			// ReadFormSettings fails, this object and its size are kept, and SaveFormSettings
			// later writes them.
			this.formSettings.Size = this.ClientSize;
			this.ReadFormSettings();

			this.StartUpdateAgent();
			this.panelAnnouncementsContainer.Visible = false;
			this.SubscribeToAnnouncementManager();
		}

		/// <summary>
		/// Keeps the tree selection in step with the active MDI window. The cast assumes every MDI
		/// child is a FormMDIDocument. ActiveMdiChild is null when no child is active, which the
		/// null check covers.
		/// </summary>
		private void FormMain_MdiChildActivate(System.Object sender, System.EventArgs e)
		{
			FormMDIDocument doc = (FormMDIDocument) this.ActiveMdiChild;
			if (doc != null)
			{
				if (doc.CurrentNode != null)
				{
					this.SelectTreeNode(doc.CurrentNode);
				}
			}
		}
		#region Load Local Reports

		/// <summary>
		/// Runs only after the first successful download. Handlers are attached and the progress
		/// form is given the handler before Begin, so events raised once the load starts reach this
		/// form.
		/// </summary>
		private void BeginLocalReportLoad()
		{
			IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerLoad arh;

			arh = IxneLia.SharedCodeCS.Entity.Managers.ReportManager.LocalReports.Load();
			arh.CorruptReports += new IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerLoad.CorruptReportsEventHandler(this.arhLocalReportsLoad_CorruptReports);
			arh.Completed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(this.arhLocalReportsLoad_Completed);
			arh.Failed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(this.arhLocalReportsLoad_Failed);

			this.ShowLoadingReportsProgressForm(arh);

			arh.Begin();

		}


		#endregion

		#region Download Timer & arh_StatusChanged

		/// <summary>
		/// Appends an ellipsis to the reported status; a status of "Connecting" becomes
		/// "Connecting...".
		/// </summary>
		private void arh_StatusChanged(System.Object sender, IxneLia.SharedCodeCS.Entity.Downloads.DownloadStatusChangedEventArgs e)
		{
			this.SetDownloadProgressText(e.Status + "...");
		}

		#endregion Download Timer & arh_StatusChanged

		#region BeginDownload

		/// <summary>
		/// Starts a manual download. It cancels any running download, stops the auto-downloader and
		/// waits until it is no longer Executing, then disables the UI and starts the asynchronous
		/// request. If anything throws before Begin returns, the auto-downloader is restarted and
		/// the exception is rethrown to the caller.
		/// </summary>
		private void BeginDownload()
		{
			try
			{
				IxneLia.SharedCode.Log.logEvent(this.ToString() + " BeginDownload");
				if (IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.IsDownloadExecuting)
				{
					IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.ExecutingDownload.Cancel();
				}

				StopAutoDownloader();

				// Blocks the calling thread, logging on every pass, until the auto-downloader
				// reports a state other than Executing. This keeps the manual download from
				// overlapping an automatic one.
				while (IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.State == IxneLia.SharedCodeCS.Util.States.Executing)
				{
					IxneLia.SharedCode.Log.logEvent("AutoDownloader still running!!!!!!!!!!!!!!!!!! " + IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.State.ToString());
				}

				this.UIEnabled = false;
				IxneLia.SharedCodeCS.Entity.Downloads.AsynchRequestHandlerDownload arh = null;

				this.StatusBarText = "Downloading data...";

				// After the first completed download, the request also passes the voice manager's
				// revoked and modified last-modified values and the account worktypes. Before
				// that, it passes only an empty worktype array.
				if (this._firstDownloadCompleted)
				{
					arh = IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.DownloadAsynch(true, IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.RevokedLastModified, IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.ModifiedLastModified, IxneLia.SharedCodeCS.Entity.Managers.TransAccountManager.GetVoiceWorktypes());
				}
				else
				{
					arh = IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.DownloadAsynch(true, new VoiceWorktype[0]);
				}

				// Handlers are attached before the progress form is shown and before Begin, so no
				// status, completion or failure event is raised without a listener.
				arh.StatusChanged += new IxneLia.SharedCodeCS.Entity.Downloads.AsynchRequestHandlerDownload.StatusChangedEventHandler(this.arh_StatusChanged);
				arh.Completed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(this.arh_Completed);
				arh.Failed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(this.arh_Failed);

				this.ShowDownloadProgressForm("Downloading Data...", arh, IxneLia.SharedCodeUI.Util.FormServerCommProgress.ServerIconType.SoundServer);
				arh.Begin();
			}
			catch (System.Exception e)
			{
				this.StartAutoDownloader();
				throw e;
			}
		}

		private void DownloadManager_ScheduledDownloadStarted(System.Object sender, System.EventArgs e)
		{
			IxneLia.SharedCode.Log.logEvent("Scheduled Download Started");
		}

		#endregion BeginDownload

		#region arh_Completed
		/// <summary>
		/// Completion handler for the download request. When called off the UI thread, it
		/// re-invokes itself through Invoke with the same arguments, and the re-entered call runs
		/// the else branch. A cancelled download resets the auto-select failure count and
		/// re-enables the UI. Any other completion processes the result first. The finally block
		/// restarts the auto-downloader whether processing succeeded or threw.
		/// </summary>
		private void arh_Completed(System.Object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arh_CompletedDel cd = new arh_CompletedDel(this.arh_Completed);
				this.Invoke(cd, new object[] {sender, e});
			}
			else
			{
				try
				{
					IxneLia.SharedCodeCS.Entity.Downloads.AsynchRequestHandlerDownload arh = (IxneLia.SharedCodeCS.Entity.Downloads.AsynchRequestHandlerDownload) sender;

					if (arh.IsCancelled)
					{
						this._autoSelectFailures = 0;
						IxneLia.SharedCode.Log.logEvent("Download Cancelled.");
						this.SetDownloadProgressText("Download Cancelled.");
						this.ResetStatusBar();
						this.UIEnabled = true;
					}
					else
					{
						IxneLia.SharedCode.Log.logEvent("Download Completed. Start Grinding");
						this.SetDownloadProgressText("Download Complete. Re-indexing data...");
						// Grind runs before the first-download branch, so both the startup path
						// and later refreshes process arh.Result.
						IxneLia.SharedCodeCS.Entity.Managers.Grind(arh.Result);
						IxneLia.SharedCode.Log.logEvent("Download Completed. Finished Grinding " + arh.Result.ModifiedVoices.Count + " modified voices.");

						// _firstDownloadCompleted is set only here. Once true, BeginDownload uses
						// the other DownloadAsynch overload and DoDownloadFailed takes its
						// re-enable path. The UI is not re-enabled on this branch; the local
						// report load is started instead.
						if (this._firstDownloadCompleted == false)
						{
							this._firstDownloadCompleted = true;
							this._showWelcomeScreen = TouchType3Options.ShowWelcomeScreenOnStart;

							// ReportManager receives the application's WordController before it is
							// started, and TransAccountManager is started before ReportManager.
							IxneLia.SharedCodeCS.Entity.Managers.ReportManager.WordController = IxneLia.SharedCodeCS.Util.IxneLiaApplication.WordController;

							IxneLia.SharedCodeCS.Entity.Managers.TransAccountManager.Start();
							IxneLia.SharedCodeCS.Entity.Managers.ReportManager.Start();

							BeginLocalReportLoad();
						}
						else
						{
							this.DoDownloadCompleted();
							// A positive _autoSelectFailures count makes the form retry
							// auto-select once the tree has been repopulated. The cancel and
							// failure paths reset the count to zero instead.
							if (this._autoSelectFailures > 0)
							{
								this.BeginAutoSelect();
							}
						}

					}
				}
				catch (System.Exception ex)
				{
					IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
				finally
				{
					this.StartAutoDownloader();
				}
			}
		}

		/// <summary>
		/// Calls Start only when the auto-downloader is not already Executing; otherwise it just
		/// logs the current state. It is called from both download handlers' finally blocks and
		/// from BeginDownload's catch.
		/// </summary>
		private void StartAutoDownloader()
		{
			IxneLia.SharedCode.Log.logEvent(this.ToString() + " -- StartAutoDownloader");
			if (IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.State != IxneLia.SharedCodeCS.Util.States.Executing)
			{
				IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.Start();
			}
			else
			{
				IxneLia.SharedCode.Log.logEvent(this.ToString() + " -- Did NOT START the autodownloader. State is " + IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.State.ToString());
			}
		}

		/// <summary>
		/// The mirror of StartAutoDownloader. It calls Stop(true) only when the state is Executing
		/// and logs in every other state.
		/// </summary>
		private void StopAutoDownloader()
		{
			IxneLia.SharedCode.Log.logEvent(this.ToString() + " -- StopAutoDownloader");
			if (IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.State == IxneLia.SharedCodeCS.Util.States.Executing)
			{
				IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.Stop(true);
			}
			else
			{
				IxneLia.SharedCode.Log.logEvent(this.ToString() + " -- Did NOT STOP the autodownloader. State is " + IxneLia.SharedCodeCS.Entity.Managers.DownloadManager.AutoDownloader.State.ToString());
			}
		}

		#endregion arh_Completed

		#region arh_Failed
		/// <summary>
		/// Failure handler for the download request. It uses the same Invoke re-entry as
		/// arh_Completed and shows the request's own exception before running DoDownloadFailed. The
		/// finally block restarts the auto-downloader and clears the auto-select failure count,
		/// even if showing the error throws.
		/// </summary>
		private void arh_Failed(System.Object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arh_FailedDel fd = new arh_FailedDel(this.arh_Failed);
				this.Invoke(fd, new object[] {sender, e});
			}
			else
			{
				try
				{
					IxneLia.SharedCodeCS.Entity.Downloads.AsynchRequestHandlerDownload arh = (IxneLia.SharedCodeCS.Entity.Downloads.AsynchRequestHandlerDownload) sender;
					IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, this);
					this.DoDownloadFailed();
				}
				catch (System.Exception ex)
				{
					IxneLia.SharedCode.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
				finally
				{
					this.StartAutoDownloader();
					this._autoSelectFailures = 0;
				}
			}
		}

		/// <summary>
		/// After at least one download has completed, a failure leaves the full UI usable: the nav
		/// panel is shown, the UI is enabled and the auto-download subscription is made if it is
		/// still missing. Before that, only the controls needed to retry or exit are enabled.
		/// Activate brings the form to the front in both cases.
		/// </summary>
		private void DoDownloadFailed()
		{
			this.ResetStatusBar();
			this.StatusBarText = "Last download attempt failed.";
			if (this._firstDownloadCompleted)
			{
				this.ShowNavPanel();
				this.UIEnabled = true;
				if (this._subscribedToAutoDownload == false)
				{
					this.SubscribeToAutoDownload();
				}
			}
			else
			{
				this.EnableManualDownload();
			}
			this.Activate();
		}

		/// <summary>
		/// Enables the download tool and the File menu, then disables every File item. Exit is
		/// re-enabled last, so the loop must come before that line or Exit would be disabled too.
		/// </summary>
		private void EnableManualDownload()
		{
			this.toolDownload.Enabled = true;
			this.mainMmItmFile.Enabled = true;

			Xceed.SmartUI.SmartItem item;
			foreach (Xceed.SmartUI.SmartItem tempLoopVar_item in this.mainMmItmFile.Items)
			{
				item = tempLoopVar_item;
				item.Enabled = false;
			}
			this.menuItmExit.Enabled = true;
		}

		#endregion arh_Failed

		#region DoDownloadCompleted
		/// <summary>
		/// Repopulates the tree and restores the nav panel and status bar after a later successful
		/// download. SubscribeToAutoDownload is called only while _subscribedToAutoDownload is
		/// false.
		/// </summary>
		private void DoDownloadCompleted()
		{
			this.PopulateTree();
			this.ShowNavPanel();
			this.ResetStatusBar();
			if (this._subscribedToAutoDownload == false)
			{
				this.SubscribeToAutoDownload();
			}
			this.UIEnabled = true;
			this.Activate();
		}

		#endregion DoDownloadCompleted

		/// <summary>
		/// Copies the current WindowState into formSettings and writes the whole object with
		/// DataContractSerializer. FileMode.Create replaces any existing file. Errors are logged
		/// and not shown, and the stream is closed in finally whether or not writing succeeded.
		/// </summary>
		private void SaveFormSettings()
		{
			System.IO.FileStream fs = null;
			try
			{
				this.formSettings.State = this.WindowState;

				System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(FormMainSettings));
				fs = new System.IO.FileStream(this.formSettings.File, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
				serializer.WriteObject(fs, this.formSettings);

			}
			catch (System.Exception e)
			{
				IxneLia.SharedCode.Log.logEvent("Error while saving FormMain settings: " + e.ToString());
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}
		/// <summary>
		/// Opens the file named by the current formSettings, so that path must already be set on
		/// the seed object. On success, formSettings is replaced by the deserialised object and the
		/// size, location and window state are applied with a manual start position. Any exception,
		/// such as a missing file or unreadable content, leaves the old object in place and centres
		/// the form.
		/// </summary>
		private void ReadFormSettings()
		{
			System.Runtime.Serialization.DataContractSerializer serializer = null;
			System.IO.FileStream fs = null;

			try
			{

				serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(FormMainSettings));
				fs = new System.IO.FileStream(this.formSettings.File, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);


				this.formSettings = (FormMainSettings) serializer.ReadObject(fs);

				this.ClientSize = this.formSettings.Size;
				this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				this.Location = this.formSettings.Location;

				// A saved Minimized state is restored as Normal, so the window never opens
				// minimized.
				if (this.formSettings.State == System.Windows.Forms.FormWindowState.Minimized)
				{
					this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				}
				else
				{
					this.WindowState = this.formSettings.State;
				}

			}
			catch (System.Exception)
			{
				this.SetDefaultFormSettings();
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}

		private void SetDefaultFormSettings()
		{
			this.CenterToScreen();
		}

		/// <summary>
		/// Shows the welcome screen as a modal dialog owned by this form and disposes it after it
		/// closes.
		/// </summary>
		private void DisplayWelcomeScreen()
		{
			IxneLia.SharedCodeUI.Util.FormWelcomeScreen fws = new IxneLia.SharedCodeUI.Util.FormWelcomeScreen();
			fws.Owner = this;
			fws.ShowDialog();
			fws.Dispose();
		}

		/// <summary>
		/// Marshals to the UI thread through Invoke when needed, then makes the nav bar panel
		/// visible.
		/// </summary>
		private void ShowNavPanel()
		{
			if (this.InvokeRequired)
			{
				ShowNavPanelDel d = new ShowNavPanelDel(this.ShowNavPanel);
				this.Invoke(d);
			}
			else
			{
				this.panelNavBar.Visible = true;
			}
		}

		/// <summary>
		/// Same Invoke pattern as ShowNavPanel, hiding the panel instead.
		/// </summary>
		private void HideNavPanel()
		{
			if (this.InvokeRequired)
			{
				HideNavPanelDel d = new HideNavPanelDel(this.HideNavPanel);
				this.Invoke(d);
			}
			else
			{
				this.panelNavBar.Visible = false;
			}
		}

		/// <summary>
		/// Registers a fixed node under a key. Hashtable.Add throws ArgumentException for a key
		/// already present, so each key can be registered only once. InitTree creates a new
		/// finiteNodeKeys list but not a new nodesHashtable.
		/// </summary>
		private void AssignKeyToFiniteNode(Xceed.SmartUI.Controls.TreeView.Node node, System.String key)
		{
			node.Key = key;
			this.finiteNodeKeys.Add(key);
			this.nodesHashtable.Add(key, node);
		}

		/// <summary>
		/// Sets all three titles from the node text. OpenNode later replaces LongTitle with the
		/// node's path.
		/// </summary>
		private void InitializeMDIDocument(FormMDIDocument mdiDoc, Xceed.SmartUI.Controls.TreeView.Node ownerNode)
		{
			mdiDoc.MdiParent = this;
			mdiDoc.OriginalText = ownerNode.Text;
			mdiDoc.ShortTitle = ownerNode.Text;
			mdiDoc.LongTitle = ownerNode.Text;
		}

		/// <summary>
		/// Gives a top-level node an empty tag item. FindMDIDocForNode casts node.Tag to
		/// SmartNodeTagItem and creates the document on it, so every top-level node must pass
		/// through here first.
		/// </summary>
		private void InitializeTopLevelNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			SmartNodeTagItem tagItem = new SmartNodeTagItem();
			node.Tag = tagItem;
			this.toplevelNodes.Add(node);
		}

		/// <summary>
		/// Registers the fixed node keys. Any node whose key is not in finiteNodeKeys is later
		/// opened by OpenNode as a dynamic node. It then marks nine nodes as top-level document
		/// owners, wires the tree events, and sets the initial expansion state.
		/// </summary>
		private void InitTree()
		{
			this.finiteNodeKeys = new System.Collections.ArrayList();
			this.AssignKeyToFiniteNode(this.nodeRoot, "root");
			this.AssignKeyToFiniteNode(this.nodeTranscription, "transcription.root");
			this.AssignKeyToFiniteNode(this.nodeSelected, "selected.root");
			this.AssignKeyToFiniteNode(this.nodeReserved, "reserved.root");
			this.AssignKeyToFiniteNode(this.nodePreferred, "preferred.root");
			this.AssignKeyToFiniteNode(this.nodePoolRoot, "pool.root");
			this.AssignKeyToFiniteNode(this.nodePoolByAccount, "pool.account");
			this.AssignKeyToFiniteNode(this.nodePoolByDictating, "pool.physicians");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtRoot, "dictMgmt.root");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByAccount, "dictMgmt.account");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByDictating, "dictMgmt.physician");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByMTs, "dictMgmt.mt");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByStatus, "dictMgmt.status");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByStatusAvailable, "dictMgmt.statusAvailable");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByStatusReserved, "dictMgmt.statusReserved");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByStatusInProgress, "dictMgmt.statusInProgress");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByStatusSuspended, "dictMgmt.statusSuspended");
			this.AssignKeyToFiniteNode(this.nodeDictMgmtByWorktype, "dictMgmt.worktype");
			this.AssignKeyToFiniteNode(this.nodeLocalReportsRoot, "localReports.root");
			this.AssignKeyToFiniteNode(this.nodeQARoot, "qa.root");
			this.AssignKeyToFiniteNode(this.nodeQAByAccount, "qa.account");
			this.AssignKeyToFiniteNode(this.nodeQAByMT, "qa.mt");
			this.AssignKeyToFiniteNode(this.nodeRejectedRoot, "rejected.root");
			this.AssignKeyToFiniteNode(this.nodeRejectedByAccount, "rejected.account");
			this.AssignKeyToFiniteNode(this.nodeRejectedByPhysician, "rejected.physician");
			this.AssignKeyToFiniteNode(this.nodeRejectedByMT, "rejected.mt");
			this.AssignKeyToFiniteNode(this.nodePatientMgmtRoot, "patientMgmt.root");
			this.AssignKeyToFiniteNode(this.nodeMyProductivityRoot, "myProductivity.root");
			this.AssignKeyToFiniteNode(this.nodeQAReportsRoot, "qaReports.root");
			this.AssignKeyToFiniteNode(this.nodeQAPoolRoot, "qaPool.root");
			this.AssignKeyToFiniteNode(this.nodeQAPoolByAccount, "qaPool.account");
			this.AssignKeyToFiniteNode(this.nodeQAPoolByTranscriptionist, "qaPool.transcriptionist");
			this.AssignKeyToFiniteNode(this.nodeQAPoolByWorkType, "qaPool.worktype");
			this.AssignKeyToFiniteNode(this.nodeQAReviewerInboxRoot, "qaReviewerInbox.root");
			this.AssignKeyToFiniteNode(this.nodeQAReviewerInboxByAccount, "qaReviewerInbox.account");
			this.AssignKeyToFiniteNode(this.nodeQAReviewerInboxByTranscriptionist, "qaReviewerInbox.transcriptionist");
			this.AssignKeyToFiniteNode(this.nodeQAReviewerOutboxRoot, "qaReviewerOutbox.root");
			this.AssignKeyToFiniteNode(this.nodeQAReviewerOutboxByAccount, "qaReviewerOutbox.account");
			this.AssignKeyToFiniteNode(this.nodeQAReviewerOutboxByTranscriptionist, "qaReviewerOutbox.transcriptionist");
			this.AssignKeyToFiniteNode(this.nodeQAMyQASubmissionsRoot, "qaSubmissions.root");
			this.AssignKeyToFiniteNode(this.nodeQAMyReviewedReportsroot, "qaReviewedReport.root");
			this.AssignKeyToFiniteNode(this.nodeQAManagementRoot, "qaManagement.root");
			this.AssignKeyToFiniteNode(this.nodeQAManagementByTranscriptionist, "qaManagement.transcriptionist");
			this.AssignKeyToFiniteNode(this.nodeQAManagementByReviewer, "qaManagement.reviewer");
			this.AssignKeyToFiniteNode(this.nodeQAManagementByAccount, "qaManagement.account");
			this.AssignKeyToFiniteNode(this.nodeQAManagementByWorkType, "qaManagement.worktype");
			this.AssignKeyToFiniteNode(this.nodeQAManagementByStatus, "qaManagement.status");
			this.AssignKeyToFiniteNode(this.nodeByStatusWaitingForReview, "qaManagement.byStatusReview");
			this.AssignKeyToFiniteNode(this.nodeByStatusInReviewProcess, "qaManagement.byStatusReviewing");
			this.AssignKeyToFiniteNode(this.nodeByStatusReviewed, "qaManagement.byStatusReviewed");
			this.AssignKeyToFiniteNode(this.nodeUserManagementRoot, "userManagement.root");
			this.AssignKeyToFiniteNode(this.nodeInterceptQAThresholdsRoot, "interceptQAThresholds.root");
			this.AssignKeyToFiniteNode(this.nodeMTPayRatesRoot, "mTPayRates.root");
			this.AssignKeyToFiniteNode(this.nodeQAPayRatesRoot, "qAPayRates.root");


			// Only these nine nodes own MDI documents directly. Every other node, including
			// registered ones such as pool.root, finds its document by walking up its parents.
			this.toplevelNodes = new System.Collections.ArrayList();
			this.InitializeTopLevelNode(this.nodeTranscription);
			this.InitializeTopLevelNode(this.nodeDictMgmtRoot);
			this.InitializeTopLevelNode(this.nodeLocalReportsRoot);
			this.InitializeTopLevelNode(this.nodeQARoot);
			this.InitializeTopLevelNode(this.nodeRejectedRoot);
			this.InitializeTopLevelNode(this.nodePatientMgmtRoot);
			this.InitializeTopLevelNode(this.nodeMyProductivityRoot);
			this.InitializeTopLevelNode(this.nodeQAReportsRoot);
			this.InitializeTopLevelNode(this.nodeUserManagementRoot);

			this.smartTreeViewMain.SelectedItemChanged += new System.EventHandler(this.smartTreeViewMain_SelectedItemChanged);
			this.smartTreeViewMain.ItemMouseDown += new Xceed.SmartUI.SmartItemMouseEventHandler(this.smartTreeViewMain_ItemMouseDown);
			this.smartTreeViewMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.smartTreeViewMain_KeyPress);

			// The root node shows the current user name. Its children are collapsed first, so the
			// transcription branch is the only one expanded by default.
			this.nodeRoot.Text = IxneLia.SharedCodeCS.Entity.Managers.Username;
			this.CollapseChildren(this.nodeRoot);

			//set default expanded nodes
			this.nodeTranscription.Expanded = true;

			this.smartTreeViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
			// The nav panel stays hidden until DoDownloadCompleted, or DoDownloadFailed after a
			// first completed download, shows it.
			this.HideNavPanel();
		}

		private void SubscribeToNodeEvents(Xceed.SmartUI.Controls.TreeView.Node node)
		{

		}

		/// <summary>
		/// Resolves a node's document in three steps. A document stored on the node's own tag wins.
		/// Failing that, a top-level node creates one on its first request and reuses it
		/// afterwards. Otherwise the search recurses to the parent. A child with no document of its
		/// own climbs until it reaches a top-level ancestor. Reaching the "root" key first throws,
		/// and a Tag of another type fails the cast.
		/// </summary>
		private FormMDIDocument FindMDIDocForNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			if (node.Key == "root")
			{
				throw new System.Exception("The root node was reached without finding an MDI document.");
			}
			FormMDIDocument mdiDoc = null;
			SmartNodeTagItem tagItem = (SmartNodeTagItem) node.Tag;
			if (tagItem != null && tagItem.MDIDocument != null)
			{
				mdiDoc = tagItem.MDIDocument;
			}
			else if (this.toplevelNodes.Contains(node))
			{
				// Top-level nodes always have a tag item from InitializeTopLevelNode, so tagItem
				// is not null on this path.
				tagItem = (SmartNodeTagItem) node.Tag;
				if (tagItem.MDIDocument == null)
				{
					tagItem.MDIDocument = new FormMDIDocument();
					tagItem.MDIDocument.OwnerNode = node;
					this.InitializeMDIDocument(tagItem.MDIDocument, node);
				}
				mdiDoc = tagItem.MDIDocument;
			}
			else
			{
				Xceed.SmartUI.Controls.TreeView.Node parentNode = (Xceed.SmartUI.Controls.TreeView.Node) node.ParentItem;
				mdiDoc = this.FindMDIDocForNode(parentNode);
			}

			return mdiDoc;
		}

		/// <summary>
		/// Opens the node and keeps keyboard focus on the tree.
		/// </summary>
		private FormMDIDocument OpenNode(Xceed.SmartUI.Controls.TreeView.Node node)
		{
			return this.OpenNode(node, true);
		}

		/// <summary>
		/// Returns null without opening anything for an invisible node or the root, and also when
		/// Show throws ObjectDisposedException. ignoreSICEvent is set before the node is selected
		/// in code and cleared on both returns that follow.
		/// </summary>
		private FormMDIDocument OpenNode(Xceed.SmartUI.Controls.TreeView.Node node, System.Boolean stayFocusedOnTree)
		{
			if (node.Visible == false)
			{
				return null;
			}
			else if (node.Key == "root")
			{
				return null;
			}
			else
			{
				this.ignoreSICEvent = true;

				node.EnsureVisible();
				this.smartTreeViewMain.SelectedItem = node;

				SmartNodeTagItem tagItem = (SmartNodeTagItem) node.Tag;

				FormMDIDocument mdiDoc = this.FindMDIDocForNode(node);

				// Registered keys go to OpenFiniteNode; all others go to OpenDynamicNode. Both
				// receive the document found above.
				if (this.finiteNodeKeys.Contains(node.Key))
				{
					this.OpenFiniteNode(node, mdiDoc);
				}
				else
				{
					this.OpenDynamicNode(node, mdiDoc);
				}

				mdiDoc.LongTitle = this.GetNodePath(node);

				mdiDoc.CurrentNode = node;
				bool displayFailed = false;
				// A document whose window was closed and disposed cannot be shown again. This
				// returns null instead of throwing, and clears ignoreSICEvent on that path.
				try
				{
					mdiDoc.Show();
				}
				catch (System.ObjectDisposedException e)
				{
					IxneLia.SharedCode.Log.logEvent(e.ToString());
					displayFailed = true;
				}

				if (displayFailed)
				{
					this.ignoreSICEvent = false;
					return null;
				}
				else
				{
					this.DisableEnableReportMenuItems();
					this.DisableEnableVoiceMenuItems();

					mdiDoc.Activate();

					mdiDoc.Refresh();

					//the back button
					Xceed.SmartUI.Controls.TreeView.Node lastElemInBackNavigation = null;
					// The back stack gets the node unless it is already on top. Opening A, then A
					// again, then B leaves two entries, which enables Back (the count is greater
					// than one).
					if (this.backNavigation.Count == 0)
					{
						this.backNavigation.Push(node);
					}
					else
					{
						lastElemInBackNavigation = (Xceed.SmartUI.Controls.TreeView.Node) this.backNavigation.Peek();
						if (lastElemInBackNavigation != node)
						{
							this.backNavigation.Push(node);
						}
					}

					this.toolBack.Enabled = this.backNavigation.Count > 1;

					//the fwd button
					Xceed.SmartUI.Controls.TreeView.Node lastElemInForwardNavigation = null;

					// The forward stack is emptied when its top is not the node being opened.
					// Forward is enabled only when more than one entry remains.
					if (this.forwardNavigation.Count != 0)
					{
						lastElemInForwardNavigation = (Xceed.SmartUI.Controls.TreeView.Node) this.forwardNavigation.Peek();
						if (lastElemInForwardNavigation != node)
						{
							this.forwardNavigation.Clear();
						}
					}
					this.toolFwd.Enabled = this.forwardNavigation.Count > 1;

					this.lastSelectedNode = node;

					// With stayFocusedOnTree the tree keeps focus; otherwise the document is
					// activated and its work area focused.
					if (stayFocusedOnTree)
					{
						//tree on top
						this.smartTreeViewMain.Select();
					}
					else
					{
						//roll document to top
						mdiDoc.Activate();
						mdiDoc.FocusWorkArea();
					}

					this.ignoreSICEvent = false;

					return mdiDoc;
				}
			}
		}

		/// <summary>
		/// Each call adds another handler, so subscribing the same grid twice makes every handler
		/// run twice per event.
		/// </summary>
		private void SubscribeToVoiceGridEvents(IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid voiceGrid)
		{
			voiceGrid.SelectedRowsChanged += new IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid.SelectedRowsChangedHandler(this.voiceGrid_SelectedRowsChanged);
			voiceGrid.VoiceChangedToSelected += new IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid.VoiceChangedToSelectedHandler(this.voiceGrid_VoiceChangedToSelected);
			voiceGrid.ReportsForVoiceFound += new IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid.ReportsForVoiceFoundHandler(this.voiceGrid_ReportsForVoiceFound);
			voiceGrid.AutoSelectFailed += new IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid.AutoSelectFailedHandler(this.voiceGrid_AutoSelectFailed);
		}

		/// <summary>
		/// The selected-voices grid gets the same row, selection and auto-select handlers as the
		/// voice grid. It has no reports-found handler and instead adds a report server completion
		/// handler.
		/// </summary>
		private void SubscribeToVoiceGridEventsInSelectedGrid(IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices voiceGrid)
		{
			voiceGrid.SelectedRowsChanged += new IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices.SelectedRowsChangedHandler(this.voiceGrid_SelectedRowsChanged);

			voiceGrid.VoiceChangedToSelected += new IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices.VoiceChangedToSelectedHandler(this.voiceGrid_VoiceChangedToSelected);

			voiceGrid.AutoSelectFailed += new IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices.AutoSelectFailedHandler(this.voiceGrid_AutoSelectFailed);
			voiceGrid.ReportServerActionCompleted += new IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices.ReportServerActionCompletedHandler(this.VoiceGrid_ReportServerActionCompleted);
		}

		/// <summary>
		/// Wires a report grid's selection, report-created and server-action events to this form's
		/// handlers.
		/// </summary>
		private void SubscribeToReportGridEvents(IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid reportGrid)
		{
			reportGrid.SelectedRowsChanged += new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.SelectedRowsChangedHandler(this.reportGrid_SelectedRowsChanged);
			reportGrid.ReportCreated += new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.ReportCreatedHandler(this.reportGrid_ReportCreated);
			reportGrid.ReportServerActionCompleted += new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.ReportServerActionCompletedHandler(this.reportGrid_ReportServerActionCompleted);
		}

		/// <summary>
		/// Routes the patient grid's reports-found event to this form.
		/// </summary>
		private void SubscribeToPatientGridEvents(IxneLia.SharedCodeUI.Patients.UsrCtrlPatientGrid patientGrid)
		{
			patientGrid.ReportsFound += new IxneLia.SharedCodeUI.Patients.UsrCtrlPatientGrid.ReportsFoundHandler(this.patientGrid_ReportsFound);
		}
	}
}
