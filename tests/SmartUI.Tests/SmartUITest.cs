/*
 * Builds a SmartTreeView, a menu bar and a tool bar in code the way designer-generated code does,
 * and checks what they show through the TreeNode, MenuStrip and ToolStrip collections underneath.
 * SetUp nests the nodes with Items.AddRange between BeginInit and EndInit and hides the utility
 * node. Only after EndInit does it assign keys, so the tests confirm that keys, parent links and
 * order survive that order of calls. Each test compares the model's Items with the nodes or items
 * on screen, including nodes added, removed or hidden while the tree is shown. TearDown disposes
 * the form first and then the container the controls were created with.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NUnit.Framework;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TreeView;

namespace Xceed.SmartUI.Tests
{
	/// <summary>
	/// The SmartUI stand-in used the way FormMain's designer and tree code use it: nodes added
	/// through Items.AddRange after their parent is in the tree, keys set afterwards, dynamic nodes
	/// added and removed while the tree shows.
	/// </summary>
	[TestFixture]
	public class SmartUITest
	{
		private Form form;
		/// <summary>
		/// Every control gets this container in its constructor, and TearDown disposes it after the
		/// form.
		/// </summary>
		private IContainer components;
		private SmartTreeView tree;
		private Node nodeRoot, nodeTranscription, nodeSelected, nodePoolRoot, nodePoolByAccount, nodePoolByDictating, nodeUtilRoot;

		[SetUp]
		public void SetUp()
		{
			components = new Container();
			form = new Form();
			tree = new SmartTreeView(components);
			nodeRoot = new Node("demo.user");
			nodeTranscription = new Node("Transcription");
			nodeSelected = new Node("Selected");
			nodePoolRoot = new Node("Pool");
			nodePoolByAccount = new Node("By Account");
			nodePoolByDictating = new Node("By Dictating Physician");
			nodeUtilRoot = new Node("nodeUtilRoot");
			((ISupportInitialize)tree).BeginInit();
			tree.Items.AddRange(new object[] { nodeRoot });
			// Items.AddRange accepts both object[] and SmartItem[], and both forms are used.
			nodeRoot.Items.AddRange(new object[] { nodeTranscription, nodeUtilRoot });
			nodeTranscription.Items.AddRange(new SmartItem[] { nodeSelected, nodePoolRoot });
			nodePoolRoot.Items.AddRange(new object[] { nodePoolByAccount, nodePoolByDictating });
			// The utility node is hidden before the form shows, yet stays in its parent's Items.
			nodeUtilRoot.Visible = false;
			form.Controls.Add(tree);
			((ISupportInitialize)tree).EndInit();
			// Keys are set after EndInit, so lookups must not depend on keys being known when the
			// nodes were added.
			nodeRoot.Key = "root";
			nodePoolByAccount.Key = "pool.account";
			form.Show();
		}

		[TearDown]
		public void TearDown()
		{
			form.Dispose();
			components.Dispose();
		}

		/// <summary>
		/// Collects the text of each shown node, in screen order.
		/// </summary>
		private static string[] Texts(TreeNodeCollection nodes)
		{
			ArrayList texts = new ArrayList();
			foreach (TreeNode node in nodes)
				texts.Add(node.Text);
			return (string[])texts.ToArray(typeof(string));
		}

		[Test]
		public void TreeBuiltAsTheDesignerBuildsItKeepsKeysParentsAndOrder()
		{
			Node dynamic = new Node("Acme");
			// The dynamic key joins the parent's key and an ID, giving "pool.account+12".
			dynamic.Key = nodePoolByAccount.Key + "+12";
			nodePoolByAccount.Items.Add(dynamic);

			// FormMain.GetNodePath walks ParentItem up to the node keyed "root".
			ArrayList path = new ArrayList();
			// The walk stops at the node keyed "root", so the root's own text is not in the path.
			for (Node node = dynamic; node.Key != "root"; node = (Node)node.ParentItem)
				path.Insert(0, node.Text);
			Assert.AreEqual(new string[] { "Transcription", "Pool", "By Account", "Acme" }, path.ToArray());
			Assert.IsNull(nodeRoot.ParentItem);
			Assert.AreEqual("pool.account+12", ((Node)nodePoolByAccount.Items[0]).Key);
			Assert.AreSame(nodePoolByDictating, nodePoolRoot.Items[1]);

			// The hidden utility node stays in Items but not on screen.
			Assert.AreEqual(2, nodeRoot.Items.Count);
			TreeNode shownRoot = tree.Nodes[0];
			Assert.AreEqual(new string[] { "Transcription" }, Texts(shownRoot.Nodes));
			Assert.AreEqual(new string[] { "Selected", "Pool" }, Texts(shownRoot.Nodes[0].Nodes));
			// Nodes[0] is Transcription, its Nodes[1] is Pool and that node's Nodes[0] is By
			// Account, which shows only the dynamic node.
			Assert.AreEqual(new string[] { "Acme" }, Texts(shownRoot.Nodes[0].Nodes[1].Nodes[0].Nodes));

			object clicked = null;
			dynamic.Click += delegate(object sender, SmartItemClickEventArgs e) { clicked = sender; };
			// WorkspaceManager clicks a node to open it: the click selects it, which starts FormMain's navigation.
			nodeTranscription.Expanded = true;
			dynamic.DoClick();
			Assert.AreSame(dynamic, clicked);
			// Clicking the node both raises its Click with the node as sender and makes it the
			// tree's selected item.
			Assert.AreSame(dynamic, tree.SelectedItem);
		}

		[Test]
		public void NodesRemovedWhileTheirParentsItemsAreEnumeratedLeaveTheTree()
		{
			// FormMain.ExpongeNode removes children inside a foreach over the same Items.
			for (int i = 0; i < 4; i++)
				nodePoolByAccount.Items.Add(new Node("account " + i));
			// Nodes are removed from the very collection being enumerated, which must neither
			// throw nor skip a node that should go.
			foreach (Node node in nodePoolByAccount.Items)
				if (node.Text != "account 2")
					nodePoolByAccount.Items.Remove(node);

			Assert.AreEqual(1, nodePoolByAccount.Items.Count);
			// The removals also reach the screen, leaving only "account 2" under By Account.
			Assert.AreEqual(new string[] { "account 2" }, Texts(tree.Nodes[0].Nodes[0].Nodes[1].Nodes[0].Nodes));
		}

		[Test]
		public void AHiddenNodeComesBackAtItsPlace()
		{
			// Hiding Selected removes it from the shown nodes.
			nodeSelected.Visible = false;
			Assert.AreEqual(new string[] { "Pool" }, Texts(tree.Nodes[0].Nodes[0].Nodes));
			nodeSelected.Visible = true;
			nodeUtilRoot.Visible = true;
			// When shown again, Selected returns before Pool, at its place in Items, rather than
			// at the end.
			Assert.AreEqual(new string[] { "Selected", "Pool" }, Texts(tree.Nodes[0].Nodes[0].Nodes));
			// The utility node hidden in SetUp appears after Transcription once made visible.
			Assert.AreEqual(new string[] { "Transcription", "nodeUtilRoot" }, Texts(tree.Nodes[0].Nodes));
		}

		[Test]
		public void SelectingANodeInCodeRaisesSelectedItemChanged()
		{
			// FormMain.OpenNode sets ignoreSICEvent because this raises SelectedItemChanged.
			int raised = 0;
			tree.SelectedItemChanged += delegate { raised++; };
			nodeTranscription.Expanded = true;
			nodePoolRoot.EnsureVisible();
			tree.SelectedItem = nodePoolRoot;
			// One assignment raises the event exactly once, and the selected node is made visible.
			Assert.AreEqual(1, raised);
			Assert.AreSame(nodePoolRoot, tree.SelectedItem);
			Assert.IsTrue(nodePoolRoot.IsVisible);
		}

		[Test]
		public void AMenuItemsClickReachesItsHandlerOnlyWhileEnabled()
		{
			SmartMenuBar menuBar = new SmartMenuBar(components);
			MainMenuItem mainMmItmFile = new MainMenuItem("&File");
			MenuItem mnItemFileNewReport = new MenuItem("New Report...");
			CheckMenuItem checkMenuItemShowGridStats = new CheckMenuItem("Show Voice Statistics");
			menuBar.Items.AddRange(new object[] { mainMmItmFile });
			mainMmItmFile.Items.AddRange(new object[] { mnItemFileNewReport, new SeparatorMenuItem(), checkMenuItemShowGridStats });
			// The shortcut is set after the item has been added to the menu.
			mnItemFileNewReport.Shortcut = Shortcut.CtrlN;
			form.Controls.Add(menuBar);

			ArrayList senders = new ArrayList();
			bool checkedInHandler = false;
			mnItemFileNewReport.Click += delegate(object sender, SmartItemClickEventArgs e) { senders.Add(sender); };
			checkMenuItemShowGridStats.Click += delegate(object sender, SmartItemClickEventArgs e) { checkedInHandler = checkMenuItemShowGridStats.Checked; };

			ToolStripMenuItem shownFile = (ToolStripMenuItem)((MenuStrip)menuBar).Items[0];
			Assert.AreEqual("&File", shownFile.Text);
			// The drop-down shows three items because the separator counts too, so index 2 is the
			// check item.
			Assert.AreEqual(3, shownFile.DropDownItems.Count);
			shownFile.DropDownItems[0].PerformClick();
			// The handler's sender is the SmartUI MenuItem, not the ToolStripMenuItem that was
			// clicked.
			Assert.AreEqual(new object[] { mnItemFileNewReport }, senders.ToArray());

			// FormMain reads Checked in the Click handler, so the click turns it over first.
			shownFile.DropDownItems[2].PerformClick();
			Assert.IsTrue(checkedInHandler);

			// FormMain disables the voice and report commands that do not apply.
			mnItemFileNewReport.Enabled = false;
			shownFile.DropDownItems[0].PerformClick();
			// While disabled, the click does not reach the handler, so the count stays 1.
			Assert.AreEqual(1, senders.Count);
		}

		[Test]
		public void ComboBoxToolRaisesSelectedChangedWhenAnEntryIsPickedOrCleared()
		{
			SmartToolBar toolBar = new SmartToolBar(components);
			ComboBoxTool comboBoxToolWorkspace = new ComboBoxTool("Load Workspace:");
			toolBar.Items.AddRange(new SmartItem[] { new SeparatorTool(), comboBoxToolWorkspace });
			form.Controls.Add(toolBar);
			// FormMain.PopulateWorkspacesDropdown adds the workspace names as strings.
			comboBoxToolWorkspace.Items.Clear();
			comboBoxToolWorkspace.Items.Add("Morning");
			comboBoxToolWorkspace.Items.Add("Evening");

			ArrayList seen = new ArrayList();
			comboBoxToolWorkspace.SelectedChanged += delegate(object sender, EventArgs e)
			{
				SmartItem item = comboBoxToolWorkspace.SelectedItem;
				seen.Add(item == null ? null : item.Text);
			};
			// Index 1 is taken because the separator tool occupies index 0 on the shown tool bar.
			ToolStripComboBox shown = (ToolStripComboBox)((ToolStrip)toolBar).Items[1];
			shown.SelectedIndex = 1;
			comboBoxToolWorkspace.SelectedItem = null;

			// Picking index 1 raises SelectedChanged with "Evening". Setting SelectedItem to null
			// raises it again with no item, giving exactly two events.
			Assert.AreEqual(new object[] { "Evening", null }, seen.ToArray());
		}
	}
}
