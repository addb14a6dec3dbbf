/*
 * The client plugs into an application framework by overriding its hooks. Main sets two inherited
 * static flags, then passes a new instance to InitializeApplication. Initialize enables a set of
 * entity managers before calling Managers.Initialize, and points the shared static
 * WorkspaceManager at a Workspaces folder. getMainForm builds the main form only after a
 * successful login.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using System.Collections;
using IxneLia.TouchType3.UI.Forms;
using System.Diagnostics;
using System.Reflection;
using IxneLia.TouchType3.Persistence;
using System.Drawing;
using IxneLia.TouchType3.Workspace;
using System.IO;

namespace IxneLia.TouchType3
{
	public class TouchType3Client : IxneLiaApplication
	{
		private Form mainForm = null;				
		/// <summary>
		/// Static, so every caller of the WorkspaceManager property shares this one instance.
		/// </summary>
		internal static Workspace.WorkspaceManager workspaceManager = new WorkspaceManager();

		public static WorkspaceManager WorkspaceManager
		{
			get{return workspaceManager;}
		}

		#region Overrides
		public override PersistenceManager CreatePersistenceManager()
		{
			return new TouchType3PersistenceManager();  
		}

		public override string getAppTitle() 
		{
			return "TouchType3";
		}
		
		public override string AppVersionImpl 
		{
			get 
			{
				// Joins the file's major, minor and build parts, e.g. 3, 1 and 42 give "3.1.42".
				return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMajorPart +
					"." + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMinorPart +
					"." + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileBuildPart;
			}
		}
		
		public override Icon getAppIcon() 
		{
			FormMain main = new FormMain();
			return main.Icon;
		}
		
		public override Form getMainForm() 
		{
			// On a failed login mainForm stays null and is returned as null, so the next call
			// shows the login dialog again.
			if(mainForm == null)
			{
				FormLogin loginForm = new FormLogin();
				loginForm.ShowDialog();
				if(loginForm.AuthenticationSuccessfull)
					mainForm = new FormMain();
				loginForm.Dispose();
			}
			return mainForm;
		}
		
		public override void Initialize()
		{
			base.Initialize();
			
			// Initialize all entity managers to be used in this application
			Managers.TransAccountManagerEnabled = true;
			Managers.ReportManagerEnabled = true;
			Managers.VoiceManagerEnabled = true;
			Managers.AnnouncementManagerEnabled = true;
			Managers.DownloadManagerEnabled = true;
			Managers.SearchResultManagerEnabled = true;
			Managers.BillingManagerEnabled = true;
			Managers.InterceptManagerEnabled = true;
			// Called only after all the enable flags above are set.
			Managers.Initialize();

			// Resolved against the application's base directory, not the current working
			// directory.
			workspaceManager.Directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Workspaces");
		}

		public override void Destroy()
		{
			base.Destroy();
			// Managers are torn down after the base class's own Destroy.
			Managers.Destroy();
		}

		public override ArrayList GetConflictingApplications()
		{
			ArrayList conflictList = new ArrayList();
			conflictList.Add("TouchType");
			return conflictList;
		}
		#endregion

		#region Main function
		[STAThread]
		public static void Main()
		{
			Application.DoEvents();
			// Both flags are set before InitializeApplication receives the instance.
			InstallTelsarixMacros = true;
			InitializeTransWrapper = false;
			InitializeApplication(new TouchType3Client());
		}
		#endregion
	}
}
