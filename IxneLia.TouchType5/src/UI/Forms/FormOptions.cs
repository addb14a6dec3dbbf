/*
 * Edits six static TouchType5Options flags through check boxes: Load copies each flag into its
 * box, and OK writes every box back, sets DialogResult to OK and closes. Closing by Cancel or the
 * title bar writes nothing, so any edits are then dropped.
 */
using System;
using System.Windows.Forms;

namespace IxneLia.TouchType5.UI.Forms
{
	/// <summary>
	/// Tools, Options: the yes/no options of TouchType5Options. They are read when the dialog
	/// opens and written to the settings file by OK.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form
	{
		private CheckBox chkShowWelcomeScreenOnStart;
		private CheckBox chkAllowQAReports;
		private CheckBox chkDisplayOrderReplaceConfirmation;
		private CheckBox chkDisplayTransAccountReplaceWarning;
		private CheckBox chkDisplayTransAccountReplaceWarningOnPatient;
		private CheckBox chkSubmitInTheBackgound;
		private Button bttnOK;
		private Button bttnCancel;

		public FormOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Boxes and captions are paired by array index, so both arrays must keep the same order
		/// and length; box i sits at y = 12 + 24*i (the sixth, i = 5, at 132, above the buttons at
		/// 162) and gets tab index i.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkShowWelcomeScreenOnStart = new CheckBox();
			this.chkAllowQAReports = new CheckBox();
			this.chkDisplayOrderReplaceConfirmation = new CheckBox();
			this.chkDisplayTransAccountReplaceWarning = new CheckBox();
			this.chkDisplayTransAccountReplaceWarningOnPatient = new CheckBox();
			this.chkSubmitInTheBackgound = new CheckBox();
			this.bttnOK = new Button();
			this.bttnCancel = new Button();
			this.SuspendLayout();
			CheckBox[] boxes = new CheckBox[] { chkShowWelcomeScreenOnStart, chkAllowQAReports, chkDisplayOrderReplaceConfirmation,
				chkDisplayTransAccountReplaceWarning, chkDisplayTransAccountReplaceWarningOnPatient, chkSubmitInTheBackgound };
			string[] texts = new string[] { "Show the &Welcome Screen on start", "Allow &QA reports",
				"Confirm before an &order is replaced", "Warn before the &transcription account is replaced",
				"Warn before the transcription account is replaced on the &patient form", "&Submit reports in the background" };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].Location = new System.Drawing.Point(12, 12 + 24 * i);
				boxes[i].Size = new System.Drawing.Size(436, 20);
				boxes[i].Name = "chk" + i;
				boxes[i].TabIndex = i;
				boxes[i].Text = texts[i];
				this.Controls.Add(boxes[i]);
			}
			this.bttnOK.Location = new System.Drawing.Point(292, 162);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new EventHandler(this.bttnOK_Click);
			this.bttnCancel.DialogResult = DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(373, 162);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.Text = "Cancel";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(460, 196);
			this.Controls.Add(this.bttnOK);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormOptions";
			this.Text = "Options";
			this.Load += new EventHandler(this.FormOptions_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Reading on Load rather than in the constructor shows the values current when the dialog
		/// is displayed.
		/// </summary>
		private void FormOptions_Load(object sender, EventArgs e)
		{
			chkShowWelcomeScreenOnStart.Checked = TouchType5Options.ShowWelcomeScreenOnStart;
			chkAllowQAReports.Checked = TouchType5Options.AllowQAReports;
			chkDisplayOrderReplaceConfirmation.Checked = TouchType5Options.DisplayOrderReplaceConfirmation;
			chkDisplayTransAccountReplaceWarning.Checked = TouchType5Options.DisplayTransAccountReplaceWarning;
			chkDisplayTransAccountReplaceWarningOnPatient.Checked = TouchType5Options.DisplayTransAccountReplaceWarningOnPatient;
			chkSubmitInTheBackgound.Checked = TouchType5Options.SubmitInTheBackgound;
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			TouchType5Options.ShowWelcomeScreenOnStart = chkShowWelcomeScreenOnStart.Checked;
			TouchType5Options.AllowQAReports = chkAllowQAReports.Checked;
			TouchType5Options.DisplayOrderReplaceConfirmation = chkDisplayOrderReplaceConfirmation.Checked;
			TouchType5Options.DisplayTransAccountReplaceWarning = chkDisplayTransAccountReplaceWarning.Checked;
			TouchType5Options.DisplayTransAccountReplaceWarningOnPatient = chkDisplayTransAccountReplaceWarningOnPatient.Checked;
			TouchType5Options.SubmitInTheBackgound = chkSubmitInTheBackgound.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
