using System;
using System.Collections;
using System.IO;
using System.Net;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace IxneLia.SharedCode
{
	/// <summary>
	/// What the update agent needs: the installations in the registry (HKEY_CURRENT_USER\Software\IxneLia\
	/// &lt;application&gt;, values Version and InstallationDirectory), and the files of the update server:
	/// applications.txt, the patch list &lt;application&gt;.txt and the patches &lt;application&gt;-&lt;version&gt;.zip.
	/// </summary>
	public class UpdateAgentUtil
	{
		private const string InstallationsKey = @"Software\IxneLia";

		/// <summary>The installed version of appTitle, or "" when it is not installed.</summary>
		public static string getInstallationVersion(string appTitle)
		{
			return getInstallationValue(appTitle, "Version") ?? "";
		}

		/// <summary>The installation folder of appTitle, or null when it is not installed.</summary>
		public static string getInstallationDirectory(string appTitle)
		{
			return getInstallationValue(appTitle, "InstallationDirectory");
		}

		public static void registerVersion(string appTitle, string version)
		{
			setInstallationValue(appTitle, "Version", version);
		}

		public static void registerInstallationDirectory(string appTitle, string directory)
		{
			setInstallationValue(appTitle, "InstallationDirectory", directory);
		}

		private static string getInstallationValue(string appTitle, string name)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(InstallationsKey + @"\" + appTitle))
			{
				return key == null ? null : (string)key.GetValue(name);
			}
		}

		private static void setInstallationValue(string appTitle, string name, string value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(InstallationsKey + @"\" + appTitle))
			{
				key.SetValue(name, value);
			}
		}

		/// <summary>Downloads the file fileName from the update server at url.</summary>
		public static byte[] getFile(string fileName, string url)
		{
			using (WebClient client = new WebClient())
			{
				return client.DownloadData(url + fileName);
			}
		}

		/// <summary>The patch versions that the update server offers for appTitle, oldest first.</summary>
		public static Collection getPatchList(ref string appTitle, string url)
		{
			return getCollection(new MemoryStream(getFile(appTitle + ".txt", url)));
		}

		/// <summary>The non-empty lines of a text stream.</summary>
		public static ArrayList getArrayList(Stream input)
		{
			ArrayList lines = new ArrayList();
			using (StreamReader reader = new StreamReader(input))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Trim().Length > 0)
						lines.Add(line.Trim());
				}
			}
			return lines;
		}

		public static Collection getCollection(Stream input)
		{
			Collection lines = new Collection();
			foreach (string line in getArrayList(input))
				lines.Add(line);
			return lines;
		}

		/// <summary>
		/// True when patchVersion is newer than appVersion. Versions compare part by part as
		/// numbers (1.10 is newer than 1.9); a missing part counts as 0, so 1.2 equals 1.2.0.
		/// </summary>
		public static bool isPatchNeeded(ref string appVersion, ref string patchVersion)
		{
			string[] appParts = appVersion.Split('.');
			string[] patchParts = patchVersion.Split('.');
			for (int i = 0; i < Math.Max(appParts.Length, patchParts.Length); i++)
			{
				double appPart = i < appParts.Length ? Conversion.Val(appParts[i]) : 0;
				double patchPart = i < patchParts.Length ? Conversion.Val(patchParts[i]) : 0;
				if (patchPart != appPart)
					return patchPart > appPart;
			}
			return false;
		}
	}
}
