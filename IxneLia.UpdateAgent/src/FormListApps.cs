/*
 * Lists the applications that Util.getAvailableApplications returns, with each one's installed
 * version, and patches the ones the user checks. Load fills the version label and then the list.
 * Each row's Tag holds an App object, which cmdUpdate_Click reads back when it patches that
 * application through Util.patchApplication. After each patch the click handler reads the shared
 * static flag ModuleMain.patchesApplied to word the row's result. The control properties wrap
 * their fields, and the two button setters move the Click handlers to whichever button is
 * currently stored.
 */
namespace IxneLia.UpdateAgent
{
    using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

    public partial class FormListApps : System.Windows.Forms.Form
    {

        #region "Windows Forms Designer generated code "

        /// <summary>
        /// Load is wired before InitializeComponent runs. It fires only when the form is first
        /// shown, so the controls exist by then.
        /// </summary>
        public FormListApps()
            : base()
        {
            this.Load += new System.EventHandler(this.FormListApps_Load);
            //This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose. On the finalizer path they may
            // already be collected, so only the base class runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// AccessedThroughProperty pairs this field with the property named in it. Every control on
        /// this form follows the same pattern.
        /// </summary>
        [AccessedThroughProperty("cmdCancel")]
        private System.Windows.Forms.Button _cmdCancel;

        /// <summary>
        /// Replacing the button moves the Click handler with it, so only the current button has the
        /// handler attached. Synchronized locks the form instance during the swap.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdCancel
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _cmdCancel; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // On the first assignment no button is stored yet, so there is no handler to
                // detach; a null value leaves no handler attached afterwards.
                if (this._cmdCancel != null)
                    this._cmdCancel.Click -= cmdCancel_Click;
                
                this._cmdCancel = value;

                if (this._cmdCancel != null)
                    this._cmdCancel.Click += cmdCancel_Click;
            }
        }

        /// <summary>
        /// Holds the three-part file version text that Load writes.
        /// </summary>
        [AccessedThroughProperty("lblVersion")]
        private System.Windows.Forms.Label _lblVersion;

        /// <summary>
        /// This label, the list view, its column headers and the picture box have no handled
        /// events, so their setters only store the control.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblVersion
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblVersion; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._lblVersion != null)
                { }

                this._lblVersion = value;

                if (this._lblVersion != null)
                { }
            }
        }

        /// <summary>
        /// Each row carries its App object in Tag, and its second subitem is the Status column that
        /// both listApplications and cmdUpdate_Click write.
        /// </summary>
        [AccessedThroughProperty("listviewInstalledApps")]
        private System.Windows.Forms.ListView _listviewInstalledApps;

        internal virtual System.Windows.Forms.ListView listviewInstalledApps
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _listviewInstalledApps; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._listviewInstalledApps != null)
                { }
                
                this._listviewInstalledApps = value;
                
                if (this._listviewInstalledApps != null)
                { }
            }
        }

        [AccessedThroughProperty("colhdrAppName")]
        private System.Windows.Forms.ColumnHeader _colhdrAppName;

        internal virtual System.Windows.Forms.ColumnHeader colhdrAppName
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _colhdrAppName; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._colhdrAppName != null)
                { }
                
                this._colhdrAppName = value;
                
                if (this._colhdrAppName != null)
                { }
            }
        }

        [AccessedThroughProperty("colhdrStatus")]
        private System.Windows.Forms.ColumnHeader _colhdrStatus;

        internal virtual System.Windows.Forms.ColumnHeader colhdrStatus
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _colhdrStatus; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._colhdrStatus != null)
                { }
                
                this._colhdrStatus = value;
                
                if (this._colhdrStatus != null)
                { }
            }
        }

        /// <summary>
        /// Reports a failed server query at Load and is passed by reference into
        /// Util.patchApplication during updates, which can write progress text to it.
        /// </summary>
        [AccessedThroughProperty("lblStatus")]
        private System.Windows.Forms.Label _lblStatus;

        internal virtual System.Windows.Forms.Label lblStatus
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblStatus; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._lblStatus != null)
                { }
                
                this._lblStatus = value;
                
                if (this._lblStatus != null)
                { }
            }
        }
        
        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label2; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._Label2 != null)
                { }
                
                this._Label2 = value;
                
                if (this._Label2 != null)
                { }
            }
        }
        
        /// <summary>
        /// Load makes this the AcceptButton, and cmdUpdate_Click disables it while a batch of
        /// updates runs.
        /// </summary>
        [AccessedThroughProperty("cmdUpdate")]
        private System.Windows.Forms.Button _cmdUpdate;

        /// <summary>
        /// Same handler move as cmdCancel, for the Update button's Click.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdUpdate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _cmdUpdate; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._cmdUpdate != null)
                    this._cmdUpdate.Click -= cmdUpdate_Click;
                
                this._cmdUpdate = value;
                
                if (this._cmdUpdate != null)
                    this._cmdUpdate.Click += cmdUpdate_Click;
            }
        }
        
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._Label1 != null)
                { }
                
                this._Label1 = value;
                
                if (this._Label1 != null)
                { }
            }
        }
        
        [AccessedThroughProperty("lineFormSeparator")]
        private System.Windows.Forms.Label _lineFormSeparator;

        internal virtual System.Windows.Forms.Label lineFormSeparator
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lineFormSeparator; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._lineFormSeparator != null)
                { }
                
                this._lineFormSeparator = value;
                
                if (this._lineFormSeparator != null)
                { }
            }
        }
        
        [AccessedThroughProperty("PictureBox1")]
        private System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _PictureBox1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._PictureBox1 != null)
                { }
                
                this._PictureBox1 = value;
                
                if (this._PictureBox1 != null)
                { }
            }
        }

        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label3; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._Label3 != null)
                { }
                
                this._Label3 = value;
                
                if (this._Label3 != null)
                { }
            }
        }
