/*
 * Shows the earlier reports for one patient mrn and account, and previews the one picked in the
 * grid. When the form is activated, BeginLookup sends a search through a modal FormReportSync
 * dialog and fills the grid from the result. Each row change restarts a 300 ms timer. When the
 * timer fires, BeginLoadReportPreview fetches the report file through a second modal dialog,
 * writes it to an rtf file in a per-application temp folder and points the preview control at that
 * file. The static tempmrn and temptransaccount values are shared by all instances and decide
 * whether activation searches again. The Activated and SelectedRowsChanged handlers are detached
 * while a dialog is open and attached again in finally blocks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCode2;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Summary description for FormPreviousReports.
	/// </summary>
	public class FormPreviousReports : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shared by every instance: the mrn and account last searched. BeginLookup searches only
        /// when these differ from the form's own values, and FormClosing clears them so the next
        /// window searches again.
        /// </summary>
        public static string tempmrn = null;
        public static string temptransaccount = null;


        //----------------------[private data]--------------------------
        private string _rowTransaccount = "";
        /// <summary>
        /// The report id and account of the row last requested for preview. BeginLoadReportPreview
        /// compares the selected row with these to skip a second fetch, and nothing in this class
        /// resets them.
        /// </summary>
        private string _rowReportid = "";

        /// <summary>
        /// Used by BeginLookup as the account to search on. It must be set before the form is first
        /// activated, because the first activation runs the search.
        /// </summary>
        private string _transAccount = "";
        /// <summary>
        /// Used by BeginLookup as the mrn to search on. At first tempmrn is null, so even an empty
        /// mrn differs from it ("" != null) and the first activation always searches.
        /// </summary>
        private string _patientMrn = "";

        private Patient _selectedPatient = null;

        /// <summary>
        /// Starts true and is set to false in FormClosing. The IsOpen property returns it.
        /// </summary>
        private bool _isOpen = true;
        /// <summary>
        /// Holds the latest report file request. StartLoadReportTimer cancels it on every row
        /// change, and it is replaced each time a load gets past the same-row check.
        /// </summary>
        private AsynchRequestHandlerGetReportFile     arhReportFile=null;
        /// <summary>
        /// Stays empty until the tempFolder property builds and stores the path.
        /// </summary>
        private string _tempFolder= "";
        //--------------------------------------------------------------
        private System.Windows.Forms.Panel panelBottomButtons;
        private System.Windows.Forms.Button bttnClose;
        private System.Windows.Forms.Panel panelServerComm;
        private System.Windows.Forms.Label lblServerCommStatus;
        private System.Windows.Forms.Button bttnCancelServerComm;
        private System.Windows.Forms.Panel panelDemographics;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDemographicsData;
        private System.Windows.Forms.Panel panelGridContainer;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelReportInfo;
        private System.Windows.Forms.Button bttnLoadReport;
        private UsrCtrlReportsGrid usrCtrlReportsGrid1;
        private System.Windows.Forms.Timer timerDelayedLookup;
        private UsrCtrlPreviewReport usrCtrlPreviewReport1;
        private System.Windows.Forms.Timer timerLoadReport;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. The search waits for the Activated event, so TransAccount and
		/// PatientMrn can still be set after construction and before the form is shown.
		/// </summary>
		public FormPreviousReports()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        public bool IsOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; }
        }
        public string TransAccount
        {
            get { return _transAccount; }
            set { _transAccount = value; }
        }
        public string PatientMrn
        {
            get { return _patientMrn; }
            set { _patientMrn = value; }
        }
        public Patient SelectedPatient
        {
            get { return _selectedPatient; }
            set { _selectedPatient = value; }
        }
        /// <summary>
        /// Built on first use under LocalApplicationData\IxneLia\&lt;AppPathName&gt;\temp. The
        /// folder is created if it is missing, and the path is cached for later calls.
        /// </summary>
        private string tempFolder
        {
            get
            {
                if (string.IsNullOrEmpty(_tempFolder))
                {
                    // If AppPathName is "X", the path is <LocalApplicationData>\IxneLia\X\temp.
                    _tempFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"IxneLia\" + SharedCodeCS.Util.IxneLiaApplication.AppPathName + @"\temp");

                    // Directory.CreateDirectory also creates any missing parent folders, so the
                    // IxneLia folder does not have to exist first.
                    if (!Directory.Exists(_tempFolder))
                    {
                        Directory.CreateDirectory(_tempFolder);
                    }
                }
                return _tempFolder;
            }
        }
        /// <summary>
        /// The demographics panel stays hidden, and the preview panel fills the space left under
        /// the grid.
        /// </summary>
        private void FormPreviousReports_Load(object sender, System.EventArgs e)
        {
            HideProgressPanel();
            panelDemographics.Visible = false;
            panelReportInfo.Dock = DockStyle.Fill;
            // The row handler is attached here and not in InitializeComponent. Every later
            // unsubscribe is paired with a subscribe so that it stays attached once.
            subscribeSelectedRowsChanged();
            timerDelayedLookup.Enabled = true;
            timerDelayedLookup.Start();
        }

        /// <summary>
        /// Uses += without removing first, so two calls in a row would attach the handler twice.
        /// The callers keep it balanced with unsubscribeSelectedRowsChanged.
        /// </summary>
        private void subscribeSelectedRowsChanged()
        {
            if (usrCtrlReportsGrid1 != null)
                usrCtrlReportsGrid1.SelectedRowsChanged += new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.SelectedRowsChangedHandler(this.usrCtrlReportsGrid1_SelectedRowsChanged);
        }
        /// <summary>
        /// Removing with a new delegate works because delegates compare equal when their target and
        /// method match.
        /// </summary>
        private void unsubscribeSelectedRowsChanged()
        {
            if (usrCtrlReportsGrid1 != null)
                usrCtrlReportsGrid1.SelectedRowsChanged -= new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.SelectedRowsChangedHandler(this.usrCtrlReportsGrid1_SelectedRowsChanged);
        }

        /// <summary>
        /// Clearing the shared values makes the next window that opens search again, even for the
        /// same patient.
        /// </summary>
        private void FormPreviousReports_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only the row handler is removed here. Activated stays attached until the form is
            // gone.
            unsubscribeSelectedRowsChanged();
            IsOpen = false;
            tempmrn = "";
            temptransaccount = "";
        }
        private void bttnClose_Click(object sender, System.EventArgs e)
        {

            // Only this button path deletes the preview file. FormClosing does not call
            // CleanUpTempReport.
            CloseForm();
        }
        /// <summary>
        /// Deletes the current preview file before closing.
        /// </summary>
        private void CloseForm()
        {

            CleanUpTempReport();
            Close();
        }
        /// <summary>
        /// Hides the inline progress panel. Progress is shown by the modal FormReportSync dialogs
        /// instead.
        /// </summary>
        private void HideProgressPanel()
        {
            panelServerComm.Visible = false;
        }
        private void ShowProgressPanel()
        {
            panelServerComm.Visible = false;

        }
        /// <summary>
        /// Runs from the Activated handler. The finally block attaches Activated again on every
        /// path, including when no search is needed and when the search throws.
        /// </summary>
        private void BeginLookup()
        {
            try
            {
                // Activated fires each time the window regains focus, so this check keeps the
                // search to the first activation for a given mrn and account.
                if ((tempmrn != _patientMrn) || (temptransaccount != _transAccount))
                {
                    // Stored before the search runs, so a cancelled or aborted search is not
                    // repeated on the next activation unless the mrn or account changes.
                    tempmrn = _patientMrn;
                    temptransaccount = _transAccount;
                    // Closing the modal progress dialog reactivates this form. Detaching Activated
                    // first keeps that from calling BeginLookup again while the lookup is still
                    // running.
                    unsubscribFormActivated();

                    ReportSearchCriteria rsc = new ReportSearchCriteria();
                    // The search matches on account and mrn only. The names are left empty.
                    rsc.searchAccounts = new String[] { _transAccount };
                    rsc.searchPatients = new Patient[1];
                    rsc.searchPatients[0] = new Patient();
                    rsc.searchPatients[0].lastName = "";
                    rsc.searchPatients[0].firstName = "";
                    rsc.searchPatients[0].mrn = _patientMrn;

                    // The returned request handler goes to the dialog below. The dialog's result
                    // decides whether the grid is filled.
                    IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchReports arhSearchReports = IxneLia.SharedCodeCS.Entity.Managers.ReportManager
                       .SearchReports(rsc);

                    SharedCodeUI.Reports.FormReportSync frmReportSync = new FormReportSync();
                    frmReportSync.AsyncRequestHdlr = arhSearchReports;
                    frmReportSync.ProgressText = "Retrieving Patient\'s Previous Report ..";
                    frmReportSync.ActionPerformed = FormReportSync.Action.GetReports;

                    // DTS 5152 The report location was not getting chosen on the first call
                    System.Threading.Thread.Sleep(1000);

                    // ShowDialog blocks here but runs its own message loop, so timers and form
                    // events keep firing while it is open. This is why the handlers are detached
                    // above.
                    DialogResult ret = frmReportSync.ShowDialog();
                    switch (ret)
                    {
                        // Only OK fills the grid. Cancel and Abort leave the current rows in
                        // place.
                        case DialogResult.OK:
                            // The list is read as an ArrayList. PopulateGrid casts each element to
                            // SuperReport in its foreach, so any other element type throws
                            // InvalidCastException.
                            PopulateGrid(frmReportSync.FillResult.Result);
                            break;

                        case DialogResult.Cancel:
                            break;
                        
                        case DialogResult.Abort:
                            break;
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here. If an exception is thrown first, this line is skipped.
                    frmReportSync.Dispose();

                }
            }
            finally
            {
                // subscribFormActivated removes the handler before adding it, so Activated ends
                // with exactly one handler whether or not it was detached above.
                subscribFormActivated();
            }
        }
        /// <summary>
        /// Reports are keyed by report id and sorted newest first. Name, mrn and status columns are
        /// hidden because every row belongs to one patient.
        /// </summary>
        private void PopulateGrid( ArrayList Reports)
        {
            // The grid receives a new list each time, so earlier rows are replaced and not merged.
            KeyedList kl = new KeyedList();
            foreach (SuperReport r in Reports)
            {
                kl.Add(r.Report.id, r);
            }
            usrCtrlReportsGrid1.KeyedList = kl;
            usrCtrlReportsGrid1.SortInReverseDOS();
            usrCtrlReportsGrid1.ShowPatientNameColumn = false;
            usrCtrlReportsGrid1.ShowMrnColumn = false;
            usrCtrlReportsGrid1.ShowReportStatusColumn = false;
            usrCtrlReportsGrid1.ShowDosColumnFirst = true;
            SetWindowTitle(kl);
        }
        private delegate void arh_GetPatientReportsFailedDel(object sender, EventArgs e);
        /// <summary>
        /// Rethrows the request's exception inside its own try so that it is reported through
        /// DisplayError, the same way as any other error.
        /// </summary>
        private void arh_Failed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                arh_CompletedDel del = new arh_CompletedDel(this.arh_Completed);
                Object[] args = { sender, e };
                this.Invoke(del, args);
            }
            else
            {
                try
                {
                    AsynchRequestHandlerSearchReports arh1 = (AsynchRequestHandlerSearchReports)sender;
                    HideProgressPanel();
                    // If Exception is null, throw null raises a NullReferenceException, which the
                    // catch below reports instead.
                    throw arh1.Exception;
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
        private delegate void arh_CompletedDel(object sender, EventArgs e);
        /// <summary>
        /// Marshals onto the UI thread before touching controls. A cancelled search leaves the grid
        /// unchanged.
        /// </summary>
        private void arh_Completed(object sender, EventArgs e)
        {
            // Control.Invoke blocks the background thread until this method has run again on the
            // UI thread.
            if (this.InvokeRequired)
            {
                arh_CompletedDel del = new arh_CompletedDel(this.arh_Completed);
                Object[] args = { sender, e };
                this.Invoke(del, args);
            }
            else
            {
                try
                {
                    // The sender must be a search request handler. Any other type throws
                    // InvalidCastException, which the catch below reports.
                    AsynchRequestHandlerSearchReports arh1 = (AsynchRequestHandlerSearchReports)sender;
                    HideProgressPanel();
                    if (arh1.IsCancelled) return;
                    // Fills the grid the same way PopulateGrid does, but reads from the request's
                    // Result.
                    KeyedList kl = new KeyedList();
                    foreach (SuperReport r in arh1.Result)
                    {
                        kl.Add(r.Report.id, r);
                    }
                    usrCtrlReportsGrid1.KeyedList = kl;
                    usrCtrlReportsGrid1.SortInReverseDOS();
                    usrCtrlReportsGrid1.ShowPatientNameColumn = false;
                    usrCtrlReportsGrid1.ShowMrnColumn = false;
                    usrCtrlReportsGrid1.ShowReportStatusColumn = false;
                    usrCtrlReportsGrid1.ShowDosColumnFirst = true;
                    SetWindowTitle(kl);
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName,
                        Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }

        /// <summary>
        /// Starts the delay timer instead of loading at once, so moving through rows does not
        /// download each one.
        /// </summary>
        private void usrCtrlReportsGrid1_SelectedRowsChanged(object sender, IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.SelectedRowsChangedArgs e)
        {
            StartLoadReportTimer();
        }

        /// <summary>
        /// Stops the timer on its first tick, so it fires once, 500 ms after Load, and does nothing
        /// else. The search itself comes from Activated.
        /// </summary>
        private void timerDelayedLookup_Tick(object sender, System.EventArgs e)
        {
            timerDelayedLookup.Enabled = false;
            timerDelayedLookup.Stop();
        }

        /// <summary>
        /// The Load button is created hidden, so loads normally start from timerLoadReport_Tick.
        /// </summary>
        private void bttnLoadReport_Click(object sender, System.EventArgs e)
        {
            BeginLoadReportPreview();
        }

        private void BeginLoadReportPreview()
        {
            try
            {
                // Both handlers are detached while the modal dialog runs, so a selection change or
                // reactivation cannot start another load. The finally block attaches them again.
                unsubscribeSelectedRowsChanged();
                unsubscribFormActivated();
                // The early return below and any exception both still pass through the finally
                // block, so the handlers are always attached again.
                SuperReport r = usrCtrlReportsGrid1.GetSelected();
                // Asking again for the report already shown does not fetch it a second time.
                if ((_rowReportid == r.Report.id) && (_rowTransaccount == r.Report.transAccount))
                {
                    // the currently previewed report is the same as the 
                    // one requested, just leave the one already loaded
                    return;
                }
                // Recorded before the download, so a cancelled download of this same row is not
                // fetched again until another row is loaded first.
                _rowReportid = r.Report.id;
                _rowTransaccount = r.Report.transAccount;

                // Convert.ToInt32 throws FormatException on a non-numeric id. No catch here, so
                // the exception goes to the caller.
                arhReportFile = Managers.ReportManager.GetReportFile(r.Report.transAccount, Convert.ToInt32(r.Report.id),6);
 
                // Built the same way as the search dialog in BeginLookup, but with the file
                // request and the GetReportFile action.
                SharedCodeUI.Reports.FormReportSync frmReportSync = new FormReportSync();
                frmReportSync.AsyncRequestHdlr = arhReportFile;
                frmReportSync.ProgressText = "Retrieving Patient\'s Previous Report Data..";
                frmReportSync.ActionPerformed = FormReportSync.Action.GetReportFile;

                // DTS 5152 The report location was not getting chosen on the first call
                System.Threading.Thread.Sleep(100);

                // Only OK replaces the preview. Cancel and Abort keep the file already shown,
                // while _rowReportid already names the new row.
                DialogResult ret = frmReportSync.ShowDialog();
                switch (ret)
                {
                    case DialogResult.OK:
                        ShowProgressPanel();
                        // The old file must be deleted before FileName is replaced, because
                        // CleanUpTempReport finds the file through FileName.
                        CleanUpTempReport();
                        usrCtrlPreviewReport1.FileName = GenerateTempReport(frmReportSync.Result.Result);
                        break;

                    case DialogResult.Cancel:
                        break;
                        
                    case DialogResult.Abort:
                        break;
                }
                // Disposed for the same reason as in BeginLookup. It is skipped if an exception is
                // thrown earlier.
                frmReportSync.Dispose();
            }
            finally
            {
                subscribeSelectedRowsChanged();
                subscribFormActivated();
            }
        }

        private delegate void arhReportFile_FailedDel(object sender, EventArgs e);
        /// <summary>
        /// Shows the full exception text, stack included, in a plain message box instead of
        /// DisplayError.
        /// </summary>
        private void arhReportFile_Failed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                arhReportFile_FailedDel del = new arhReportFile_FailedDel( this.arhReportFile_Failed);
                Object[] args = { sender, e };
                this.Invoke(del , args);
            }
            else
            {
                try
                {
                    AsynchRequestHandlerGetReportFile arh1 = (AsynchRequestHandlerGetReportFile)sender;
                    HideProgressPanel();
                    // If Exception is null, the ToString call throws, and the catch reports that
                    // error through DisplayError.
                    MessageBox.Show(arh1.Exception.ToString());
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }
        private delegate void arhReportFile_CompletedDel(object sender, EventArgs e);
        /// <summary>
        /// Marshals onto the UI thread. A cancelled request leaves the current preview in place.
        /// Otherwise the old file is deleted before the new one is written, as in
        /// BeginLoadReportPreview.
        /// </summary>
        private void arhReportFile_Completed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                arhReportFile_CompletedDel del = new arhReportFile_CompletedDel(this.arhReportFile_Completed);
                Object[] args = { sender, e };
                this.Invoke(del, args);
            }
            else
            {
                try
                {
                    // The cast expects a file request handler. A wrong sender type ends in the
                    // catch below.
                    AsynchRequestHandlerGetReportFile arh1 = (AsynchRequestHandlerGetReportFile)sender;
                    HideProgressPanel();
                    if (arh1.IsCancelled)
                    {
                        return; 
                    }
                    CleanUpTempReport();
                    usrCtrlPreviewReport1.FileName = GenerateTempReport(arh1.Result);
                }
                catch (Exception ex)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
                }
            }
        }

        /// <summary>
        /// Writes the downloaded bytes to a new file in tempFolder with a "preview_" prefix and an
        /// rtf extension, and returns its path.
        /// </summary>
        private string GenerateTempReport(byte[] reportBytes )
        {
            // Reading tempFolder here creates the folder on the first preview if it is missing.
            string tempFile = FileUtil.GenerateTempFilename(tempFolder,"preview_", "rtf");
            // Both arguments are passed by ref, so the returned path is whatever WriteFile leaves
            // in tempFile.
            FileUtil.WriteFile(ref tempFile, ref reportBytes);
            return tempFile;
        }

        /// <summary>
        /// Deletes only the file the preview currently points to. A file whose name was already
        /// replaced is not tracked here. File.Exists returns false for a null name, so nothing is
        /// deleted in that case.
        /// </summary>
        private void CleanUpTempReport() 
        {
            string file = usrCtrlPreviewReport1.FileName;
            // An empty name means no preview has been written yet. The FileName set in
            // InitializeComponent starts as "".
            if (file != "")
            {
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Each selection change cancels any pending file request and restarts the timer. Rapid
        /// changes therefore load only the row selected 300 ms after the last change.
        /// </summary>
        private void StartLoadReportTimer()
        {
            // cancel any async requests in progress
            if(arhReportFile!=null)
            {
                // Cancel is called even when the request has already finished. What that does
                // depends on the handler.
                arhReportFile.Cancel();
            }
            // Stopping first resets the countdown. For example, row changes at 0, 200 and 400 ms
            // give one tick at 700 ms and a single load.
            StopLoadReportTimer();
            // Replaces the 250 ms interval set in InitializeComponent.
            timerLoadReport.Interval = 300;
            timerLoadReport.Enabled = true;
            timerLoadReport.Start();
        }

        private void StopLoadReportTimer()
        {
            // Stop and Enabled = false have the same effect on a Forms timer. Both are set so the
            // timer is fully off before the next start.
            timerLoadReport.Stop();
            timerLoadReport.Enabled = false;
        }

        private void timerLoadReport_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped before the load. Otherwise the modal dialog's message loop
            // could deliver another tick and start a second load.
            StopLoadReportTimer();
            BeginLoadReportPreview();
        }

        private void toolStripButtonCopy_Click(object sender, System.EventArgs e)
        {
            usrCtrlPreviewReport1.CopyToClipboard();
        }

        /// <summary>
        /// Takes the title from the first report only. An empty list leaves the title as it was.
        /// </summary>
        private void SetWindowTitle(KeyedList list)
        {
            foreach (SuperReport sr in list)
            {
                // The title reads "Previous Reports: <mrn> - <patient text>", where the patient
                // text comes from SuperPatient.ToString.
                SuperPatient pat = new SuperPatient(sr.Report.patient);
                this.Text = "Previous Reports: " + pat.Patient.mrn + " - " + pat.ToString();
                // once we have one, are done
                break;
            }
        }
        /// <summary>
        /// Activated is attached in InitializeComponent, so the first activation after Load runs
        /// the search.
        /// </summary>
        private void FormPreviousReports_Activated(object sender, System.EventArgs e)
        {
            BeginLookup();
        }
        private void subscribFormActivated()
        {
            // Removing before adding keeps a single handler, even when this is called from a
            // finally block while the handler is still attached.
            this.Activated -= new System.EventHandler(this.FormPreviousReports_Activated);
            this.Activated += new System.EventHandler(this.FormPreviousReports_Activated);
        }
        private void unsubscribFormActivated()
        {
            // Removing a handler that is not attached does nothing, so calling this twice is
            // harmless.
            this.Activated -= new System.EventHandler(this.FormPreviousReports_Activated);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when called through Dispose(). The container holds both
			// timers and the context menu, and base.Dispose disposes the child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreviousReports));
            this.panelBottomButtons = new System.Windows.Forms.Panel();
            this.bttnLoadReport = new System.Windows.Forms.Button();
            this.bttnClose = new System.Windows.Forms.Button();
            this.panelServerComm = new System.Windows.Forms.Panel();
            this.lblServerCommStatus = new System.Windows.Forms.Label();
            this.bttnCancelServerComm = new System.Windows.Forms.Button();
            this.panelDemographics = new System.Windows.Forms.Panel();
            this.lblDemographicsData = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelGridContainer = new System.Windows.Forms.Panel();
            this.usrCtrlReportsGrid1 = new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelReportInfo = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.usrCtrlPreviewReport1 = new IxneLia.SharedCodeUI.Reports.UsrCtrlPreviewReport();
            this.timerDelayedLookup = new System.Windows.Forms.Timer(this.components);
            this.timerLoadReport = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBottomButtons.SuspendLayout();
            this.panelServerComm.SuspendLayout();
            this.panelDemographics.SuspendLayout();
            this.panelGridContainer.SuspendLayout();
            this.panelReportInfo.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottomButtons
            // 
            this.panelBottomButtons.Controls.Add(this.bttnLoadReport);
            this.panelBottomButtons.Controls.Add(this.bttnClose);
            this.panelBottomButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomButtons.Location = new System.Drawing.Point(0, 407);
            this.panelBottomButtons.Name = "panelBottomButtons";
            this.panelBottomButtons.Size = new System.Drawing.Size(531, 44);
            this.panelBottomButtons.TabIndex = 0;
            // 
            // bttnLoadReport
            // 
            this.bttnLoadReport.Location = new System.Drawing.Point(134, 9);
            this.bttnLoadReport.Name = "bttnLoadReport";
            this.bttnLoadReport.Size = new System.Drawing.Size(75, 23);
            this.bttnLoadReport.TabIndex = 0;
            this.bttnLoadReport.Text = "Load ";
            this.bttnLoadReport.UseVisualStyleBackColor = true;
            this.bttnLoadReport.Visible = false;
            this.bttnLoadReport.Click += new System.EventHandler(this.bttnLoadReport_Click);
            // 
            // bttnClose
            // 
            this.bttnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnClose.Location = new System.Drawing.Point(444, 9);
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Size = new System.Drawing.Size(75, 23);
            this.bttnClose.TabIndex = 0;
            this.bttnClose.Text = "Close";
            this.bttnClose.UseVisualStyleBackColor = true;
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // panelServerComm
            // 
            this.panelServerComm.BackColor = System.Drawing.SystemColors.Window;
            this.panelServerComm.Controls.Add(this.lblServerCommStatus);
            this.panelServerComm.Controls.Add(this.bttnCancelServerComm);
            this.panelServerComm.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelServerComm.Location = new System.Drawing.Point(0, 0);
            this.panelServerComm.Name = "panelServerComm";
            this.panelServerComm.Size = new System.Drawing.Size(531, 42);
            this.panelServerComm.TabIndex = 1;
            // 
            // lblServerCommStatus
            // 
            this.lblServerCommStatus.AutoSize = true;
            this.lblServerCommStatus.Location = new System.Drawing.Point(12, 9);
            this.lblServerCommStatus.Name = "lblServerCommStatus";
            this.lblServerCommStatus.Size = new System.Drawing.Size(144, 13);
            this.lblServerCommStatus.TabIndex = 1;
            this.lblServerCommStatus.Text = "Looking up Previous Reports";
            // 
            // bttnCancelServerComm
            // 
            this.bttnCancelServerComm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancelServerComm.Location = new System.Drawing.Point(444, 9);
            this.bttnCancelServerComm.Name = "bttnCancelServerComm";
            this.bttnCancelServerComm.Size = new System.Drawing.Size(75, 23);
            this.bttnCancelServerComm.TabIndex = 0;
            this.bttnCancelServerComm.Text = "Cancel";
            this.bttnCancelServerComm.UseVisualStyleBackColor = true;
            // 
            // panelDemographics
            // 
            this.panelDemographics.BackColor = System.Drawing.SystemColors.Info;
            this.panelDemographics.Controls.Add(this.lblDemographicsData);
            this.panelDemographics.Controls.Add(this.label1);
            this.panelDemographics.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDemographics.Location = new System.Drawing.Point(0, 42);
            this.panelDemographics.Name = "panelDemographics";
            this.panelDemographics.Size = new System.Drawing.Size(531, 67);
            this.panelDemographics.TabIndex = 2;
            // 
            // lblDemographicsData
            // 
            this.lblDemographicsData.AutoSize = true;
            this.lblDemographicsData.Location = new System.Drawing.Point(15, 20);
            this.lblDemographicsData.Name = "lblDemographicsData";
            this.lblDemographicsData.Size = new System.Drawing.Size(85, 13);
            this.lblDemographicsData.TabIndex = 1;
            this.lblDemographicsData.Text = "Information Data";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Information:";
            // 
            // panelGridContainer
            // 
            this.panelGridContainer.Controls.Add(this.usrCtrlReportsGrid1);
            this.panelGridContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGridContainer.Location = new System.Drawing.Point(0, 109);
            this.panelGridContainer.Name = "panelGridContainer";
            this.panelGridContainer.Size = new System.Drawing.Size(531, 136);
            this.panelGridContainer.TabIndex = 3;
            // 
            // usrCtrlReportsGrid1
            // 
            this.usrCtrlReportsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrCtrlReportsGrid1.HighlighColumn = IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid.HighlightColumnType.None;
            this.usrCtrlReportsGrid1.Location = new System.Drawing.Point(0, 0);
            this.usrCtrlReportsGrid1.Name = "usrCtrlReportsGrid1";
            this.usrCtrlReportsGrid1.PersistenceManager = null;
            this.usrCtrlReportsGrid1.ShowDosColumnFirst = false;
            this.usrCtrlReportsGrid1.ShowMrnColumn = true;
            this.usrCtrlReportsGrid1.ShowPatientNameColumn = true;
            this.usrCtrlReportsGrid1.ShowReportStatusColumn = true;
            this.usrCtrlReportsGrid1.Size = new System.Drawing.Size(531, 136);
            this.usrCtrlReportsGrid1.SortListInReverse = false;
            this.usrCtrlReportsGrid1.SubmitInBackground = true;
            this.usrCtrlReportsGrid1.SuperVoice = null;
            this.usrCtrlReportsGrid1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 245);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(531, 3);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // panelReportInfo
            // 
            this.panelReportInfo.Controls.Add(this.toolStrip1);
            this.panelReportInfo.Controls.Add(this.usrCtrlPreviewReport1);
            this.panelReportInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReportInfo.Location = new System.Drawing.Point(0, 248);
            this.panelReportInfo.Name = "panelReportInfo";
            this.panelReportInfo.Size = new System.Drawing.Size(531, 122);
            this.panelReportInfo.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCopy});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(531, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCopy.Text = "Copy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // usrCtrlPreviewReport1
            // 
            this.usrCtrlPreviewReport1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usrCtrlPreviewReport1.FileName = "";
            this.usrCtrlPreviewReport1.Location = new System.Drawing.Point(3, 28);
            this.usrCtrlPreviewReport1.Name = "usrCtrlPreviewReport1";
            this.usrCtrlPreviewReport1.PanelBorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
            this.usrCtrlPreviewReport1.Size = new System.Drawing.Size(525, 91);
            this.usrCtrlPreviewReport1.TabIndex = 2;
            // 
            // timerDelayedLookup
            // 
            this.timerDelayedLookup.Interval = 500;
            this.timerDelayedLookup.Tick += new System.EventHandler(this.timerDelayedLookup_Tick);
            // 
            // timerLoadReport
            // 
            this.timerLoadReport.Interval = 250;
            this.timerLoadReport.Tick += new System.EventHandler(this.timerLoadReport_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(150, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // FormPreviousReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 451);
            this.Controls.Add(this.panelReportInfo);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelGridContainer);
            this.Controls.Add(this.panelDemographics);
            this.Controls.Add(this.panelServerComm);
            this.Controls.Add(this.panelBottomButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPreviousReports";
            this.Text = "Previous Reports";
            this.Load += new System.EventHandler(this.FormPreviousReports_Load);
            this.Activated += new System.EventHandler(this.FormPreviousReports_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPreviousReports_FormClosing);
            this.panelBottomButtons.ResumeLayout(false);
            this.panelServerComm.ResumeLayout(false);
            this.panelServerComm.PerformLayout();
            this.panelDemographics.ResumeLayout(false);
            this.panelDemographics.PerformLayout();
            this.panelGridContainer.ResumeLayout(false);
            this.panelReportInfo.ResumeLayout(false);
            this.panelReportInfo.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
