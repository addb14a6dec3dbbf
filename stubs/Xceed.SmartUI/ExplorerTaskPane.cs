// Stand-in for Xceed.SmartUI.Controls.ExplorerTaskPane (SmartExplorerTaskPane, Group and Task)
// over the Windows Forms TreeView: each group is an expanded top node, its tasks are the nodes
// under it. Written from the callers in this tree.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
	/// <summary>A pane of task groups; a click on a task raises the task's Click.</summary>
	public class SmartExplorerTaskPane : System.Windows.Forms.TreeView, ISupportInitialize
	{
		private SmartItemCollection items;

		public SmartExplorerTaskPane(IContainer container)
		{
			if (container != null)
				container.Add(this);
			ShowLines = false;
			ShowRootLines = false;
			items = new SmartItemCollection(null, new MethodInvoker(SyncItems));
		}

		public SmartItemCollection Items
		{
			get { return items; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void SyncItems()
		{
			SmartItem.SyncNodes(Nodes, items);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Button == MouseButtons.Left)
				((SmartItem)e.Node.Tag).OnClick();
		}
	}

	public class Group : SmartItem
	{
		public Group(string text) : base(text)
		{
			expanded = true;
		}

		/// <summary>The font while the mouse is over the group's header; kept for the caller.</summary>
		public Font OverFont { get; set; }
	}

	public class Task : SmartItem
	{
		public Task(string text) : base(text)
		{
		}
	}
}
