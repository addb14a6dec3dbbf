/*
 * Shows one trans account as a row: a routing check box labelled with the account name, a Fax
 * check box and a fax number box, exposed to the list through four plain properties. One handler,
 * wired to both check boxes, keeps the fax controls enabled only as far as routing and faxing
 * allow.
 */
using System;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest
{
	/// <summary>
	/// One transcription account in the referring-request wizard's list: whether the physician's
	/// reports of that account are routed to him, and whether and where they are faxed.
	/// </summary>
	public class UsrCtrlTransAccRoutingEntry : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox checkRouting;
		private System.Windows.Forms.CheckBox checkFaxing;
		private System.Windows.Forms.TextBox txtFaxNumber;

		public UsrCtrlTransAccRoutingEntry()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.checkRouting = new System.Windows.Forms.CheckBox();
			this.checkFaxing = new System.Windows.Forms.CheckBox();
			this.txtFaxNumber = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// checkRouting
			// 
			this.checkRouting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkRouting.Location = new System.Drawing.Point(3, 0);
			this.checkRouting.Name = "checkRouting";
			this.checkRouting.Size = new System.Drawing.Size(150, 24);
			this.checkRouting.TabIndex = 0;
			this.checkRouting.CheckedChanged += new System.EventHandler(this.checkRouting_CheckedChanged);
			// 
			// checkFaxing
			// 
			this.checkFaxing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkFaxing.Location = new System.Drawing.Point(156, 0);
			this.checkFaxing.Name = "checkFaxing";
			this.checkFaxing.Size = new System.Drawing.Size(48, 24);
			this.checkFaxing.TabIndex = 1;
			this.checkFaxing.Text = "Fax";
			this.checkFaxing.CheckedChanged += new System.EventHandler(this.checkRouting_CheckedChanged);
			// 
			// txtFaxNumber
			// 
			this.txtFaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFaxNumber.Location = new System.Drawing.Point(207, 2);
			this.txtFaxNumber.Name = "txtFaxNumber";
			this.txtFaxNumber.Size = new System.Drawing.Size(150, 20);
			this.txtFaxNumber.TabIndex = 2;
			// 
			// UsrCtrlTransAccRoutingEntry
			// 
			this.Controls.Add(this.checkRouting);
			this.Controls.Add(this.checkFaxing);
			this.Controls.Add(this.txtFaxNumber);
			this.Name = "UsrCtrlTransAccRoutingEntry";
			this.Size = new System.Drawing.Size(366, 24);
			this.ResumeLayout(false);
		}

		public string TransAccName
		{
			get { return checkRouting.Text; }
			set { checkRouting.Text = value; }
		}

		public bool RoutingEnabled
		{
			get { return checkRouting.Checked; }
			set { checkRouting.Checked = value; }
		}

		public bool FaxingEnabled
		{
			get { return checkFaxing.Checked; }
			set { checkFaxing.Checked = value; }
		}

		public string FaxNumber
		{
			get { return txtFaxNumber.Text; }
			set { txtFaxNumber.Text = value; }
		}

		/// <summary>
		/// Faxing belongs to a routed account, and a fax number to faxing.
		/// </summary>
		private void checkRouting_CheckedChanged(object sender, System.EventArgs e)
		{
			// Either check box recomputes both states. Turning routing off disables both the Fax
			// box and the number, and routing on with faxing off disables only the number. Setting
			// RoutingEnabled or FaxingEnabled to a new value fires this handler too.
			checkFaxing.Enabled = checkRouting.Checked;
			txtFaxNumber.Enabled = checkRouting.Checked && checkFaxing.Checked;
		}
	}
}
