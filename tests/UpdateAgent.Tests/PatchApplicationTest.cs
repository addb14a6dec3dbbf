/*
 * Copies the SampleApp sample files into a fresh temporary folder and registers that folder and
 * version 1.0.0 under the current user's registry. patchApplication must then leave the readme, a
 * new lib file and the registered version at 1.1.0. TearDown removes the registry key after every
 * test, passing false so a test that already deleted it does not throw.
 */
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCode;
using Microsoft.Win32;
using NUnit.Framework;

namespace IxneLia.UpdateAgent.Tests
{
	/// <summary>
	/// Patches a copy of the sample application SampleApp (1.0.0) from the update server stand-in
	/// (stubs/UpdateServer, started by .ci/run), which offers patches 1.0.1 and 1.1.0.
	/// </summary>
	[TestFixture]
	public class PatchApplicationTest
	{
		private string installDir;
		private Label statusLabel;

		[SetUp]
		public void SetUp()
		{
			installDir = Path.Combine(Path.GetTempPath(), "UpdateAgentTest", "SampleApp");
			if (Directory.Exists(installDir))
				Directory.Delete(installDir, true);
			Directory.CreateDirectory(installDir);
			// The sample files are found by walking four levels up from the test output directory
			// into the stubs folder.
			string sample = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs/UpdateServer/sample/SampleApp");
			foreach (string file in Directory.GetFiles(sample))
				File.Copy(file, Path.Combine(installDir, Path.GetFileName(file)));
			UpdateAgentUtil.registerInstallationDirectory("SampleApp", installDir);
			UpdateAgentUtil.registerVersion("SampleApp", "1.0.0");
			statusLabel = new Label();
		}

		[TearDown]
		public void TearDown()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\IxneLia\SampleApp", false);
		}

		[Test]
		public void PatchApplication_CopiesFilesAndRegistersVersion()
		{
			Util.patchApplication("SampleApp", ref statusLabel);

			Assert.AreEqual("SampleApp 1.1.0", File.ReadAllText(Path.Combine(installDir, "readme.txt")).Trim());
			Assert.IsTrue(File.Exists(Path.Combine(installDir, "lib", "SampleLib.dll")));
			Assert.AreEqual("1.1.0", UpdateAgentUtil.getInstallationVersion("SampleApp"));
		}

		[Test]
		[ExpectedException(typeof(ProjectExceptions.UnknownApp))]
		public void PatchApplication_UnknownApp()
		{
			Util.patchApplication("NoSuchApp", ref statusLabel);
		}

		[Test]
		[ExpectedException(typeof(ProjectExceptions.AppNotInstalled))]
		public void PatchApplication_AppNotInstalled()
		{
			// With the key gone, SampleApp is no longer registered, so patchApplication must throw
			// AppNotInstalled.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\IxneLia\SampleApp");
			Util.patchApplication("SampleApp", ref statusLabel);
		}

		[Test]
		public void IsPatchNeeded_OnlyForANewerVersion()
		{
			string installed = "1.9.2";
			string[] newer = { "1.9.3", "1.10", "2" };
			string[] notNewer = { "1.9.2", "1.9.2.0", "1.9.1", "1.8.9", "0.99" };
			foreach (string v in newer)
			{
				string patch = v;
				Assert.IsTrue(UpdateAgentUtil.isPatchNeeded(ref installed, ref patch), v);
			}
			foreach (string v in notNewer)
			{
				string patch = v;
				Assert.IsFalse(UpdateAgentUtil.isPatchNeeded(ref installed, ref patch), v);
			}
		}
	}
}
