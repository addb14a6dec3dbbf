/*
 * Runs one dialog in two modes, chosen by whether SuperReport was set before it is shown. Create
 * mode has a template list, a voice check and a new ReportEx; edit mode loads the fields from the
 * existing report and locks the voice and template. Load fills the fields from the report or from
 * the trans account's defaults, and the two "..." buttons replace the dictating physician and
 * worktype, kept in _physician and _worktype. OK builds or updates the ReportEx from the fields
 * and runs CreateLocalReport as a server request, closing with OK only when that succeeds.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Physicians;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// New Report: makes a local report of a trans account from one of its templates, for a
	/// voice when a voice id is given (checked through FormValidateVoice), and opens it in Word.
	/// With SuperReport set before it is shown, the dialog edits the properties of that local
	/// report instead, and writes them into its document.
	/// </summary>
	public class FormCreateReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelAccount;
		private System.Windows.Forms.Label labelVoiceId;
		private System.Windows.Forms.TextBox txtVoiceId;
		private System.Windows.Forms.Label labelTemplate;
		private System.Windows.Forms.ComboBox cmbTemplate;
		private System.Windows.Forms.Label labelMrn;
		private System.Windows.Forms.TextBox txtMrn;
		private System.Windows.Forms.Label labelPatient;
		private System.Windows.Forms.TextBox txtPatientLastName;
		private System.Windows.Forms.TextBox txtPatientFirstName;
		private System.Windows.Forms.Label labelPhysician;
		private System.Windows.Forms.TextBox txtPhysician;
		private System.Windows.Forms.Button bttnPhysician;
		private System.Windows.Forms.Label labelWorktype;
		private System.Windows.Forms.TextBox txtWorktype;
		private System.Windows.Forms.Button bttnWorktype;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Button bttnCancel;

		/// <summary>
		/// In create mode, SelectedSuperTransAcc must be set before the dialog is shown, because
		/// Load reads its defaults; in edit mode, Load looks it up from the report's trans account.
		/// </summary>
		private SuperTransAccount _superTransAcc = null;
		private SuperVoice _superVoice = null;
		private SuperReport _superReport = null;
		/// <summary>
		/// Set only through the SuperReport setter. bttnOK_Click writes _superReport directly, so
		/// creating a report never switches the dialog into edit mode.
		/// </summary>
		private bool _editProperties = false;
		private Physician _physician = null;
		private ReportWorktype _worktype = null;

		public FormCreateReport()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelAccount = new System.Windows.Forms.Label();
			this.labelVoiceId = new System.Windows.Forms.Label();
			this.txtVoiceId = new System.Windows.Forms.TextBox();
			this.labelTemplate = new System.Windows.Forms.Label();
			this.cmbTemplate = new System.Windows.Forms.ComboBox();
			this.labelMrn = new System.Windows.Forms.Label();
			this.txtMrn = new System.Windows.Forms.TextBox();
			this.labelPatient = new System.Windows.Forms.Label();
			this.txtPatientLastName = new System.Windows.Forms.TextBox();
			this.txtPatientFirstName = new System.Windows.Forms.TextBox();
			this.labelPhysician = new System.Windows.Forms.Label();
			this.txtPhysician = new System.Windows.Forms.TextBox();
			this.bttnPhysician = new System.Windows.Forms.Button();
			this.labelWorktype = new System.Windows.Forms.Label();
			this.txtWorktype = new System.Windows.Forms.TextBox();
			this.bttnWorktype = new System.Windows.Forms.Button();
			this.bttnOK = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.labelAccount.Location = new System.Drawing.Point(8, 8);
			this.labelAccount.Size = new System.Drawing.Size(352, 16);
			this.labelVoiceId.Location = new System.Drawing.Point(8, 36);
			this.labelVoiceId.Size = new System.Drawing.Size(100, 16);
			this.labelVoiceId.Text = "Voice Id:";
			this.txtVoiceId.Location = new System.Drawing.Point(112, 34);
			this.txtVoiceId.Size = new System.Drawing.Size(120, 20);
			this.labelTemplate.Location = new System.Drawing.Point(8, 64);
			this.labelTemplate.Size = new System.Drawing.Size(100, 16);
			this.labelTemplate.Text = "Template:";
			this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTemplate.Location = new System.Drawing.Point(112, 62);
			this.cmbTemplate.Size = new System.Drawing.Size(248, 21);
			this.labelMrn.Location = new System.Drawing.Point(8, 92);
			this.labelMrn.Size = new System.Drawing.Size(100, 16);
			this.labelMrn.Text = "Patient MRN:";
			this.txtMrn.Name = "txtMrn";
			this.txtMrn.Location = new System.Drawing.Point(112, 90);
			this.txtMrn.Size = new System.Drawing.Size(120, 20);
			this.labelPatient.Location = new System.Drawing.Point(8, 120);
			this.labelPatient.Size = new System.Drawing.Size(100, 16);
			this.labelPatient.Text = "Patient (last, first):";
			this.txtPatientLastName.Location = new System.Drawing.Point(112, 118);
			this.txtPatientLastName.Size = new System.Drawing.Size(120, 20);
			this.txtPatientFirstName.Location = new System.Drawing.Point(240, 118);
			this.txtPatientFirstName.Size = new System.Drawing.Size(120, 20);
			this.labelPhysician.Location = new System.Drawing.Point(8, 148);
			this.labelPhysician.Size = new System.Drawing.Size(100, 16);
			this.labelPhysician.Text = "Dictating:";
			this.txtPhysician.Location = new System.Drawing.Point(112, 146);
			this.txtPhysician.ReadOnly = true;
			this.txtPhysician.Size = new System.Drawing.Size(212, 20);
			this.bttnPhysician.Location = new System.Drawing.Point(330, 145);
			this.bttnPhysician.Size = new System.Drawing.Size(30, 22);
			this.bttnPhysician.Text = "...";
			this.bttnPhysician.Click += new System.EventHandler(this.bttnPhysician_Click);
			this.labelWorktype.Location = new System.Drawing.Point(8, 176);
			this.labelWorktype.Size = new System.Drawing.Size(100, 16);
			this.labelWorktype.Text = "Worktype:";
			this.txtWorktype.Location = new System.Drawing.Point(112, 174);
			this.txtWorktype.ReadOnly = true;
			this.txtWorktype.Size = new System.Drawing.Size(212, 20);
			this.bttnWorktype.Location = new System.Drawing.Point(330, 173);
			this.bttnWorktype.Size = new System.Drawing.Size(30, 22);
			this.bttnWorktype.Text = "...";
			this.bttnWorktype.Click += new System.EventHandler(this.bttnWorktype_Click);
			this.bttnOK.Location = new System.Drawing.Point(204, 210);
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(285, 210);
			this.bttnCancel.Text = "Cancel";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(368, 244);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelAccount, this.labelVoiceId, this.txtVoiceId, this.labelTemplate, this.cmbTemplate,
				this.labelMrn, this.txtMrn, this.labelPatient, this.txtPatientLastName, this.txtPatientFirstName,
				this.labelPhysician, this.txtPhysician, this.bttnPhysician,
				this.labelWorktype, this.txtWorktype, this.bttnWorktype, this.bttnOK, this.bttnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCreateReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Report";
			this.Load += new System.EventHandler(this.FormCreateReport_Load);
			this.ResumeLayout(false);
		}

		public string VoiceId
		{
			get { return txtVoiceId.Text.Trim(); }
			set { txtVoiceId.Text = value; }
		}

		public SuperTransAccount SelectedSuperTransAcc
		{
			get { return _superTransAcc; }
			set { _superTransAcc = value; }
		}

		/// <summary>
		/// The voice of the new report, or null when it has none.
		/// </summary>
		public SuperVoice SuperVoice
		{
			get { return _superVoice; }
		}

		/// <summary>
		/// The report made (or, set before the dialog is shown, the local report whose
		/// properties are edited).
		/// </summary>
		public SuperReport SuperReport
		{
			get { return _superReport; }
			set
			{
				_superReport = value;
				_editProperties = value != null;
			}
		}

		private void FormCreateReport_Load(object sender, System.EventArgs e)
		{
			if (_editProperties)
			{
				ReportEx report = _superReport.ReportEx;
				_superTransAcc = Managers.TransAccountManager.GetTransAccount(report.transAccount);
				this.Text = "Edit Report Properties";
				// The voice id comes from the attached voice when there is one, and otherwise from
				// the stored voiceId.
				txtVoiceId.Text = report.voice == null ? report.voiceId : report.voice.voiceId;
				txtVoiceId.ReadOnly = true;
				cmbTemplate.Enabled = false;
				// With no patient on the report, the patient boxes stay empty.
				if (report.patient != null)
				{
					txtMrn.Text = report.patient.mrn;
					txtPatientLastName.Text = report.patient.lastName;
					txtPatientFirstName.Text = report.patient.firstName;
				}
				SetPhysician(report.dictating);
				SetWorktype(report.reportWorktype);
			}
			else
			{
				SetPhysician(_superTransAcc.DictatingPhysicians.DefaultDictatingPhysician);
				SetWorktype(_superTransAcc.ReportWorktypes.DefaultWorktype);
				// Templates load only in create mode; in edit mode the combo stays empty and
				// disabled, and OK passes no template.
				LoadTemplates();
			}
			labelAccount.Text = "Transcription Account: " + _superTransAcc.ToString();
		}

		private void LoadTemplates()
		{
			using (FormDownloadingTemplates formDownloadingTemplates = new FormDownloadingTemplates())
			{
				formDownloadingTemplates.SuperTransAcc = _superTransAcc;
				// If downloading ends without OK, the list stays empty and OK later asks for a
				// template.
				if (DialogResult.OK != formDownloadingTemplates.ShowDialog(this))
					return;
				// The default template first, then the one used last.
				string preferred = _superTransAcc.Templates.DefaultTemplateFilename;
				// Full paths are compared exactly. Example: with no default and a last-used path
				// equal to one template's full path, that template starts selected; if nothing
				// matches, the first listed is selected.
				if (preferred == null || preferred == "")
					preferred = _superTransAcc.Templates.lastUsedTemplateFilename;
				foreach (Template template in formDownloadingTemplates.TemplatesList)
				{
					string fullpath = Path.Combine(_superTransAcc.Templates.TemplateDirectory, template.filename);
					TemplateDropDownItem item = new TemplateDropDownItem(fullpath, false);
					cmbTemplate.Items.Add(item);
					if (fullpath == preferred)
						cmbTemplate.SelectedItem = item;
				}
				if (cmbTemplate.SelectedIndex < 0 && cmbTemplate.Items.Count > 0)
					cmbTemplate.SelectedIndex = 0;
			}
		}

		private void SetPhysician(Physician physician)
		{
			_physician = physician;
			// A null physician or worktype shows as an empty box; OK refuses a null physician but
			// accepts a null worktype.
			txtPhysician.Text = physician == null ? "" : new SuperPhysician(physician).ToString();
		}

		private void SetWorktype(ReportWorktype worktype)
		{
			_worktype = worktype;
			txtWorktype.Text = worktype == null ? "" : new SuperReportWorktype(worktype).ToString();
		}

		private void bttnPhysician_Click(object sender, System.EventArgs e)
		{
			using (FormSelectDictating dialog = new FormSelectDictating())
			{
				// The selector is limited to this report's trans account, passed by name.
				dialog.TransAccounts = new ArrayList(new string[] { _superTransAcc.TransAccount.name });
				if (DialogResult.OK == dialog.ShowDialog(this))
					SetPhysician(dialog.SelectedPhysician.Physician);
			}
		}

		private void bttnWorktype_Click(object sender, System.EventArgs e)
		{
			using (FormSelectWorktype dialog = new FormSelectWorktype())
			{
				dialog.TransAccount = _superTransAcc.TransAccount.name;
				if (DialogResult.OK == dialog.ShowDialog(this))
					SetWorktype(dialog.SelectedReportWorktype.ReportWorktype);
			}
		}

		/// <summary>
		/// Checks the voice id through FormValidateVoice, which also brings its dictating
		/// physician. False when the voice is not valid.
		/// </summary>
		private bool ValidateVoice()
		{
			_superVoice = null;
			// An empty voice id counts as valid and leaves the report without a voice.
			if (VoiceId == "")
				return true;
			using (FormValidateVoice formValidateVoice = new FormValidateVoice())
			{
				formValidateVoice.VoiceId = VoiceId;
				if (formValidateVoice.ShowDialog(this) != DialogResult.OK || formValidateVoice.Voice == null)
				{
					MessageBox.Show(this, "The voice " + VoiceId + " could not be validated.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				Voice voice = formValidateVoice.Voice;
				// The voice manager's own instance, so the report joins the voice's local reports.
				_superVoice = Managers.VoiceManager.AllView[voice.voiceId] as SuperVoice;
				// A voice the voice manager does not hold gets a fresh SuperVoice wrapper.
				if (_superVoice == null)
					_superVoice = new SuperVoice(voice);
				// The voice's physician is used only when none has been chosen, and its MRN only
				// fills an empty MRN box, so values the user entered are kept.
				if (_physician == null && formValidateVoice.SuperPhysician != null)
					SetPhysician(formValidateVoice.SuperPhysician.Physician);
				if (txtMrn.Text == "")
					txtMrn.Text = voice.mrn;
				return true;
			}
		}

		private void bttnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				string templateFilename = null;
				// In create mode the template and voice checks run before the report is built. In
				// edit mode the voice is looked up by the read-only id and is null when the
				// manager does not hold it.
				if (!_editProperties)
				{
					TemplateDropDownItem template = cmbTemplate.SelectedItem as TemplateDropDownItem;
					if (template == null)
					{
						MessageBox.Show(this, "Please select a template.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					templateFilename = template.TemplateFullPath;
					if (!ValidateVoice())
						return;
					ReportEx newReport = new ReportEx();
					newReport.transAccount = _superTransAcc.TransAccount.name;
					if (_superVoice != null)
					{
						newReport.voice = _superVoice.Voice;
						newReport.voiceId = _superVoice.Voice.voiceId;
					}
					_superReport = new SuperReport(newReport);
				}
				else
				{
					_superVoice = Managers.VoiceManager.AllView[txtVoiceId.Text] as SuperVoice;
				}
				// The document's bookmarks are filled from the dictating physician.
				if (_physician == null)
				{
					MessageBox.Show(this, "Please select a dictating physician.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				ReportEx report = _superReport.ReportEx;
				// An existing patient and order are updated in place rather than replaced.
				if (report.patient == null)
					report.patient = new Patient();
				report.patient.mrn = txtMrn.Text.Trim();
				report.patient.lastName = txtPatientLastName.Text.Trim();
				report.patient.firstName = txtPatientFirstName.Text.Trim();
				report.patient.transAccount = report.transAccount;
				// The report's order carries the patient (and the date of service) into the document.
				if (report.order == null)
					report.order = new Order();
				report.order.transAccount = report.transAccount;
				report.order.patient = report.patient;
				report.dictating = _physician;
				report.reportWorktype = _worktype;
				_superReport.ReportEx = report;

				// Edit mode passes the existing document and no template; create mode passes a
				// template and no document.
				AsynchRequestHandlerCreateLocalReport arh = Managers.ReportManager.CreateLocalReport(
					_editProperties ? _superReport.WordDocumentFilename : null, templateFilename,
					_superReport, _superVoice, true, true, true);
				// The dialog closes with OK only when Run returns true; otherwise it stays open
				// with the fields as entered.
				if (ServerRequest.Run(arh, _editProperties ? "Updating report..." : "Creating report..."))
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception ex)
			{
				// Any exception from building or running the request is shown in the error dialog,
				// and the form stays open.
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
					"Unexpected Error", ex.Message, ex, this);
			}
		}
	}
}
