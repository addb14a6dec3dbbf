// Stand-in for Xceed.SmartUI.Controls.TreeView (SmartTreeView and Node) over the Windows Forms
// TreeView. Written from the callers in this tree.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.TreeView
{
	/// <summary>
	/// A tree of Node items. Selecting a node, in code or by the user, raises SelectedItemChanged;
	/// a mouse button pressed on a node raises ItemMouseDown; a left click on a node raises its Click.
	/// </summary>
	public class SmartTreeView : System.Windows.Forms.TreeView, ISupportInitialize
	{
		private SmartItemCollection items;
		private TreeNode lastSelected;

		public event EventHandler SelectedItemChanged;
		public event SmartItemMouseEventHandler ItemMouseDown;

		public SmartTreeView(IContainer container)
		{
			if (container != null)
				container.Add(this);
			items = new SmartItemCollection(null, new MethodInvoker(SyncItems));
		}

		public SmartItemCollection Items
		{
			get { return items; }
		}

		public SmartItem SelectedItem
		{
			get { return SelectedNode == null ? null : (SmartItem)SelectedNode.Tag; }
			set { SelectedNode = value == null ? null : value.TreeNode; }
		}

		public void SuspendUpdate()
		{
			BeginUpdate();
		}

		public void ResumeUpdate()
		{
			EndUpdate();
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

		/// <summary>Raised only when another node is selected: Mono also reports the node a mouse-up leaves selected.</summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (SelectedNode == lastSelected)
				return;
			lastSelected = SelectedNode;
			if (SelectedItemChanged != null)
				SelectedItemChanged(this, EventArgs.Empty);
		}

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			base.OnAfterExpand(e);
			((SmartItem)e.Node.Tag).expanded = true;
		}

		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			base.OnAfterCollapse(e);
			((SmartItem)e.Node.Tag).expanded = false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			TreeNode node = GetNodeAt(e.X, e.Y);
			if (node != null && ItemMouseDown != null)
				ItemMouseDown(this, new SmartItemMouseEventArgs(e.Button, (SmartItem)node.Tag));
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Button == MouseButtons.Left)
				((SmartItem)e.Node.Tag).OnClick();
		}
	}

	/// <summary>A tree node. Key is the caller's own identifier; Visible hides the node and its children.</summary>
	public class Node : SmartItem
	{
		public Node(string text) : base(text)
		{
		}

		public string Key { get; set; }

		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; Refresh(); }
		}

		/// <summary>Whether the node is on screen now: in the tree, under expanded parents, scrolled into view.</summary>
		public bool IsVisible
		{
			get { return treeNode != null && treeNode.TreeView != null && treeNode.IsVisible; }
		}

		/// <summary>A click in code selects the node, as a click with the mouse does, then raises Click.</summary>
		public override void DoClick()
		{
			if (treeNode != null && treeNode.TreeView != null)
				treeNode.TreeView.SelectedNode = treeNode;
			base.DoClick();
		}

		public void EnsureVisible()
		{
			if (treeNode != null && treeNode.TreeView != null)
				treeNode.EnsureVisible();
		}
	}
}
