/*
 * Runs the update of one named application on a worker thread while the form shows its progress,
 * then offers to launch that application and closes itself after a countdown. Load subscribes to
 * the patch begin and finish events from Util, which toggle updateInProgress and the Cancel
 * button, shows the form and starts updateApp on a new thread. updateApp calls the patching code,
 * then uses Invoke to post the outcome to the UI thread, turn Cancel into Close and start the
 * timer. The timer counts the form down to a close, and Closing refuses any close while a patch is
 * running, launching the application if the box is checked. appToUpdate must be set before the
 * form loads.
 */
namespace IxneLia.UpdateAgent
{
    using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
    
    public class FormSingleApp : System.Windows.Forms.Form
    {

        #region "Windows Forms Designer generated code "

        public FormSingleApp()
            : base()
        {
            // Load starts the update work and Closing guards every close, including the ones made
            // by the button and the timer.
            this.Load += new System.EventHandler(this.FormSingleApp_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSingleApp_Closing);
            // updateInProgress becomes true only between a patch-begin event and the matching
            // patch-finish event.
            updateInProgress = false;
            updateSuccessful = false;

            _autoCloseStartAt = 5;
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            _autoCloseStartAt = 5;

            // Each timer tick decrements this counter, which starts at the value set just above.
            _autoCloseCounter = _autoCloseStartAt;

        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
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

        [AccessedThroughProperty("cmdCancel")]
        private System.Windows.Forms.Button _cmdCancel;

        /// <summary>
        /// The setter detaches Click from the old button before attaching it to the new one, so
        /// replacing the button moves the handler instead of leaving it on the old control.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdCancel
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _cmdCancel; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._cmdCancel != null)
                    this._cmdCancel.Click -= cmdCancel_Click;

                this._cmdCancel = value;

