using System.Collections;
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Util;
using IxneLia.TouchType3.UI.Forms;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms.Tools;

namespace IxneLia.TouchType3.Persistence
{
	/// <summary>
	/// Keeps the tab groups of the main window (the Util menu's Test Code and Load Tabs) in the
	/// program's persistence folder, which IxneLiaApplication sets up (the menu makes a new
	/// manager each time).
	/// </summary>
	public class TouchType3PersistenceManager : PersistenceManager
	{
		private string TabGroupsFile
		{
			get { return Path.Combine(IxneLiaApplication.PersistenceManager.Directory, "TouchType3Persistence"); }
		}

		/// <summary>
		/// One entry per tab group host, in TabGroupHosts order, holding its dimension and the node
		/// keys of the documents it hosts, under "tabManagerPersistence".
		/// </summary>
		public void persistTabGroups(TabbedMDIManager tabManager)
		{
			AppStateSerializer serializer = new AppStateSerializer(SerializeMode.BinaryFile, TabGroupsFile);
			ArrayList tabGroups = new ArrayList();
			TabManagerPersistence mgrPers = new TabManagerPersistence();
			mgrPers.HorizontalGroup = tabManager.Horizontal;

			foreach (TabHost host in tabManager.TabGroupHosts)
			{
				TabbedGroupPersistence tMgrPers = new TabbedGroupPersistence();
				tMgrPers.ApplicationArrayList = new ArrayList();
				tMgrPers.TabbedGroupDimension = host.MdiChildAutoScaleBaseDim;
				tabGroups.Add(tMgrPers);

				foreach (Form mdiChild in tabManager.MdiChildren)
				{
					FormMDIDocument mdiDoc = mdiChild as FormMDIDocument;
					if (mdiDoc != null && mdiDoc.CurrentNode != null && host.MDITabPanel.IsHosting(mdiChild) && mdiDoc.CurrentNode.Key.Length > 0)
						tMgrPers.ApplicationArrayList.Add(mdiDoc.CurrentNode.Key.ToString());
				}
			}
			mgrPers.TabbedGroupPersistence = tabGroups;
			serializer.SerializeObject("tabManagerPersistence", mgrPers);
			serializer.PersistNow();
		}

		/// <summary>
		/// Reopens the saved documents group by group; every group after the first gets a new
		/// horizontal or vertical group once its first document is open.
		/// </summary>
		public void dePersistTabGroups(FormMain formMain, TabbedMDIManager tabManager)
		{
			AppStateSerializer serializer = new AppStateSerializer(SerializeMode.BinaryFile, TabGroupsFile);
			TabManagerPersistence tmp = serializer.DeserializeObject("tabManagerPersistence") as TabManagerPersistence;
			if (tmp == null || tmp.TabbedGroupPersistence == null)
				return;
			int tabGroupCount = 0;
			foreach (TabbedGroupPersistence tabGroup in tmp.TabbedGroupPersistence)
			{
				int documentCount = 0;
				foreach (string appName in tabGroup.ApplicationArrayList)
				{
					Xceed.SmartUI.Controls.TreeView.Node node = formMain.FindNode(appName);
					if (node == null)
						continue;
					if (!formMain.OpenInNewWindow(node))
						node.DoClick();
					if (tabGroupCount > 0 && documentCount == 0)
					{
						if (tmp.HorizontalGroup)
							tabManager.CreateNewHorizontalGroup();
						else
							tabManager.CreateNewVerticalGroup();
					}
					documentCount++;
				}
				tabGroupCount++;
			}
		}
	}
}
