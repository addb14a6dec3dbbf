/*
 * Gathers voice-file search criteria in a fixed dialog built in code, runs the search on the
 * server and keeps the matches for the caller. The constructor lays out twelve labelled rows and
 * then four rows of check boxes, moving the shared top offset down as each control is placed;
 * LayoutButtons then puts the buttons below the last control and sizes the form to fit. Setting
 * TypeOfSearch afterwards collapses the layout to one row plus the check boxes. Search reads every
 * control, whether shown or hidden, into a VoiceSearchCriteria and closes the dialog only when at
 * least one voice file is found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Search Voice Files: the criteria of a VoiceSearchCriteria; Search asks the server
	/// (VoiceManager.SearchVoices) and closes with OK when voice files were found (ResultsList,
	/// SearchCriteria), else says that none match and stays open. The search pane's quick
	/// searches (TypeOfSearch) ask only for the one field they name.
	/// </summary>
	public class FormSearchVoices : System.Windows.Forms.Form
	{
		/// <summary>
		/// Other (TouchType5: Advanced) asks for every criterion.
		/// </summary>
		public enum SearchType { Other, VoiceID, ExtID, TransID, Patient, Advanced = Other, ExtVoiceID = ExtID, TranscriptionistID = TransID }

		private SearchType typeOfSearch = SearchType.Other;
		/// <summary>
		/// Both stay null until a search returns at least one voice file, so they are still null
		/// after Cancel.
		/// </summary>
		private VoiceSearchCriteria searchCriteria = null;
		private KeyedList resultsList = null;
		private TextBox txtVoiceId, txtExternalVoiceId, txtTranscriptionId, txtMrn, txtWorktype, txtPhysicianLastName, txtTranscriptionistLastName;
		private ComboBox cmbTransAccount = new ComboBox();
		private DateTimePicker dtReceivedFrom, dtReceivedTo, dtCreationFrom, dtCreationTo;
		private CheckBox chkAvailable, chkInProgress, chkReserved, chkSuspended, chkCompleted, chkHighPriority, chkNormalPriority, chkIncompleted, chkWithNotes;
		private Button bttnSearch = new Button();
		private Button bttnCancel = new Button();
		/// <summary>
		/// Running y offset for the next control. Each row adds 26 and each new check-box row adds
		/// 24. It starts at 12 and is 420 when the constructor ends, which puts the buttons at 432
		/// and the client height at 468.
		/// </summary>
		private int top = 12;

		public FormSearchVoices()
		{
			this.Text = "Search Voice Files";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			txtVoiceId = AddTextBox("txtVoiceId", "Voice Id:");
			txtExternalVoiceId = AddTextBox("txtExternalVoiceId", "External Voice Id:");
			txtTranscriptionId = AddTextBox("txtTranscriptionId", "Transcription Id:");
			AddRow("Trans Account:", cmbTransAccount);
			cmbTransAccount.Name = "cmbTransAccount";
			// Only account names are added. The combo keeps its default editable style, so typed
			// text also becomes the transAccount criterion.
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal))
				cmbTransAccount.Items.Add(sta.TransAccount.name);
			txtMrn = AddTextBox("txtMrn", "Patient MRN:");
			txtWorktype = AddTextBox("txtWorktype", "Worktype:");
			txtPhysicianLastName = AddTextBox("txtPhysicianLastName", "Physician Last Name:");
			txtTranscriptionistLastName = AddTextBox("txtTranscriptionistLastName", "MT Last Name:");
			dtReceivedFrom = AddDate("Received From:");
			dtReceivedTo = AddDate("Received To:");
			dtCreationFrom = AddDate("Created From:");
			dtCreationTo = AddDate("Created To:");
			chkAvailable = AddCheckBox("chkAvailable", "Available", 0);
			chkInProgress = AddCheckBox("chkInProgress", "In Progress", 1);
			chkReserved = AddCheckBox("chkReserved", "Reserved", 2);
			chkSuspended = AddCheckBox("chkSuspended", "Suspended", 0);
			chkCompleted = AddCheckBox("chkCompleted", "Completed", 1);
			chkHighPriority = AddCheckBox("chkHighPriority", "High Priority", 0);
			chkNormalPriority = AddCheckBox("chkNormalPriority", "Normal Priority", 1);
			chkIncompleted = AddCheckBox("chkIncompleted", "Incompleted", 0);
			chkWithNotes = AddCheckBox("chkWithNotes", "With Notes", 1);
			bttnSearch.Name = "bttnSearch";
			bttnSearch.Text = "&Search";
			bttnSearch.Click += new EventHandler(bttnSearch_Click);
			bttnCancel.Text = "&Cancel";
			// Search has no DialogResult, so Enter, through AcceptButton, runs the handler and the
			// dialog closes only when the handler sets OK. Cancel and Escape close the dialog at
			// once.
			bttnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = bttnSearch;
			this.CancelButton = bttnCancel;
			this.Controls.Add(bttnSearch);
			this.Controls.Add(bttnCancel);
			LayoutButtons();
		}

		#region Layout
		private void AddRow(string label, Control field)
		{
			Label l = new Label();
			l.Text = label;
			l.Tag = field;
			// The label sits 3 pixels below its field's top so the text lines up. Its Tag points
			// to the field so TypeOfSearch can show or hide both together.
			l.SetBounds(12, top + 3, 130, 20);
			field.SetBounds(146, top, 200, 20);
			this.Controls.Add(l);
			this.Controls.Add(field);
			top += 26;
		}

		private TextBox AddTextBox(string name, string label)
		{
			TextBox t = new TextBox();
			t.Name = name;
			AddRow(label, t);
			return t;
		}

		private DateTimePicker AddDate(string label)
		{
			DateTimePicker d = new DateTimePicker();
			d.Format = DateTimePickerFormat.Short;
			d.ShowCheckBox = true;
			d.Checked = false;
			AddRow(label, d);
			return d;
		}

		private CheckBox AddCheckBox(string name, string text, int column)
		{
			CheckBox c = new CheckBox();
			c.Name = name;
			c.Text = text;
			// A column-0 box starts a new row: top moves down 24 first and the box is placed at
			// the old value, so the column-1 and column-2 boxes share that row. For example, the
			// first box lands at 324 and leaves top at 348.
			if (column == 0)
				top += 24;
			c.SetBounds(12 + column * 112, top - 24, 110, 22);
			this.Controls.Add(c);
			return c;
		}

		private void LayoutButtons()
		{
			bttnSearch.SetBounds(190, top + 12, 75, 24);
			bttnCancel.SetBounds(271, top + 12, 75, 24);
			this.ClientSize = new Size(360, top + 48);
		}
		#endregion

		#region Properties
		/// <summary>
		/// A quick search shows only the field it names (with the status check boxes), for example
		/// the voice id.
		/// </summary>
		public SearchType TypeOfSearch
		{
			get { return typeOfSearch; }
			set
			{
				typeOfSearch = value;
				// Other, which is the same value as Advanced, gives no key field, so the setter
				// returns with every row still shown.
				Control keyField = value == SearchType.VoiceID ? txtVoiceId : value == SearchType.ExtID ? txtExternalVoiceId
					: value == SearchType.TransID ? txtTranscriptionId : value == SearchType.Patient ? (Control)txtMrn : null;
				if (keyField == null)
					return;
				top = 12;
				foreach (Control c in this.Controls)
				{
					// Only row labels carry a Tag, so check boxes and buttons are skipped. Every
					// other row's label and field are hidden, and the chosen row moves to y 12.
					if (c is Label && c.Tag != null)
					{
						bool shown = c.Tag == keyField;
						c.Visible = ((Control)c.Tag).Visible = shown;
						if (shown)
						{
							c.Top = top + 3;
							keyField.Top = top;
						}
					}
				}
				top += 26;
				foreach (Control c in this.Controls)
				{
					if (c is CheckBox)
						c.Top = c.Top - 12 * 26 + 26;
				}
				// The last check box now sits at 110 with its bottom at 132, so top becomes 134.
				// The buttons then land at 146 and the client height is 182.
				top = chkWithNotes.Bottom + 2;
				LayoutButtons();
				// AddRow adds each label just before its field, so the control one index below the
				// key field is that field's label. For VoiceID the title ends with "by Voice Id".
				this.Text = "Search Voice Files by " + ((Label)Controls[Controls.IndexOf(keyField) - 1]).Text.TrimEnd(':');
				this.ActiveControl = keyField;
			}
		}

		public VoiceSearchCriteria SearchCriteria
		{
			get { return searchCriteria; }
		}

		/// <summary>
		/// The voice files found (SuperVoice by voice id).
		/// </summary>
		public KeyedList ResultsList
		{
			get { return resultsList; }
		}
		#endregion

		private static string DateOf(DateTimePicker picker, bool endOfDay)
		{
			// An unchecked picker means no bound and yields null.
			if (!picker.Checked)
				return null;
			// An upper bound is moved to the last second of its day so that whole day is included;
			// 5 March becomes 5 March 23:59:59.
			return DateUtil.MakeOracleDateString(endOfDay ? picker.Value.Date.AddDays(1).AddSeconds(-1) : picker.Value.Date);
		}

		private VoiceSearchCriteria BuildCriteria()
		{
			VoiceSearchCriteria vsc = new VoiceSearchCriteria();
			vsc.voiceId = txtVoiceId.Text.Trim();
			vsc.externalVoiceId = txtExternalVoiceId.Text.Trim();
			vsc.transcriptionId = txtTranscriptionId.Text.Trim();
			vsc.transAccount = cmbTransAccount.Text.Trim();
			vsc.mrn = txtMrn.Text.Trim();
			vsc.voiceWorktype = txtWorktype.Text.Trim();
			vsc.physicianLastName = txtPhysicianLastName.Text.Trim();
			vsc.transcriptionistLastName = txtTranscriptionistLastName.Text.Trim();
			vsc.receivedDateFrom = DateOf(dtReceivedFrom, false);
			vsc.receivedDateTo = DateOf(dtReceivedTo, true);
			vsc.externalCreationDateFrom = DateOf(dtCreationFrom, false);
			vsc.externalCreationDateTo = DateOf(dtCreationTo, true);
			vsc.searchAvailable = chkAvailable.Checked;
			vsc.searchInProgress = chkInProgress.Checked;
			vsc.searchReserved = chkReserved.Checked;
			vsc.searchSuspended = chkSuspended.Checked;
			vsc.searchCompleted = chkCompleted.Checked;
			vsc.searchHighPriority = chkHighPriority.Checked;
			vsc.searchNormalPriority = chkNormalPriority.Checked;
			vsc.findIncompletedJobs = chkIncompleted.Checked;
			vsc.findJobsWithNotes = chkWithNotes.Checked;
			return vsc;
		}

		private void bttnSearch_Click(object sender, EventArgs e)
		{
			VoiceSearchCriteria vsc = BuildCriteria();
			AsynchRequestHandlerSearchVoices arh = Managers.VoiceManager.SearchVoices(vsc.searchCompleted, vsc);
			// If the request does not succeed, the dialog stays open and nothing is stored.
			if (!ServerRequest.Run(arh, "Searching for voice files..."))
				return;
			if (arh.Result.Count == 0)
			{
				MessageBox.Show(this, "No voice files match the search criteria.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			searchCriteria = vsc;
			resultsList = arh.Result;
			// Criteria and results are stored before DialogResult is set, and setting it closes
			// the modal dialog, so both are in place when the dialog returns OK.
			this.DialogResult = DialogResult.OK;
		}
	}
}
