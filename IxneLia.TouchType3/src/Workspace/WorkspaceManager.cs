using System;
using System.IO;
using System.Collections;
using IxneLia.TouchType3.UI.Forms;
using IxneLia.SharedCodeCS.Util;
using Syncfusion.Windows.Forms.Tools;
using Xceed.SmartUI.Controls.TreeView;
using Syncfusion.Runtime.Serialization;

namespace IxneLia.TouchType3.Workspace
{
	/// <summary>
	/// Saves, lists, loads and deletes named layouts of open document tabs. Each layout is one XML
	/// file in Directory, and its name is the file name without the ".xml" extension.
	/// </summary>
	public class WorkspaceManager
	{
		#region members
		public const string WorkspaceFilenameExtension = "xml";
		string directory = null;
		#endregion

		#region Public Properties
		public string Directory
		{
			get
			{
				return directory;
			}
			set
			{
				// CreateDirectory does nothing if the folder already exists, so setting the same
				// path twice is harmless. A null or empty path throws here, and Directory keeps
				// its old value.
				System.IO.Directory.CreateDirectory(value);
				directory = value;
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// This will load and apply a worspace
		/// </summary>
		/// <param name="workspaceName"></param>
		public void LoadAndApply(string workspaceName, TabbedMDIManager tabbedManager, FormMain frmMain)
		{
			Workspace newWorkspace = Load(workspaceName);

			Apply(newWorkspace, tabbedManager, frmMain);
		}

		/// <summary>
		/// This will create a new workspace and initialize
		/// the members with the stored values
		/// </summary>
		/// <param name="workspaceName"></param>
		public Workspace Load(string workspaceName)
		{
			Workspace newWorkspace = new Workspace();

			// A null or empty name is rejected before any path is built from it.
			if (workspaceName == null || workspaceName.Length == 0)
				throw new NotEnoughInformationException("Invalid workspace name",new Exception());

			
			string pathToLoad = Path.Combine(Directory, workspaceName);
			
			AppStateSerializer serializer = new AppStateSerializer(SerializeMode.XMLFile, pathToLoad);
			newWorkspace = serializer.DeserializeObject("workspace") as Workspace;

			// A file that deserializes to nothing, or to some other type, yields an empty
			// Workspace. Callers therefore never get null back.
			if (newWorkspace == null)
			{
				newWorkspace = new Workspace();
			}
			return newWorkspace;
		}

		/// <summary>
		/// This method will apply new workspace structure into
		/// existing one
		/// </summary>
		/// <param name="workspace"></param>
		/// <param name="tabbedManager"></param>
		/// <param name="formMain"></param>
		public void Apply(Workspace workspace, TabbedMDIManager tabbedManager, FormMain formMain)
		{

			#region sanity check
			//just checking, making sure it's not null..
			if (workspace == null)
				throw new NotEnoughInformationException("Null workspace", new Exception());

			if (tabbedManager == null)
				throw new NotEnoughInformationException("Null tabbed manager",new Exception());
			if (formMain == null)
				throw new NotEnoughInformationException("Null Form Main",new Exception());
			#endregion

			ArrayList tabGroups = workspace.TabGroups;

			if (tabGroups != null)
			{
				int tabGroupCounter = 0;
				foreach (TabGroup tabGroup in tabGroups)
				{
					int tabCounter = 0;
					foreach (Tab tab in tabGroup.Tabs)
					{
						// Keys that no longer resolve to a node are skipped. They do not count
						// toward tabCounter, so the first key that does resolve is treated as the
						// group's first tab.
						Node node = formMain.FindNode(tab.NodeKey);
						if (node == null)
						{
							continue;
						}

						// If OpenInNewWindow returns false, the node is clicked instead. Either
						// way, the tab is opened before any split is made.
						if (!formMain.OpenInNewWindow(node))
							node.DoClick();

                        // Only groups after the first are split off, once each, right after their
                        // first tab opens. A saved group with no resolvable tabs creates no split,
                        // and its neighbours end up in one group.
                        if (tabGroupCounter > 0 && tabCounter == 0)
						{
							if (workspace.Alignment == Workspace.Alignments.Horizontal)
								tabbedManager.CreateNewHorizontalGroup();
							else 
								tabbedManager.CreateNewVerticalGroup();
						}

						tabCounter++;

					}
					tabGroupCounter++;
    			}
			}
		}

		/// <summary>
		/// This will save the workspace into the supplied directory
		/// </summary>
		/// <param name="workspaceName"></param>
		public void SaveAs(
            string workspaceName,
            Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabbedManager)
		{
			if (workspaceName == null || workspaceName.Length == 0)
				throw new NotEnoughInformationException("Invalid workspace name",new Exception());
			if (tabbedManager == null)
				throw new NotEnoughInformationException("Null tabbed manager",new Exception());

			Workspace workspace = BuildWorkspace(tabbedManager);

			string pathToSave = Path.Combine(Directory, workspaceName);

			Save(pathToSave, workspace);

		}

		/// <param name="workspace"></param>
		public void Save(string workspaceFileName, Workspace workspace)
		{
			AppStateSerializer serializer = new AppStateSerializer(SerializeMode.XMLFile, workspaceFileName);

			serializer.SerializeObject("workspace", workspace);
			// SerializeObject alone does not write the file; PersistNow does.
			serializer.PersistNow();
		}

		/// <summary>
		/// Builds a workspace with the passed tabbedMDIManagerh
		/// </summary>
		/// <param name="tabbedManager"></param>
		public Workspace BuildWorkspace(  Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabbedManager)
		{
			if (tabbedManager == null)
				throw new NotEnoughInformationException("Null tabbed manager",new Exception());

			//get how many tabbed manager are open..
			int totalTabbedManagerCount = 0;

			totalTabbedManagerCount = tabbedManager.TabGroupHosts.Length ;

			//ok, now that I have how many groups we have let's start,
			//let's build a new arraylist
			ArrayList arrTabGroups = new ArrayList();

			Workspace workspace = new Workspace();


			//set direction alignment
			if (tabbedManager.Horizontal)
				workspace.Alignment = Workspace.Alignments.Horizontal;
			else
				workspace.Alignment = Workspace.Alignments.Vertical;

			int groupCount = 0;

			//let's go through all the groups
			foreach (Syncfusion.Windows.Forms.Tools.TabHost tabGroupHost in tabbedManager.TabGroupHosts)
			{

				TabGroup newTabGroup = new TabGroup();

				// Groups are stored in TabGroupHosts order, and Apply rebuilds the splits in that
				// same order.
				newTabGroup.TabGroupDim = tabGroupHost.MdiChildAutoScaleBaseDim;
			
				//each group may contain a list of tabs...
				//so we need to go through each mdiform that is hosted by the current TabGroup
				foreach ( System.Windows.Forms.Form child in tabbedManager.MdiChildren)
				{
					FormMDIDocument mDIChild = child as FormMDIDocument;

					if (mDIChild != null)
					{
						//right now we are only interested to know for each tab
						//the node key
						Node node = mDIChild.CurrentNode;
						if (node != null )
						{
							// Every MDI child is checked against every host. Only the host that is
							// hosting a child records it, so each child lands in one group.
							// Children that are not FormMDIDocument, or that have no node or an
							// empty key, are left out.
							if (tabGroupHost.MDITabPanel.IsHosting(child) == true 
								&& node.Key.Length > 0)
							{
								Tab newTab = new Tab();

								newTab.NodeKey = node.Key.ToString();

								newTabGroup.Tabs.Add(newTab);
							}
						}
					}
				}

				// A host with no qualifying tabs is still stored as an empty group.
				workspace.TabGroups.Add(newTabGroup);
				groupCount++;

				
			}

			return workspace;
		}

		/// <summary>
		/// This method verifies if a workspace with the name passed
		/// already exists
		/// </summary>
		/// <param name="workspaceName"></param>
		/// <returns></returns>
		public bool Exists(string workspaceName)
		{
            // The extension is added here, so callers pass the bare name that GetList returns.
            return System.IO.File.Exists(Path.Combine(Directory, workspaceName + ".xml"));
		}

		public void DeleteWorkspace(string workspaceName)
		{
			// Deleting a name that does not exist does nothing.
			if (Exists(workspaceName))
                System.IO.File.Delete(Path.Combine(Directory, workspaceName + ".xml"));
		}

		public string[] GetList()
		{
			//Create a new directory object for the workspace directory..
			DirectoryInfo workspaceDirectory = new DirectoryInfo(Directory);

			//get the XML Files info
			FileInfo []workspaceFiles = workspaceDirectory.GetFiles("*." + WorkspaceFilenameExtension);

			ArrayList workspaceList = new ArrayList();

			// The extra 1 removes the dot as well: "Morning.xml" has 11 characters, 11 - 3 - 1 =
			// 7, which gives "Morning".
			foreach (FileInfo fileInfo in workspaceFiles)
			{
				//remove the extension
				workspaceList.Add(fileInfo.Name.Substring(0, fileInfo.Name.Length - WorkspaceFilenameExtension.Length - 1));
			}

			string []workspaceListNames = new string[workspaceList.Count];
			workspaceList.CopyTo(workspaceListNames);

			return workspaceListNames;
		}

		#endregion
	}
}
