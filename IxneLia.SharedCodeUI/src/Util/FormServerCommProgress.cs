using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// Progress window over a request to the server: shows what is being done while the request
	/// runs, cancels it with Cancel, and closes itself when the request ends (after
	/// SubscribeToArhEvents).
	/// </summary>
	public class FormServerCommProgress : System.Windows.Forms.Form
	{
		public enum ServerIconType { get, Download, Lock, SoundServer, Voice, VoiceDownload, Voices, Vox };

		private AsynchRequestHandler _arh;
		private ServerIconType serverIcon = ServerIconType.get;
		private Label lblProgressText;
		private ProgressBar progressBar;
		private Button bttnCancel;

		public FormServerCommProgress()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblProgressText = new Label();
			this.progressBar = new ProgressBar();
			this.bttnCancel = new Button();
			this.SuspendLayout();
			this.lblProgressText.Location = new System.Drawing.Point(12, 12);
			this.lblProgressText.Size = new System.Drawing.Size(296, 20);
			this.progressBar.Location = new System.Drawing.Point(12, 40);
			this.progressBar.Size = new System.Drawing.Size(296, 16);
			this.progressBar.Style = ProgressBarStyle.Marquee;
			this.bttnCancel.Location = new System.Drawing.Point(233, 66);
			this.bttnCancel.Text = "&Cancel";
			this.bttnCancel.Enabled = false;
			this.bttnCancel.Click += new EventHandler(this.bttnCancel_Click);
			this.ClientSize = new System.Drawing.Size(320, 100);
			this.Controls.Add(this.lblProgressText);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
		}

		public AsynchRequestHandler AsyncRequestHdlr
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
				Application.DoEvents();
			}
		}

		public bool EnableCancelBttn
		{
			get { return bttnCancel.Enabled; }
			set { bttnCancel.Enabled = value; }
		}

		/// <summary>
		/// The kind of server work shown; the window draws no picture for it.
		/// </summary>
		public ServerIconType ServerIcon
		{
			get { return serverIcon; }
			set { serverIcon = value; }
		}

		public void SubscribeToArhEvents()
		{
			if (_arh != null)
			{
				_arh.Completed += new AsynchRequestHandler.CompletedEventHandler(_arh_Ended);
				_arh.Failed += new AsynchRequestHandler.FailedEventHandler(_arh_Ended);
			}
		}

		public void UnSubscribeFromArhEvents()
		{
			if (_arh != null)
			{
				_arh.Completed -= new AsynchRequestHandler.CompletedEventHandler(_arh_Ended);
				_arh.Failed -= new AsynchRequestHandler.FailedEventHandler(_arh_Ended);
			}
		}

		private void _arh_Ended(object sender, EventArgs e)
		{
			// The request ends on its worker thread; a window its caller closed already is left.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(_arh_Ended), new object[] { sender, e });
				return;
			}
			this.UnSubscribeFromArhEvents();
			if (!this.IsDisposed)
				this.Close();
		}

		/// <summary>
		/// Mono drops a Close (WM_CLOSE) while another modal window is the active one or has
		/// disabled this one: a request that ends before this window is activated, or while a
		/// message box is open. The window is closed here, as Windows closes it.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_CLOSE = 0x0010;
			if (m.Msg == WM_CLOSE)
			{
				if (this.Modal)
					this.DialogResult = DialogResult.Cancel;
				else
				{
					// Mono leaves the focus on no window when the window that holds it goes: it goes
					// back to the owner's active control.
					Form owner = this.ContainsFocus ? this.Owner : null;
					this.Dispose();
					if (owner != null && owner.ActiveControl != null)
						owner.ActiveControl.Focus();
				}
				return;
			}
			base.WndProc(ref m);
		}

		private void bttnCancel_Click(object sender, EventArgs e)
		{
			this.ProgressText = "Cancelling...";
			this.EnableCancelBttn = false;
			if (_arh != null)
				_arh.Cancel();
		}
	}
}