                if (this._cmdCancel != null)
                    this._cmdCancel.Click += cmdCancel_Click;
            }
        }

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

        [AccessedThroughProperty("checkLaunchApp")]
        private System.Windows.Forms.CheckBox _checkLaunchApp;

        internal virtual System.Windows.Forms.CheckBox checkLaunchApp
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _checkLaunchApp; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._checkLaunchApp != null)
                { }

                this._checkLaunchApp = value;

                if (this._checkLaunchApp != null)
                { }
            }
        }
        private System.Threading.Thread updateThread;
        /// <summary>
        /// Used for the window title, the status texts and the launch path D\A.exe, where D is the
        /// installation directory and A is this name.
        /// </summary>
        internal string appToUpdate;
        internal string appCurrentVersion;
        /// <summary>
        /// Set by DisableCancel and EnableCancel through the Util patch events, and read by the
        /// Closing handler.
        /// </summary>
        internal bool updateInProgress;
        internal bool updateSuccessful;
        int _autoCloseStartAt;

        int _autoCloseCounter;
        [AccessedThroughProperty("timerCloseForm")]
        private System.Timers.Timer _timerCloseForm;

        /// <summary>
        /// As with cmdCancel, setting the timer moves the Elapsed handler to the new instance.
        /// </summary>
        internal virtual System.Timers.Timer timerCloseForm
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _timerCloseForm; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._timerCloseForm != null)
                    this._timerCloseForm.Elapsed -= timerCloseForm_Elapsed;

                this._timerCloseForm = value;

                if (this._timerCloseForm != null)
                    this._timerCloseForm.Elapsed += timerCloseForm_Elapsed;
            }
        }

        [AccessedThroughProperty("lblAutoCloseMsg")]
        private System.Windows.Forms.Label _lblAutoCloseMsg;

        internal virtual System.Windows.Forms.Label lblAutoCloseMsg
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblAutoCloseMsg; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._lblAutoCloseMsg != null)
                { }

                this._lblAutoCloseMsg = value;

                if (this._lblAutoCloseMsg != null)
                { }
            }
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.checkLaunchApp = new System.Windows.Forms.CheckBox();
            this.timerCloseForm = new System.Timers.Timer();
            this.lblAutoCloseMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.timerCloseForm)).BeginInit();
            this.SuspendLayout();
            //
            //cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(150, 99);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "Cancel";
            //
            //lblStatus
            //
            this.lblStatus.Location = new System.Drawing.Point(9, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 18);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "This is the status label";
            //
            //checkLaunchApp
            //
            this.checkLaunchApp.Location = new System.Drawing.Point(18, 33);
            this.checkLaunchApp.Name = "checkLaunchApp";
            this.checkLaunchApp.Size = new System.Drawing.Size(330, 18);
            this.checkLaunchApp.TabIndex = 2;
            this.checkLaunchApp.Text = "Launch AppX immediately after closing this dialog ";
            //
            //timerCloseForm
            //
            this.timerCloseForm.Interval = 1000;
            this.timerCloseForm.SynchronizingObject = this;
            //
            //lblAutoCloseMsg
            //
            this.lblAutoCloseMsg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblAutoCloseMsg.Location = new System.Drawing.Point(6, 72);
            this.lblAutoCloseMsg.Name = "lblAutoCloseMsg";
            this.lblAutoCloseMsg.Size = new System.Drawing.Size(363, 21);
            this.lblAutoCloseMsg.TabIndex = 107;
            this.lblAutoCloseMsg.Text = "This dialog will automatically close in X seconds.";
            this.lblAutoCloseMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoCloseMsg.Visible = false;
            //
            //FormSingleApp
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 127);
            this.Controls.Add(this.lblAutoCloseMsg);
            this.Controls.Add(this.checkLaunchApp);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSingleApp";
            this.Text = "FormSingleApp";
            ((System.ComponentModel.ISupportInitialize)(this.timerCloseForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Handler for Util.applyingPatchFinish, which allows closing the form again.
        /// </summary>
        void EnableCancel ()
		{
			updateInProgress = false;
			this.cmdCancel.Enabled = true;
		}

		/// <summary>
		/// Handler for Util.applyingPatchBegin, which blocks every close, from the button or
		/// otherwise, until the patch finishes.
		/// </summary>
		void DisableCancel ()
		{
			updateInProgress = true;
			this.cmdCancel.Enabled = false;
		}

		void cancelUpdate ()
		{
			this.updateThread.Abort ();
		}

		/// <summary>
		/// Runs on updateThread, so the final UI changes go through Invoke.
		/// </summary>
		void updateApp ()
		{
			try
			{
                // Both shared flags are reset so the final message reflects only this run.
                IxneLia.UpdateAgent.ModuleMain.appUpdatedSuccessfully = false;
                IxneLia.UpdateAgent.ModuleMain.patchesApplied = false;
                // A property cannot be passed by ref in C#, so the label goes through a local and
                // is written back through the setter afterwards.
                System.Windows.Forms.Label statusLabel = this.lblStatus;
                IxneLia.UpdateAgent.Util.patchApplication(appToUpdate, ref statusLabel);
                this.lblStatus = statusLabel;
                // Reached only if patchApplication returns without throwing.
                IxneLia.UpdateAgent.ModuleMain.appUpdatedSuccessfully = true;
			}
			catch (ProjectExceptions.AppNotInstalled ex)
			{
				// appUpdatedSuccessfully stays false here, so the final block reports that the
				// application was not updated.
				Interaction.MsgBox (ex.Message, Constants.vbCritical, "Update Agent");
				this.lblStatus.Text = appToUpdate + " was not updated.";
			}
			catch (ProjectExceptions.UnknownApp ex1)
			{
				Interaction.MsgBox (ex1.Message, Constants.vbCritical, "Update Agent");
				// EndApp ends the whole process, so an unknown application never reaches the final
				// block.
				ProjectData.EndApp ();
			}
			catch (ThreadAbortException threadException)
			{
				// A ThreadAbortException is raised again at the end of this catch block, so an
				// aborted run skips the Invoke block below.
				System.Diagnostics.Debug.WriteLine (threadException.Message);
			}
			catch (Exception ex2)
			{
				Interaction.MsgBox ("An error occurred while trying to update " + appToUpdate + ".\r\n(" + ex2.Message + ")", Constants.vbCritical, "Update Agent");
				this.lblStatus.Text = appToUpdate + " was not updated.";
			}

            // Invoke runs the delegate on the UI thread that owns the controls and blocks the
            // worker until it finishes.
            this.Invoke((MethodInvoker)delegate
            {
                // There are three outcomes: updated with patches, up to date with none applied, or
                // failed. The launch box is shown and checked only in the first two, so by default
                // a successful run launches the application on close.
                if (IxneLia.UpdateAgent.ModuleMain.appUpdatedSuccessfully)
                {
                    if (IxneLia.UpdateAgent.ModuleMain.patchesApplied)
                    {
                        this.lblStatus.Text = "Update Agent has successfully updated " + appToUpdate + ".";
                        this.checkLaunchApp.Text = "Launch " + appToUpdate + " immediately after closing this dialog.";
                        this.checkLaunchApp.Checked = true;
                        this.checkLaunchApp.Visible = true;
                    }
                    else
                    {
                        this.lblStatus.Text = "The application is up-to-date.  No patches were applied.";
                        this.checkLaunchApp.Text = "Launch " + appToUpdate + " immediately after closing this dialog.";
                        this.checkLaunchApp.Checked = true;
                        this.checkLaunchApp.Visible = true;
                    }
                }
                else
                {
                    this.lblStatus.Text = appToUpdate + " was not updated.";
                }

                // Enter now presses Close, and the auto-close countdown starts only here, once the
                // work is over.
                this.cmdCancel.Text = "Close";
                Cursor = Cursors.Default;
                this.cmdCancel.Enabled = true;
                this.AcceptButton = this.cmdCancel;
                timerCloseForm.Enabled = true;
                timerCloseForm.Start();
            });
        }

        /// <summary>
        /// Handles Load: it prepares the dialog and starts the worker thread, then returns so the
        /// UI stays responsive.
        /// </summary>
        void FormSingleApp_Load (object sender, System.EventArgs e)
		{
			Util.applyingPatchBegin += new Util.applyingPatchBeginEventHandler (DisableCancel);
			Util.applyingPatchFinish += new Util.applyingPatchFinishEventHandler (EnableCancel);
			this.checkLaunchApp.Visible = false;
			this.Text = "Updating " + appToUpdate + "...";
			CenterToScreen ();
			// With no Accept or Cancel button, Enter and Escape do nothing while the update runs;
			// AcceptButton is set again when the update ends.
			this.AcceptButton = null;
			this.CancelButton = null;
			this.cmdCancel.Enabled = true;
			// Showing the form and pumping messages lets the window and the new status text paint
			// before the worker thread starts.
			Show ();
			System.Windows.Forms.Application.DoEvents ();
			Cursor = Cursors.WaitCursor;
			this.lblStatus.Text = "Update Agent is now updating " + appToUpdate + "...";
			System.Windows.Forms.Application.DoEvents ();
			updateThread = new System.Threading.Thread (updateApp);
			updateThread.Start ();
		}

        /// <summary>
        /// Writes the messages collected by Util to debug output, then clears them so each message
        /// is written once.
        /// </summary>
        void outputMessages()
        {
            foreach (string message in Util.getMessages())
            {
                System.Diagnostics.Debug.WriteLine(message);
            }
            Util.clearMessages();
        }

        /// <summary>
        /// The Closing handler decides whether this close goes ahead.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A close is refused while a patch is being applied. Every other close ends by aborting the
        /// worker, also after it has finished or failed. When the launch succeeds, EndApp ends the
        /// process first and the abort is not reached.
        /// </summary>
        void FormSingleApp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("closing");
            if (updateInProgress)
            {
                e.Cancel = true;
                return;
            }
            if (checkLaunchApp.Checked)
            {
                // For installation directory D and application A the path is D\A.exe, with the
                // local separator. A null directory becomes an empty path, so the existence check
                // fails and the message is shown.
                string appxPath = IxneLia.SharedCode.UpdateAgentUtil.getInstallationDirectory(appToUpdate);
                if (appxPath == null)
                {
                    appxPath = "";
                }
                else
                {
                    appxPath += System.IO.Path.DirectorySeparatorChar + appToUpdate + ".exe";
                }
                if (IxneLia.SharedCode.FileUtil.FileExists(appxPath))
                {
                    Process.Start(appxPath);
                    ProjectData.EndApp();
                }
                else
                {
                    // When the directory is unknown, appxPath is empty and the message names an
                    // empty path.
                    Interaction.MsgBox("Update Agent was unable to lauch " + appxPath + ".\r\nPlease launch " + appxPath + "manually.", Constants.vbExclamation, "Update Agent");
                }
            }
            cancelUpdate();
        }

        /// <summary>
        /// The text comes from _autoCloseCounter, and the first call makes the label visible.
        /// </summary>
        void UpdateAutoCloseMsg(int timeleft)
        {
            this.lblAutoCloseMsg.Visible = true;
            this.lblAutoCloseMsg.Text = "This dialog will automatically close in " + this._autoCloseCounter.ToString() + " seconds.";
        }

        /// <summary>
        /// Because SynchronizingObject is the form, Elapsed runs on the UI thread and may touch
        /// controls directly. Starting from 5, the ticks show 4, 3, 2, 1 and 0, and the sixth tick
        /// reaches -1 and closes the form about six seconds after the timer starts.
        /// </summary>
        private void timerCloseForm_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _autoCloseCounter -= 1;
            if (_autoCloseCounter < 0)
            {
                // Callers using ShowDialog receive OK. Close still goes through the Closing
                // handler, which may launch the application.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            this.UpdateAutoCloseMsg(_autoCloseCounter);
        }
    }
}