#region "Specialized Code"
        private void FormListApps_Load(object sender, System.EventArgs e)
        {
            this.lblVersion.Text = "Version " + FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileMajorPart.ToString() + "." + FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileMinorPart.ToString() + "." + FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileBuildPart.ToString();

            // Enter presses Update on this form.
            AcceptButton = this.cmdUpdate;
            CenterToScreen();
            // The server query runs synchronously inside Load on the UI thread, so the form cannot
            // respond until it returns or throws.
            listApplications();

        }

        /// <summary>
        /// Fills the list with the applications that the update server offers, each with its
        /// installed state in the Status column.
        /// </summary>
        private void listApplications()
        {
            // A throw partway through the loop keeps the rows already added, skips the remaining
            // applications and reports only the exception message.
            try
            {
                foreach (string appTitle in Util.getAvailableApplications())
                {
                    App app = new App();
                    app.AppName = appTitle;
                    // An empty version string marks the application as not installed in the Status
                    // text below.
                    app.AppVersion = SharedCode.UpdateAgentUtil.getInstallationVersion(appTitle);
                    ListViewItem item = new ListViewItem(app.AppName);
                    // The Tag keeps the App so the update handler can get the name and version
                    // without parsing the row's text.
                    item.Tag = app;
                    // This becomes SubItems[1]. A version of "3.2" gives "Version 3.2 installed",
                    // and an empty version gives "Not installed".
                    item.SubItems.Add(app.AppVersion.Length > 0 ? "Version " + app.AppVersion + " installed" : "Not installed");
                    this.listviewInstalledApps.Items.Add(item);
                }
                // Reached only when every application was listed, so any earlier status text is
                // cleared.
                this.lblStatus.Text = "";
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = "The update server could not be reached. (" + ex.Message + ")";
            }
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Close the form.
            Close();
        }
		
		/// <summary>
		/// Patches each checked application through the same Util path as FormSingleApp, showing
		/// the progress in lblStatus and each one's result in its Status column.
		/// </summary>
		private void cmdUpdate_Click(object sender, System.EventArgs e)
		{
			// The button stays disabled and the wait cursor shows until every checked row has been
			// handled. Both are restored only after the loop.
			this.cmdUpdate.Enabled = false;
			Cursor = Cursors.WaitCursor;
			// When nothing is checked, the loop is skipped and the status goes straight to
			// "Done.".
			foreach (ListViewItem item in this.listviewInstalledApps.CheckedItems)
			{
				App app = (App)item.Tag;
				// The label goes through a local because a property cannot be passed by ref. Any
				// label the call hands back is not written back to lblStatus.
				System.Windows.Forms.Label statusLabel = this.lblStatus;
				try
				{
					// The static flag is reset for each application so one application's patches
					// cannot report the next one as updated.
					ModuleMain.patchesApplied = false;
					Util.patchApplication(app.AppName, ref statusLabel);
					// Reached only when patchApplication returns without throwing. The version is
					// then read again so the row shows the version after patching.
					app.UpdateSuccesful = true;
					app.AppVersion = SharedCode.UpdateAgentUtil.getInstallationVersion(app.AppName);
					// If the installed version afterwards is "3.3", a run that applied patches
					// shows "Updated to version 3.3" and a run that applied none shows
					// "Up-to-date, version 3.3".
					item.SubItems[1].Text = (ModuleMain.patchesApplied ? "Updated to version " : "Up-to-date, version ") + app.AppVersion;
				}
				catch (Exception ex)
				{
					// A failure writes only the exception message into this row and leaves
					// UpdateSuccesful unchanged. The loop then goes on to the next checked
					// application.
					item.SubItems[1].Text = ex.Message;
				}
			}
			// "Done." is shown whether or not any update failed. Each application's outcome
			// appears only in its own Status column.
			this.lblStatus.Text = "Done.";
			Cursor = Cursors.Default;
			this.cmdUpdate.Enabled = true;
		}
		#endregion
        #endregion
    }
}
