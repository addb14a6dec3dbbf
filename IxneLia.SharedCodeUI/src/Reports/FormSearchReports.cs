/*
 * Builds a search dialog entirely in code, plus a grid control for what it finds. The dialog shows
 * either the id row or the account and patient rows, as TypeOfSearch chooses. Search runs one of
 * three server requests and keys the reports found by global report id in ResultsList. It also
 * keeps the criteria built from the fields. The results control takes that KeyedList, shows the
 * criteria text and a count above its grid, and sorts by date of service, newest first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Search Reports: by transcription (report) id, by voice id, or by account and patient
	/// (ReportSearchCriteria). Search asks the server through ReportManager and closes with OK
	/// when reports were found (ResultsList, SearchCriteria), else says that none match and stays
	/// open.
	/// </summary>
	public class FormSearchReports : System.Windows.Forms.Form
	{
		/// <summary>
		/// TouchType5 names the voice id search VoiceId and the patient search Demographic.
		/// </summary>
		public enum SearchType { Other, TransID, VoiceID, Patient, VoiceId = VoiceID, Demographic = Patient }

		/// <summary>
		/// Other is the default. It shows the account and patient rows, and Search then runs the
		/// criteria search.
		/// </summary>
		private SearchType typeOfSearch = SearchType.Other;
		private ReportSearchCriteria searchCriteria = null;
		private KeyedList resultsList = null;
		private Label lblId = new Label();
		private TextBox txtId = new TextBox();
		private ComboBox cmbTransAccount = new ComboBox();
		private TextBox txtLastName = new TextBox();
		private TextBox txtFirstName = new TextBox();
		private TextBox txtMrn = new TextBox();
		private Button bttnSearch = new Button();
		private Button bttnCancel = new Button();

		public FormSearchReports()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			txtId.Name = "txtId";
			cmbTransAccount.Name = "cmbTransAccount";
			txtLastName.Name = "txtLastName";
			txtFirstName.Name = "txtFirstName";
			txtMrn.Name = "txtMrn";
			bttnSearch.Name = "bttnSearch";
			// The id row and the account row share row 0. TypeOfSearch always hides one of the two
			// sets, so they never overlap on screen.
			AddRow(0, lblId, txtId);
			AddRow(0, NewLabel("Trans Account:"), cmbTransAccount);
			AddRow(1, NewLabel("Patient Last Name:"), txtLastName);
			AddRow(2, NewLabel("Patient First Name:"), txtFirstName);
			AddRow(3, NewLabel("Patient MRN:"), txtMrn);
			// Only account names are listed; the chosen or typed name goes into the criteria as
			// text.
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal))
				cmbTransAccount.Items.Add(sta.TransAccount.name);
			bttnSearch.Text = "&Search";
			bttnSearch.Click += new EventHandler(bttnSearch_Click);
			bttnCancel.Text = "&Cancel";
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnSearch.SetBounds(190, 124, 75, 24);
			bttnCancel.SetBounds(271, 124, 75, 24);
			this.Controls.Add(bttnSearch);
			this.Controls.Add(bttnCancel);
			this.AcceptButton = bttnSearch;
			this.CancelButton = bttnCancel;
			this.ClientSize = new Size(360, 160);
			// Set last because the setter walks Controls to show and hide rows; controls added
			// after it would keep their default visibility.
			TypeOfSearch = SearchType.Other;
		}

		private static Label NewLabel(string text)
		{
			Label l = new Label();
			l.Text = text;
			return l;
		}

		private void AddRow(int row, Label label, Control field)
		{
			// Row 2, for example, puts the label at y 67 and the field at y 64, 26 pixels below
			// row 1.
			label.SetBounds(12, 15 + row * 26, 130, 20);
			field.SetBounds(146, 12 + row * 26, 200, 20);
			this.Controls.Add(label);
			this.Controls.Add(field);
		}

		/// <summary>
		/// The id searches ask for the id alone; the others for the account and the patient.
		/// </summary>
		public SearchType TypeOfSearch
		{
			get { return typeOfSearch; }
			set
			{
				typeOfSearch = value;
				bool byId = value == SearchType.TransID || value == SearchType.VoiceID;
				foreach (Control c in this.Controls)
					if (!(c is Button))
						c.Visible = byId == (c == lblId || c == txtId);
				// For Patient and Other the label reads Voice Id, but it is hidden then.
				lblId.Text = value == SearchType.TransID ? "Transcription Id:" : "Voice Id:";
				this.Text = value == SearchType.TransID ? "Search Reports by Transcription Id" : value == SearchType.VoiceID ? "Search Reports by Voice Id"
					: value == SearchType.Patient ? "Search Reports by Patient" : "Search Reports";
				this.ActiveControl = byId ? (Control)txtId : value == SearchType.Patient ? txtLastName : (Control)cmbTransAccount;
			}
		}

		public ReportSearchCriteria SearchCriteria
		{
			get { return searchCriteria; }
		}

		/// <summary>
		/// The reports found (SuperReport by global report id).
		/// </summary>
		public KeyedList ResultsList
		{
			get { return resultsList; }
		}

		private ReportSearchCriteria BuildCriteria()
		{
			// Built for every search type, even id searches whose fields are hidden, and kept as
			// SearchCriteria on success. Blank fields are left out.
			ReportSearchCriteria rsc = new ReportSearchCriteria();
			if (cmbTransAccount.Text.Trim() != "")
				rsc.searchAccounts = new string[] { cmbTransAccount.Text.Trim() };
			// One patient is added when any of the three fields is filled; its blank fields stay
			// empty strings, and it carries the account text too.
			if (txtLastName.Text.Trim() != "" || txtFirstName.Text.Trim() != "" || txtMrn.Text.Trim() != "")
			{
				Patient patient = new Patient();
				patient.lastName = txtLastName.Text.Trim();
				patient.firstName = txtFirstName.Text.Trim();
				patient.mrn = txtMrn.Text.Trim();
				patient.transAccount = cmbTransAccount.Text.Trim();
				rsc.searchPatients = new Patient[] { patient };
			}
			return rsc;
		}

		private void bttnSearch_Click(object sender, EventArgs e)
		{
			ReportSearchCriteria rsc = BuildCriteria();
			ArrayList found = new ArrayList();
			if (typeOfSearch == SearchType.TransID)
			{
				// A new SuperReport carrying only the typed id is enough for the lookup, so at
				// most one report is found.
				SuperReport sr = new SuperReport();
				sr.ReportEx.id = txtId.Text.Trim();
				AsynchRequestHandlerGetReportInformation arh = Managers.ReportManager.GetReportInformation(sr);
				// When Run returns false the dialog stays open, and ResultsList and SearchCriteria
				// keep their earlier values.
				if (!ServerRequest.Run(arh, "Searching for the report..."))
					return;
				if (arh.Result != null)
					found.Add(arh.Result);
			}
			else if (typeOfSearch == SearchType.VoiceID)
			{
				AsynchRequestHandlerGetReportsByVoiceId arh = Managers.ReportManager.GetReportsByVoiceId(txtId.Text.Trim());
				if (!ServerRequest.Run(arh, "Searching for the voice file's reports..."))
					return;
				found = arh.Result;
			}
			else
			{
				AsynchRequestHandlerSearchReports arh = Managers.ReportManager.SearchReports(rsc);
				if (!ServerRequest.Run(arh, "Searching for reports..."))
					return;
				found = arh.Result;
			}
			if (found.Count == 0)
			{
				MessageBox.Show(this, "No reports match the search criteria.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// A fresh list on each successful search, so earlier results never mix in.
			resultsList = new KeyedList();
			foreach (SuperReport sr in found)
				resultsList[sr.Report.globalTelsarixReportId] = sr;
			searchCriteria = rsc;
			// Setting DialogResult on the modal dialog closes it with OK; the no-match path
			// returns before this and leaves the dialog open.
			this.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// The reports a search found, under the search's criteria and count, newest date of service
	/// first; the report menu works on them as on any report list.
	/// </summary>
	public class UsrCtrlReportsGridSearchResults : UsrCtrlReportsGrid
	{
		private Label lblSearchCriteria = new Label();
		private Label lblResultsCount = new Label();
		private ReportSearchCriteria reportSearchCriteria = null;
		private FormSearchReports.SearchType typeOfSearch = FormSearchReports.SearchType.Other;
		/// <summary>
		/// Set by the KeyedList setter but shown only by PopulateResultsCount, so KeyedList must be
		/// set before that call.
		/// </summary>
		private int count = 0;

		public UsrCtrlReportsGridSearchResults()
		{
			this.Name = "UsrCtrlReportsGridSearchResults";
			Panel panelTop = new Panel();
			panelTop.Dock = DockStyle.Top;
			// 42 pixels holds the two 18-pixel labels placed at y 2 and y 21.
			panelTop.Height = 42;
			panelTop.BackColor = SystemColors.Info;
			lblSearchCriteria.SetBounds(8, 2, 900, 18);
			lblResultsCount.SetBounds(8, 21, 400, 18);
			lblResultsCount.Font = new Font("Arial", 8.25F, FontStyle.Bold);
			panelTop.Controls.Add(lblSearchCriteria);
			panelTop.Controls.Add(lblResultsCount);
			this.Controls.Add(panelTop);
			// The panel is added after the grid, so bringing the grid to the front makes its
			// docking apply after the panel's. It then lays out in the space below the panel
			// rather than under it.
			getGrid().BringToFront();
		}

		/// <summary>
		/// The reports found fill the list.
		/// </summary>
		public new KeyedList KeyedList
		{
			set
			{
				// Null counts as 0 found and is still passed on to PopulateGrid.
				count = value == null ? 0 : value.Count;
				PopulateGrid(value);
			}
		}

		public string SearchCriteria
		{
			get { return lblSearchCriteria.Text; }
			// The getter returns the prefixed text: after setting "MRN 12", it gives "Search: MRN
			// 12".
			set { lblSearchCriteria.Text = "Search: " + value; }
		}

		public ReportSearchCriteria ReportSearchCriteria
		{
			get { return reportSearchCriteria; }
			set { reportSearchCriteria = value; }
		}

		public FormSearchReports.SearchType TypeOfSearch
		{
			get { return typeOfSearch; }
			// Only stored here, for callers to read back.
			set { typeOfSearch = value; }
		}

		public void PopulateResultsCount()
		{
			lblResultsCount.Text = count + " report(s) found";
		}

		public void Sort()
		{
			// SortInReverseDOS puts the newest date of service first.
			SortInReverseDOS();
		}
	}
}
