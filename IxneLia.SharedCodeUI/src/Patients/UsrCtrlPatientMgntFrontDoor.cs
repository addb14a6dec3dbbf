/*
 * Shows a Patient Management front page with two links, each opening a modal dialog owned by the
 * containing form. A search that ends with OK hands its results and criteria to subscribers of
 * PatientsFound, while the merge dialog returns nothing to this control.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Patients
{
	/// <summary>
	/// Front door of the Patient Mgmt node: its tasks are the patient search, whose results go
	/// to the program through PatientsFound, and the merge of two patients.
	/// </summary>
	public class UsrCtrlPatientMgntFrontDoor : UsrCtrlUserControlFromTree
	{
		/// <summary>
		/// Carries one search's outcome to PatientsFound handlers; both fields are copied from the
		/// search dialog after it closes with OK.
		/// </summary>
		public class PatientsFoundArgs : EventArgs
		{
			public ArrayList SuperPatients = null;
			public PatientSearchCriteria PatientSearchCriteria = null;
		}
		public delegate void PatientsFoundHandler(object sender, PatientsFoundArgs e);
		public event PatientsFoundHandler PatientsFound;

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label label3DLine;
		private System.Windows.Forms.LinkLabel linkSearchPatients;
		private System.Windows.Forms.LinkLabel linkMergePatient;

		public UsrCtrlPatientMgntFrontDoor()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.label3DLine = new System.Windows.Forms.Label();
			this.linkSearchPatients = new System.Windows.Forms.LinkLabel();
			this.linkMergePatient = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(12, 12);
			this.labelTitle.Size = new System.Drawing.Size(300, 24);
			this.labelTitle.Text = "Patient Management";
			// 
			// label3DLine
			// 
			this.label3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3DLine.Location = new System.Drawing.Point(12, 40);
			this.label3DLine.Size = new System.Drawing.Size(400, 2);
			// 
			// linkSearchPatients
			// 
			this.linkSearchPatients.Location = new System.Drawing.Point(24, 54);
			this.linkSearchPatients.Name = "linkSearchPatients";
			this.linkSearchPatients.Size = new System.Drawing.Size(300, 20);
			this.linkSearchPatients.TabIndex = 1;
			this.linkSearchPatients.Text = "Search for patients...";
			this.linkSearchPatients.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSearchPatients_LinkClicked);
			// 
			// linkMergePatient
			// 
			this.linkMergePatient.Location = new System.Drawing.Point(24, 80);
			this.linkMergePatient.Name = "linkMergePatient";
			this.linkMergePatient.Size = new System.Drawing.Size(300, 20);
			this.linkMergePatient.TabIndex = 2;
			this.linkMergePatient.Text = "Merge two patients...";
			this.linkMergePatient.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMergePatient_LinkClicked);
			// 
			// UsrCtrlPatientMgntFrontDoor
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.label3DLine);
			this.Controls.Add(this.linkSearchPatients);
			this.Controls.Add(this.linkMergePatient);
			this.Name = "UsrCtrlPatientMgntFrontDoor";
			this.Size = new System.Drawing.Size(440, 300);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Focus starts on the search link, the first of the two tasks.
		/// </summary>
		public override void FocusControl()
		{
			linkSearchPatients.Focus();
		}

		private void linkSearchPatients_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FormPatientSearch formPatientSearch = new FormPatientSearch();
			// Results are read only after ShowDialog returns OK and only when a handler is
			// subscribed, so a cancelled search raises nothing.
			if (formPatientSearch.ShowDialog(this.FindForm()) == DialogResult.OK && PatientsFound != null)
			{
				PatientsFoundArgs args = new PatientsFoundArgs();
				args.SuperPatients = formPatientSearch.SuperPatients;
				args.PatientSearchCriteria = formPatientSearch.PatientSearchCriteria;
				PatientsFound(this, args);
			}
			// Disposed in every case, after its results have been read, because a form shown with
			// ShowDialog is not disposed when it closes.
			formPatientSearch.Dispose();
		}

		private void linkMergePatient_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FormMergePatient formMergePatient = new FormMergePatient();
			formMergePatient.ShowDialog(this.FindForm());
			formMergePatient.Dispose();
		}
	}
}
