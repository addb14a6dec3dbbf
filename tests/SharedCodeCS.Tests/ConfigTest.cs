/*
 * Tests the INI settings store against a temporary file. Each test points Config at that file, and
 * the teardown points it back at the shipped file.
 */
using System;
using System.IO;
using NUnit.Framework;
using IxneLia.SharedCode2;

namespace IxneLia.SharedCodeCS.Util.Tests
{
	[TestFixture]
	public class ConfigTest : IxneLiaTest
	{
		[TearDown]
		public void TearDown()
		{
			// Config's file name is shared by every fixture, so restoring it here keeps later
			// tests on the shipped settings.
			Config.setFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
		}

		/// <summary>
		/// Values written through SetSetting come back through the typed getters, and the lines
		/// already in the file stay.
		/// </summary>
		[Test]
		public void WriteAndReadBack()
		{
			string file = Path.Combine(TemporaryDirectory, "ConfigTest.ini");
			File.WriteAllLines(file, new string[] { "; settings", "[Login]", "LastUserName=old", "", "[Logging]", "VoiceManagerEnabled=no" });
			Config.setFilename(file);

			// The section and key differ in case from the file's, so the write should replace the
			// existing line. The file then reads: comment, [Login], LastUserName=mt, Remember=No,
			// blank line, [Logging], and its keys.
			Config.SetSetting("login", "LASTUSERNAME", "mt");
			Config.SetSetting("Login", "Remember", Config.BooleanToYesNoOption(false).ToString());
			Config.SetSetting("Logging", "VoiceManagerMaxSizeKB", "250");

			Assert.AreEqual("mt", Config.getSetting("Login", "LastUserName", ""));
			Assert.IsFalse(Config.YesNoOptionToBoolean((Config.YesNoOption)Config.getEnumSetting("Login", "Remember", typeof(Config.YesNoOption), Config.YesNoOption.Yes)));
			Assert.AreEqual(250, Config.getIntegerSetting("Logging", "VoiceManagerMaxSizeKB", 10000));
			Assert.IsFalse(Config.getBooleanSetting("Logging", "VoiceManagerEnabled", true));
			Assert.IsNull(Config.getSetting("Cluster", "TransClusterURL"));
			// LastUserName now holds text that is not a number, so the integer getter falls back
			// to its default of 10000.
			Assert.AreEqual(10000, Config.getIntegerSetting("Login", "LastUserName", 10000));

			string[] lines = File.ReadAllLines(file);
			Assert.AreEqual("; settings", lines[0]);
			Assert.AreEqual("Remember=No", lines[3]);
			Assert.AreEqual("[Logging]", lines[5]);
		}
	}
}
