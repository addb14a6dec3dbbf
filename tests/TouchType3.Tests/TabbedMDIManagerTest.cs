using System.Windows.Forms;
using NUnit.Framework;
using Syncfusion.Windows.Forms.Tools;

namespace IxneLia.TouchType3.Workspace.Tests
{
	/// <summary>
	/// The tab group bookkeeping that WorkspaceManager.BuildWorkspace and Apply rely on: which group
	/// hosts which MDI child as children open, split off and close.
	/// </summary>
	[TestFixture]
	public class TabbedMDIManagerTest
	{
		[Test]
		public void GroupsFollowSplitsAndClosing()
		{
			Form parent = new Form();
			parent.IsMdiContainer = true;
			TabbedMDIManager manager = new TabbedMDIManager();
			manager.AttachToMdiContainer(parent);
			parent.Show();
			Form first = NewChild(parent);
			Form second = NewChild(parent);

			// A group with one tab is not split; the active child of a larger group is moved out.
			second.Activate();
			manager.CreateNewVerticalGroup();
			Assert.AreEqual(2, manager.TabGroupHosts.Length);
			Assert.IsFalse(manager.Horizontal);
			manager.CreateNewHorizontalGroup();
			Assert.AreEqual(2, manager.TabGroupHosts.Length);
			Assert.IsTrue(manager.TabGroupHosts[0].MDITabPanel.IsHosting(first));
			Assert.IsTrue(manager.TabGroupHosts[1].MDITabPanel.IsHosting(second));

			// A child opened next joins the group that was active last.
			Form third = NewChild(parent);
			Assert.IsTrue(manager.TabGroupHosts[1].MDITabPanel.IsHosting(third));

			// A group is dropped once its last child closes.
			second.Close();
			third.Close();
			Assert.AreEqual(1, manager.TabGroupHosts.Length);
			Assert.AreEqual(new Form[] { first }, manager.MdiChildren);
			parent.Close();
		}

		private Form NewChild(Form parent)
		{
			Form child = new Form();
			child.MdiParent = parent;
			child.Show();
			child.Activate();
			return child;
		}
	}
}
