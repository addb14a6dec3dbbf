/*
 * A modal progress dialog that runs an asynchronous request handler supplied by the caller and
 * closes with a DialogResult that reflects its outcome. On Load the Cancel button is disabled and
 * a 500 ms timer starts; its first tick stops the timer and calls StartARH, which enables Cancel,
 * subscribes to the handler's Completed and Failed events and begins the request. Each event
 * handler first moves itself onto the UI thread, then unsubscribes, shows a status text and icon
 * for one second, sets DialogResult and closes. AsyncRequestHdlr must be assigned before the form
 * loads; if it is null, no request starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;
using CMS = IxneLia.SharedCodeCS;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Summary description for FormSubmitReportsSync.
	/// </summary>
	public partial class FormSubmitReportsSync : System.Windows.Forms.Form
	{
        /// <summary>
        /// The handler this form drives, set through AsyncRequestHdlr; while it is null, StartARH,
        /// the subscription methods and Cancel do nothing to a request.
        /// </summary>
        private CMS.WebService.AsynchRequestHandler _arh;
        private Button bttnCancel;
        private Label lblProgressText;
        private Timer timerDelayedStart;
        private PictureBox pictureBoxServerComm;
        /// <summary>
        /// The hidden Error, Success, Exchange and Warning boxes hold images that TransactionIcon
        /// copies into pictureBoxServerComm, the visible status icon.
        /// </summary>
        private PictureBox pictureBoxError;
        private PictureBox pictureBoxSuccess;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBoxExchange;
        private PictureBox pictureBoxWarning;

        public FormSubmitReportsSync()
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        public CMS.WebService.AsynchRequestHandler AsyncRequestHdlr
        {

            get { return _arh; }
            set { _arh = value; }
        }

        public string ProgressText
        {
            get { return lblProgressText.Text; }
            set
            {
                lblProgressText.Text = value;
                // DoEvents lets the label repaint at once, even when the text is set from code
                // that keeps the UI thread busy.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public bool EnableCancelBttn
        {
            get { return bttnCancel.Enabled; }
            set { bttnCancel.Enabled = value; }
        }

        public enum TransactionIconType { Exchange, Success, Warning, Error, None };
        /// <summary>
        /// Write-only; None shows the same exchange image as Exchange.
        /// </summary>
        public TransactionIconType TransactionIcon
        {
            set
            {
                switch (value)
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
        /// Each call adds another pair of handlers, so it should run once per start; StartARH calls
        /// it right before Begin.
        /// </summary>
        public void SubscribeToArhEvents()
        {
            if (_arh != null)
            {
                _arh.Completed += new CMS.WebService.AsynchRequestHandler.CompletedEventHandler(_arh_Completed);
                _arh.Failed += new CMS.WebService.AsynchRequestHandler.FailedEventHandler(_arh_Failed);
            }
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare by target and method, and
        /// removing a handler that is not attached has no effect, so several paths may call this.
        /// </summary>
        public void UnSubscribeFromArhEvents()
        {
            if (_arh != null)
            {
                _arh.Completed -= new CMS.WebService.AsynchRequestHandler.CompletedEventHandler(_arh_Completed);
                _arh.Failed -= new CMS.WebService.AsynchRequestHandler.FailedEventHandler(_arh_Failed);
            }
        }
        public void StartARH()
        {
            if (_arh != null)
            {
                // Cancel becomes usable only once there is a request to cancel.
                EnableCancelBttn = true;
                SubscribeToArhEvents();
                _arh.Begin();
            }
        }

        private delegate void _arh_CompletedDel(object sender, EventArgs e);
        private void _arh_Completed(object sender, EventArgs e)
        {
           
            // The handler may raise Completed on a worker thread; the call is re-sent
            // synchronously to the UI thread and this pass returns.
            if (this.InvokeRequired)
            {
                _arh_CompletedDel del = new _arh_CompletedDel(_arh_Completed);
                this.Invoke(del, new Object[] { sender, e });
                return;

            }
            
            try
            {
                      
                this.UnSubscribeFromArhEvents();
                // A sender that is not an AsynchRequestHandler throws here, and the catch below
                // sets Abort and shows the error.
                CMS.WebService.AsynchRequestHandler arh = (CMS.WebService.AsynchRequestHandler)sender;

                if (!arh.IsCancelled)
                {

                    this.ProgressText = "Success";
                    this.TransactionIcon = TransactionIconType.Success;
                    // DoEvents paints the success text and icon before Sleep blocks the UI thread
                    // for one second.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);

                    this.DialogResult = DialogResult.OK;

                }
                else
                {
                    // A request that finished after being cancelled closes the dialog with Cancel
                    // instead of OK.
                    this.DialogResult = DialogResult.Cancel;

                }
                this.Close();
            }
            catch (Exception ex)
            {
                this.DialogResult = DialogResult.Abort;
                DisplayError.ShowError(System.Windows.Forms.Application.ProductName,
                                       System.Windows.Forms.Application.ProductVersion,
                                       "Unexpected Error",
                                       ex.Message,
                                       ex,
                                       this);
            }
        }

        private delegate void _arh_FailedDel(object sender, EventArgs e);
        private void _arh_Failed(object sender, EventArgs e)
        {
            
            if (this.InvokeRequired)
            {
                // Same marshalling to the UI thread as in _arh_Completed.
                _arh_FailedDel del = new _arh_FailedDel(_arh_Failed);
                this.Invoke(del, new Object[] {sender, e});
                return;
            }

            try
            {
                this.UnSubscribeFromArhEvents();
                // A scorecard message box appears only for ArhEventArgs whose ExType is
                // "scorecard"; other types and plain EventArgs go straight to the warning status.
                CMS.WebService.ArhEventArgs args = e as CMS.WebService.ArhEventArgs;
                if (args != null)
                {
                    if (!string.IsNullOrEmpty(args.ExType))
                    {
                        switch (args.ExType)
                        {
                            case "scorecard":
                                MessageBox.Show(args.message,
                                               "Warning",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                break;
                        }
                    }
                }
                // Every failure that reaches here ends with the warning status and an Abort
                // result, whatever the arguments held.
                this.ProgressText = "Warning. Unable to submit all reports.";
                this.TransactionIcon = TransactionIconType.Warning;
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(1000);

                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            catch (Exception ex)
            {
                // Reached only if handling the failure itself throws; the error icon replaces the
                // warning one.
                this.ProgressText = "Error.";
                this.TransactionIcon = TransactionIconType.Error;
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(1000);

                this.DialogResult = DialogResult.Abort;
                DisplayError.ShowError(System.Windows.Forms.Application.ProductName,
                                       System.Windows.Forms.Application.ProductVersion,
                                       "Unexpected Error",
                                       ex.Message,
                                       ex,
                                       this);
            }
        }

        private void bttnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void bttnCancel_Click(object sender, System.EventArgs e)
        {
            // The title, not the progress label, shows that cancelling has begun.
            this.Text = "Cancelling...";
            if (_arh != null)
            {
                // Cancel is requested before the form closes, so the handler is asked to stop even
                // though this dialog no longer waits for its events.
                _arh.Cancel();
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormSubmitReportsSync_Closing(object sender, CancelEventArgs e)
        {
            // Detaches from the handler so no Completed or Failed event reaches a closed form.
            this.UnSubscribeFromArhEvents();
        }

        private void timerDelayedStart_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer a one-shot, so StartARH runs once and not every 500
            // ms.
            this.timerDelayedStart.Stop();
            this.timerDelayedStart.Enabled = false;

            StartARH();
        }

        private void FormSubmitReportsSync_Load(object sender, EventArgs e)
        {
            // Cancel stays disabled until StartARH has a request to cancel.
            this.EnableCancelBttn = false;

            this.CenterToScreen();
            // Starting the request from a timer tick gives the dialog 500 ms to appear and paint
            // before Begin is called.
            this.timerDelayedStart.Enabled = true;
            this.timerDelayedStart.Start();
        }
	}
}
