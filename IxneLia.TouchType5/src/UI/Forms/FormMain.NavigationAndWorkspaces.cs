/*
 * Part of the main MDI window. It routes navigation from menus, toolbar buttons, summary "front
 * door" links and section summary items into MDI document windows, and it saves, lists and loads
 * workspaces (saved tab layouts). Most navigation goes through ActivateNode, which reuses an open
 * FormMDIDocument whose CurrentNode matches the tree node and otherwise expands the node and opens
 * it with OpenNode. Section item handlers build a compound key with MakeCompoundNodeKey and
 * resolve it with FindNode. Callbacks from asynchronous requests marshal themselves onto the UI
 * thread with Invoke. Auto-select failures are counted in _autoSelectFailures, shared between the
 * completed and failed callbacks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Patients;
using Xceed.SmartUI.Controls.TreeView;
using IxneLia.TouchType5.Persistence;
using static IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceGrid;




namespace IxneLia.TouchType5.UI.Forms
{
	public partial class FormMain : Form, IUpdateAgentInvoker
	{
	/// <summary>
	/// Runs when the notes-and-history request finishes. Called off the UI thread, it re-invokes
	/// itself synchronously on the UI thread, and only that second call does the work. UIEnabled is
	/// set back to true before the result is read, so a null result leaves the window usable
	/// without showing any dialog.
	/// </summary>
	void arhGetVoiceDetailsForDetailsDialog_Completed(object sender, EventArgs e)
	{
		if (InvokeRequired)
		{
			this.Invoke(new arhGetVoiceDetailsForDetailsDialog_CompletedDel(arhGetVoiceDetailsForDetailsDialog_Completed),
				sender, e);
		}
		else
		{
			try
			{
				// A sender of any other type throws InvalidCastException here, which the catch
				// below reports through DisplayError.
				AsynchRequestHandlerGetNotesAndHistory arh = (AsynchRequestHandlerGetNotesAndHistory)sender;
				UIEnabled = true;
				SuperVoice sv = arh.Result;
				if (sv != null)
				{
					ShowVoiceDetailsDialog(sv);
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
	}

	/// <summary>
	/// Failure counterpart of the handler above. It uses the same Invoke pattern, shows the
	/// handler's exception text in a message box and then re-enables the UI.
	/// </summary>
	void arhGetVoiceDetailsForDetailsDialog_Failed(object sender, EventArgs e)
	{
		if (InvokeRequired)
		{
			this.Invoke(new arhGetVoiceDetailsForDetailsDialog_FailedDel(arhGetVoiceDetailsForDetailsDialog_Failed),
				sender, e);
		}
		else
		{
			try
			{
				AsynchRequestHandlerGetNotesAndHistory arh = (AsynchRequestHandlerGetNotesAndHistory)sender;
				MessageBox.Show("Error getting details for voice file " + arh.Result + ":: " + arh.Exception.ToString());
				UIEnabled = true;
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
	}
		/// <summary>
		/// Writes the current tab groups of TabbedMDIManager through a new persistence manager.
		/// mnItemLoadTabs_Click reads them back.
		/// </summary>
		private void menuItemTestCode_Click(object sender, SmartItemClickEventArgs e)
		{
			TouchType5PersistenceManager tpm = new TouchType5PersistenceManager();

			tpm.persistTabGroups(TabbedMDIManager);
		}

		/// <summary>
		/// Restores the persisted tab groups, passing both this form and the tab manager to the
		/// persistence manager.
		/// </summary>
		private void mnItemLoadTabs_Click(object sender, SmartItemClickEventArgs e)
		{
			TouchType5PersistenceManager tpm = new TouchType5PersistenceManager();

			tpm.dePersistTabGroups(this, TabbedMDIManager);
		}

		private void mainMnItmReport_Click(object sender, SmartItemClickEventArgs e)
		{
		
		}

		/// <summary>
		/// Scans every MDI child for a FormMDIDocument whose CurrentNode equals the node. The loop
		/// does not break, so if several match, the last one in MdiChildren wins. With no match the
		/// node is expanded and opened, and the method returns whatever OpenNode returns. Otherwise
		/// the existing window is activated and its work area focused.
		/// </summary>
		private FormMDIDocument ActivateNode(Node node)
		{
			FormMDIDocument formToReturn = null;
			foreach (Form f in MdiChildren)
			{
				FormMDIDocument f2 = f as FormMDIDocument;
				if (f2 != null)
				{
					Node n = f2.CurrentNode;
					// Children with no CurrentNode are skipped, as are children that are not
					// FormMDIDocument. Matching uses Node.Equals against the requested node.
					if (n != null && n.Equals(node))
					{
						formToReturn = f2;
					}
				}
			}

			if (formToReturn == null)
			{
				// The node is expanded in the tree before its window is opened, so its child nodes
				// show when navigation arrives from outside the tree.
				node.Expanded = true;
				formToReturn = OpenNode(node, false);
			}
			else
			{
				formToReturn.Activate();
				formToReturn.FocusWorkArea();
			}

			return formToReturn;
		}

		/// <summary>
		/// Each public Activate method binds ActivateNode to one fixed node field. Link and menu
		/// handlers call these instead of touching the node fields directly.
		/// </summary>
		public FormMDIDocument ActivateQAPoolNode()
		{
			return ActivateNode(nodeQAPoolRoot);
		}

		public FormMDIDocument ActivateReviewerInboxNode()
		{
			return ActivateNode(nodeQAReviewerInboxRoot);
		}

		public FormMDIDocument ActivateReviewerOutboxNode()
		{
			return ActivateNode(nodeQAReviewerOutboxRoot);
		}

		public FormMDIDocument ActivateMyQASubmissionsNode()
		{
			return ActivateNode(nodeQAMyQASubmissionsRoot);
		}

		public FormMDIDocument ActivateMyReviewedReportsNode()
		{
			return ActivateNode(nodeQAMyReviewedReportsroot);
		}

		public FormMDIDocument ActivateQAManagementNode()
		{
			return ActivateNode(nodeQAManagementRoot);
		}

		public FormMDIDocument ActivateSelectedNode()
		{
			return ActivateNode(nodeSelected);
		}

		public FormMDIDocument ActivateReservedNode()
		{
			return ActivateNode(nodeReserved);
		}

		public FormMDIDocument ActivatePreferredNode()
		{
			return ActivateNode(nodePreferred);
		}

		public FormMDIDocument ActivateVoicePoolNode()
		{
			return ActivateNode(nodePoolRoot);
		}

		public FormMDIDocument ActivateDictationManagementRootNode()
		{
			return ActivateNode(nodeDictMgmtRoot);
		}

		public FormMDIDocument ActivateUnsubmittedReportsNode()
		{
			return ActivateNode(nodeLocalReportsRoot);
		}

		/// <summary>
		/// A null report returns at once, so nothing opens. Otherwise the unsubmitted reports
		/// window is opened or reused, and the report's row is highlighted when the hosted control
		/// supports it.
		/// </summary>
		private void ActivateUnsubmittedReportsNode(SuperReport highlightSuperReport)
		{
			if (highlightSuperReport == null)
				return;
			
			FormMDIDocument fmd = ActivateNode(nodeLocalReportsRoot);

			Control c = fmd.MainControl;
			if (c != null)
			{
				// The "as" cast gives null for a main control that is not an IReportContainer. In
				// that case the list is shown without any highlight.
				IxneLia.SharedCodeUI.IReportContainer irc = fmd.MainControl as IxneLia.SharedCodeUI.IReportContainer;
				if (irc != null)
				{
					irc.HighlightRow(highlightSuperReport);
				}
			}
		
		}

		public void ActivatePatientManagementNode()
		{
			ActivateNode(nodePatientMgmtRoot);
		}

		

		

		/// <summary>
		/// Maps the four transcription summary links to the matching Activate methods. Any other
		/// link type is ignored.
		/// </summary>
		private void dictTranscriptionFrontDoorControl_LinkClicked(object sender, IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary.LinkClickedArgs e)
		{
			switch (e.linkClicked)
			{
				case (IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary.LinkType.MyVoices):
					ActivateSelectedNode();
					break;
				case (IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary.LinkType.Reserved):
					ActivateReservedNode();
					break;
				case (IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary.LinkType.Preferred):
					ActivatePreferredNode();
					break;
				case (IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary.LinkType.VoicePool):
					ActivateVoicePoolNode();
					break;
				default:
					break;
			}
		}

		private void menuItemShowSelected_Click(object sender, SmartItemClickEventArgs e)
		{
			ActivateSelectedNode();
		}

		private void menuItemShowDictationManagement_Click(object sender, SmartItemClickEventArgs e)
		{
			ActivateDictationManagementRootNode();
		}

		private void menuItemShowUnsubmittedReports_Click(object sender, SmartItemClickEventArgs e)
		{
			ActivateUnsubmittedReportsNode();
		}

		private void menuItemShowPatientManagement_Click(object sender, SmartItemClickEventArgs e)
		{
			ActivatePatientManagementNode();
		}

		private void menuItemWelcomeScree_Click(object sender, SmartItemClickEventArgs e)
		{
			DisplayWelcomeScreen();
		}

		/// <summary>
		/// Only warns the user. Nothing here closes the other application or blocks further use of
		/// this one.
		/// </summary>
		private void ConflictingApplicationChecker_ApplicationConflict(object sender, ApplicationConflictEventArgs e)
		{
			MessageBox.Show(
				"TouchType 5 has determined that a conflicting application (" + e.ApplicationName + ") is running. Please close " + e.ApplicationName + " before you continue.",
				"Conflicting Application Detected", 
				MessageBoxButtons.OK, 
				MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Unlike the transcription links, each dictation management link expands its grouping node
		/// and calls OpenNode directly. The search for an already open window that ActivateNode
		/// performs is not done here.
		/// </summary>
		private void dictMgmtFrontDoorControl_LinkClicked(object sender, IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor.LinkClickedArgs e)
		{
			switch (e.linkClicked)
			{
				case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor.LinkType.ByAccount):
					nodeDictMgmtByAccount.Expanded = true;
					OpenNode(nodeDictMgmtByAccount);
					break;

				case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor.LinkType.ByDictating):
					nodeDictMgmtByDictating.Expanded = true;
					OpenNode(nodeDictMgmtByDictating);
					break;

				case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor.LinkType.ByStatus):
					nodeDictMgmtByStatus.Expanded = true;
					OpenNode(nodeDictMgmtByStatus);
					break;

				case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor.LinkType.ByMT):
					nodeDictMgmtByMTs.Expanded = true;
					OpenNode(nodeDictMgmtByMTs);
					break;

				case (IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor.LinkType.ByWorkType):
					nodeDictMgmtByWorktype.Expanded = true;
					OpenNode(nodeDictMgmtByWorktype);
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Forms shown with ShowDialog are not disposed when they close, so Dispose is called once
		/// the modal dialog returns.
		/// </summary>
		private void menuItemTransAccPreferences_Click(object sender, SmartItemClickEventArgs e)
		{
			FormTransAccPreferences f = new FormTransAccPreferences();
			f.ShowDialog();
			f.Dispose();
		}

		/// <summary>
		/// The dialog works against the shared WorkspaceManager. Only an OK result saves the
		/// current tab layout, under the name the dialog returns, and Cancel saves nothing.
		/// </summary>
		private void ShowWorkspaceSaveAs()
		{
            System.Diagnostics.Debug.WriteLine("FormMain-ShowWorkspaceSaveAs");
			FormWorkspaceSaveAs f = new FormWorkspaceSaveAs();
			f.WorkspaceManager = TouchType5Client.WorkspaceManager;
			DialogResult dr = f.ShowDialog();

            System.Diagnostics.Debug.WriteLine("FormMain-ShowWorkspaceSaveAs--" + dr);
			if (dr == DialogResult.OK)
			{
                System.Diagnostics.Debug.WriteLine("FormMain-ShowWorkspaceSaveAs--2");
                SaveWorkspaceAs(f.WorkspaceName);
			}
			// Disposal comes after WorkspaceName has been read from the dialog.
			f.Dispose();
		}

		/// <summary>
		/// Hands the whole TabbedMDIManager to the workspace manager, which stores the layout under
		/// the given name.
		/// </summary>
		private void SaveWorkspaceAs(string workspaceName)
		{
            System.Diagnostics.Debug.WriteLine("--FormMain-SaveWorkspaceAs");
            TouchType5Client.WorkspaceManager.SaveAs(workspaceName, TabbedMDIManager);
		}

		/// <summary>
		/// The Save menu item always goes through the Save As dialog, so a name is chosen on every
		/// save.
		/// </summary>
		private void menuItemWorkspaceSave_Click(object sender, SmartItemClickEventArgs e)
		{
            System.Diagnostics.Debug.WriteLine("FormMain-menuItemWorkspaceSave_Click");
            ShowWorkspaceSaveAs();
		}

		private void ShowWorkspaceManager()
		{
			FormWorkspaceManager f = new FormWorkspaceManager();
			f.WorkspaceManager = TouchType5Client.WorkspaceManager;
			f.ShowDialog();
			f.Dispose();

		}

		private void menuItemWorkspaceManager_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowWorkspaceManager();
		}

		/// <summary>
		/// Rebuilds the workspace combo from WorkspaceManager.GetList on every call. The entry
		/// whose name equals nameOfLastWorkspace, ignoring case, is left out. Example: a list of
		/// "Default" and "Morning" with nameOfLastWorkspace "morning" leaves only "Default" in the
		/// combo.
		/// </summary>
		public void PopulateWorkspacesDropdown()
		{
            System.Diagnostics.Debug.WriteLine("FormMain-PopulateWorkspacesDropdown");
            Console.WriteLine("PopulateWorkspacesDropdown");
			// Clearing and refilling the items can raise SelectedChanged. The flag makes that
			// handler return early until the refill is done.
			_ignore_comboBoxToolWorkspace_SelectedChanged = true;
			comboBoxToolWorkspace.Items.Clear();

			string[] managerList = TouchType5Client.WorkspaceManager.GetList();

            System.Diagnostics.Debug.WriteLine("FormMain-PopulateWorkspacesDropdown--" + managerList.Length);

			for (int i = 0; i < managerList.Length; i++)
			{
				string name = managerList[i];
                System.Diagnostics.Debug.WriteLine("FormMain-PopulateWorkspacesDropdown--" + name);
                // Both sides are lowercased, so the comparison ignores case.
                if (name.ToLower() != nameOfLastWorkspace.ToLower()){
					comboBoxToolWorkspace.Items.Add(name);
				}
			}

			_ignore_comboBoxToolWorkspace_SelectedChanged = false;
		}

		/// <summary>
		/// Only FormMDIDocument windows are closed, and any other MDI child stays open. MdiChildren
		/// returns an array, so closing forms inside the loop does not affect the enumeration.
		/// </summary>
		private void CloseAllMdiChildren()
		{
			foreach(Form form in this.MdiChildren)
			{
				FormMDIDocument formMDIDocument = form as FormMDIDocument;
				if (formMDIDocument != null)
				{
					form.Close();
				}
			}
		}


		/// <summary>
		/// An unknown workspace name does nothing, and the open windows stay as they are. For a
		/// known name, the document windows are closed first, so the loaded layout is applied to an
		/// empty set of documents rather than added to the existing ones.
		/// </summary>
		public void LoadWorkspace(string workspaceName)
		{
            System.Diagnostics.Debug.WriteLine("FormMain-LoadWorkspace");
            if (TouchType5Client.WorkspaceManager.Exists(workspaceName))
            {
                CloseAllMdiChildren();
                TouchType5Client.WorkspaceManager.LoadAndApply(workspaceName, tabbedMDIManager, this);
            }
		}

		/// <summary>
		/// Loads the picked workspace, treating the combo as a one-shot command. Events raised
		/// while the list is being repopulated are ignored, as are a null item and empty text.
		/// </summary>
		private void comboBoxToolWorkspace_SelectedChanged(object sender, EventArgs e)
        {
            if (_ignore_comboBoxToolWorkspace_SelectedChanged)
            {
                return;
            }

            Console.WriteLine("comboBoxToolWorkspace_SelectedChanged");
            SmartItem item = comboBoxToolWorkspace.SelectedItem;
			if (item != null)
			{
				string text = item.Text;
				if (text != "")
				{
					// The selection is cleared before loading, so the combo does not stay on the
					// chosen name. If clearing raises this handler again, SelectedItem is null and
					// the null check stops it.
					comboBoxToolWorkspace.SelectedItem = null;
					comboBoxToolWorkspace.Selected = false;
					LoadWorkspace(text);
				}
			}
		}

		/// <summary>
		/// The list is rebuilt every time the dropdown opens, so workspaces saved since it last
		/// opened appear.
		/// </summary>
		private void comboBoxToolWorkspace_OpeningDropDown(object sender, EventArgs e)
		{
            Console.WriteLine("comboBoxToolWorkspace_OpeningDropDown");
			PopulateWorkspacesDropdown();
		}

		private void toolBrowse_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowBrowsePane();
		}

		private void toolSearch_Click(object sender, SmartItemClickEventArgs e)
		{
			ShowSearchPane();
		}

		/// <summary>
		/// The size is copied into formSettings only in the Normal window state, so maximizing or
		/// minimizing leaves the stored size alone. The stored value is ClientSize, not the outer
		/// window size. Nothing is stored while formSettings is null.
		/// </summary>
		private void FormMain_SizeChanged(object sender, System.EventArgs e)
		{
			if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
			{
				if (formSettings != null)
				{
					formSettings.Size = this.ClientSize;
				}
			}
		}

		/// <summary>
		/// Like the size handler, this copies the window Location into formSettings only in the
		/// Normal state.
		/// </summary>
		private void FormMain_Move(object sender, System.EventArgs e)
		{
			if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
			{
				if (formSettings != null)
				{
					formSettings.Location = this.Location;
				}
			}
		}

		/// <summary>
		/// Exactly one report opens the modal details form. Zero reports, or two or more, go to the
		/// report search window together with the criteria and search type.
		/// </summary>
		private void voiceGrid_ReportsForVoiceFound(object sender, ReportsForVoiceFoundArgs e)
		{
			if (e.SuperReports.Count == 1)
			{
				ShowReportDetailsForm((SuperReport)e.SuperReports[0]);
			}
			else
			{
				OpenReportSearch(e.SuperReports, e.ReportSearchCriteria, e.SearchType);
			}
		}

		/// <summary>
		/// Shows one report in a modal details dialog and disposes the dialog once it closes.
		/// </summary>
		private void ShowReportDetailsForm(SuperReport sr)
		{
			IxneLia.SharedCodeUI.Reports.FormReportDetails f = new IxneLia.SharedCodeUI.Reports.FormReportDetails();
			f.SuperReport = sr;
			f.ShowDialog();
			f.Dispose();
		}

		private void mnItemDownloadLatestData_Click(object sender, SmartItemClickEventArgs e)
		{
			BeginDownload();
		}

		/// <summary>
		/// Shows the patient search dialog. Only an OK result passes the dialog's patients and
		/// criteria on to the results window, and the dialog is disposed after those values have
		/// been read.
		/// </summary>
		private void DisplayPatientSearch()
		{
            System.Diagnostics.Debug.WriteLine("FormMain-DisplayPatientSearch");
            IxneLia.SharedCodeUI.Patients.FormPatientSearch f = new IxneLia.SharedCodeUI.Patients.FormPatientSearch();
			DialogResult dr = f.ShowDialog();
            System.Diagnostics.Debug.WriteLine("FormMain-DisplayPatientSearch: dr: " + dr.ToString());
	
			if (dr == DialogResult.OK)
			{
                System.Diagnostics.Debug.WriteLine("baseUrl; " + ApplicationConfig.getInstance().getBaseUrl());
                System.Diagnostics.Debug.WriteLine("coOrg; " + ApplicationConfig.getInstance().getUserCoorg());

                System.Diagnostics.Debug.WriteLine("FormMain-DisplayPatientSearch: DisplayPatientSearchResults");
                DisplayPatientSearchResults(f.SuperPatients, f.PatientSearchCriteria);
			}
			f.Dispose();
		}

		/// <summary>
		/// Every call creates a new results control and a new MDI window, so repeated searches open
		/// separate windows. The grid's events are subscribed before the control is hosted, and the
		/// window is parented to this form and opened through OpenMDIForm.
		/// </summary>
		private void DisplayPatientSearchResults(ArrayList superPatients, PatientSearchCriteria psc)
		{
            System.Diagnostics.Debug.WriteLine("FormMain-DisplayPatientSearchResults");
			IxneLia.SharedCodeUI.Patients.UsrCtrlPatientSearchResults ctrl = new IxneLia.SharedCodeUI.Patients.UsrCtrlPatientSearchResults();
			ctrl.PatientArrayList = superPatients;
			ctrl.PatientSearchCriteria = psc;
			ctrl.ShowTransAccount = true;
			ctrl.PopulateResultsCount();

			SubscribeToPatientGridEvents(ctrl);

			FormMDIDocument formPatientSearch = new FormMDIDocument();
			formPatientSearch.MdiParent = this;
			formPatientSearch.Text = "Patient Search Results";
			// The document's controls are cleared before the results control is added, so the
			// window hosts only the results control.
			formPatientSearch.ClearControls();
			
			formPatientSearch.AddControl(ctrl);
			OpenMDIForm(formPatientSearch);
		}

		private void menuItemFindPatients_Click(object sender, SmartItemClickEventArgs e)
		{
			DisplayPatientSearch();
		}

		private void patientMgmtFrontDoor_PatientsFound(object sender, UsrCtrlPatientMgntFrontDoor.PatientsFoundArgs e)
		{
			DisplayPatientSearchResults(e.SuperPatients, e.PatientSearchCriteria);
		}

		/// <summary>
		/// Turns a pool summary item into a tree node. An Account item uses the pool-by-account
		/// node's key, and a Physician item uses the pool-by-dictating node's key, each combined
		/// with the item's Id. Any other type leaves the key empty. A window opens only when
		/// FindNode returns a node for the key.
		/// </summary>
		private void OnPoolSectionItemOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodePoolByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Physician):
					key = MakeCompoundNodeKey(nodePoolByDictating.Key, e.Id);
					break;
				default:
					break;
			}

			Node n = FindNode(key);
			if (n != null)
			{
				OpenNode(n, false);
			}
		}

		/// <summary>
		/// QA summary counterpart. Account and Transcriptionist items are keyed under the QA
		/// grouping nodes, and the same FindNode and OpenNode steps follow.
		/// </summary>
		private void OnQASectionItemOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodeQAByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist):
					key = MakeCompoundNodeKey(nodeQAByMT.Key, e.Id);
					break;
				default:
					break;
			}
			Node n = FindNode(key);
			if (n != null)
			{
				OpenNode(n, false);
			}
		}

		/// <summary>
		/// Rejected summary counterpart, covering Account, Physician and Transcriptionist items.
		/// </summary>
		private void OnRejectedSectionItemOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodeRejectedByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Physician):
					key = MakeCompoundNodeKey(nodeRejectedByPhysician.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist):
					key = MakeCompoundNodeKey(nodeRejectedByMT.Key, e.Id);
					break;
				default:
					break;
			}
			Node n = FindNode(key);
			if (n!=null)
			{
				OpenNode(n, false);
			}
		}

		/// <summary>
		/// QA pool counterpart, covering Account, Physician, Transcriptionist and WorkType items.
		/// Other types leave the key empty.
		/// </summary>
		private void OnQAPoolItemSectionOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodeQAPoolByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Physician):
					key = MakeCompoundNodeKey(nodeRejectedByPhysician.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist):
					key = MakeCompoundNodeKey(nodeQAPoolByTranscriptionist.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.WorkType):
					key = MakeCompoundNodeKey(nodeQAPoolByWorkType.Key, e.Id);
					break;
				default:
					break;
			}
			Node n = FindNode(key);
			if (n != null)
			{
				OpenNode(n, false);
			}
		}

		/// <summary>
		/// Reviewer inbox counterpart, covering Account and Transcriptionist items.
		/// </summary>
		private void OnQAReviewerInboxItemSectionOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodeQAReviewerInboxByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist):
					key = MakeCompoundNodeKey(nodeQAReviewerInboxByTranscriptionist.Key, e.Id);
					break;
				default:
					break;
			}
			Node n = FindNode(key);
			if (n != null)
			{
				OpenNode(n, false);
			}
		}

		/// <summary>
		/// QA management counterpart, covering Account, Transcriptionist, Reviewer and Status
		/// items.
		/// </summary>
		private void OnQAManagementItemSectionOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodeQAManagementByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist):
					key = MakeCompoundNodeKey(nodeQAManagementByTranscriptionist.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Reviewer):
					key = MakeCompoundNodeKey(nodeQAManagementByReviewer.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Status):
					key = MakeCompoundNodeKey(nodeQAManagementByStatus.Key, e.Id);
					break;
				default:
					break;
			}
			Node n = FindNode(key);
			if (n != null)
			{
				OpenNode(n, false);
			}
		}

		/// <summary>
		/// Reviewer outbox counterpart, covering Account and Transcriptionist items.
		/// </summary>
		private void OnQAReviewerOutboxItemSectionOpening(object sender, IxneLia.SharedCodeUI.UsrCtrlSectionSummary.ItemOpeningEventArgs e)
		{
			string key = "";
			switch (e.ItemType)
			{
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account):
					key = MakeCompoundNodeKey(nodeQAReviewerOutboxByAccount.Key, e.Id);
					break;
				case (IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist):
					key = MakeCompoundNodeKey(nodeQAReviewerOutboxByTranscriptionist.Key, e.Id);
					break;
				default:
					break;
			}
			Node n = FindNode(key);
			if (n != null)
			{
				OpenNode(n, false);
			}
		}


		private void toolSelectNextAvailVoice_Click(object sender, SmartItemClickEventArgs e)
		{
			SelectNextAvailVoice();
		}

		/// <summary>
		/// Auto-select is refused, with a warning, while any voice in the selected view is In
		/// Progress. Otherwise an asynchronous auto-select request is started.
		/// </summary>
		public void SelectNextAvailVoice()
		{
			Log.logEvent(this.ToString() + " SelectNextAvailVoice");
            
			if (VoiceInProgress())
			{
                MessageBox.Show(
					"We have a voice currently In Progress. This feature cannot be used when you have a voice In Progress.",
					"Action Not Allowed", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
			}
			else
				BeginAutoSelect();
		}

		/// <summary>
		/// A linear scan of SelectedView that stops at the first InProgress voice. An empty view
		/// returns false.
		/// </summary>
		private bool VoiceInProgress()
		{
			foreach (SuperVoice sv in Managers.VoiceManager.SelectedView)
			{
				if (sv.Status == SuperVoice.Statuses.InProgress)
					return true;
			}
			return false;

		}

		/// <summary>
		/// Handlers are attached and the progress form is given the request before Begin is called,
		/// so the completion and failure events are already wired when the request starts. The
		/// request is told to use autoSelectMaxTries.
		/// </summary>
		private void BeginAutoSelect()
		{
			Log.logEvent(this.ToString() + " BeginAutoSelect");
			AsynchRequestHandlerAutoSelect arh = Managers.VoiceManager.AutoSelect(autoSelectMaxTries);
			((AsynchRequestHandler)arh).Completed += new AsynchRequestHandler.CompletedEventHandler(arhAutoSelect_Completed);
			((AsynchRequestHandler)arh).Failed += new AsynchRequestHandler.FailedEventHandler(arhAutoSelect_Failed);			
            ShowDownloadProgressForm("Selecting Next Voice File...", arh, IxneLia.SharedCodeUI.Util.FormServerCommProgress.ServerIconType.Voices);
			((AsynchRequestHandler)arh).Begin();
		}

		/// <summary>
		/// Runs when auto-select finishes, and marshals itself onto the UI thread first. A
		/// cancelled request does nothing further. An empty Result list makes the index -1, and
		/// that error is reported through DisplayError. The finally block resets the failure
		/// counter in every case, including cancel.
		/// </summary>
		private void arhAutoSelect_Completed(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				this.Invoke(new arhAutoSelect_CompletedDel(arhAutoSelect_Completed),
					sender, e);
			}
			else
			{
				try
				{
					AsynchRequestHandlerAutoSelect arh = (AsynchRequestHandlerAutoSelect)sender;
					
                    if (!arh.IsCancelled)
					{
						SuperVoice sv = null;
                        System.Diagnostics.Debug.WriteLine("arhAutoSelect_Completed1: " + arh.Result.Count);
                        // Only the last entry of Result is read as the VoiceRequestStatus, and any
                        // earlier entries are ignored.
                        VoiceRequestStatus results = (VoiceRequestStatus)arh.Result[arh.Result.Count - 1];
                        Voice voice = results.voice;
                        if (voice != null)
                        {
                            // The voice is looked up by voiceId in Managers.VoiceManager.SelectedView. If
                            // the selected view has no entry for it yet, nothing is activated or
                            // played.
                            sv = (SuperVoice)Managers.VoiceManager.SelectedView[voice.voiceId];
                            if (sv != null)
                            {
                                ActivateSelectedNode();
                                BeginPlayVoiceFile(sv);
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
					_autoSelectFailures = 0; // If we're here that means there is a voice file available, so reset the _autoSelectFailures counter to 0 so that subsequent auto select attempts work as expected.
				}
			}
		}

        /// <summary>
        /// Runs when auto-select fails. Rethrowing the stored exception lets the catch clauses sort
        /// it by type, and a null Exception becomes a NullReferenceException caught by the general
        /// clause. A DataException increments the counter: starting from 0, the first failure gives
        /// 1, which is less than 2, so a download is started. A second failure in a row gives 2,
        /// which resets the counter to 0 and shows a warning. Any success in between resets it
        /// through the completed handler.
        /// </summary>
        private void arhAutoSelect_Failed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new arhAutoSelect_FailedDel(arhAutoSelect_Failed),
                    sender, e);
            }
            else
            {
                try
                {
                    AsynchRequestHandlerAutoSelect arh = (AsynchRequestHandlerAutoSelect)sender;
                    throw arh.Exception;
                }
                catch (DataException ex)
                {
                    Log.logEvent(ex.ToString());

                    _autoSelectFailures++;

                    if (_autoSelectFailures < 2)
                    {
                        // Try download latest data... all voices in the allocated pool will be allocated at approximately the same time by the server
                        BeginDownload();
                    }
                    else
                    {
                        _autoSelectFailures = 0;
                        System.Windows.Forms.MessageBox.Show(
                            "The system was unable to find an available voice file.",
                            "Unable to Auto Select", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions other than DataException leave _autoSelectFailures unchanged and
                    // are only reported.
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
    }
}
