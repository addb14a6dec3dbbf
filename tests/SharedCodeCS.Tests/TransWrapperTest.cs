using System;
using System.IO;
using System.Net;
using IxneLia.SharedCode2;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.WebService.Tests
{
	/// <summary>
	/// Test base for the tests that talk to the transcription server stand-in
	/// (stubs/TranscriptionServer, started by .ci/run): the cluster's nodes and service name from
	/// [Cluster] TransClusterURL, and setNodeStatus; the test users come from IxneLiaTest.
	/// </summary>
	public class TransWrapperTest : IxneLiaTest
	{
		protected string[] nodes;
		protected string transServiceName;

		public TransWrapperTest()
		{
			// Other fixtures point Config at their own files; the wrappers read the shipped one.
			Config.setFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
			string[] urls = Config.getSetting("Cluster", "TransClusterURL", "").Split(',');
			nodes = new string[urls.Length];
			for (int i = 0; i < urls.Length; i++)
			{
				int slash = urls[i].Trim().LastIndexOf('/') + 1;
				nodes[i] = urls[i].Trim().Substring(0, slash);
				transServiceName = urls[i].Trim().Substring(slash);
			}
		}

		public virtual void SetUp()
		{
		}

		[TearDown]
		public void TearDown()
		{
			foreach (string node in nodes)
				setNodeStatus("online", transServiceName, node);
			TransWrapper.PreferredUrl = null;
		}

		/// <summary>
		/// Asks the stand-in to take a node online or offline ("disabled": it then answers every
		/// call of its service with the server-disabled fault).
		/// </summary>
		protected void setNodeStatus(string status, string service, string node)
		{
			new WebClient().DownloadString(node + "control/" + status);
		}
	}
}
