/*
 * Asks for a workspace name and hands it back through WorkspaceName; the caller reads it after
 * DialogResult OK and does the saving. Load offers the existing names from a WorkspaceManager that
 * must be set before showing. OK rejects an empty name or one holding a character from
 * Path.GetInvalidFileNameChars, and asks before an existing name is replaced.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IxneLia.TouchType3.Workspace;

namespace IxneLia.TouchType3.UI.Forms
{
	/// <summary>
	/// Window, Workspace, Save As: asks for the name under which the caller saves the open tabs.
	/// The saved workspaces are offered in the list; picking one replaces it after a question.
	/// </summary>
	public class FormWorkspaceSaveAs : System.Windows.Forms.Form
	{
		private Label lblName;
		private ComboBox comboName;
		private Button bttnOK;
		private Button bttnCancel;
		private WorkspaceManager workspaceManager = null;

		public FormWorkspaceSaveAs()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.comboName = new ComboBox();
			this.bttnOK = new Button();
			this.bttnCancel = new Button();
			this.SuspendLayout();
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Size = new System.Drawing.Size(110, 20);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Workspace &name:";
			this.comboName.Location = new System.Drawing.Point(124, 12);
			this.comboName.Size = new System.Drawing.Size(184, 21);
			this.comboName.Name = "comboName";
			this.bttnOK.Location = new System.Drawing.Point(152, 46);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new EventHandler(this.bttnOK_Click);
			this.bttnCancel.DialogResult = DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(233, 46);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.Text = "Cancel";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(320, 80);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.comboName);
			this.Controls.Add(this.bttnOK);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormWorkspaceSaveAs";
			this.Text = "Save Workspace As";
			this.Load += new EventHandler(this.FormWorkspaceSaveAs_Load);
			this.ResumeLayout(false);
		}

		public WorkspaceManager WorkspaceManager
		{
			set { workspaceManager = value; }
		}

		public string WorkspaceName
		{
			// Trimmed on every read, so "  Daily " comes back as "Daily" and a name of only spaces
			// counts as empty.
			get { return comboName.Text.Trim(); }
		}

		private void FormWorkspaceSaveAs_Load(object sender, EventArgs e)
		{
			comboName.Items.AddRange(workspaceManager.GetList());
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			// The name becomes a file name in the workspace folder.
			if (WorkspaceName.Length == 0 || WorkspaceName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				MessageBox.Show(this, "Please enter a name without any of the characters \\ / : * ? \" < > |.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Answering No keeps the dialog open so the name can be changed.
			if (workspaceManager.Exists(WorkspaceName)
				&& MessageBox.Show(this, "The workspace \"" + WorkspaceName + "\" already exists. Do you want to replace it?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// A modal dialog closes once its DialogResult is set.
			this.DialogResult = DialogResult.OK;
		}
	}
}
