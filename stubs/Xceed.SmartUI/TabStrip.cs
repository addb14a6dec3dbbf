// Stand-in for Xceed.SmartUI.Controls.TabStrip (SmartTabStrip and Tab) over a Windows Forms
// ToolStrip of buttons, the selected tab shown pressed. Written from the callers in this tree.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.TabStrip
{
	/// <summary>A row of tabs; a click on a tab selects it and raises the tab's Click.</summary>
	public class SmartTabStrip : ToolStrip, ISupportInitialize
	{
		private SmartItemCollection items;
		private SmartItem selectedItem;

		public SmartTabStrip(IContainer container)
		{
			if (container != null)
				container.Add(this);
			GripStyle = ToolStripGripStyle.Hidden;
			items = new SmartItemCollection(null, new MethodInvoker(SyncItems));
		}

		public new SmartItemCollection Items
		{
			get { return items; }
		}

		public SmartItem SelectedItem
		{
			get { return selectedItem; }
			set
			{
				selectedItem = value;
				foreach (SmartItem item in items)
					((ToolStripButton)item.toolItem).Checked = item == value;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void SyncItems()
		{
			SmartItem.SyncToolItems(base.Items, items);
		}

		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			SelectedItem = (SmartItem)e.ClickedItem.Tag;
			base.OnItemClicked(e);
		}
	}

	public class Tab : SmartItem
	{
		public Tab(string text) : base(text)
		{
			Bind(new ToolStripButton());
		}
	}
}
