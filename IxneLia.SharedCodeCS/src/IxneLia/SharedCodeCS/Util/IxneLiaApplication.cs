using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.UpdateAgentLib;
using IxneLia.WordController2;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Base of the client programs. Main sets the static flags and hands a client to
	/// InitializeApplication, which sets the application up, runs the main form the client gives,
	/// tears the client down and, when the main form asks for it, starts the UpdateAgent.
	/// </summary>
	public abstract class IxneLiaApplication
	{
		private static bool installTelsarixMacros = false;
		private static bool initializeTransWrapper = true;
		private static string appPathName = "";
		private static PersistenceManager persistenceManager = null;
		private static IxneLia.WordController2.WordController2 wordController = null;
		private static UpdateAgent updateAgent = null;
		private static ConflictingApplicationChecker conflictingApplicationChecker = null;
		private static Form mainForm = null;

		#region Members the clients override
		public abstract PersistenceManager CreatePersistenceManager();
		public abstract string getAppTitle();
		public abstract string AppVersionImpl { get; }
		public abstract Icon getAppIcon();
		/// <summary>
		/// The main form after a successful login; null ends the program.
		/// </summary>
		public abstract Form getMainForm();
		public abstract ArrayList GetConflictingApplications();

		/// <summary>
		/// The name of the program's folders under the data folders (AppPathName).
		/// </summary>
		public virtual string getAppName()
		{
			return getAppTitle();
		}

		public virtual void Initialize()
		{
		}

		public virtual void Destroy()
		{
		}
		#endregion

		#region Static properties
		/// <summary>
		/// Set by Main: the client wants its Word macros installed.
		/// </summary>
		public static bool InstallTelsarixMacros
		{
			get { return installTelsarixMacros; }
			set { installTelsarixMacros = value; }
		}

		/// <summary>
		/// Set by Main: false when the managers make their own TransWrapper.
		/// </summary>
		public static bool InitializeTransWrapper
		{
			get { return initializeTransWrapper; }
			set { initializeTransWrapper = value; }
		}

		public static string AppPathName
		{
			get { return appPathName; }
		}

		public static PersistenceManager PersistenceManager
		{
			get { return persistenceManager; }
		}

		/// <summary>
		/// Null when no Word that the settings allow is installed.
		/// </summary>
		public static IxneLia.WordController2.WordController2 WordController
		{
			get { return wordController; }
		}

		public static UpdateAgent UpdateAgent
		{
			get { return updateAgent; }
		}

		public static ConflictingApplicationChecker ConflictingApplicationChecker
		{
			get { return conflictingApplicationChecker; }
		}

		public static Form MainForm
		{
			get { return mainForm; }
		}

		/// <summary>
		/// The update server, from the settings file ([Cluster] JezebelClusterURL).
		/// </summary>
		public static string JezebelClusterURL
		{
			get { return Config.getSetting("Cluster", "JezebelClusterURL", ""); }
		}
		#endregion

		/// <summary>
		/// Creates %ProgramData%\IxneLia, the parent of the programs' shared folders.
		/// </summary>
		public static void createIxneLiaDirInComAppData()
		{
			Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IxneLia"));
		}

		public static void InitializeApplication(IxneLiaApplication application)
		{
			// AppPathName comes first: the managers' constructors build their folders from it.
			appPathName = application.getAppName();
			Config.setFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
			Log.logEvent("Starting " + application.getAppTitle() + " " + application.AppVersionImpl);

			// The update agent finds the program, and the version to patch, by its title.
			IxneLia.SharedCode.UpdateAgentUtil.registerInstallationDirectory(application.getAppTitle(), Application.StartupPath);
			IxneLia.SharedCode.UpdateAgentUtil.registerVersion(application.getAppTitle(), application.AppVersionImpl);

			persistenceManager = application.CreatePersistenceManager();
			persistenceManager.Directory = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IxneLia"), appPathName), "Persistence");

			if (WordControllerFactory.wordInstalled())
				wordController = WordControllerFactory.getWordController();
			else
				Log.logEvent("No Word version that the settings allow was found.");

			updateAgent = new UpdateAgent(application.getAppTitle(), application.AppVersionImpl, JezebelClusterURL);
			conflictingApplicationChecker = new ConflictingApplicationChecker(application.GetConflictingApplications());

			application.Initialize();
			mainForm = application.getMainForm();
			if (mainForm != null)
			{
				conflictingApplicationChecker.Start();
				// Under Mono a main form closed inside a message pump of its own (Application.DoEvents)
				// loses the quit that ends the message loop; a loop still running a tick after the
				// form is gone is asked to end again.
				ApplicationContext context = new ApplicationContext(mainForm);
				bool closed = false;
				Timer ender = new Timer();
				ender.Interval = 250;
				ender.Tick += delegate
				{
					if (closed)
					{
						context.MainForm = null;
						context.ExitThread();
					}
					closed = mainForm.IsDisposed;
				};
				ender.Start();
				// A dialog shown and closed but never disposed keeps the main form as its owner, and
				// Mono's finalizer of a form lays its owner out; at the program's end that faults once
				// the owner's fonts are finalized first (GDI+). Such dialogs are finalized while the
				// main form still stands.
				mainForm.FormClosed += delegate
				{
					GC.Collect();
					GC.WaitForPendingFinalizers();
				};
				Application.Run(context);
				ender.Stop();
				conflictingApplicationChecker.Stop();
			}
			application.Destroy();

			IUpdateAgentInvoker invoker = mainForm as IUpdateAgentInvoker;
			if (invoker != null && invoker.UpdateAppOnExit())
				StartUpdateAgent(application.getAppTitle());
		}

		/// <summary>
		/// Starts UpdateAgent.exe from its registered folder (else the program's) for appTitle.
		/// </summary>
		private static void StartUpdateAgent(string appTitle)
		{
			string directory = IxneLia.SharedCode.UpdateAgentUtil.getInstallationDirectory("UpdateAgent");
			if (directory == null)
				directory = Application.StartupPath;
			Log.logEvent("Starting the UpdateAgent for " + appTitle);
			Process.Start(Path.Combine(directory, "UpdateAgent.exe"), "\"" + appTitle + "\"");
		}
	}

	/// <summary>
	/// Watches, while the main form runs, for the applications that may not run beside this one,
	/// and raises ApplicationConflict on the UI thread when one of them starts running.
	/// </summary>
	public class ConflictingApplicationChecker
	{
		public delegate void ApplicationConflictEventHandler(object sender, ApplicationConflictEventArgs e);
		public event ApplicationConflictEventHandler ApplicationConflict;

		private ArrayList applications;
		private ArrayList running = new ArrayList();
		private Timer timer = new Timer();

		public ConflictingApplicationChecker(ArrayList applications)
		{
			this.applications = applications;
			timer.Interval = 5000;
			timer.Tick += new EventHandler(timer_Tick);
		}

		public void Start()
		{
			timer.Start();
		}

		public void Stop()
		{
			timer.Stop();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			Check();
		}

		/// <summary>
		/// Raises ApplicationConflict for each listed application that runs now and did not run
		/// at the last check.
		/// </summary>
		public void Check()
		{
			ArrayList nowRunning = new ArrayList();
			foreach (string name in applications)
			{
				if (Process.GetProcessesByName(name).Length == 0)
					continue;
				nowRunning.Add(name);
				if (!running.Contains(name) && ApplicationConflict != null)
					ApplicationConflict(this, new ApplicationConflictEventArgs(name));
			}
			running = nowRunning;
		}
	}

	public class ApplicationConflictEventArgs : EventArgs
	{
		private string applicationName;

		public ApplicationConflictEventArgs(string applicationName)
		{
			this.applicationName = applicationName;
		}

		public string ApplicationName
		{
			get { return applicationName; }
		}
	}
}
