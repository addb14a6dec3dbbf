/*
 * WorkspaceManager keeps tabbed MDI window layouts as XML files in one folder and reopens them
 * later. SaveAs uses BuildWorkspace to record each tab group host and the tree node keys of the
 * documents it hosts, then Save writes that Workspace under the key "workspace" through
 * AppStateSerializer. Load reads the same key back, and LoadAndApply hands the result to Apply,
 * which reopens each node through the main form and splits off new tab groups. Directory must be
 * set first, since every path is combined with it. Load and SaveAs use the name exactly as given,
 * while Exists, DeleteWorkspace and GetList add or strip the extension.
 */
using System;
using System.Collections;
using System.IO;

using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms.Tools;

using IxneLia.SharedCodeCS.Util;
using IxneLia.TouchType5.UI.Forms;


namespace IxneLia.TouchType5.Workspace
{
	/// <summary>
	/// Saves, loads and applies tabbed window workspaces.
	/// </summary>
	public class WorkspaceManager
	{
		public WorkspaceManager()
		{
		}


		#region constants
		
		public const string WorkspaceFilenameExtension = "xml";

		#endregion
		

		#region members

		private string directory = null;

		#endregion

		#region "Public Properties"

		public string Directory
		{
			get
			{
				return directory;
			}

			// The folder and any missing parents are created before the path is stored, so later
			// file calls can rely on it existing; CreateDirectory does nothing for a folder that
			// is already there.
			set
			{
				System.IO.Directory.CreateDirectory(value);
				directory = value;
			}
		}
		#endregion

		#region methods

		public void LoadAndApply(string workspaceName, TabbedMDIManager tabbedManager, FormMain frmMain)
		{
			Workspace workspace = Load(workspaceName);
			Apply(workspace, tabbedManager, frmMain);	
		}

		public Workspace Load(string workspaceName)
		{
			Workspace workspace = new Workspace();

			// An empty or null name throws before any file is touched.
			if (workspaceName == null || workspaceName.Length == 0)
			{
				throw new NotEnoughInformationException(
					"Invalid workspace name",
					new Exception()
					);
			}

			string fileName = Path.Combine(Directory, workspaceName);

			AppStateSerializer ser = 
				new AppStateSerializer(SerializeMode.XmlFile, fileName);

			// The "as" cast gives null when the stored object is missing or of another type, and
			// the check below then swaps in an empty Workspace, so callers never receive null.
			workspace = 
				ser.DeserializeObject("workspace") as Workspace;

			if (workspace == null)
			{
				workspace = new Workspace();
			}

			return(workspace);

		}
		
		public void Apply (Workspace workspace, TabbedMDIManager tabbedManager, FormMain formMain)
		{

			//
			// Check to see if one of parameters is null
			//

			if (workspace == null)
			{
				throw new NotEnoughInformationException(
					"Null workspace",
					new Exception()
				);
			}

			if (tabbedManager == null)
			{
				throw new NotEnoughInformationException(
					"Null tabbed manager",
					new Exception()
					);
			}

			if (formMain == null)
			{
				throw new NotEnoughInformationException(
					"Null Form Main",
					new Exception()
					);
			}
			
			//
			// Load with workspace data: open tabwindow documents, add tab group etc
			//

			ArrayList tabGroups = workspace.TabGroups;

			if (tabGroups != null)
			{
				int tabGroupCount = 0;

				// first, make all the nodes exist and position tab group hosts

				foreach (TabGroup tabGroup in tabGroups)
				{
					int tabCount = 0;
					
					foreach (Tab tab in tabGroup.Tabs)
					{
						// Tabs whose node key is no longer in the tree are skipped and do not
						// count toward tabCount, so a group's split happens at its first tab that
						// is actually found.
						Xceed.SmartUI.Controls.TreeView.Node node = formMain.FindNode(tab.NodeKey);

						if (node == null)
						{
							continue;
						}

						bool openedNew = formMain.OpenInNewWindow(node);

						// When no new window was opened, clicking the node shows it in the
						// existing window instead.
						if (! openedNew)
						{
							node.DoClick();
						}

						// For every group after the first, a split is requested right after its
						// first found tab opens. For example, with groups of 2 and 3 tabs, one
						// split happens, just after the third tab overall is opened.
						if (tabGroupCount > 0 && tabCount == 0)
						{
							if (workspace.Alignment == Workspace.Alignments.Horizontal)
							{
								tabbedManager.CreateNewHorizontalGroup();
							}
							else
							{
								tabbedManager.CreateNewVerticalGroup();
							}
						}

						tabCount++;
					}
					tabGroupCount++;
				}
			}
		}

