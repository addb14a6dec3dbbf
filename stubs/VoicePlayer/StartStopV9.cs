// Stand-in for the outside voice player program (StartStopV9.exe), which the project cannot ship.
// 004's VoicePlayer finds it under HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\StartStopV9.exe
// ("Path" = its folder) and starts it with the voice file to play. This stand-in plays nothing: it
// logs the file it is asked to play to StartStopV9.log beside itself and on the console.
//   StartStopV9.exe /register   registers its own folder where VoicePlayer looks for it.
using System;
using System.IO;
using Microsoft.Win32;

namespace VoicePlayerStandIn
{
	public class StartStopV9
	{
		public static int Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			if (args.Length == 1 && args[0] == "/register")
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\StartStopV9.exe"))
				{
					key.SetValue("Path", folder);
				}
				Console.WriteLine("StartStopV9 registered in " + folder);
				return 0;
			}
			if (args.Length != 1 || !File.Exists(args[0]))
			{
				Console.Error.WriteLine("usage: StartStopV9 <voice file> | /register");
				return 1;
			}
			string line = DateTime.Now.ToString("s") + " Playing " + Path.GetFullPath(args[0]) + " (" + new FileInfo(args[0]).Length + " bytes)";
			File.AppendAllText(Path.Combine(folder, "StartStopV9.log"), line + Environment.NewLine);
			Console.WriteLine(line);
			return 0;
		}
	}
}
