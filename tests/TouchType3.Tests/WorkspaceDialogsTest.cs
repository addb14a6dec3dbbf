/*
 * Runs the whole program through IxneLiaApplication with a client subclass whose main form starts
 * a polling timer once shown. The timer closes modal start-up windows until the welcome screen has
 * passed and the pool tree shows its count, then runs the workspace scenario and closes the main
 * form. Each dialog is opened by a menu click after an Answer handler is scheduled, since a modal
 * dialog can only be reached from a timer tick while it is up. Results and any exception go into
 * Client fields, which the test asserts after InitializeApplication returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using IxneLia.TouchType3.UI.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ToolBar;

namespace IxneLia.TouchType3.Workspace.Tests
{
	/// <summary>
	/// Window, Workspace in the running program: the open Selected tab saved under a name typed in
	/// FormWorkspaceSaveAs, offered again there and in the tool bar's Load Workspace list, loaded
	/// from that list, and deleted through FormWorkspaceManager.
	/// </summary>
	[TestFixture]
	public class WorkspaceDialogsTest : IxneLiaTest
	{
		private class Client : TouchType3Client
		{
			public string Directory;
			public Exception Failure;
			public string[] Saved, OfferedOnSaveAs, OfferedOnToolBar, OpenAfterLoad, Listed;
			public int Questions;
			public DialogResult SecondSaveAsResult;
			/// <summary>
			/// Starts true so the final assert fails if the scenario never reaches the delete step.
			/// </summary>
			public bool ExistsAfterDelete = true;

			public override void Initialize()
			{
				base.Initialize();
				// Set after base.Initialize, so whatever that set is replaced by the test's own
				// directory.
				WorkspaceManager.Directory = Directory;
			}

			public override Form getMainForm()
			{
				Managers.Authenticate("mt", "mt123");
				FormMain main = new FormMain();
				Timer poll = new Timer();
				poll.Interval = 200;
				// Sixty seconds bound the wait: once they pass, Run starts even if the welcome
				// screen or pool count never appeared.
				DateTime end = DateTime.Now.AddSeconds(60);
				bool started = false;
				poll.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form != main && form.Modal)
						{
							// The welcome screen ends the program's start, which loads the last workspace.
							started |= form is IxneLia.SharedCodeUI.Util.FormWelcomeScreen;
							form.Close();
							// Closes one dialog per tick and returns, so the next tick looks again
							// once the code that opened it has gone on.
							return;
						}
					}
					if (!(started && ((Node)Field(main, "nodePoolRoot")).Text.StartsWith("Pool (")) && DateTime.Now < end)
						return;
					poll.Stop();
					try
					{
						Run(main);
					}
					catch (Exception e)
					{
						Failure = e;
					}
					main.Close();
				};
				main.Shown += delegate { poll.Start(); };
				return main;
			}

			private void Run(FormMain main)
			{
				main.ActivateSelectedNode();
				// Scheduled before the menu click, because the click opens the dialog modally and
				// only returns once it closes.
				Answer<FormWorkspaceSaveAs>(delegate(FormWorkspaceSaveAs saveAs)
				{
					saveAs.Controls["comboName"].Text = "Morning";
					Click(saveAs, "bttnOK");
				});
				((SmartItem)Field(main, "menuItemWorkspaceSave")).DoClick();
				Saved = Keys(WorkspaceManager.Load("Morning"));

				// The saved name is offered next time, and taken again only after a Yes.
				Answer<FormWorkspaceSaveAs>(delegate(FormWorkspaceSaveAs saveAs)
				{
					ComboBox comboName = (ComboBox)saveAs.Controls["comboName"];
					OfferedOnSaveAs = comboName.Items.Cast<string>().ToArray();
					comboName.Text = "Morning";
					// The overwrite question is answered No, after which the dialog stays open
					// with DialogResult None.
					using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.No))
					{
						Click(saveAs, "bttnOK");
						Questions = answer.Count;
					}
					SecondSaveAsResult = saveAs.DialogResult;
					Click(saveAs, "bttnCancel");
				});
				((SmartItem)Field(main, "menuItemWorkspaceSave")).DoClick();

				// Loaded from the tool bar's list, the workspace reopens the tab closed meanwhile.
				foreach (Form document in main.MdiChildren)
					document.Close();
				ComboBoxTool combo = (ComboBoxTool)Field(main, "comboBoxToolWorkspace");
				main.PopulateWorkspacesDropdown();
				OfferedOnToolBar = combo.Items.Cast<SmartItem>().Select(i => i.Text).ToArray();
				combo.SelectedItem = combo.Items[0];
				OpenAfterLoad = main.MdiChildren.Cast<FormMDIDocument>().Select(d => d.CurrentNode.Key).ToArray();

				Answer<FormWorkspaceManager>(delegate(FormWorkspaceManager manager)
				{
					ListBox list = (ListBox)manager.Controls["listWorkspaces"];
					Listed = list.Items.Cast<string>().ToArray();
					list.SelectedIndex = 0;
					// Yes confirms the delete question, so the workspace is gone before the dialog
					// closes.
					using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.Yes))
						Click(manager, "bttnDelete");
					Click(manager, "bttnClose");
				});
				((SmartItem)Field(main, "menuItemWorkspaceManager")).DoClick();
				ExistsAfterDelete = WorkspaceManager.Exists("Morning");
			}

			/// <summary>Runs answer on the dialog of type T once it is open, as the user would.</summary>
			private void Answer<T>(Action<T> answer) where T : Form
			{
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// Only visible dialogs count, so a form of type T that is not yet shown is
					// passed over on this tick.
					T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
					if (dialog == null)
						return;
					// The timer is disposed before answer runs, so answer runs once even if it
					// opens nested dialogs that pump messages.
					timer.Dispose();
					try
					{
						answer(dialog);
					}
					catch (Exception e)
					{
						// Closing the dialog on failure lets the blocked menu click return instead
						// of leaving the program waiting on it.
						Failure = e;
						dialog.Close();
					}
				};
				timer.Start();
			}
		}

		private static object Field(object target, string name)
		{
			// Reads a private instance field by name; a wrong name makes GetField return null and
			// this line throw.
			return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		private static void Click(Form form, string button)
		{
			((Button)form.Controls[button]).PerformClick();
		}

		private static string[] Keys(Workspace workspace)
		{
			// Flattens every tab of every tab group, in group order, into the node keys the saved
			// workspace holds.
			return workspace.TabGroups.Cast<TabGroup>().SelectMany(g => g.Tabs.Cast<Tab>()).Select(t => t.NodeKey).ToArray();
		}

		[Test]
		public void WorkspaceSavedListedLoadedAndDeleted()
		{
			Client client = new Client();
			client.Directory = Path.Combine(TemporaryDirectory, "Workspaces");
			// An empty workspace directory means only the workspace saved in this run is offered
			// and listed.
			if (System.IO.Directory.Exists(client.Directory))
				System.IO.Directory.Delete(client.Directory, true);
			IxneLiaApplication.InitializeApplication(client);

			// The failure's text goes into the message, so an exception thrown inside the program
			// shows in the test output.
			Assert.IsNull(client.Failure, "" + client.Failure);
			Assert.AreEqual(new string[] { "selected.root" }, client.Saved);
			Assert.AreEqual(new string[] { "Morning" }, client.OfferedOnSaveAs);
			Assert.AreEqual(1, client.Questions);
			Assert.AreEqual(DialogResult.None, client.SecondSaveAsResult);
			Assert.AreEqual(new string[] { "Morning" }, client.OfferedOnToolBar);
			Assert.AreEqual(new string[] { "selected.root" }, client.OpenAfterLoad);
			Assert.AreEqual(new string[] { "Morning" }, client.Listed);
			Assert.IsFalse(client.ExistsAfterDelete);
		}
	}
}
