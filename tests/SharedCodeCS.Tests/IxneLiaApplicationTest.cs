using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.Util.Tests
{
	internal class TestClient : IxneLiaApplication
	{
		public ArrayList Calls = new ArrayList();
		public Form Form;

		public override PersistenceManager CreatePersistenceManager() { return new PersistenceManager(); }
		public override string getAppTitle() { return "IxneLiaApplicationTest"; }
		public override string AppVersionImpl { get { return "1.0.0"; } }
		public override Icon getAppIcon() { return null; }
		public override ArrayList GetConflictingApplications() { return new ArrayList(); }
		public override void Initialize() { Calls.Add("Initialize"); }
		public override void Destroy() { Calls.Add("Destroy"); }

		public override Form getMainForm()
		{
			Calls.Add("getMainForm");
			return Form;
		}
	}

	[TestFixture]
	public class IxneLiaApplicationTest
	{
		/// <summary>
		/// The main form runs in the message loop between getMainForm and Destroy.
		/// </summary>
		[Test]
		public void StartRunsMainFormBetweenInitializeAndDestroy()
		{
			TestClient client = new TestClient();
			client.Form = new Form();
			client.Form.Shown += delegate { client.Calls.Add("Shown"); client.Form.Close(); };

			IxneLiaApplication.InitializeApplication(client);

			Assert.AreEqual(new string[] { "Initialize", "getMainForm", "Shown", "Destroy" }, client.Calls.ToArray());
			Assert.AreSame(client.Form, IxneLiaApplication.MainForm);
			Assert.AreEqual("IxneLiaApplicationTest", IxneLiaApplication.AppPathName);
			Assert.IsNotNull(IxneLiaApplication.PersistenceManager.Directory);
		}

		/// <summary>
		/// A main form closed while the program pumps its messages itself (Application.DoEvents,
		/// as TouchType3 does when its local reports are in) still ends the start.
		/// </summary>
		[Test, Timeout(30000)]
		public void MainFormClosedInsideDoEventsEndsTheStart()
		{
			TestClient client = new TestClient();
			client.Form = new Form();
			client.Form.Shown += delegate
			{
				client.Form.BeginInvoke((MethodInvoker)delegate { client.Form.Close(); });
				Application.DoEvents();
			};

			IxneLiaApplication.InitializeApplication(client);

			Assert.AreEqual(new string[] { "Initialize", "getMainForm", "Destroy" }, client.Calls.ToArray());
			Assert.IsTrue(client.Form.IsDisposed);
		}

		/// <summary>
		/// No main form (a failed login) ends the start without a message loop.
		/// </summary>
		[Test]
		public void StartWithoutMainFormExits()
		{
			TestClient client = new TestClient();

			IxneLiaApplication.InitializeApplication(client);

			Assert.AreEqual(new string[] { "Initialize", "getMainForm", "Destroy" }, client.Calls.ToArray());
			Assert.IsNull(IxneLiaApplication.MainForm);
		}

		/// <summary>
		/// A running conflicting application is told once, not at every check; one that does not
		/// run is not told.
		/// </summary>
		[Test]
		public void ConflictToldOncePerRunningApplication()
		{
			ArrayList names = new ArrayList();
			names.Add(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
			names.Add("NoSuchProgramRunning");
			ArrayList told = new ArrayList();
			ConflictingApplicationChecker checker = new ConflictingApplicationChecker(names);
			checker.ApplicationConflict += delegate(object sender, ApplicationConflictEventArgs e) { told.Add(e.ApplicationName); };

			checker.Check();
			checker.Check();

			Assert.AreEqual(new object[] { names[0] }, told.ToArray());
		}
	}
}
