// Stand-in for Xceed.SmartUI.Controls.MenuBar (SmartMenuBar and its menu items) over the Windows
// Forms MenuStrip. Written from the callers in this tree.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.MenuBar
{
	/// <summary>The menu bar of a form; its Items are MainMenuItem entries.</summary>
	public class SmartMenuBar : MenuStrip, ISupportInitialize
	{
		private SmartItemCollection items;

		public SmartMenuBar(IContainer container)
		{
			if (container != null)
				container.Add(this);
			items = new SmartItemCollection(null, new MethodInvoker(SyncItems));
		}

		public new SmartItemCollection Items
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
			SmartItem.SyncToolItems(base.Items, items);
		}
	}

	/// <summary>A top-level menu; OpeningDropDown is raised just before its items show.</summary>
	public class MainMenuItem : SmartItem
	{
		public event EventHandler OpeningDropDown;

		public MainMenuItem(string text) : base(text)
		{
			ToolStripMenuItem element = new ToolStripMenuItem();
			element.DropDownOpening += new EventHandler(Element_DropDownOpening);
			Bind(element);
		}

		private void Element_DropDownOpening(object sender, EventArgs e)
		{
			if (OpeningDropDown != null)
				OpeningDropDown(this, EventArgs.Empty);
		}
	}

	/// <summary>A menu command; Shortcut works while the menu's form is active.</summary>
	public class MenuItem : SmartItem
	{
		private Shortcut shortcut;

		public MenuItem(string text) : base(text)
		{
			Bind(new ToolStripMenuItem());
		}

		public Shortcut Shortcut
		{
			get { return shortcut; }
			set
			{
				shortcut = value;
				((ToolStripMenuItem)toolItem).ShortcutKeys = (Keys)value;
				// Mono takes up a shortcut when the item joins its menu: an item already in one joins again.
				ToolStrip owner = toolItem.Owner;
				if (owner != null)
				{
					int index = owner.Items.IndexOf(toolItem);
					owner.Items.RemoveAt(index);
					owner.Items.Insert(index, toolItem);
				}
			}
		}
	}

	/// <summary>A menu command with a check mark that a click turns over before Click is raised.</summary>
	public class CheckMenuItem : SmartItem
	{
		public CheckMenuItem(string text) : base(text)
		{
			ToolStripMenuItem element = new ToolStripMenuItem();
			element.CheckOnClick = true;
			Bind(element);
		}

		public bool Checked
		{
			get { return ((ToolStripMenuItem)toolItem).Checked; }
			set { ((ToolStripMenuItem)toolItem).Checked = value; }
		}
	}

	/// <summary>A sub-menu inside a menu.</summary>
	public class PopupMenuItem : SmartItem
	{
		public PopupMenuItem(string text) : base(text)
		{
			Bind(new ToolStripMenuItem());
		}
	}

	public class SeparatorMenuItem : SmartItem
	{
		public SeparatorMenuItem()
		{
			Bind(new ToolStripSeparator());
		}
	}
}
