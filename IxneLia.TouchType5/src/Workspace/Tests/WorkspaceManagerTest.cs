using System;
using System.IO;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using NUnit.Framework;
using Syncfusion.Windows.Forms.Tools;

namespace IxneLia.TouchType5.Workspace.Tests
{
	/// <summary>
	/// SetUp gives every test a new manager and an emptied directory, so the tests do not depend on
	/// the order they run in.
	/// </summary>
	[TestFixture]
	public class WorkspaceManagerTest : IxneLiaTest
    {
		private WorkspaceManager wm = null;

		/// <summary>
		/// Null or empty names throw, while a name with no file returns a default workspace (see
		/// SaveAndLoad).
		/// </summary>
		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void Load_NullWS()
		{
			wm.Load( null );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void Load_EmptyWS()
		{
			wm.Load( "" );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void Apply_NullWS()
		{
			// Apply needs a workspace, a TabbedMDIManager and the main form. Any null among them
			// raises NotEnoughInformationException.
			wm.Apply( null, new TabbedMDIManager(), null );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void Apply_NullTabbedMDIManager()
		{
			wm.Apply( new Workspace(), null, null );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void Apply_NullFormMain()
		{
			wm.Apply( new Workspace(), new TabbedMDIManager(), null );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void SaveAs_NullWS()
		{
			wm.SaveAs( null, new TabbedMDIManager() );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void SaveAs_EmptyWS()
		{
			wm.SaveAs( "", new TabbedMDIManager() );
		}

		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void SaveAs_NullTabbedMDIManager()
		{
			// A valid name is given, so only the missing manager can cause the throw.
			wm.SaveAs( "test1.xml", null );
		}

		[Test]
		public void SaveAndLoad()
		{
			Workspace ws = null;

			// Loading a file that doesn't exist should result in a default
			//	Workspace object being returned.
			ws = wm.Load( "WorkspaceFileDoesntExist" );
			// A missing file gives an empty workspace, not an exception.
			Assert.AreEqual( 0, ws.TabGroups.Count );
			
			// Save the default Workspace
			wm.Save( Path.Combine( wm.Directory, "WorkspaceFileDoesntExist" ), ws );

			// Load it again to make sure it's a default object
			ws = wm.Load( "WorkspaceFileDoesntExist" );
			// Save takes a full path, while Load takes a bare name resolved against Directory.
			// Reloading checks that both reach the same file.
			Assert.AreEqual( 0, ws.TabGroups.Count );
			
			// Load an empty workspace
			CopyTestWorkspace( "EmptyWorkspace" );
			
			ws = wm.Load( "EmptyWorkspace" );
			Assert.AreEqual( 0, ws.TabGroups.Count );
			
			// Save it to see that it doesn't break
			wm.Save( Path.Combine( wm.Directory, "EmptyWorkspace" ), ws );
			
			// and load it again to make sure nothing was messed up
			ws = wm.Load( "EmptyWorkspace" );
			Assert.AreEqual( 0, ws.TabGroups.Count );

			// Now load a workspace with one TabGroup
			CopyTestWorkspace( "OneTabGroupWorkspace" );
			
			ws = wm.Load( "OneTabGroupWorkspace" );
			Assert.AreEqual( 1, ws.TabGroups.Count );
			// These counts match the fixture files: one group of four tabs here, and two groups of
			// two in the multi-group fixture. Editing a fixture means updating these asserts.
			Assert.AreEqual( 4, ((TabGroup)ws.TabGroups[ 0 ]).Tabs.Count );
			
			// Save it to see that it doesn't break
			wm.Save( Path.Combine( wm.Directory, "OneTabGroupWorkspace" ), ws );
			
			// and load it again to make sure nothing was messed up
			ws = wm.Load( "OneTabGroupWorkspace" );
			Assert.AreEqual( 1, ws.TabGroups.Count );
			Assert.AreEqual( 4, ((TabGroup)ws.TabGroups[ 0 ]).Tabs.Count );

			CopyTestWorkspace( "MultiTabGroupWorkspace" );
			
			ws = wm.Load( "MultiTabGroupWorkspace" );
			Assert.AreEqual( 2, ws.TabGroups.Count );
			Assert.AreEqual( 2, ((TabGroup)ws.TabGroups[ 0 ]).Tabs.Count );
			Assert.AreEqual( 2, ((TabGroup)ws.TabGroups[ 1 ]).Tabs.Count );
			
			// Save it to see that it doesn't break
			wm.Save( Path.Combine( wm.Directory, "MultiTabGroupWorkspace" ), ws );
			
			// and load it again to make sure nothing was messed up
			ws = wm.Load( "MultiTabGroupWorkspace" );
			Assert.AreEqual( 2, ws.TabGroups.Count );
			Assert.AreEqual( 2, ((TabGroup)ws.TabGroups[ 0 ]).Tabs.Count );
			Assert.AreEqual( 2, ((TabGroup)ws.TabGroups[ 1 ]).Tabs.Count );
		}
        
		[Test]
		[ExpectedException(typeof( NotEnoughInformationException ))]
		public void BuildWorkspace_NullTabbedMDIManager()
		{
			wm.BuildWorkspace( null );
		}

		[Test]
		public void Exists()
		{
			// A zero-byte file is enough, which shows Exists only checks that "Test.xml" is
			// present, not its content.
			FileUtil.MakeTestFile( Path.Combine( wm.Directory, "Test.xml" ), 0 );
			Assert.IsFalse( wm.Exists( "DoesNotExist" ) );
			Assert.IsTrue( wm.Exists( "Test" ) );
		}
		
		[Test]
		public void GetList()
		{
			string[] list = wm.GetList();
			Assert.AreEqual( 0, list.Length );
			
			FileUtil.MakeTestFile( Path.Combine( wm.Directory, "Test.xml" ), 0 );
			list = wm.GetList();
			Assert.AreEqual( 1, list.Length );
			// Names come back without the ".xml" extension.
			Assert.AreEqual( "Test", list[ 0 ] );
		}
		
		[Test]
		public void DeleteWorkspace()
		{
			CopyTestWorkspace( "EmptyWorkspace" );
			Assert.IsTrue( wm.Exists( "EmptyWorkspace" ) );
			wm.DeleteWorkspace( "EmptyWorkspace" );
			Assert.IsFalse( wm.Exists( "EmptyWorkspace" ) );
		}

		private void CopyTestWorkspace( string workspaceName )
		{
			string workspaceDir = Path.Combine( TestDataDirectory, @"TouchType5/Workspace" );
			string fileName = workspaceName + ".xml";
			
			// File.Copy without overwrite throws if the target exists, which relies on SetUp
			// having emptied the directory.
			File.Copy( 
				Path.Combine( workspaceDir, fileName ),
				Path.Combine( wm.Directory, fileName ) );
			// A copy keeps the source's attributes. Resetting them to Normal clears any read-only
			// flag, so Save can overwrite the copy.
			File.SetAttributes( Path.Combine( wm.Directory, fileName ), FileAttributes.Normal );
		}
		
		[SetUp]
		public void SetUp()
		{
			wm = new WorkspaceManager();
			wm.Directory = Path.Combine( TemporaryDirectory, @"TouchType5/Workspace" );
			// Clears files left by earlier tests, so GetList starts at zero and the copies do not
			// collide.
			FileUtil.EmptyDirectory( wm.Directory );
		}
		
		/// <summary>
		/// Nothing is removed here. Files from the last test stay on disk until the next SetUp.
		/// </summary>
		[TearDown]
		public void TearDown()
		{
		}
	}
}
