// Stand-in for Xceed.SmartUI.Controls.ToolBar (SmartToolBar and its tools) over the Windows Forms
// ToolStrip. Written from the callers in this tree.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar
{
	public class SmartToolBar : ToolStrip, ISupportInitialize
	{
		private SmartItemCollection items;

		public SmartToolBar(IContainer container)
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

	/// <summary>A tool bar button. Its Shortcut is kept for the caller; the strip does not take keys.</summary>
	public class Tool : SmartItem
	{
		public Tool() : this(null)
		{
		}

		public Tool(string text) : base(text)
		{
			Bind(new ToolStripButton());
		}

		public Shortcut Shortcut { get; set; }

		public bool ShowShortcut { get; set; }
	}

	/// <summary>A button that stays pressed; a click turns Checked over before Click is raised.</summary>
	public class CheckTool : SmartItem
	{
		public event EventHandler CheckedChanged;

		public CheckTool()
		{
			ToolStripButton element = new ToolStripButton();
			element.CheckOnClick = true;
			element.CheckedChanged += new EventHandler(Element_CheckedChanged);
			Bind(element);
		}

		public bool Checked
		{
			get { return ((ToolStripButton)toolItem).Checked; }
			set { ((ToolStripButton)toolItem).Checked = value; }
		}

		private void Element_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckedChanged != null)
				CheckedChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A drop-down list on the tool bar. Its Text shows until an item is picked; picking an item,
	/// setting SelectedItem or clearing the selected item raises SelectedChanged.
	/// </summary>
	public class ComboBoxTool : SmartItem
	{
		public event EventHandler OpeningDropDown;
		public event EventHandler SelectedChanged;

		public ComboBoxTool(string text) : base(text)
		{
			ToolStripComboBox element = new ToolStripComboBox();
			element.DropDown += new EventHandler(Element_DropDown);
			element.SelectedIndexChanged += new EventHandler(Element_SelectedIndexChanged);
			element.Text = text;
			Bind(element);
		}

		public bool Selected { get; set; }

		public SmartItem SelectedItem
		{
			get { return (SmartItem)Combo.SelectedItem; }
			set
			{
				if (value == null)
				{
					Combo.SelectedIndex = -1;
					Combo.Text = Text;
				}
				else
					Combo.SelectedItem = value;
			}
		}

		private ToolStripComboBox Combo
		{
			get { return (ToolStripComboBox)toolItem; }
		}

		internal override void SyncItems()
		{
			ArrayList wanted = new ArrayList();
			foreach (SmartItem item in Items)
				wanted.Add(item);
			ComboBox.ObjectCollection shown = Combo.Items;
			bool prefix = shown.Count <= wanted.Count;
			for (int i = 0; prefix && i < shown.Count; i++)
				prefix = shown[i] == wanted[i];
			if (!prefix)
				shown.Clear();
			for (int i = shown.Count; i < wanted.Count; i++)
				shown.Add(wanted[i]);
		}

		private void Element_DropDown(object sender, EventArgs e)
		{
			if (OpeningDropDown != null)
				OpeningDropDown(this, EventArgs.Empty);
		}

		private void Element_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedChanged != null)
				SelectedChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>An entry of a ComboBoxTool; the list shows its Text.</summary>
	public class ComboBoxItem : SmartItem
	{
	}

	public class LabelTool : SmartItem
	{
		public LabelTool() : this(null)
		{
		}

		public LabelTool(string text) : base(text)
		{
			Bind(new ToolStripLabel());
		}

		/// <summary>A set width keeps the label from sizing itself to its text.</summary>
		public int Width
		{
			get { return toolItem.Width; }
			set
			{
				toolItem.AutoSize = false;
				toolItem.Width = value;
			}
		}
	}

	/// <summary>A tool bar button that drops down its Items, menu items.</summary>
	public class MenuTool : SmartItem
	{
		public MenuTool(string text) : base(text)
		{
			Bind(new ToolStripDropDownButton());
		}
	}

	public class MixedTool : SmartItem
	{
	}

	public class SeparatorTool : SmartItem
	{
		public SeparatorTool()
		{
			Bind(new ToolStripSeparator());
		}
	}
}
