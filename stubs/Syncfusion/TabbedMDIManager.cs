// Stand-in for Syncfusion's tabbed MDI (Syncfusion.Windows.Forms.Tools: TabbedMDIManager, TabHost,
// TabbedMDITabControlEventHandler/Args), written from its callers in 003/006 FormMain, WorkspaceManager
// and TouchType5PersistenceManager, over plain Windows Forms. Each tab group is a TabHost: a strip of
// tabs (MDITabPanel) at the top of the MDI parent, one tab per MDI child it hosts, in group order. The children
// stay MDI children; the groups share the MDI client area in rows (Horizontal) or in columns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	public delegate void TabbedMDITabControlEventHandler(object sender, TabbedMDITabControlEventArgs args);

	public class TabbedMDITabControlEventArgs : EventArgs
	{
		private MDITabPanel tabControl;

		public TabbedMDITabControlEventArgs(MDITabPanel tabControl)
		{
			this.tabControl = tabControl;
		}

		public MDITabPanel TabControl
		{
			get { return tabControl; }
		}
	}

	/// <summary>
	/// The tab strip of one group. Each page is a header only; its Tag is the MDI child it stands for.
	/// The selected tab is drawn in ActiveTabFont.
	/// </summary>
	public class MDITabPanel : TabControl
	{
		private Font activeTabFont;

		public MDITabPanel()
		{
			DrawMode = TabDrawMode.OwnerDrawFixed;
		}

		public Font ActiveTabFont
		{
			get { return activeTabFont == null ? Font : activeTabFont; }
			set { activeTabFont = value; Invalidate(); }
		}

		public bool IsHosting(Form form)
		{
			return PageOf(form) != null;
		}

		internal TabPage PageOf(Form form)
		{
			foreach (TabPage page in TabPages)
			{
				if (page.Tag == form)
					return page;
			}
			return null;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			Invalidate();
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			Font font = e.Index == SelectedIndex ? ActiveTabFont : Font;
			TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, font, e.Bounds, ForeColor);
		}
	}

	/// <summary>
	/// One tab group: its tab strip and the size (height in rows, width in columns) of its share of
	/// the MDI client area.
	/// </summary>
	public class TabHost : Panel
	{
		private MDITabPanel tabPanel = new MDITabPanel();
		internal int dimension;

		public TabHost()
		{
			Dock = DockStyle.Top;
			Height = 28;
			tabPanel.Dock = DockStyle.Fill;
			Controls.Add(tabPanel);
		}

		public MDITabPanel MDITabPanel
		{
			get { return tabPanel; }
		}

		public int MdiChildAutoScaleBaseDim
		{
			get { return dimension; }
		}
	}

	public class TabbedMDIManager : Component
	{
		private Form mdiParent = null;
		private Panel strips = null;
		private ArrayList hosts = new ArrayList();
		private TabHost activeHost = null;
		private bool horizontal = true;
		private bool useIconsInTabs = true;
		private bool allowTabGroupCustomizing = false;

		public event TabbedMDITabControlEventHandler TabControlAdded;

		public bool UseIconsInTabs
		{
			get { return useIconsInTabs; }
			set { useIconsInTabs = value; }
		}

		/// <summary>
		/// When set, each tab strip has a context menu that splits the active child into a new group.
		/// </summary>
		public bool AllowTabGroupCustomizing
		{
			get { return allowTabGroupCustomizing; }
			set { allowTabGroupCustomizing = value; }
		}

		/// <summary>
		/// True when the groups are rows, false when they are columns.
		/// </summary>
		public bool Horizontal
		{
			get { return horizontal; }
		}

		public Form[] MdiChildren
		{
			get { return mdiParent == null ? new Form[0] : mdiParent.MdiChildren; }
		}

		public TabHost[] TabGroupHosts
		{
			get { return (TabHost[])hosts.ToArray(typeof(TabHost)); }
		}

		public void AttachToMdiContainer(Form parent)
		{
			mdiParent = parent;
			strips = new Panel();
			strips.Dock = DockStyle.Top;
			parent.Controls.Add(strips);
			activeHost = AddHost();
			foreach (Form child in parent.MdiChildren)
				AddTab(activeHost, child);
			parent.MdiChildActivate += new EventHandler(Parent_MdiChildActivate);
			parent.Resize += new EventHandler(Parent_Resize);
			LayoutGroups();
		}

		/// <summary>
		/// Removes the tab strips; the children are closed when closeChildren is set, otherwise
		/// they stay open as plain MDI children.
		/// </summary>
		public void DetachFromMdiContainer(Form parent, bool closeChildren)
		{
			parent.MdiChildActivate -= new EventHandler(Parent_MdiChildActivate);
			parent.Resize -= new EventHandler(Parent_Resize);
			parent.Controls.Remove(strips);
			hosts.Clear();
			activeHost = null;
			mdiParent = null;
			foreach (Form child in parent.MdiChildren)
			{
				child.TextChanged -= new EventHandler(Child_TextChanged);
				child.FormClosed -= new FormClosedEventHandler(Child_FormClosed);
				if (closeChildren)
					child.Close();
			}
		}

		public void CreateNewHorizontalGroup()
		{
			CreateNewGroup(true);
		}

		public void CreateNewVerticalGroup()
		{
			CreateNewGroup(false);
		}

		/// <summary>
		/// Moves the active child out of its group into a new group after it. A group with a
		/// single tab is not split, so no group is ever left empty.
		/// </summary>
		private void CreateNewGroup(bool rows)
		{
			Form child = mdiParent == null ? null : mdiParent.ActiveMdiChild;
			TabHost from = HostOf(child);
			if (from == null || from.MDITabPanel.TabPages.Count < 2)
				return;
			horizontal = rows;
			RemoveTab(from, child);
			activeHost = AddHost();
			AddTab(activeHost, child);
			LayoutGroups();
		}

		private TabHost AddHost()
		{
			TabHost host = new TabHost();
			host.MDITabPanel.SelectedIndexChanged += new EventHandler(TabPanel_SelectedIndexChanged);
			if (allowTabGroupCustomizing)
			{
				host.MDITabPanel.ContextMenu = new ContextMenu(new MenuItem[] {
					new MenuItem("New Horizontal Tab Group", new EventHandler(MenuHorizontal_Click)),
					new MenuItem("New Vertical Tab Group", new EventHandler(MenuVertical_Click))});
			}
			hosts.Add(host);
			strips.Controls.Add(host);
			// Docked last, so the strips stand in group order.
			host.BringToFront();
			strips.Height = host.Height * hosts.Count;
			if (TabControlAdded != null)
				TabControlAdded(this, new TabbedMDITabControlEventArgs(host.MDITabPanel));
			return host;
		}

		private void AddTab(TabHost host, Form child)
		{
			TabPage page = new TabPage(child.Text);
			page.Tag = child;
			if (useIconsInTabs && child.Icon != null)
			{
				if (host.MDITabPanel.ImageList == null)
					host.MDITabPanel.ImageList = new ImageList();
				host.MDITabPanel.ImageList.Images.Add(child.Icon);
				page.ImageIndex = host.MDITabPanel.ImageList.Images.Count - 1;
			}
			host.MDITabPanel.TabPages.Add(page);
			host.MDITabPanel.SelectedTab = page;
			child.TextChanged += new EventHandler(Child_TextChanged);
			child.FormClosed += new FormClosedEventHandler(Child_FormClosed);
		}

		private void RemoveTab(TabHost host, Form child)
		{
			host.MDITabPanel.TabPages.Remove(host.MDITabPanel.PageOf(child));
			child.TextChanged -= new EventHandler(Child_TextChanged);
			child.FormClosed -= new FormClosedEventHandler(Child_FormClosed);
		}

		private TabHost HostOf(Form child)
		{
			foreach (TabHost host in hosts)
			{
				if (child != null && host.MDITabPanel.IsHosting(child))
					return host;
			}
			return null;
		}

		/// <summary>
		/// Splits the MDI client area evenly among the groups and places each group's children in
		/// its share.
		/// </summary>
		private void LayoutGroups()
		{
			MdiClient client = null;
			foreach (Control control in mdiParent.Controls)
			{
				if (control is MdiClient)
					client = (MdiClient)control;
			}
			if (client == null || hosts.Count == 0)
				return;
			Rectangle area = client.ClientRectangle;
			int dim = (horizontal ? area.Height : area.Width) / hosts.Count;
			for (int i = 0; i < hosts.Count; i++)
			{
				TabHost host = (TabHost)hosts[i];
				host.dimension = dim;
				Rectangle share = horizontal
					? new Rectangle(area.X, area.Y + i * dim, area.Width, dim)
					: new Rectangle(area.X + i * dim, area.Y, dim, area.Height);
				foreach (TabPage page in host.MDITabPanel.TabPages)
				{
					Form child = (Form)page.Tag;
					child.WindowState = FormWindowState.Normal;
					child.Bounds = share;
				}
			}
		}

		private void Parent_MdiChildActivate(object sender, EventArgs e)
		{
			Form child = mdiParent.ActiveMdiChild;
			if (child == null)
				return;
			TabHost host = HostOf(child);
			if (host == null)
			{
				// A new child joins the group that was active last.
				host = activeHost == null ? (TabHost)hosts[0] : activeHost;
				AddTab(host, child);
				LayoutGroups();
			}
			activeHost = host;
			host.MDITabPanel.SelectedTab = host.MDITabPanel.PageOf(child);
		}

		private void Parent_Resize(object sender, EventArgs e)
		{
			LayoutGroups();
		}

		private void TabPanel_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage page = ((MDITabPanel)sender).SelectedTab;
			if (page != null && mdiParent != null && mdiParent.ActiveMdiChild != page.Tag)
				((Form)page.Tag).Activate();
		}

		private void Child_TextChanged(object sender, EventArgs e)
		{
			TabHost host = HostOf((Form)sender);
			if (host != null)
				host.MDITabPanel.PageOf((Form)sender).Text = ((Form)sender).Text;
		}

		/// <summary>
		/// A closed child leaves its group; a group left empty goes too, unless it is the last.
		/// </summary>
		private void Child_FormClosed(object sender, FormClosedEventArgs e)
		{
			TabHost host = HostOf((Form)sender);
			if (host == null)
				return;
			RemoveTab(host, (Form)sender);
			if (host.MDITabPanel.TabPages.Count == 0 && hosts.Count > 1)
			{
				hosts.Remove(host);
				strips.Controls.Remove(host);
				strips.Height = host.Height * hosts.Count;
				if (activeHost == host)
					activeHost = (TabHost)hosts[0];
			}
			LayoutGroups();
		}

		private void MenuHorizontal_Click(object sender, EventArgs e)
		{
			CreateNewHorizontalGroup();
		}

		private void MenuVertical_Click(object sender, EventArgs e)
		{
			CreateNewVerticalGroup();
		}
	}
}
