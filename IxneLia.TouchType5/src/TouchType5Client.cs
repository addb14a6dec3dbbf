/*
 * Application class for a Windows Forms client built on IxneLiaApplication. Main sets static flags
 * and passes a new instance to InitializeApplication, and the overrides give the base class its
 * persistence manager, title, name, version, icon and main form. getMainForm puts the main window
 * behind a login dialog and an optional password change, and caches the result. Initialize turns
 * on a fixed set of managers, starts them, and points the shared static WorkspaceManager at a
 * per-user folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Util;
using IxneLia.TouchType5.Workspace;

using System.IO;
using IxneLia.TouchType5.Persistence;
using IxneLia.TouchType5.UI.Forms;

namespace IxneLia.TouchType5
{
	public class TouchType5Client : IxneLiaApplication
	{
		/// <summary>
		/// Shared for the whole process, but its Directory is only assigned in Initialize, so
		/// workspace access should wait until that has run.
		/// </summary>
		internal static WorkspaceManager workspaceManager = new WorkspaceManager();

        public static WorkspaceManager WorkspaceManager
        {
            get { return TouchType5Client.workspaceManager; }
        }

        public override PersistenceManager CreatePersistenceManager()
        {
            return new TouchType5PersistenceManager();
        }
        
        public override string getAppTitle()
        {
            return "TouchType5";
        }
        
        public override string getAppName()
        {
            return Application.ProductName;
        }

        public override string AppVersionImpl
        {
            get
            {
                return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMajorPart + "." +
                       FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMinorPart + "." +
                       FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileBuildPart;
            }
        }

	    public override Icon getAppIcon()
		{
			// Reads the icon from a new FormMain instance, so the application icon matches the
			// main form's.
			return new FormMain().Icon;
		}

	    private Form mainForm = null;
		public override Form getMainForm()
		{
			// A failed or closed login leaves mainForm null, so the next call shows the login
			// dialog again.
			if(mainForm == null) 
			{
			    FormLogin login  = new FormLogin();
                login.ShowDialog();
                if(login.AuthenticationSuccessfull)
                {
                    // An authentication result of -101 forces a password change, and cancelling it
                    // exits the application with no main form.
                    if(login.AuthenticationResult == -101)
                    {
                        FormChangePassword frm = new FormChangePassword();
                        DialogResult result = frm.ShowDialog();
                        frm.Dispose();
                        if(result == DialogResult.Cancel)
                        {
                            Application.Exit();
                            return null;
                        }
                    }
                    mainForm = new FormMain();
                }
                login.Dispose();

			}
			return mainForm;
		}

		public override void Initialize() 
		{
		    base.Initialize();

            // The flags and Edition are set before Managers.Initialize so they are in place when
            // it runs.
            Managers.TransAccountManagerEnabled = true;
            Managers.ReportManagerEnabled = true;
            Managers.VoiceManagerEnabled = true;
            Managers.AnnouncementManagerEnabled = true;
            Managers.DownloadManagerEnabled = true;
            Managers.SearchResultManagerEnabled = true;
            Managers.BillingManagerEnabled = true;
            Managers.InterceptManagerEnabled = true;

            Managers.Edition = 1;

            Managers.Initialize();

            // Workspaces live under the per-user local application data folder, in
            // IxneLia\<AppPathName>\Workspaces.
            workspaceManager.Directory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IxneLia\\" + IxneLiaApplication.AppPathName + "\\Workspaces");
		}

		public override void Destroy()
		{
            base.Destroy();

            // The managers are torn down after the base class cleanup has run.
            Managers.Destroy();
		}

        /// <summary>
        /// Applications that must not run alongside this one.
        /// </summary>
        public override System.Collections.ArrayList GetConflictingApplications()
        {
            System.Collections.ArrayList conflictingApplications = new System.Collections.ArrayList();
            conflictingApplications.Add("TouchType");

            return conflictingApplications;
        }

		[STAThread]
		public static void Main() 
		{
            Application.DoEvents();

            // These static settings and the common application data folder are set up before
            // InitializeApplication receives the client instance.
            IxneLiaApplication.InstallTelsarixMacros = true;
            IxneLiaApplication.InitializeTransWrapper = false;
            IxneLiaApplication.createIxneLiaDirInComAppData();

            IxneLiaApplication.InitializeApplication(new TouchType5Client());
		}
	}
}
