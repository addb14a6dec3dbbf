using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.TouchType3.UI.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xceed.SmartUI.Controls.TreeView;

namespace IxneLia.TouchType3.Workspace.Tests
{
	/// <summary>
	/// Window, Workspace: a workspace named in FormWorkspaceSaveAs and saved as FormMain saves it,
	/// listed by both dialogs, loaded, and deleted through FormWorkspaceManager.
	/// </summary>
	[TestFixture]
	public class WorkspaceDialogsTest : IxneLiaTest
	{
		[Test]
		public void WorkspaceSavedListedLoadedAndDeleted()
		{
			WorkspaceManager workspaceManager = new WorkspaceManager();
			workspaceManager.Directory = Path.Combine(TemporaryDirectory, "Workspaces");
			foreach (string name in workspaceManager.GetList())
				workspaceManager.DeleteWorkspace(name);
			Form main = new Form();
			main.IsMdiContainer = true;
			TabbedMDIManager tabbedManager = new TabbedMDIManager();
			tabbedManager.AttachToMdiContainer(main);
			main.Show();
			FormMDIDocument document = new FormMDIDocument();
			document.MdiParent = main;
			document.CurrentNode = new Node("Selected") { Key = "nodeSelected" };
			document.Show();

			FormWorkspaceSaveAs saveAs = new FormWorkspaceSaveAs();
			saveAs.WorkspaceManager = workspaceManager;
			saveAs.Show();
			saveAs.Controls["comboName"].Text = "Morning";
			((Button)saveAs.Controls["bttnOK"]).PerformClick();
			Assert.AreEqual(DialogResult.OK, saveAs.DialogResult);
			workspaceManager.SaveAs(saveAs.WorkspaceName, tabbedManager);
			saveAs.Close();

			// The saved name is offered next time, and taken again only after a Yes.
			saveAs = new FormWorkspaceSaveAs();
			saveAs.WorkspaceManager = workspaceManager;
			saveAs.Show();
			ComboBox comboName = (ComboBox)saveAs.Controls["comboName"];
			CollectionAssert.AreEqual(new object[] { "Morning" }, comboName.Items);
			comboName.Text = "Morning";
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.No))
			{
				((Button)saveAs.Controls["bttnOK"]).PerformClick();
				Assert.AreEqual(1, answer.Count);
			}
			Assert.AreEqual(DialogResult.None, saveAs.DialogResult);
			saveAs.Close();

			Workspace workspace = workspaceManager.Load("Morning");
			Assert.AreEqual("nodeSelected", ((Tab)((TabGroup)workspace.TabGroups[0]).Tabs[0]).NodeKey);

			FormWorkspaceManager manager = new FormWorkspaceManager();
			manager.WorkspaceManager = workspaceManager;
			manager.Show();
			ListBox list = (ListBox)manager.Controls["listWorkspaces"];
			CollectionAssert.AreEqual(new object[] { "Morning" }, list.Items);
			list.SelectedIndex = 0;
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.Yes))
				((Button)manager.Controls["bttnDelete"]).PerformClick();
			Assert.AreEqual(0, list.Items.Count);
			Assert.IsFalse(workspaceManager.Exists("Morning"));
			manager.Close();
			main.Close();
		}
	}
}
