using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCode;

namespace IxneLia.UpdateAgent
{
	/// <summary>
	/// The update agent's side of the update server: the server's address from the settings file
	/// IxneLia.ini ([Cluster] JezebelClusterURL), and the agent's own installation.
	/// </summary>
	public class UpdateClient
	{
		private static string jezebelClusterURL;

		public static string JezebelClusterURL
		{
			get
			{
				if (jezebelClusterURL == null)
					jezebelClusterURL = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini")).getIniParameter("Cluster", "JezebelClusterURL");
				return jezebelClusterURL;
			}
		}

		/// <summary>
		/// Registers the update agent's own folder and version, where the programs find
		/// UpdateAgent.exe to start it and where the agent's own patches go.
		/// </summary>
		public static void registerApp()
		{
			UpdateAgentUtil.registerInstallationDirectory(Application.ProductName, Application.StartupPath);
			UpdateAgentUtil.registerVersion(Application.ProductName, FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion);
		}
	}
}
