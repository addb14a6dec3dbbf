using System;
using System.Collections;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Downloads the templates of a trans account into its template folder and lists them
	/// (TemplatesList). A local template that differs from the server's is replaced only when the
	/// user says so. Returns OK when the list is there.
	/// </summary>
	public class FormDownloadingTemplates : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProgressText;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button bttnCancel;

		private SuperTransAccount _superTransAcc = null;
		private AsynchRequestHandlerGetTemplates _arh = null;
		private ArrayList _templatesList = new ArrayList();

		public FormDownloadingTemplates()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblProgressText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblProgressText.Location = new System.Drawing.Point(12, 12);
			this.lblProgressText.Size = new System.Drawing.Size(296, 20);
			this.lblProgressText.Text = "Downloading templates...";
			this.progressBar.Location = new System.Drawing.Point(12, 40);
			this.progressBar.Size = new System.Drawing.Size(296, 16);
			this.bttnCancel.Location = new System.Drawing.Point(233, 66);
			this.bttnCancel.Text = "&Cancel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			this.ClientSize = new System.Drawing.Size(320, 100);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblProgressText, this.progressBar, this.bttnCancel });
			this.Text = "Downloading Templates";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormDownloadingTemplates_Load);
			this.ResumeLayout(false);
		}

		public SuperTransAccount SuperTransAcc
		{
			get { return _superTransAcc; }
			set { _superTransAcc = value; }
		}

		/// <summary>
		/// The Template records of the account, each with its local file name.
		/// </summary>
		public ArrayList TemplatesList
		{
			get { return _templatesList; }
		}

		private void FormDownloadingTemplates_Load(object sender, System.EventArgs e)
		{
			_arh = (AsynchRequestHandlerGetTemplates)_superTransAcc.Templates.GetList();
			_arh.Update += new AsynchRequestHandlerGetTemplates.UpdateEventHandler(_arh_Update);
			_arh.Completed += new AsynchRequestHandler.CompletedEventHandler(_arh_Completed);
			_arh.Failed += new AsynchRequestHandler.FailedEventHandler(_arh_Failed);
			// Begun from the dialog's message loop: during Load, Mono's InvokeRequired is still false
			// on other threads, so a request that fails or ends at once would show its error box there.
			this.BeginInvoke(new MethodInvoker(_arh.Begin));
		}

		private delegate void _arh_UpdateDel(object sender, TemplateEventArgs e);
		private void _arh_Update(object sender, TemplateEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke (not BeginInvoke): the request waits for the answer to ConfirmReplace.
				this.Invoke(new _arh_UpdateDel(_arh_Update), new object[] { sender, e });
				return;
			}
			lblProgressText.Text = "Downloading " + e.filename + " (" + e.currentTemplate + " of " + e.quantityOfTemplates + ")";
			progressBar.Maximum = e.quantityOfTemplates;
			progressBar.Value = Math.Min(e.currentTemplate, e.quantityOfTemplates);
			if (e.ConfirmReplace)
			{
				e.ConfirmReplaceResponse = DialogResult.Yes == MessageBox.Show(this,
					"The template " + e.filename + " differs from the server's copy. Replace it?",
					"Templates", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
		}

		private void _arh_Completed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(_arh_Completed), new object[] { sender, e });
				return;
			}
			if (_arh.Result != null)
				_templatesList = _arh.Result;
			this.DialogResult = _arh.IsCancelled ? DialogResult.Cancel : DialogResult.OK;
			this.Close();
		}

		private void _arh_Failed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(_arh_Failed), new object[] { sender, e });
				return;
			}
			this.DialogResult = DialogResult.Abort;
			if (!_arh.IsCancelled)
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
					"Unable to download templates", _arh.Exception.Message, _arh.Exception, this);
			this.Close();
		}

		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			lblProgressText.Text = "Cancelling...";
			bttnCancel.Enabled = false;
			if (_arh != null)
				_arh.Cancel();
		}
	}
}
