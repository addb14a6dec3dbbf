// Stand-in for Xceed.SmartUI: SmartItem, its item collection and the click and mouse events of
// items. Written from the callers in this tree. Each item is shown by a plain Windows Forms element:
// a TreeNode in the tree views, a ToolStripItem on the menu, tool, status and tab strips.
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
	public delegate void SmartItemClickEventHandler(object sender, SmartItemClickEventArgs e);

	public class SmartItemClickEventArgs : EventArgs
	{
	}

	public delegate void SmartItemMouseEventHandler(object sender, SmartItemMouseEventArgs e);

	public class SmartItemMouseEventArgs : EventArgs
	{
		private MouseButtons button;
		private SmartItem item;

		public SmartItemMouseEventArgs(MouseButtons button, SmartItem item)
		{
			this.button = button;
			this.item = item;
		}

		public MouseButtons Button
		{
			get { return button; }
		}

		public SmartItem Item
		{
			get { return item; }
		}
	}

	/// <summary>
	/// An entry of a SmartUI control: a node, menu item, tool, panel, tab, group or task. Its
	/// children are in Items; raising Click (by the user or by DoClick) calls the Click handlers
	/// with the item as sender.
	/// </summary>
	public class SmartItem
	{
		private string text;
		private Image image;
		private Font font;
		private string toolTipText;
		private bool enabled = true;
		private bool visible = true;
		private SmartItemCollection items;
		internal bool expanded;
		internal SmartItem parentItem;
		internal SmartItemCollection collection;
		internal TreeNode treeNode;
		internal ToolStripItem toolItem;

		public event SmartItemClickEventHandler Click;

		public SmartItem()
		{
		}

		public SmartItem(string text)
		{
			this.text = text;
		}

		public string Name { get; set; }
		public object Tag { get; set; }
		public Cursor Cursor { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; Refresh(); }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Refresh(); }
		}

		public Font Font
		{
			get { return font; }
			set { font = value; Refresh(); }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; Refresh(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Refresh(); }
		}

		/// <summary>The item's own flag; a hidden item leaves its strip or tree with its children.</summary>
		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				Refresh();
				if (collection != null)
					collection.OnChanged();
			}
		}

		public SmartItem ParentItem
		{
			get { return parentItem; }
		}

		public SmartItemCollection Items
		{
			get
			{
				if (items == null)
					items = new SmartItemCollection(this, new MethodInvoker(SyncItems));
				return items;
			}
		}

		public virtual void DoClick()
		{
			OnClick();
		}

		/// <summary>Raises Click; the controls call it when the user clicks the item.</summary>
		internal void OnClick()
		{
			if (Click != null)
				Click(this, new SmartItemClickEventArgs());
		}

		public override string ToString()
		{
			return text;
		}

		/// <summary>Shows this item through a strip element; its clicks become the item's.</summary>
		internal void Bind(ToolStripItem element)
		{
			// Mono's finalizer of a ToolStripControlHost (combo box, progress bar) disposes the hosted
			// control on the finalizer thread, which faults at exit when the tool was never disposed.
			GC.SuppressFinalize(element);
			toolItem = element;
			toolItem.Tag = this;
			toolItem.Click += new EventHandler(ToolItem_Click);
			Refresh();
		}

		private void ToolItem_Click(object sender, EventArgs e)
		{
			OnClick();
		}

		internal TreeNode TreeNode
		{
			get
			{
				if (treeNode == null)
				{
					treeNode = new TreeNode(text);
					treeNode.Tag = this;
					if (items != null)
						SyncNodes(treeNode.Nodes, items);
				}
				return treeNode;
			}
		}

		/// <summary>Copies the item's state to the element that shows it.</summary>
		internal void Refresh()
		{
			if (toolItem != null)
			{
				// A combo box's text is the picked entry; ComboBoxTool shows its own text only when none is.
				if (!(toolItem is ToolStripComboBox))
					toolItem.Text = text;
				toolItem.Image = image;
				toolItem.ToolTipText = toolTipText;
				toolItem.Enabled = enabled;
				toolItem.Available = visible;
				if (font != null)
					toolItem.Font = font;
			}
			if (treeNode != null)
			{
				treeNode.Text = text;
				treeNode.ToolTipText = toolTipText;
				treeNode.NodeFont = font;
				System.Windows.Forms.TreeView tree = treeNode.TreeView;
				if (tree == null)
					return;
				if (image != null)
				{
					if (tree.ImageList == null)
						tree.ImageList = new ImageList();
					string key = RuntimeHelpers.GetHashCode(image).ToString();
					if (!tree.ImageList.Images.ContainsKey(key))
						tree.ImageList.Images.Add(key, image);
					treeNode.ImageKey = key;
					treeNode.SelectedImageKey = key;
				}
				if (expanded && !treeNode.IsExpanded)
					treeNode.Expand();
				else if (!expanded && treeNode.IsExpanded)
					treeNode.Collapse();
			}
		}

		/// <summary>Puts the children where the item shows them: under its tree node or in its drop-down.</summary>
		internal virtual void SyncItems()
		{
			if (treeNode != null)
				SyncNodes(treeNode.Nodes, items);
			ToolStripDropDownItem dropDown = toolItem as ToolStripDropDownItem;
			if (dropDown != null)
				SyncToolItems(dropDown.DropDownItems, items);
		}

		/// <summary>Makes the tree nodes match the visible items, in order, moving as few nodes as it can.</summary>
		internal static void SyncNodes(TreeNodeCollection nodes, SmartItemCollection items)
		{
			ArrayList wanted = new ArrayList();
			Hashtable isWanted = new Hashtable();
			foreach (SmartItem item in items)
				if (item.visible)
				{
					wanted.Add(item.TreeNode);
					isWanted[item.TreeNode] = item;
				}
			for (int i = nodes.Count - 1; i >= 0; i--)
				if (!isWanted.ContainsKey(nodes[i]))
					nodes[i].Remove();
			for (int i = 0; i < wanted.Count; i++)
			{
				TreeNode node = (TreeNode)wanted[i];
				if (i < nodes.Count && nodes[i] == node)
					continue;
				if (node.Parent != null || node.TreeView != null)
					node.Remove();
				nodes.Insert(i, node);
				((SmartItem)node.Tag).Attached();
			}
		}

		/// <summary>Makes a strip's elements match the items, in order; hidden items stay unavailable.</summary>
		internal static void SyncToolItems(ToolStripItemCollection target, SmartItemCollection items)
		{
			ArrayList wanted = new ArrayList();
			foreach (SmartItem item in items)
				if (item.toolItem != null)
					wanted.Add(item.toolItem);
			for (int i = target.Count - 1; i >= 0; i--)
				if (!wanted.Contains(target[i]))
					target.RemoveAt(i);
			for (int i = 0; i < wanted.Count; i++)
			{
				ToolStripItem element = (ToolStripItem)wanted[i];
				if (i < target.Count && target[i] == element)
					continue;
				target.Insert(i, element);
			}
		}

		/// <summary>A node just entered a tree: its image and expansion, and its children's, apply now.</summary>
		private void Attached()
		{
			Refresh();
			if (items == null)
				return;
			foreach (SmartItem child in items)
				if (child.treeNode != null && child.treeNode.TreeView != null)
					child.Attached();
		}
	}

	/// <summary>
	/// The ordered children of a SmartUI item or control. A string added becomes an item with that
	/// text. Enumeration walks a copy, so a loop may remove the items it visits.
	/// </summary>
	public class SmartItemCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private SmartItem owner;
		private MethodInvoker changed;

		internal SmartItemCollection(SmartItem owner, MethodInvoker changed)
		{
			this.owner = owner;
			this.changed = changed;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public SmartItem this[int index]
		{
			get { return (SmartItem)list[index]; }
		}

		public void Add(object value)
		{
			Insert(value);
			OnChanged();
		}

		public void AddRange(params object[] values)
		{
			foreach (object value in values)
				Insert(value);
			OnChanged();
		}

		public void Remove(SmartItem item)
		{
			if (!list.Contains(item))
				return;
			list.Remove(item);
			item.parentItem = null;
			item.collection = null;
			OnChanged();
		}

		public void Clear()
		{
			foreach (SmartItem item in list)
			{
				item.parentItem = null;
				item.collection = null;
			}
			list.Clear();
			OnChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}

		private void Insert(object value)
		{
			SmartItem item = value as SmartItem;
			if (item == null)
				item = new SmartItem(value.ToString());
			if (item.collection != null)
				item.collection.Remove(item);
			item.parentItem = owner;
			item.collection = this;
			list.Add(item);
		}

		internal void OnChanged()
		{
			changed();
		}
	}
}
