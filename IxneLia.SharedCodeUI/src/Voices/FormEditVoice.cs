/*
 * Builds its controls in code: three labelled text boxes in 28-pixel rows plus a priority box. The
 * voices are given through SuperVoices before the dialog is shown. OK passes the voices, the three
 * texts and a priority code to VoiceManager.Update, then runs the request behind a modal progress
 * window that starts it once shown. The dialog closes with OK, or with Cancel when the request was
 * cancelled; an exception shows an error and leaves the dialog open.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Edits worktype, dictating physician, priority and patient MRN of the voices; a field left
	/// empty keeps each voice's value. OK sends the change (VoiceManager.Update) behind the
	/// progress window.
	/// </summary>
	public class FormEditVoice : System.Windows.Forms.Form
	{
		private ArrayList _superVoices = new ArrayList();
		private TextBox txtWorktype = new TextBox();
		private TextBox txtPhysicianId = new TextBox();
		private TextBox txtMRN = new TextBox();
		private CheckBox checkHighPriority = new CheckBox();
		private Button bttnOK = new Button();
		private Button bttnCancel = new Button();

		public FormEditVoice()
		{
			string[] labels = { "Worktype:", "Dictating Physician Id:", "Patient MRN:" };
			Control[] fields = { txtWorktype, txtPhysicianId, txtMRN };
			for (int i = 0; i < labels.Length; i++)
			{
				Label label = new Label();
				label.Text = labels[i];
				// Labels sit at y = 15 + 28i and boxes at 12 + 28i, so the MRN row (i = 2) lands
				// at 71 and 68, above the priority box at 96.
				label.SetBounds(12, 15 + i * 28, 130, 20);
				fields[i].SetBounds(145, 12 + i * 28, 160, 20);
				this.Controls.Add(label);
				this.Controls.Add(fields[i]);
			}
			checkHighPriority.Text = "High Priority";
			checkHighPriority.SetBounds(145, 96, 160, 20);
			bttnOK.Text = "OK";
			bttnOK.SetBounds(149, 128, 75, 23);
			bttnOK.Click += new EventHandler(bttnOK_Click);
			bttnCancel.Text = "Cancel";
			bttnCancel.SetBounds(230, 128, 75, 23);
			bttnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { checkHighPriority, bttnOK, bttnCancel });
			this.AcceptButton = bttnOK;
			this.CancelButton = bttnCancel;
			this.ClientSize = new System.Drawing.Size(320, 163);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Edit Voice";
		}

		/// <summary>
		/// The voices (SuperVoice) to edit; one voice fills the fields with its values.
		/// </summary>
		public ArrayList SuperVoices
		{
			get { return _superVoices; }
			set
			{
				_superVoices = value;
				// Only a single voice fills the fields; with several voices, the fields keep
				// whatever they held before.
				if (_superVoices.Count == 1)
				{
					SuperVoice sv = (SuperVoice)_superVoices[0];
					txtWorktype.Text = sv.Voice.worktype == null ? "" : sv.Voice.worktype.id;
					txtPhysicianId.Text = sv.Voice.dictatingPhysician == null ? "" : sv.Voice.dictatingPhysician.id;
					txtMRN.Text = sv.Voice.mrn;
					// The box is checked only for Priority1; any other priority leaves it clear.
					checkHighPriority.Checked = sv.Priority == SuperVoice.Priorities.Priority1;
				}
			}
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			// An unchecked box always sends "2", whatever priority the voices had before.
			string priority = checkHighPriority.Checked ? "1" : "2";
			AsynchRequestHandlerUpdate arh = Managers.VoiceManager.Update((SuperVoice[])_superVoices.ToArray(typeof(SuperVoice)),
				txtWorktype.Text, txtPhysicianId.Text, priority, txtMRN.Text);
			FormServerCommProgress progress = new FormServerCommProgress();
			progress.AsyncRequestHdlr = arh;
			progress.ProgressText = "Updating Voice File(s)...";
			progress.EnableCancelBttn = true;
			progress.SubscribeToArhEvents();
			// Begin runs from Shown so that the request starts only once the progress window is up
			// and subscribed to its events.
			progress.Shown += delegate { arh.Begin(); };
			progress.ShowDialog(this);
			progress.Dispose();
			// After the progress window closes, this wait makes sure the request has ended before
			// its Exception and IsCancelled are read.
			arh.WaitForRequestToComplete();
			if (arh.Exception != null)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, this);
				return;
			}
			this.DialogResult = arh.IsCancelled ? DialogResult.Cancel : DialogResult.OK;
			this.Close();
		}
	}
}
