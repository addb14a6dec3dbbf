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

	/// <summary>A tool bar button. Its Shortcut clicks it while its form is active, as a menu item's does.</summary>
	public class Tool : SmartItem, IMessageFilter
	{
		private Shortcut shortcut;

		public Tool() : this(null)
		{
		}

		public Tool(string text) : base(text)
		{
			Bind(new ToolStripButton());
		}

		public Shortcut Shortcut
		{
			get { return shortcut; }
			set
			{
				// Mono's forms take up the shortcuts of menu items only: the tool looks at the keys itself.
				if (shortcut == Shortcut.None && value != Shortcut.None)
					Application.AddMessageFilter(this);
				shortcut = value;
			}
		}

		public bool ShowShortcut { get; set; }

		/// <summary>A key down in the tool's form (or one of its MDI children) that is the Shortcut clicks the tool.</summary>
		public bool PreFilterMessage(ref Message m)
		{
			const int WM_KEYDOWN = 0x100;
			if (m.Msg != WM_KEYDOWN || shortcut == Shortcut.None || ((Keys)(int)m.WParam | Control.ModifierKeys) != (Keys)shortcut)
				return false;
			Control focused = Control.FromHandle(m.HWnd);
			if (focused == null || toolItem.Owner == null || focused.TopLevelControl != toolItem.Owner.TopLevelControl || !toolItem.Enabled)
				return false;
			OnClick();
			return true;
		}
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

	/// <summary>A tool bar button that drops down its Items, menu items.</summary>
	public class MixedTool : SmartItem
	{
		public MixedTool()
		{
			Bind(new ToolStripDropDownButton());
		}
	}

	public class SeparatorTool : SmartItem
	{
		public SeparatorTool()
		{
			Bind(new ToolStripSeparator());
		}
	}
}
