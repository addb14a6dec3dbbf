// Stand-in for Xceed.SmartUI.Controls.StatusBar (SmartStatusBar and its panels) over the Windows
// Forms StatusStrip. Written from the callers in this tree. The caps-lock, scroll-lock and date
// panels show their text only; they do not watch the keyboard or the clock.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.StatusBar
{
	public class SmartStatusBar : StatusStrip, ISupportInitialize
	{
		private SmartItemCollection items;

		public SmartStatusBar(IContainer container)
		{
			if (container != null)
				container.Add(this);
			ShowItemToolTips = true;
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

	/// <summary>A status bar cell with text, an image and a tool tip.</summary>
	public class Panel : SmartItem
	{
		public Panel() : this(null)
		{
		}

		public Panel(string text) : base(text)
		{
			Bind(new ToolStripStatusLabel());
		}
	}

	/// <summary>A panel that takes the status bar's spare width.</summary>
	public class SpringPanel : Panel
	{
		public SpringPanel(string text) : base(text)
		{
			((ToolStripStatusLabel)toolItem).Spring = true;
			((ToolStripStatusLabel)toolItem).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		}
	}

	public class CapsStatePanel : Panel
	{
		public CapsStatePanel(string text) : base(text)
		{
		}
	}

	public class ScrollStatePanel : Panel
	{
		public ScrollStatePanel(string text) : base(text)
		{
		}
	}

	public class DateTimePanel : Panel
	{
	}

	public class ProgressPanel : SmartItem
	{
		public ProgressPanel(string text) : base(text)
		{
			Bind(new ToolStripProgressBar());
		}
	}
}
