/*
 * A read-only Xceed grid of patients, filled by assigning PatientArrayList, with one row per
 * SuperPatient and the entity kept in a hidden Object column so that the selection maps back to
 * patients. Its context menu starts a report search for the selected patients or opens the recent
 * referring physicians lookup for the first of them. BeginFindReports sends the selected patients
 * and their distinct accounts through Managers.ReportManager.SearchReports while a
 * FormServerCommProgress window is shown. The completion handler marshals to the UI thread, keys
 * the reports by id and raises ReportsFound, so showing them is left to the listener.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Patients
{
	/// <summary>
	/// A list of patients (SuperPatients, one a row, the SuperPatient in the hidden Object cell).
	/// Its menu finds the reports of the selected patients and hands them on through ReportsFound.
	/// </summary>
	public class UsrCtrlPatientGrid : UsrCtrlUserControlFromTreeWithPersistence
	{
		/// <summary>
		/// Payload of ReportsFound; SearchType always keeps its Patient default here, because
		/// arhFindReports_Completed never sets it.
		/// </summary>
		public class ReportsFoundArgs : EventArgs
		{
			public KeyedList SuperReports = null;
			public ReportSearchCriteria ReportSearchCriteria = null;
			public IxneLia.SharedCodeUI.Reports.FormSearchReports.SearchType SearchType = IxneLia.SharedCodeUI.Reports.FormSearchReports.SearchType.Patient;
		}
		public delegate void ReportsFoundHandler(object sender, ReportsFoundArgs e);
		public event ReportsFoundHandler ReportsFound;

		/// <summary>
		/// Pairs of column name and title; the name is the key used in row.Cells, so it must match
		/// the assignments in the PatientArrayList setter.
		/// </summary>
		private static readonly string[,] columns = {
			{"MRN", "MRN"}, {"LastName", "Last Name"}, {"FirstName", "First Name"}, {"MiddleName", "Middle Name"},
			{"DOB", "Date of Birth"}, {"Gender", "Gender"}, {"Account", "Trans. Account"}};

		protected GridControl grid = new GridControl();
		private ColumnManagerRow columnManagerRow1 = new ColumnManagerRow();
		private ContextMenu cmPatient = new ContextMenu();
		private MenuItem mnItemFindReports = new MenuItem("&Find Reports");
		private MenuItem mnItemRecentRefPhysicians = new MenuItem("Recent Referring &Physicians...");
		private ArrayList _patientArrayList = new ArrayList();
		/// <summary>
		/// Replaced on each BeginFindReports call; this class only creates and shows it and never
		/// closes it itself.
		/// </summary>
		private FormServerCommProgress progressForm = null;

		public UsrCtrlPatientGrid()
		{
			grid.BeginInit();
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.SelectionMode = SelectionMode.MultiExtended;
			grid.RowSelectorPane.Visible = false;
			// Hidden column that holds the SuperPatient itself, read back by GetSelectedPatients.
			Column objectColumn = new Column("Object", typeof(object));
			objectColumn.Visible = false;
			grid.Columns.Add(objectColumn);
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				Column column = new Column(columns[i, 0], typeof(string));
				column.Title = columns[i, 1];
				column.VisibleIndex = i;
				column.Width = 90;
				grid.Columns.Add(column);
			}
			columnManagerRow1.AllowSort = true;
			grid.FixedHeaderRows.Add(columnManagerRow1);
			grid.EndInit();
			// Hidden by default; ShowTransAccount reads and sets the visibility of this column.
			grid.Columns["Account"].Visible = false;

			cmPatient.MenuItems.Add(mnItemFindReports);
			mnItemFindReports.Click += new EventHandler(mnItemFindReports_Click);
			cmPatient.MenuItems.Add(mnItemRecentRefPhysicians);
			mnItemRecentRefPhysicians.Click += new EventHandler(mnItemRecentRefPhysicians_Click);
			grid.ContextMenu = cmPatient;
			grid.DoubleClick += new EventHandler(grid_DoubleClick);
			this.Controls.Add(grid);
		}

		protected override GridControl getGrid()
		{
			return grid;
		}

		#region Properties
		/// <summary>
		/// The SuperPatients shown; setting fills the grid.
		/// </summary>
		public ArrayList PatientArrayList
		{
			get { return _patientArrayList; }
			set
			{
				// Null becomes an empty list, so the getter never returns null. The grid is
				// rebuilt from scratch, and every item must be a SuperPatient, or the typed
				// foreach throws an InvalidCastException.
				_patientArrayList = value == null ? new ArrayList() : value;
				grid.DataRows.Clear();
				foreach (SuperPatient sp in _patientArrayList)
				{
					Patient p = sp.Patient;
					DataRow row = grid.DataRows.AddNew();
					row.Cells["Object"].Value = sp;
					row.Cells["MRN"].Value = p.mrn;
					row.Cells["LastName"].Value = p.lastName;
					row.Cells["FirstName"].Value = p.firstName;
					row.Cells["MiddleName"].Value = p.middleName;
					row.Cells["DOB"].Value = p.dob;
					row.Cells["Gender"].Value = p.gender;
					row.Cells["Account"].Value = p.transAccount;
					// EndEdit commits the new row's cells to the grid.
					row.EndEdit();
				}
				if (grid.DataRows.Count > 0)
					grid.CurrentRow = grid.DataRows[0];
				grid.Refresh();
			}
		}

		public bool ShowTransAccount
		{
			get { return grid.Columns["Account"].Visible; }
			set { grid.Columns["Account"].Visible = value; }
		}
		#endregion

		public Patient[] GetSelectedPatients()
		{
			ArrayList patients = new ArrayList();
			foreach (Row row in grid.SelectedRows)
			{
				// Rows whose Object cell holds no SuperPatient are skipped, so the array can be
				// shorter than the selection.
				SuperPatient sp = ((CellRow)row).Cells["Object"].Value as SuperPatient;
				if (sp != null)
					patients.Add(sp.Patient);
			}
			return (Patient[])patients.ToArray(typeof(Patient));
		}

		public void FocusGrid()
		{
			grid.Select();
			grid.Focus();
			// The first row is selected only when nothing is selected yet, so the menu actions
			// have a target after focusing.
			if (grid.DataRows.Count > 0 && grid.SelectedRows.Count == 0)
				grid.SelectedRows.Add(grid.DataRows[0]);
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			// Passes the grid's double-click on as this control's own DoubleClick, so a parent can
			// react without reaching into the grid.
			OnDoubleClick(e);
		}

		#region Find Reports
		/// <summary>
		/// Searches the reports of the selected patients in their transcription accounts.
		/// </summary>
		public void BeginFindReports()
		{
			Patient[] patients = GetSelectedPatients();
			if (patients.Length == 0)
				return;
			ArrayList accounts = new ArrayList();
			foreach (Patient p in patients)
			{
				// Each account is collected once and null accounts are skipped; for example,
				// patients in A, A and B give {A, B}.
				if (p.transAccount != null && !accounts.Contains(p.transAccount))
					accounts.Add(p.transAccount);
			}
			ReportSearchCriteria criteria = new ReportSearchCriteria();
			criteria.searchPatients = patients;
			criteria.searchAccounts = (string[])accounts.ToArray(typeof(string));

			AsynchRequestHandlerSearchReports arh = Managers.ReportManager.SearchReports(criteria);
			arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhFindReports_Completed);
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhFindReports_Failed);
			progressForm = new FormServerCommProgress();
			progressForm.AsyncRequestHdlr = arh;
			progressForm.ProgressText = "Searching for reports...";
			progressForm.EnableCancelBttn = true;
			progressForm.SubscribeToArhEvents();
			// Shown modeless over the owning form; Begin comes last, so the handlers and the
			// progress window are in place before the request starts.
			progressForm.Show(this.FindForm());
			arh.Begin();
		}

		private void mnItemFindReports_Click(object sender, EventArgs e)
		{
			BeginFindReports();
		}

		/// <summary>
		/// The recent referring physicians of the first selected patient.
		/// </summary>
		private void mnItemRecentRefPhysicians_Click(object sender, EventArgs e)
		{
			Patient[] patients = GetSelectedPatients();
			if (patients.Length == 0)
				return;
			IxneLia.SharedCodeUI.Physicians.FormLookupRecentRefPhysicians form = new IxneLia.SharedCodeUI.Physicians.FormLookupRecentRefPhysicians();
			form.StartupTransAccount = patients[0].transAccount;
			form.StartUpMRN = patients[0].mrn;
			form.ShowDialog(this.FindForm());
			// ShowDialog does not dispose the form, so it is disposed here once it closes.
			form.Dispose();
		}

		private void arhFindReports_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.CompletedEventHandler(arhFindReports_Completed), new object[] { sender, e });
				return;
			}
			AsynchRequestHandlerSearchReports arh = (AsynchRequestHandlerSearchReports)sender;
			// A cancelled search raises nothing.
			if (arh.IsCancelled)
				return;
			ReportsFoundArgs args = new ReportsFoundArgs();
			args.SuperReports = new KeyedList();
			foreach (SuperReport sr in arh.Result)
				args.SuperReports.Add(sr.Report.id, sr);
			args.ReportSearchCriteria = arh.reportSearchCriteria;
			// Raised even when no report was found, in which case SuperReports is an empty list
			// that a listener must handle.
			if (ReportsFound != null)
				ReportsFound(this, args);
		}

		private void arhFindReports_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.FailedEventHandler(arhFindReports_Failed), new object[] { sender, e });
				return;
			}
			Exception ex = ((AsynchRequestHandler)sender).Exception;
			// Only the error is shown, with this control as owner; nothing needs to be re-enabled,
			// because this search disables no UI.
			IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
		}
		#endregion
	}
}
