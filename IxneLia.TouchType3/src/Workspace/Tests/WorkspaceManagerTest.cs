/*
 * NUnit tests for WorkspaceManager. They cover argument checks on Load, Apply, SaveAs and
 * BuildWorkspace, a save-and-reload round trip, and the Exists, GetList and DeleteWorkspace calls.
 * SetUp gives every test a new manager whose Directory is under TemporaryDirectory and empties
 * that folder, so each test starts with no workspace files. Sample workspaces are copied from
 * TestDataDirectory by CopyTestWorkspace, which adds the .xml extension that the name-based
 * manager calls leave off.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode;
using IxneLia.SharedCodeCS.Util;
using IxneLiaTest = IxneLia.SharedCode2.IxneLiaTest;
using FileUtil = IxneLia.SharedCode2.FileUtil;
using IxneLia.TouchType3.UI.Forms;

#endregion Using Directives

namespace IxneLia.TouchType3.Workspace.Tests
{
	[TestFixture]
	public class WorkspaceManagerTest : IxneLiaTest
	{
		/// <summary>
		/// Each ExpectedException test passes a null or empty argument and passes only if
		/// NotEnoughInformationException is thrown.
		/// </summary>
		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void Load_NullWS()
		{
			wm.Load(null);
		}
		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void Load_EmptyWS()
		{
			wm.Load("");
		}

		//Not testing Load against null workspace file or bogus workspace file.

		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void Apply_NullWS()
		{
            wm.Apply(null, new Syncfusion.Windows.Forms.Tools.TabbedMDIManager(), null);
		}
		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void Apply_NullTabbedMDIManager()
		{
			wm.Apply(new Workspace(), null, null);
		}
		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void Apply_NullFormMain()
		{
            // Workspace and TabbedMDIManager are both non-null here, so the expected exception can
            // come only from the null third argument.
            wm.Apply(new Workspace(), new Syncfusion.Windows.Forms.Tools.TabbedMDIManager(), null);
		}
		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void SaveAs_NullWS()
		{
            wm.SaveAs(null, new Syncfusion.Windows.Forms.Tools.TabbedMDIManager());
		}
		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void SaveAs_EmptyWS()
		{
            wm.SaveAs("", new Syncfusion.Windows.Forms.Tools.TabbedMDIManager());
		}

		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void SaveAs_NullTabbedMDIManager()
		{
			// Valid file name with a null manager, so only the manager check can throw.
			wm.SaveAs("test1.xml",null);
		}

		[Test]
		public void SaveAndLoad() 
		{
			Workspace ws = null;
			//Attempt to load against a workspace that doesn't exist in the workspace directory.
			ws = wm.Load("WorkspaceFileDoesntExist");
			// A name with no file behind it loads as a workspace with zero tab groups rather than
			// throwing.
			Assert.AreEqual(0, ws.TabGroups.Count);
			//Save
			wm.Save(Path.Combine(wm.Directory, "WorkspaceFileDoesntExist"), ws);
			//Reload
			ws = wm.Load("WorkspaceFileDoesntExist");
			// Save is given a full path under wm.Directory while Load takes a bare name. The
			// reload must still give the same count.
			Assert.AreEqual(0, ws.TabGroups.Count);

			//Attempt to load against an empty workspace that exists in the workspace directory.
			CopyTestWorkspace("EmptyWorkspace");
			ws = wm.Load("EmptyWorkspace");
			Assert.AreEqual(0, ws.TabGroups.Count);
			//Save
			wm.Save(Path.Combine(wm.Directory, "EmptyWorkspace"), ws);
			//Reload
			ws = wm.Load("EmptyWorkspace");
			Assert.AreEqual(0, ws.TabGroups.Count);

			//Attempt to load against complex, complete workspaces that exist in the workspace directory.
			CopyTestWorkspace("OneTabGroupWorkspace");
			ws = wm.Load("OneTabGroupWorkspace");
			Assert.AreEqual(1, ws.TabGroups.Count);
			// The sample has one group of four tabs, and the same counts must come back after the
			// save and reload below.
			Assert.AreEqual(4, ((TabGroup)ws.TabGroups[0]).Tabs.Count);
			//Save
			wm.Save(Path.Combine(wm.Directory, "OneTabGroupWorkspace"), ws);
			//Reload
			ws = wm.Load("OneTabGroupWorkspace");
			Assert.AreEqual(1, ws.TabGroups.Count);
			Assert.AreEqual(4, ((TabGroup)ws.TabGroups[0]).Tabs.Count);

			//Attempt to load against complex, complete workspaces that exist in the workspace directory.
			CopyTestWorkspace("MultiTabGroupWorkspace");
			ws = wm.Load("MultiTabGroupWorkspace");
			// Two groups of two tabs each, checked per group before and after the round trip.
			Assert.AreEqual(2, ws.TabGroups.Count);
			Assert.AreEqual(2, ((TabGroup)ws.TabGroups[0]).Tabs.Count);
			Assert.AreEqual(2, ((TabGroup)ws.TabGroups[1]).Tabs.Count);
			//Save
			wm.Save(Path.Combine(wm.Directory, "MultiTabGroupWorkspace"), ws);
			//Reload
			ws = wm.Load("MultiTabGroupWorkspace");
			Assert.AreEqual(2, ws.TabGroups.Count);
			Assert.AreEqual(2, ((TabGroup)ws.TabGroups[0]).Tabs.Count);
			Assert.AreEqual(2, ((TabGroup)ws.TabGroups[1]).Tabs.Count);
		}

		[Test]
		[ExpectedException(typeof(NotEnoughInformationException))]
		public void BuildWorkspace_NullTabbedMDIManager()
		{
			wm.BuildWorkspace(null);
		}

		[Test]
		public void Exists()
		{
			// A zero-length Test.xml is enough, and Exists is asked for the name without its
			// extension.
			FileUtil.MakeTestFile(Path.Combine(wm.Directory, "Test.xml"), 0);
			Assert.IsFalse(wm.Exists("DoesNotExist"));
			Assert.IsTrue(wm.Exists("Test"));
		}
		[Test]
		public void GetList()
		{
			string[] list;
			//Empty workspace directory.
			list = wm.GetList();
			// Zero relies on SetUp having emptied the directory.
			Assert.AreEqual(0, list.Length);
			//Add a test workspace file
			FileUtil.MakeTestFile(Path.Combine(wm.Directory, "Test.xml"), 0);
			list = wm.GetList();
			Assert.AreEqual(1, list.Length);
			// GetList returns file names with the .xml extension removed.
			Assert.AreEqual("Test", list[0]);
		}
		[Test]
		public void DeleteWorkspace()
		{
			CopyTestWorkspace("EmptyWorkspace");
			Assert.IsTrue(wm.Exists("EmptyWorkspace"));
			// Deleting by bare name must remove the copied EmptyWorkspace.xml, so Exists turns
			// false.
			wm.DeleteWorkspace("EmptyWorkspace");
			Assert.IsFalse(wm.Exists("EmptyWorkspace"));
		}

		//--------------- helpers ----------------

		private void CopyTestWorkspace(string workspaceName)
		{
			// Source folder under TestDataDirectory; SetUp uses the same relative path under
			// TemporaryDirectory.
			string src = Path.Combine(TestDataDirectory, @"TouchType3/Workspace");

			string fname = workspaceName + ".xml";
			File.Copy(Path.Combine(src, fname), Path.Combine(wm.Directory, fname));
			// File.Copy keeps the source file's attributes, so a read-only sample would stay
			// read-only. Setting Normal lets later saves and deletes change the copy.
			File.SetAttributes(Path.Combine(wm.Directory, fname), FileAttributes.Normal);
		}

		[SetUp]
		public void SetUp()
		{
			wm = new WorkspaceManager();
			wm.Directory = Path.Combine(TemporaryDirectory, @"TouchType3/Workspace");
			// Emptying the folder before every test keeps files from earlier tests out of GetList
			// and Exists.
			FileUtil.EmptyDirectory(wm.Directory);
		}

		[TearDown]
		public void TearDown()
		{
		}

		/// <summary>
		/// Replaced by SetUp before each test.
		/// </summary>
		WorkspaceManager wm = null;
	}
}
