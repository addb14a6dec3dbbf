using IxneLia.SharedCodeCS.Util;


using System.Collections;



using System.Drawing.Printing;



using System.Runtime.Serialization.Formatters.Binary;

using Syncfusion.Runtime.Serialization;

using Syncfusion.Windows.Forms.Tools;

using System.Windows.Forms;

using IxneLia.SharedCode2;

using IxneLia.TouchType5.UI.Forms;

namespace IxneLia.TouchType5.Persistence
{
	/// <summary>
	/// Summary description for TouchType5PersistenceManager.
	/// </summary>
	public class TouchType5PersistenceManager : PersistenceManager
	{

		public TouchType5PersistenceManager()
		{

		}

		/// <summary>
		/// Writes one entry per tab group host, in TabGroupHosts order, holding its dimension and
		/// the node keys of the documents it hosts. The result goes to a binary file in the
		/// persistence folder under "tabManagerPersistence".
		/// </summary>
		public void persistTabGroups(Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabManager) {
			string directory=System.IO.Path.Combine(this.Directory, "TouchType5Persistence");
			AppStateSerializer serializer=new AppStateSerializer(SerializeMode.BinaryFile,directory);

			int dimension=0;
			dimension = tabManager.TabGroupHosts.Length;

			ArrayList tabGroups = new ArrayList();

			// collect serialization data
			// store flags
			TabManagerPersistence mgrPers = new TabManagerPersistence();
			mgrPers.HorizontalGroup = tabManager.Horizontal;
			
			// iterate of all available tab groups
			int count = 0;
			foreach ( TabHost host in tabManager.TabGroupHosts ) {
				TabbedGroupPersistence tMgrPers = new TabbedGroupPersistence();
				tMgrPers.ApplicationArrayList = new ArrayList();
				tMgrPers.TabbedGroupDimension = host.MdiChildAutoScaleBaseDim;
				tabGroups.Add(tMgrPers);
					 
				int documentCount = 0;
				// iterate all MDI documents
				foreach(Form mdiChild in tabManager.MdiChildren)
				{
					// Only FormMDIDocument children with a current node and a non-empty key are
					// saved. Other children are skipped.
					FormMDIDocument mdiDoc = mdiChild as FormMDIDocument;
					if ( mdiDoc != null ) {
						Xceed.SmartUI.Controls.TreeView.Node node = mdiDoc.CurrentNode;
						if ( node != null ) {
							// is this MDI document hosted by selected tab host?
							if( host.MDITabPanel.IsHosting(mdiChild) ) {
								if ( node.Key.Length > 0 ) {
									// add persistence data
									tMgrPers.ApplicationArrayList.Add ( node.Key.ToString() );
									documentCount++;
								}
							}
						}
					}
				}
				count++;
			}
			mgrPers.TabbedGroupPersistence = tabGroups;
			serializer.SerializeObject("tabManagerPersistence", mgrPers);
			serializer.PersistNow();
		}

		/// <summary>
		/// Reopens saved documents group by group. For every group after the first, a new
		/// horizontal or vertical group is created right after that group's first document opens.
		/// </summary>
		public void dePersistTabGroups( FormMain formMain, Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabManager) {
			string directory=System.IO.Path.Combine(this.Directory, "TouchType5Persistence");
			AppStateSerializer serializer=new AppStateSerializer(SerializeMode.BinaryFile,directory);
			TabManagerPersistence tmp = serializer.DeserializeObject("tabManagerPersistence") as TabManagerPersistence;
			if ( tmp != null ) {
				ArrayList tabGroups = tmp.TabbedGroupPersistence;
				if ( tabGroups != null ) {
					int tabGroupCount = 0;
					foreach ( TabbedGroupPersistence tabGroup in tabGroups ) {
						int documentCount = 0;
						foreach ( string appName in tabGroup.ApplicationArrayList ) {
							Xceed.SmartUI.Controls.TreeView.Node node = formMain.FindNode( appName );
							if ( node == null ) {
								continue;
							}
							if ( !formMain.OpenInNewWindow(node) ) {
								node.DoClick();
							}
							// tabGroupCount > 0 skips the first group, which uses the existing
							// host.
							if ( tabGroupCount > 0 && documentCount == 0 ) {
								if ( tmp.HorizontalGroup ) {
									tabManager.CreateNewHorizontalGroup();
								} else {
									tabManager.CreateNewVerticalGroup();
								}
							}
							documentCount++;
						}
						tabGroupCount++;
					}
				}
			}
		}
	}
}
