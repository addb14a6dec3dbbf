using System;
using System.IO;
using NUnit.Framework;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Base of the test fixtures: where the test data and a scratch folder are, and the test users
	/// that the transcription server stand-in (stubs/TranscriptionServer, seed.xml) knows.
	/// </summary>
	public class IxneLiaTest
	{
		/// <summary>
		/// tests/TestData, copied beside the test assembly.
		/// </summary>
		public string TestDataDirectory
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData"); }
		}

		public string TemporaryDirectory
		{
			get { return Path.Combine(Path.GetTempPath(), "IxneLiaTest"); }
		}

		/// <summary>A transcriptionist.</summary>
		public string UserNameIxnelia
		{
			get { return "mt"; }
		}

		public string PasswordIxnelia
		{
			get { return "mt123"; }
		}

		/// <summary>A transcription manager.</summary>
		public string UserNameManager
		{
			get { return "manager"; }
		}

		public string PasswordManager
		{
			get { return "tm123"; }
		}

		[TestFixtureSetUp]
		public virtual void TestFixtureSetUp()
		{
			Directory.CreateDirectory(TemporaryDirectory);
		}
	}
}
