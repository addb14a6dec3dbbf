using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCode2.ErrorHandling;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// handles canceling seach for previous Report
	/// </summary>
	public class FormReportSync : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxWarning;
		private System.Windows.Forms.PictureBox pictureBoxServerComm;
		private System.Windows.Forms.PictureBox pictureBoxError;
		private System.Windows.Forms.PictureBox pictureBoxSuccess;
		private System.Windows.Forms.PictureBox pictureBoxExchange;
		private System.Windows.Forms.Label lblProgressText;
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.Timer timerDelayedStart;

		private IxneLia.SharedCodeCS.WebService.AsynchRequestHandler _arh = null;
		private System.ComponentModel.IContainer components = null;
		private IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerGetReportFile result = 
			new IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerGetReportFile();

		private IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchReports fillresult =
			new IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchReports();

		/// <summary>
		/// Identifies which web service to call
		/// </summary>
		public enum Action
		{
			/// <summary>
			/// call get the Report File method
			/// </summary>
			GetReportFile,
			/// <summary>
			/// call the Get Report List method
			/// </summary>
			GetReports,
			/// <summary>
			/// nothing
			/// </summary>
			None
		}
		
		/// <summary>
		/// different images to report the status of the mobile server 
		/// </summary>
		public enum TransactionIconType
		{
			/// <summary>
			/// exchange data between computers
			/// </summary>
			Exchange,
			/// <summary>
			/// seccess
			/// </summary>
			Success,
			/// <summary>
			/// watning
			/// </summary>
			Warning,
			/// <summary>
			/// report an error image
			/// </summary>
			Error,
			/// <summary>
			/// show the exchange image
			/// </summary>
			None
		}
		/// <summary>
		/// the web service call to perform
		/// </summary>
		public Action ActionPerformed = Action.None;

		/// <summary>
		/// default constructor
		/// </summary>
		public FormReportSync()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		/// <summary>
		/// call the web service to doo the work
		/// </summary>
		public AsynchRequestHandler AsyncRequestHdlr
		{
			get{return _arh;}
			set{_arh = value;}
		}
		/// <summary>
		/// ge the report file
		/// </summary>
		public IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerGetReportFile Result
		{
			get { return result; }
			set { result = value; }
		}
		/// <summary>
		/// gets the list of previous Reports available
		/// </summary>
		public IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchReports FillResult
		{
			get { return fillresult; }
			set { fillresult = value; }
		}
		/// <summary>
		/// displays the text 
		/// </summary>
		public string ProgressText
		{
			get { return lblProgressText.Text; }
			// DoEvents repaints the label at once, even while the UI thread is busy. It can also
			// run other queued events, such as a Cancel click, before the setter returns.
			set { lblProgressText.Text = value;
				Application.DoEvents();}
		}
		/// <summary>
		/// turns the cancel button on or off
		/// </summary>
		public bool EnableCancelBttn
		{
			get {return bttnCancel.Enabled;}
			set{bttnCancel.Enabled = value;}
		}
		/// <summary>
		/// changes teh image displayed depending upon the state being entered
		/// </summary>
		public TransactionIconType TransactionIcon
		{
			// Write-only. The four hidden picture boxes only hold images; pictureBoxServerComm is
			// the one the user sees. None shows the same image as Exchange.
			set
			{
			switch(value)
				{
					case TransactionIconType.Exchange:
						pictureBoxServerComm.Image = pictureBoxExchange.Image;
						break;

					case TransactionIconType.Success:
						pictureBoxServerComm.Image = pictureBoxSuccess.Image;
						break;

					case TransactionIconType.Warning:
						pictureBoxServerComm.Image = pictureBoxWarning.Image;
						break;

					case TransactionIconType.Error:
						pictureBoxServerComm.Image = pictureBoxError.Image;
						break;

					case TransactionIconType.None:
						pictureBoxServerComm.Image = pictureBoxExchange.Image;
						break;
				}
				
			}
		}
		/// <summary>
		/// activates the http events needed to connect to the web service and control the current application while waiting
		/// and the new events added for searching the web service for available Previous Report
		/// </summary>
		public void SubscribeToGetReportFileArhEvents()
		{
			if(_arh != null)
			{
				_arh.Completed += new AsynchRequestHandler.CompletedEventHandler(_arh_GetReportFileCompleted);
				_arh.Failed += new AsynchRequestHandler.FailedEventHandler(_arh_GetReportFileFailed);
			}
		}
		/// <summary>
		/// removes the events the update the control to the web service and the events added for connecting to the web service
		/// and the new events added for searching the web service for available Previous Report
		/// </summary>
		public void UnSubscribeFromGetReportFileArhEvents()
		{
			if(_arh != null)
			{
				// -= with a new delegate still removes the handler, because delegates compare
				// equal by target and method.
				_arh.Completed -= new AsynchRequestHandler.CompletedEventHandler(_arh_GetReportFileCompleted);
				_arh.Failed -= new AsynchRequestHandler.FailedEventHandler(_arh_GetReportFileFailed);
			}
		}
		/// <summary>
		/// activates the http events needed to connect to the web service and control the current application while waiting
		/// and the new events added for searching the web service for available Previous Report
		/// </summary>
		public void SubscribeToGetReportsArhEvents()
		{
			if(_arh != null)
			{
				_arh.Completed += new AsynchRequestHandler.CompletedEventHandler(_arh_GetReportsCompleted);
				_arh.Failed += new AsynchRequestHandler.FailedEventHandler(_arh_GetReportsFailed);
			}
		}
		/// <summary>
		/// removes the events the update the control to the web service and the events added for connecting to the web service
		/// and the new events added for searching the web service for available Previous Report
		/// </summary>
		public void UnSubscribeFromGetReportsArhEvents()
		{
			if(_arh != null)
			{
				_arh.Completed -= new AsynchRequestHandler.CompletedEventHandler(_arh_GetReportsCompleted);
				_arh.Failed -= new AsynchRequestHandler.FailedEventHandler(_arh_GetReportsFailed);
			}
		}
		/// <summary>
		/// start the web services
		/// </summary>
		public void StartARH()
		{
			// AsyncRequestHdlr must be set before the start timer fires. Otherwise nothing starts
			// and Cancel stays disabled from Load.
			if(_arh != null)
			{
				EnableCancelBttn = true;

				// ActionPerformed must be set before the start timer fires. With None, no
				// completion handler is attached, yet Begin still runs.
				switch(ActionPerformed)
				{
					case Action.GetReportFile:
						SubscribeToGetReportFileArhEvents();
						break;
					
					case Action.GetReports:
						SubscribeToGetReportsArhEvents();
						break;

				}
				// Begin comes after subscribing, so an early Completed or Failed is not missed.
				_arh.Begin();
			}
		}
		/// <summary>
		/// deletegate needed to work with multiple threads
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private delegate void _arh_GetReportFileCompletedDel(object sender, EventArgs e);
		/// <summary>
		/// Get Report File completed method
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private void _arh_GetReportFileCompleted(object sender, EventArgs e)
		{
			// Completed can be raised off the UI thread, so the call is re-posted to the form's
			// thread; Invoke blocks the caller until this handler finishes.
			if(this.InvokeRequired)
			{
				_arh_GetReportFileCompletedDel d = new _arh_GetReportFileCompletedDel(_arh_GetReportFileCompleted);
				this.Invoke(d, new object[]{sender, e});
			}
			else
			{
				try
				{
					// Unsubscribe before anything else. StartARH adds handlers with += on every
					// call, so handlers left attached would run twice on the next request.
					UnSubscribeFromGetReportFileArhEvents();
					// The sender must be an AsynchRequestHandlerGetReportFile. Any other type
					// throws here and the catch sets Abort.
					IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerGetReportFile temp = (IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerGetReportFile)sender;

					if(temp.IsCancelled)
					{
						DialogResult = DialogResult.Cancel;
					}
					else
					{
						// Result is replaced only here. Until then it holds the empty instance
						// created with the field, or whatever the caller assigned.
						result = temp;
						ProgressText = "Success";
						TransactionIcon = TransactionIconType.Success;
						// Paint "Success" and the icon, then keep them on screen for one second
						// before closing. The sleep blocks the UI thread for that second.
						Application.DoEvents();
						System.Threading.Thread.Sleep(1000);
						DialogResult = DialogResult.OK;
					}
					// Reached on both the OK and the Cancel branch. An exception before this line
					// skips Close and leaves DialogResult at Abort.
					Close();
				}
				catch(Exception ex)
				{
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName,
						Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
			}
		}
		/// <summary>
		/// deletegate needed to work with multiple threads
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private delegate void _arh_GetReportFileFailedDel(object sender, EventArgs e);
		/// <summary>
		/// Get Report File failed method
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private void _arh_GetReportFileFailed(object sender, EventArgs e)
		{
			// Same thread marshalling as in the completed handler.
			if(this.InvokeRequired)
			{
				_arh_GetReportFileFailedDel d = new _arh_GetReportFileFailedDel(_arh_GetReportFileFailed);
				this.Invoke(d, new object[]{sender, e});
			}
			else
			{
				try
				{
					UnSubscribeFromGetReportFileArhEvents();
					// A failure always ends with Abort, so the caller reads OK as data, Cancel as
					// the user stopping, and Abort as a failure or an unexpected error.
					ProgressText = "Warning. Unable to get Previous Report Data.";
					TransactionIcon = TransactionIconType.Warning;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					Close();
				}
				catch(Exception ex)
				{
					ProgressText = "Error.";
					TransactionIcon = TransactionIconType.Error;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName,
						Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
			}
		}
		/// <summary>
		/// deletegate needed to work with multiple threads
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private delegate void _arh_GetReportsCompletedDel(object sender, EventArgs e);
		/// <summary>
		/// Get Report List completed method
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private void _arh_GetReportsCompleted(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				_arh_GetReportsCompletedDel d = new _arh_GetReportsCompletedDel(_arh_GetReportsCompleted);
				this.Invoke(d, new object[]{sender, e});
			}
			else
			{
				try
				{
					// Same order as for the report file: unsubscribe first, then cast the sender.
					// Only AsynchRequestHandlerSearchReports is accepted.
					UnSubscribeFromGetReportsArhEvents();
					IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchReports temp =
						(IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchReports)sender;

					if(temp.IsCancelled)
					{
						DialogResult = DialogResult.Cancel;
					}
					else
					{
						// FillResult is replaced only when the search was not cancelled.
						fillresult = temp;
						ProgressText = "Success";
						TransactionIcon = TransactionIconType.Success;
						Application.DoEvents();
						System.Threading.Thread.Sleep(1000);
						DialogResult = DialogResult.OK;
					}
					Close();
				}
				catch(Exception ex)
				{
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName,
						Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
			}
		}
		/// <summary>
		/// deletegate needed to work with multiple threads
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private delegate void _arh_GetReportsFailedDel(object sender, EventArgs e);
		/// <summary>
		/// Get Report List failed method
		/// </summary>
		/// <param name="sender">event</param>
		/// <param name="e">event arguments</param>
		private void _arh_GetReportsFailed(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				_arh_GetReportsFailedDel d = new _arh_GetReportsFailedDel(_arh_GetReportsFailed);
				this.Invoke(d, new object[]{sender, e});
			}
			else
			{
				try
				{
					UnSubscribeFromGetReportsArhEvents();
					ProgressText = "Warning. Unable to get Previous Report.";
					TransactionIcon = TransactionIconType.Warning;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					Close();
				}
				catch(Exception ex)
				{
					ProgressText = "Error.";
					TransactionIcon = TransactionIconType.Error;
					Application.DoEvents();
					System.Threading.Thread.Sleep(1000);
					DialogResult = DialogResult.Abort;
					DisplayError.ShowError(Application.ProductName,
						Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				}
			}
		}
		/// <summary>
		/// sets the cancel function
		/// </summary>
		/// <param name="sender">ref item</param>
		/// <param name="e">event argumnets</param>
		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			this.Text = "Cancelling...";
			// The request is asked to stop, but its handlers stay subscribed. A later Completed
			// with IsCancelled sets Cancel again.
			if(_arh != null) _arh.Cancel();
			DialogResult = DialogResult.Cancel;
			Close();
		}
		/// <summary>
		/// set it so the cancel button is visable but not useable
		/// </summary>
		/// <param name="sender">reference data</param>
		/// <param name="e">event arguments</param>
		private void FormReportSync_Load(object sender, System.EventArgs e)
		{
			// Cancel is enabled only in StartARH, once a request is about to begin.
			EnableCancelBttn = false;
			CenterToScreen();
			// Load runs before the form is visible. The 500 ms timer lets the dialog show and
			// paint before the request starts.
			timerDelayedStart.Enabled = true;
			timerDelayedStart.Start();
		}
		/// <summary>
		/// delay it a sec
		/// </summary>
		/// <param name="sender">ref item</param>
		/// <param name="e">event arguments</param>
		private void timerDelayedStart_Tick(object sender, System.EventArgs e)
		{
			// Stop first so the timer acts as a one-shot and Begin is called only once.
			timerDelayedStart.Stop();
			timerDelayedStart.Enabled = false;
			
			StartARH();
		}
		/// <summary>
		/// clean up
		/// </summary>
		/// <param name="disposing">clean up bool</param>
		protected override void Dispose(bool disposing)
		{
			// components owns timerDelayedStart, so disposing it also disposes the timer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportSync));
			this.lblProgressText = new System.Windows.Forms.Label();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.timerDelayedStart = new System.Windows.Forms.Timer(this.components);
			this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
			this.pictureBoxServerComm = new System.Windows.Forms.PictureBox();
			this.pictureBoxError = new System.Windows.Forms.PictureBox();
			this.pictureBoxSuccess = new System.Windows.Forms.PictureBox();
			this.pictureBoxExchange = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerComm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSuccess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExchange)).BeginInit();
			this.SuspendLayout();
			// 
			// lblProgressText
			// 
			this.lblProgressText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblProgressText.Location = new System.Drawing.Point(71, 19);
			this.lblProgressText.Name = "lblProgressText";
			this.lblProgressText.Size = new System.Drawing.Size(240, 32);
			this.lblProgressText.TabIndex = 12;
			this.lblProgressText.Text = "Progress";
			// 
			// bttnCancel
			// 
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(239, 67);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.Size = new System.Drawing.Size(75, 23);
			this.bttnCancel.TabIndex = 11;
			this.bttnCancel.Text = "Cancel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// timerDelayedStart
			// 
			this.timerDelayedStart.Interval = 500;
			this.timerDelayedStart.Tick += new System.EventHandler(this.timerDelayedStart_Tick);
			// 
			// pictureBoxWarning
			// 
			this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
			this.pictureBoxWarning.Location = new System.Drawing.Point(47, 53);
			this.pictureBoxWarning.Name = "pictureBoxWarning";
			this.pictureBoxWarning.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxWarning.TabIndex = 17;
			this.pictureBoxWarning.TabStop = false;
			this.pictureBoxWarning.Visible = false;
			// 
			// pictureBoxServerComm
			// 
			this.pictureBoxServerComm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxServerComm.Image")));
			this.pictureBoxServerComm.Location = new System.Drawing.Point(15, 13);
			this.pictureBoxServerComm.Name = "pictureBoxServerComm";
			this.pictureBoxServerComm.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxServerComm.TabIndex = 16;
			this.pictureBoxServerComm.TabStop = false;
			// 
			// pictureBoxError
			// 
			this.pictureBoxError.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxError.Image")));
			this.pictureBoxError.Location = new System.Drawing.Point(183, 53);
			this.pictureBoxError.Name = "pictureBoxError";
			this.pictureBoxError.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxError.TabIndex = 15;
			this.pictureBoxError.TabStop = false;
			this.pictureBoxError.Visible = false;
			// 
			// pictureBoxSuccess
			// 
			this.pictureBoxSuccess.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSuccess.Image")));
			this.pictureBoxSuccess.Location = new System.Drawing.Point(143, 53);
			this.pictureBoxSuccess.Name = "pictureBoxSuccess";
			this.pictureBoxSuccess.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxSuccess.TabIndex = 13;
			this.pictureBoxSuccess.TabStop = false;
			this.pictureBoxSuccess.Visible = false;
			// 
			// pictureBoxExchange
			// 
			this.pictureBoxExchange.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxExchange.Image")));
			this.pictureBoxExchange.Location = new System.Drawing.Point(95, 53);
			this.pictureBoxExchange.Name = "pictureBoxExchange";
			this.pictureBoxExchange.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxExchange.TabIndex = 14;
			this.pictureBoxExchange.TabStop = false;
			this.pictureBoxExchange.Visible = false;
			// 
			// FormReportSync
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 106);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBoxWarning);
			this.Controls.Add(this.pictureBoxServerComm);
			this.Controls.Add(this.pictureBoxError);
			this.Controls.Add(this.pictureBoxSuccess);
			this.Controls.Add(this.pictureBoxExchange);
			this.Controls.Add(this.lblProgressText);
			this.Controls.Add(this.bttnCancel);
			this.Name = "FormReportSync";
			this.ShowInTaskbar = false;
			this.Text = "Previous Report Information";
			this.Load += new System.EventHandler(this.FormReportSync_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxServerComm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSuccess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExchange)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