		public void SaveAs (string workspaceName, TabbedMDIManager tabbedManager)
		{
			//
			// Check to see if one of parameters is null
			//

			if (workspaceName == null || workspaceName.Length == 0)
			{
				throw new NotEnoughInformationException(
					"Invalid workspace name",
					new Exception()
					);
			}

			if (tabbedManager == null)
			{
				throw new NotEnoughInformationException(
					"Null tabbed manager",
					new Exception()
					);
			}

			//
			// Get current tabbed manager model and map it to a Workspace
			//

			Workspace workspace = BuildWorkspace (tabbedManager);
			
			string fileName = Path.Combine(Directory, workspaceName);

			// Serialize it

			Save (fileName, workspace);
		}
		
		public void Save(string workspaceFileName, Workspace workspace)
		{
			AppStateSerializer serializer =
				new AppStateSerializer(SerializeMode.XmlFile, workspaceFileName);

			serializer.SerializeObject("workspace", workspace);
			// Writes the serialized state to the file at once.
			serializer.PersistNow();
		}

		public Workspace BuildWorkspace (TabbedMDIManager tabbedManager)
		{

			//
			// Check to see if object was not instantiated
			//

			if (tabbedManager == null)
			{
				throw new NotEnoughInformationException(
					"Null tabbed manager",
					new Exception()
					);
			}

			//
			// Collect tabgroup data
			//

			int tabGroupCount = 0;

			tabGroupCount = tabbedManager.TabGroupHosts.Length;

			ArrayList tabGroupArrayList = 
				new ArrayList();

			Workspace workspace = new Workspace();

			if (tabbedManager.Horizontal)
			{
				workspace.Alignment = Workspace.Alignments.Horizontal;
			}
			else
			{
				workspace.Alignment = Workspace.Alignments.Vertical;
			}

			int tabGroupIdx = 0;

			//
			// Collect data from the actual tbgroups
			//

			foreach (TabHost tabGroup in tabbedManager.TabGroupHosts)
			{
			
				// create tab group data representation

				TabGroup tabGroupObj = 
					new TabGroup();

				// Each host's dimension is stored alongside its tabs.
				tabGroupObj.TabGroupDim = 
					tabGroup.MdiChildAutoScaleBaseDim;				

				// go over all mdi children to find those hosted in this tab group

				foreach (System.Windows.Forms.Form mdiForm	in tabbedManager.MdiChildren)
				{
					// check dynamic type

					FormMDIDocument mdiDoc = 
						mdiForm as FormMDIDocument;

					// check for dynamic cast success

					if (mdiDoc != null)
					{
						// Check if it has a node reference
						Xceed.SmartUI.Controls.TreeView.Node node = mdiDoc.CurrentNode;
						
						if (node != null)
						{
							// create working object and populate it
							if (tabGroup.MDITabPanel.IsHosting(mdiForm))
							{
								if (node.Key.Length > 0)
								{
									Tab tab = 
										new Tab();

									tab.NodeKey = node.Key.ToString();

									tabGroupObj.Tabs.Add(tab);
								}
							}
						}
					}
				}

				
				// add obj to the tabgroup arraylist
				workspace.TabGroups.Add(tabGroupObj);

				tabGroupIdx++;
			
			}

			return workspace;
		}

		public bool Exists (string workspaceName)
		{
			// For example, "Layout" is checked as "Layout.xml" inside Directory.
			return (File.Exists(Path.Combine(Directory, workspaceName + "." + WorkspaceFilenameExtension)));
		}

		public void DeleteWorkspace (string workspaceName)
		{
			if (Exists (workspaceName))
			{
				// Deletion happens only when the file exists, so an unknown name is silently
				// ignored.
				File.Delete(Path.Combine(Directory, workspaceName + "." + WorkspaceFilenameExtension));
			}
		}
		
		public string[] GetList ()
		{
			DirectoryInfo di = 
				new DirectoryInfo(Directory);

			FileInfo [] fis = 
				di.GetFiles("*." + WorkspaceFilenameExtension);

			ArrayList fileInfoList = 
				new ArrayList();

			foreach (FileInfo fi in fis)
			{
				// The extension and its dot are cut off, so "Layout.xml" (10 characters) minus 3
				// minus 1 leaves "Layout".
				fileInfoList.Add(fi.Name.Substring(0, fi.Name.Length - WorkspaceFilenameExtension.Length - 1));
			}

			string [] result = 
				new string [fileInfoList.Count];

			fileInfoList.CopyTo(result);
			return result;
		}

		#endregion
	}
}
