using System;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Patients
{
	/// <summary>
	/// The patients a search found (Tools, Patient Search and the Patient Mgmt node), with the
	/// number of results above the list.
	/// </summary>
	public class UsrCtrlPatientSearchResults : UsrCtrlPatientGrid
	{
		private Label lblResultsCount = new Label();
		private PatientSearchCriteria _patientSearchCriteria = null;

		public UsrCtrlPatientSearchResults()
		{
			lblResultsCount.Dock = DockStyle.Top;
			lblResultsCount.Height = 24;
			lblResultsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Controls.Add(lblResultsCount);
		}

		public PatientSearchCriteria PatientSearchCriteria
		{
			get { return _patientSearchCriteria; }
			set { _patientSearchCriteria = value; }
		}

		/// <summary>
		/// A count equal to the criteria's maxRows means the server cut the list.
		/// </summary>
		public void PopulateResultsCount()
		{
			if (_patientSearchCriteria != null && _patientSearchCriteria.maxRows == PatientArrayList.Count)
				lblResultsCount.Text = "Results were limited to the first " + _patientSearchCriteria.maxRows + " records.";
			else
				lblResultsCount.Text = "Number of Results: " + PatientArrayList.Count.ToString() + ". ";
		}

		public override void FocusControl()
		{
			FocusGrid();
		}
	}
}
