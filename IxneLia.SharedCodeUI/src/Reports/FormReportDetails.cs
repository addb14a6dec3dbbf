/*
 * Shows a report's fields in a property grid with the report's name as title. Reports from the
 * server are fetched again when the form loads; if the request fails or brings nothing, the
 * SuperReport's own ReportEx is shown. SuperReport must be set before the form is shown.
 */
using System;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Report details: the fields of a report (patient, physicians, worktype, status, QA) as the
	/// server has them now; an unsubmitted report shows its own.
	/// </summary>
	public class FormReportDetails : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.PropertyGrid propertyGridReport;
		private System.Windows.Forms.Button bttnClose;

		private SuperReport _superReport = null;

		public FormReportDetails()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.propertyGridReport = new System.Windows.Forms.PropertyGrid();
			this.bttnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(8, 8);
			this.labelTitle.Size = new System.Drawing.Size(400, 20);
			this.propertyGridReport.HelpVisible = false;
			this.propertyGridReport.Location = new System.Drawing.Point(8, 32);
			this.propertyGridReport.Size = new System.Drawing.Size(400, 360);
			this.propertyGridReport.ToolbarVisible = false;
			this.bttnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnClose.Location = new System.Drawing.Point(333, 400);
			this.bttnClose.Text = "Close";
			this.CancelButton = this.bttnClose;
			this.ClientSize = new System.Drawing.Size(416, 432);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelTitle, this.propertyGridReport, this.bttnClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormReportDetails";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Details";
			this.Load += new System.EventHandler(this.FormReportDetails_Load);
			this.ResumeLayout(false);
		}

		public SuperReport SuperReport
		{
			get { return _superReport; }
			set { _superReport = value; }
		}

		private void FormReportDetails_Load(object sender, System.EventArgs e)
		{
			ReportEx report = _superReport.ReportEx;
			// Local reports and reports without an id have no server copy to fetch, so their own
			// fields are shown.
			if (!Managers.ReportManager.LocalReports.Contains(_superReport) && report.id != null)
			{
				AsynchRequestHandlerGetReportInformation arh = Managers.ReportManager.GetReportInformation(_superReport);
				if (ServerRequest.Run(arh, "Getting report details...") && arh.Result != null)
					report = arh.Result.ReportEx;
			}
			labelTitle.Text = _superReport.ToString();
			propertyGridReport.SelectedObject = new FieldsDescriptor(report);
		}
	}
}
