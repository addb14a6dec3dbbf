/*
 * Runs one asynchronous request handler behind a small progress dialog, then closes the dialog
 * with a DialogResult that reports the outcome. The caller sets AsyncRequestHdlr and
 * ActionPerformed before the form loads. Load disables Cancel and starts a 500 ms timer, and its
 * single tick calls StartARH, which attaches the Completed/Failed handler pair that matches
 * ActionPerformed and then calls Begin. The handler events are marshalled onto the UI thread. Each
 * handler detaches its pair, shows a status text and icon for one second, sets OK, Cancel or Abort
 * and closes the form. On success the two get-style handlers store the sender object in Result or
 * FillResult, where the caller can read it after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.InterceptThreshold;

namespace IxneLia.SharedCodeUI.InterceptThreshold
{
	/// <summary>
	/// Summary description for FormInterceptInfo.
	/// </summary>
	public class FormInterceptInfoSync : System.Windows.Forms.Form
	{
		/// <summary>
		/// Chooses which Completed/Failed handler pair StartARH attaches. With None nothing is
		/// attached, so Begin still runs but no handler closes the form, and only Cancel ends it.
		/// </summary>
		public enum Action
		{
			GetInterceptThresholds,
			SetInterceptThresholds,
            GeTManagedTranscriptionistEx,
            None
		}
		/// <summary>
		/// Selects which image the TransactionIcon setter copies into the visible status picture
		/// box; None shows the same image as Exchange.
		/// </summary>
		public enum TransactionIconType
		{
			Exchange,
			Success,
			Warning,
			Error,
			None
		}
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.Label  lblProgressText;
        /// <summary>
        /// Delays the start between Load and StartARH. Its 500 ms interval lets the form appear
        /// before the request begins, and the tick handler stops it so it fires only once.
        /// </summary>
        private System.Windows.Forms.Timer timerDelayedStart;
		/// <summary>
		/// The Warning, Error, Success and Exchange boxes start hidden and only hold images loaded
		/// from resources. pictureBoxServerComm is the box that is shown, and TransactionIcon
		/// copies one of these images into it.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxWarning;
		private System.Windows.Forms.PictureBox pictureBoxServerComm;
		private System.Windows.Forms.PictureBox pictureBoxError;
		private System.Windows.Forms.PictureBox pictureBoxSuccess;
		private System.Windows.Forms.PictureBox pictureBoxExchange;

		/// <summary>
		/// Must be set through AsyncRequestHdlr before the timer ticks, because StartARH and every
		/// subscribe and unsubscribe method do nothing while it is null.
		/// </summary>
		private IxneLia.SharedCodeCS.WebService.AsynchRequestHandler    _arh;
        /// <summary>
        /// Starts as an empty instance, so Result is not null before a run. A successful
        /// GetInterceptThresholds completion replaces it with the handler object that raised the
        /// event.
        /// </summary>
        private AsyncRequestHandlerGetInterceptThresholds       result  = new AsyncRequestHandlerGetInterceptThresholds();
        /// <summary>
        /// Follows the same pattern as result, but only a successful GeTManagedTranscriptionistEx
        /// completion replaces it.
        /// </summary>
        private AsynchRequestHandlerGetManagedTranscriptionistsEx fillResult = new AsynchRequestHandlerGetManagedTranscriptionistsEx();
        /// <summary>
        /// Public field that the caller must set before the timer ticks; StartARH reads it once to
        /// decide which handlers to attach.
        /// </summary>
        public  FormInterceptInfoSync.Action                    ActionPerformed = Action.None;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// These delegate types match the handler signature, so each handler can re-queue itself
		/// onto the UI thread through Control.Invoke when the request handler raises its events on
		/// another thread.
		/// </summary>
		private delegate void _arh_GeTManagedTranscriptionistCompletedDel(object sender, System.EventArgs e);
		private delegate void _arh_GeTManagedTranscriptionistFailedDel(object sender, System.EventArgs e);
		private delegate void _arh_GetInterceptThresholdsCompletedDel(object sender, System.EventArgs e);
		private delegate void _arh_GetInterceptThresholdsFailedDel(object sender, System.EventArgs e);
		private delegate void _arh_SetInterceptThresholdsCompletedDel(object sender, System.EventArgs e);
		private delegate void _arh_SetInterceptThresholdsFailedDel(object sender, System.EventArgs e);

		#region Constructor & destructor
		/// <summary>
		/// Only builds the controls; the request handler and the action are supplied afterwards
		/// through AsyncRequestHdlr and ActionPerformed.
		/// </summary>
		public FormInterceptInfoSync()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns the delayed-start timer, which was created with it.
			// The child controls are disposed by the base Form through its Controls collection.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormInterceptInfoSync));
            this.bttnCancel = new System.Windows.Forms.Button();
            this.lblProgressText = new System.Windows.Forms.Label();
            this.timerDelayedStart = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.pictureBoxServerComm = new System.Windows.Forms.PictureBox();
            this.pictureBoxError = new System.Windows.Forms.PictureBox();
            this.pictureBoxSuccess = new System.Windows.Forms.PictureBox();
            this.pictureBoxExchange = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // bttnCancel
            // 
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bttnCancel.Location = new System.Drawing.Point(240, 64);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "Cancel";
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // lblProgressText
            // 
            this.lblProgressText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProgressText.Location = new System.Drawing.Point(72, 16);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.Size = new System.Drawing.Size(240, 32);
            this.lblProgressText.TabIndex = 3;
            this.lblProgressText.Text = "Progress";
            // 
            // timerDelayedStart
            // 
            this.timerDelayedStart.Interval = 500;
            this.timerDelayedStart.Tick += new System.EventHandler(this.timerDelayedStart_Tick);
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
            this.pictureBoxWarning.Location = new System.Drawing.Point(48, 50);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxWarning.TabIndex = 10;
            this.pictureBoxWarning.TabStop = false;
            this.pictureBoxWarning.Visible = false;
            // 
            // pictureBoxServerComm
            // 
            this.pictureBoxServerComm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxServerComm.Image")));
            this.pictureBoxServerComm.Location = new System.Drawing.Point(16, 10);
            this.pictureBoxServerComm.Name = "pictureBoxServerComm";
            this.pictureBoxServerComm.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxServerComm.TabIndex = 9;
            this.pictureBoxServerComm.TabStop = false;
            // 
            // pictureBoxError
            // 
            this.pictureBoxError.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxError.Image")));
            this.pictureBoxError.Location = new System.Drawing.Point(184, 50);
            this.pictureBoxError.Name = "pictureBoxError";
            this.pictureBoxError.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxError.TabIndex = 8;
            this.pictureBoxError.TabStop = false;
            this.pictureBoxError.Visible = false;
            // 
            // pictureBoxSuccess
            // 
            this.pictureBoxSuccess.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSuccess.Image")));
            this.pictureBoxSuccess.Location = new System.Drawing.Point(144, 50);
            this.pictureBoxSuccess.Name = "pictureBoxSuccess";
            this.pictureBoxSuccess.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSuccess.TabIndex = 6;
            this.pictureBoxSuccess.TabStop = false;
            this.pictureBoxSuccess.Visible = false;
            // 
            // pictureBoxExchange
            // 
            this.pictureBoxExchange.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxExchange.Image")));
            this.pictureBoxExchange.Location = new System.Drawing.Point(96, 50);
            this.pictureBoxExchange.Name = "pictureBoxExchange";
            this.pictureBoxExchange.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxExchange.TabIndex = 7;
            this.pictureBoxExchange.TabStop = false;
            this.pictureBoxExchange.Visible = false;
            // 
            // FormInterceptInfoSync
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(322, 93);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxWarning);
            this.Controls.Add(this.pictureBoxServerComm);
            this.Controls.Add(this.pictureBoxError);
            this.Controls.Add(this.pictureBoxSuccess);
            this.Controls.Add(this.pictureBoxExchange);
            this.Controls.Add(this.lblProgressText);
            this.Controls.Add(this.bttnCancel);
            // The title before the border, as in FormTransAccPreferences (Mono would cut the buttons at the bottom).
            this.Text = "Intercept information";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormInterceptInfoSync";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormInterceptInfoSync_Load);
            this.ResumeLayout(false);
        }
		#endregion
		#region Get/Set
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Get or Set AsynchRequestHandler object
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public IxneLia.SharedCodeCS.WebService.AsynchRequestHandler AsyncRequestHdlr
		{
			get{return _arh;}
			// Replacing the handler while a pair is attached leaves that pair on the old object,
			// because the unsubscribe methods detach only from whatever _arh holds at that moment.
			set{_arh = value;}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Get or Set Result
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsyncRequestHandlerGetInterceptThresholds Result
		{
			get{return result;}
			set{result = value;}
		}
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Get or Set FillResult
        /// </summary>
        public IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsynchRequestHandlerGetManagedTranscriptionistsEx FillResult
        {
            get { return fillResult; }
            set { fillResult = value; }
        }
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Get or Set the text diplayed by this Form while attempting to transmit to the remote server.
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public string ProgressText
		{
			get{return lblProgressText.Text;}
			set 
			{ 
				// Besides showing the new text, the assignment is followed by DoEvents, which
				// pumps every queued message, so a pending Cancel click can run inside this
				// setter.
				lblProgressText.Text = value;
				// Lets the label repaint at once. The handlers set this text on the UI thread just
				// before blocking it with Thread.Sleep, so without the repaint the new text might
				// not appear before the form closes.
				System.Windows.Forms.Application.DoEvents();
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Get or Set the Cancel button enabled/disabled state.
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public bool EnableCancelBttn
		{
			get{return bttnCancel.Enabled;}
			set 
			{
				// Load disables the button and StartARH enables it only when a request handler is
				// present, so Cancel cannot be pressed before Begin is reached.
				bttnCancel.Enabled = value;
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Set the Transaction Icon
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public FormInterceptInfoSync.TransactionIconType TransactionIcon 
		{
			set
			{
				// Copies an Image reference from one of the hidden boxes rather than loading it
				// again. A value outside the enum leaves the current image unchanged.
				switch(value)
				{
					case FormInterceptInfoSync.TransactionIconType.Exchange:
						pictureBoxServerComm.Image = pictureBoxExchange.Image;
						break;
					case FormInterceptInfoSync.TransactionIconType.Success:
						pictureBoxServerComm.Image = pictureBoxSuccess.Image;
						break;
					case FormInterceptInfoSync.TransactionIconType.Warning:
						pictureBoxServerComm.Image = pictureBoxWarning.Image;
						break;
					case FormInterceptInfoSync.TransactionIconType.Error:	
						pictureBoxServerComm.Image = pictureBoxError.Image;
						break;
					case FormInterceptInfoSync.TransactionIconType.None:	
						pictureBoxServerComm.Image = pictureBoxExchange.Image;
						break;
				}
			}
		}
		#endregion
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Subscribes to AsynchRequestHandler activity events (not to be confused with Web service activities)
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public void SubscribeToGetInterceptThresholdsArhEvents()
		{
			// Each call adds another pair, so calling this twice before an unsubscribe makes each
			// event run the handler twice. The handlers remove one pair on entry.
			if(_arh != null)
			{
				_arh.Completed              += new AsynchRequestHandler.CompletedEventHandler(_arh_GetInterceptThresholdsCompleted);
				_arh.Failed                 += new AsynchRequestHandler.FailedEventHandler(_arh_GetInterceptThresholdsFailed);
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Unsubscribes from AsynchRequestHandler events (not to be confused with Web service activities)
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public void UnSubscribeFromGetInterceptThresholdsrhEvents()
		{
			if(_arh != null)
			{
				// Removal works with new delegate instances because delegates compare equal when
				// they target the same method on the same object. Removing a pair that is not
				// attached has no effect.
				_arh.Completed          -= new AsynchRequestHandler.CompletedEventHandler(_arh_GetInterceptThresholdsCompleted);
				_arh.Failed             -= new AsynchRequestHandler.FailedEventHandler(_arh_GetInterceptThresholdsFailed);
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Subscribes to AsynchRequestHandler activity events (not to be confused with Web service activities)
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public void SubscribeToSetInterceptThresholdsArhEvents()
		{
			if(_arh != null)
			{
				// The matching Completed handler casts the sender to
				// AsyncRequestHandlerSetInterceptThresholds, so _arh must be that type when
				// ActionPerformed is SetInterceptThresholds. Otherwise the cast throws and the
				// dialog ends with Abort.
				_arh.Completed              += new AsynchRequestHandler.CompletedEventHandler(_arh_SetInterceptThresholdsCompleted);
				_arh.Failed                 += new AsynchRequestHandler.FailedEventHandler(_arh_SetInterceptThresholdsFailed);
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Unsubscribes from AsynchRequestHandler events (not to be confused with Web service activities)
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public void UnSubscribeFromSetInterceptThresholdsrhEvents()
		{
			if(_arh != null)
			{
				_arh.Completed          -= new AsynchRequestHandler.CompletedEventHandler(_arh_SetInterceptThresholdsCompleted);
				_arh.Failed             -= new AsynchRequestHandler.FailedEventHandler(_arh_SetInterceptThresholdsFailed);
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Starts the request handler object attached to this Form.
		/// </summary>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		public void StartARH()
		{
			// With no handler nothing is attached or started, and the Cancel button stays disabled
			// as Load left it.
			if (_arh != null)
			{
                EnableCancelBttn = true;
                // Handlers are attached before Begin so that a request which finishes at once
                // cannot raise Completed or Failed before anything is listening.
                switch (ActionPerformed)
                {
                    case FormInterceptInfoSync.Action.GetInterceptThresholds:
                        SubscribeToGetInterceptThresholdsArhEvents();
                        break;
                    case FormInterceptInfoSync.Action.SetInterceptThresholds:
                        SubscribeToSetInterceptThresholdsArhEvents();
                        break;
                    case FormInterceptInfoSync.Action.GeTManagedTranscriptionistEx:
                        SubscribeToGeTManagedTranscriptionistArhEvents();
                        break;
                }
				_arh.Begin();
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Completed handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void _arh_GetInterceptThresholdsCompleted(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				_arh_GetInterceptThresholdsCompletedDel method = new _arh_GetInterceptThresholdsCompletedDel(_arh_GetInterceptThresholdsCompleted);
				// Invoke is synchronous, so the request handler's thread waits here until the
				// UI-thread call finishes, including its one-second pause.
				this.Invoke(method, new object[] { sender, e });
			}
			else
			{
				try
				{
					// Detaching first stops a second event from the same handler reaching this
					// form. It also means a later run on the same form starts without stale
					// subscriptions.
					UnSubscribeFromGetInterceptThresholdsrhEvents();
					// The sender must be an AsyncRequestHandlerGetInterceptThresholds. Any other
					// type throws InvalidCastException, which the catch turns into Abort plus an
					// error box.
					IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsyncRequestHandlerGetInterceptThresholds arhResult = (IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsyncRequestHandlerGetInterceptThresholds)sender;
                    //Check For ARH Cancel
                    if (arhResult.IsCancelled)
                        DialogResult = DialogResult.Cancel;
                    else
                    {
                        // Storing the handler object itself makes Result the instance that carried
                        // the returned thresholds, for the caller to read once the dialog returns
                        // OK.
                        result = arhResult;
                        ProgressText = "Success";
                        TransactionIcon = TransactionIconType.Success;
                        Application.DoEvents();
                        // DoEvents paints the Success text and icon, then Sleep keeps them on
                        // screen for 1000 ms with the UI thread blocked, before OK is set and the
                        // form closes.
                        System.Threading.Thread.Sleep(1000);
                        DialogResult = DialogResult.OK;
                    }
                    // Close runs in both branches, so a cancelled run ends with DialogResult
                    // Cancel and leaves Result unchanged.
                    Close();

				}
				catch (Exception exp)
				{
					// The catch does not call Close. When the form was shown with ShowDialog,
					// assigning DialogResult alone ends the dialog.
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exp.Message, exp, this);
				}
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Failed handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void _arh_GetInterceptThresholdsFailed(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				_arh_GetInterceptThresholdsFailedDel method = new _arh_GetInterceptThresholdsFailedDel(_arh_GetInterceptThresholdsFailed);
				this.Invoke(method, new object[] { sender, e });
			}
			else
			{
				try
				{
					UnSubscribeFromGetInterceptThresholdsrhEvents();
					// A failure leaves Result as it was. It shows the warning for one second and
					// ends with Abort, the same DialogResult the catch produces.
					ProgressText = "Warning. Unable to get all Intercept Thresholds.";
					TransactionIcon = TransactionIconType.Warning;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					Close();
				}
				catch (Exception exp)
				{
					// Reached only if the warning path throws. The Error text and icon replace the
					// warning before Abort is set and the error box is shown.
					ProgressText = "Error.";
					TransactionIcon = TransactionIconType.Error;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exp.Message, exp, this);
				}
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Completed handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void _arh_SetInterceptThresholdsCompleted(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				_arh_SetInterceptThresholdsCompletedDel method = new _arh_SetInterceptThresholdsCompletedDel(_arh_SetInterceptThresholdsCompleted);
				this.Invoke(method, new object[] { sender, e });
			}
			else
			{
				try
				{
					UnSubscribeFromSetInterceptThresholdsrhEvents();
					// No result object is kept for a set operation, so the caller learns the
					// outcome only from DialogResult.
					IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsyncRequestHandlerSetInterceptThresholds arhResult = (IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsyncRequestHandlerSetInterceptThresholds)sender;
                    //Check For ARH Cancel
                    if (arhResult.IsCancelled)
                        DialogResult = DialogResult.Cancel;
                    else
                    {
                        ProgressText = "Success";
                        TransactionIcon = TransactionIconType.Success;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        DialogResult = DialogResult.OK;
                    }
                    Close();

				}
				catch (Exception exp)
				{
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exp.Message, exp, this);
				}
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Failed handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void _arh_SetInterceptThresholdsFailed(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				_arh_SetInterceptThresholdsFailedDel method = new _arh_SetInterceptThresholdsFailedDel(_arh_SetInterceptThresholdsFailed);
				this.Invoke(method, new object[] { sender, e });
			}
			else
			{
				try
				{
					UnSubscribeFromSetInterceptThresholdsrhEvents();
					ProgressText = "Warning. Unable to set all Intercept Thresholds.";
					TransactionIcon = TransactionIconType.Warning;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					// As with a failed get, Abort follows a one-second warning display, and no
					// data is stored.
					DialogResult = DialogResult.Abort;
					Close();
				}
				catch (Exception exp)
				{
					ProgressText = "Error.";
					TransactionIcon = TransactionIconType.Error;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exp.Message, exp, this);
				}
			}
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Cancel button click event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			// Sets the window caption, not the progress label, while Cancel is passed on to the
			// request handler.
			this.Text = "Cancelling...";
			if (_arh != null)
            {
                // The handlers stay attached here. A Completed event that still arrives for a
                // cancelled run takes the IsCancelled branch and reports Cancel.
                _arh.Cancel();
            }
            this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// Form.Load event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void FormInterceptInfoSync_Load(object sender, System.EventArgs e)
		{
			// The button stays disabled until StartARH enables it after a request handler is
			// found.
			EnableCancelBttn = false;
			this.CenterToScreen();
			// For a WinForms timer, setting Enabled and calling Start have the same effect. The
			// tick arrives about 500 ms later on the UI thread.
			timerDelayedStart.Enabled = true;
			timerDelayedStart.Start();
		}
		/// --------------------------------------------------------------------------------
		/// <summary>
		/// timerDelayedStart tick event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// Documented by Dev03, 2008-10-06
		/// </remarks>
		/// --------------------------------------------------------------------------------
		private void timerDelayedStart_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes the timer one-shot, so StartARH and Begin run only once per
			// Load.
			timerDelayedStart.Stop();
			timerDelayedStart.Enabled = false;
			StartARH();
		}

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Completed handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _arh_GeTManagedTranscriptionistCompleted(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                _arh_GeTManagedTranscriptionistCompletedDel method = new _arh_GeTManagedTranscriptionistCompletedDel(_arh_GeTManagedTranscriptionistCompleted);
                this.Invoke(method, new object[] { sender, e });
            }
            else
            {
                try
                {
                    UnSubscribeFromGeTManagedTranscriptionistArhEvents();
                    // The sender must be an AsynchRequestHandlerGetManagedTranscriptionistsEx. On
                    // success it is kept in fillResult and exposed through FillResult.
                    IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsynchRequestHandlerGetManagedTranscriptionistsEx arhResult = (IxneLia.SharedCodeCS.Entity.InterceptThreshold.AsynchRequestHandlerGetManagedTranscriptionistsEx)sender;
                    //Check For ARH Cancel
                    if (arhResult.IsCancelled)
                        DialogResult = DialogResult.Cancel;
                    else
                    {
                        fillResult = arhResult;
                        ProgressText = "Success";
                        TransactionIcon = TransactionIconType.Success;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                        DialogResult = DialogResult.OK;
                    }
                    Close();

                }
                catch (Exception exp)
                {
                    // If the cast or the UI work throws, Abort becomes the result and FillResult
                    // keeps its previous value.
                    DialogResult = DialogResult.Abort;
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exp.Message, exp, this);
                }
            }
        }
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Failed handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _arh_GeTManagedTranscriptionistFailed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                _arh_GeTManagedTranscriptionistFailedDel method = new _arh_GeTManagedTranscriptionistFailedDel(_arh_GeTManagedTranscriptionistFailed);
                this.Invoke(method, new object[] { sender, e });
            }
            else
            {
                try
                {
                    UnSubscribeFromGeTManagedTranscriptionistArhEvents();
                    ProgressText = "Warning. Unable to get all Intercept Thresholds.";
                    TransactionIcon = TransactionIconType.Warning;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    // As in the other Failed handlers, the warning stays visible for one second
                    // before Abort closes the form.
                    DialogResult = DialogResult.Abort;
                    Close();
                }
                catch (Exception exp)
                {
                    ProgressText = "Error.";
                    TransactionIcon = TransactionIconType.Error;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    DialogResult = DialogResult.Abort;
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", exp.Message, exp, this);
                }
            }
        }
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Subscribes to AsynchRequestHandler activity events (not to be confused with Web service activities)
        /// </summary>
        public void SubscribeToGeTManagedTranscriptionistArhEvents()
        {
            if (_arh != null)
            {
                // StartARH attaches this pair when ActionPerformed is
                // GeTManagedTranscriptionistEx, and the handlers remove it themselves on the first
                // Completed or Failed event that reaches them.
                _arh.Completed += new AsynchRequestHandler.CompletedEventHandler(_arh_GeTManagedTranscriptionistCompleted);
                _arh.Failed += new AsynchRequestHandler.FailedEventHandler(_arh_GeTManagedTranscriptionistFailed);
            }
        }
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Unsubscribes from AsynchRequestHandler events (not to be confused with Web service activities)
        /// </summary>
        public void UnSubscribeFromGeTManagedTranscriptionistArhEvents()
        {
            if (_arh != null)
            {
                // Uses the same delegate equality as the other unsubscribe methods, and does
                // nothing when _arh is null or the pair was never attached.
                _arh.Completed -= new AsynchRequestHandler.CompletedEventHandler(_arh_GeTManagedTranscriptionistCompleted);
                _arh.Failed -= new AsynchRequestHandler.FailedEventHandler(_arh_GeTManagedTranscriptionistFailed);
            }
        }
	}
}
