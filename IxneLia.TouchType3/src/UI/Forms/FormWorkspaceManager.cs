/*
 * Deletes saved workspaces through a WorkspaceManager that must be set before the form is shown,
 * since Load calls its GetList. Load fills a sorted list, selecting a name enables Delete, and a
 * confirmed delete removes that workspace and refills the list.
 */
using System;
using System.Windows.Forms;
using IxneLia.TouchType3.Workspace;

namespace IxneLia.TouchType3.UI.Forms
{
	/// <summary>
	/// Window, Workspace, Delete: lists the saved workspaces and deletes the selected one.
	/// </summary>
	public class FormWorkspaceManager : System.Windows.Forms.Form
	{
		private ListBox listWorkspaces;
		private Button bttnDelete;
		private Button bttnClose;
		private WorkspaceManager workspaceManager = null;

		public FormWorkspaceManager()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listWorkspaces = new ListBox();
			this.bttnDelete = new Button();
			this.bttnClose = new Button();
			this.SuspendLayout();
			this.listWorkspaces.Location = new System.Drawing.Point(12, 12);
			this.listWorkspaces.Size = new System.Drawing.Size(215, 160);
			this.listWorkspaces.Name = "listWorkspaces";
			this.listWorkspaces.Sorted = true;
			this.listWorkspaces.SelectedIndexChanged += new EventHandler(this.listWorkspaces_SelectedIndexChanged);
			this.bttnDelete.Enabled = false;
			this.bttnDelete.Location = new System.Drawing.Point(233, 12);
			this.bttnDelete.Name = "bttnDelete";
			this.bttnDelete.Text = "&Delete";
			this.bttnDelete.Click += new EventHandler(this.bttnDelete_Click);
			this.bttnClose.DialogResult = DialogResult.OK;
			this.bttnClose.Location = new System.Drawing.Point(233, 149);
			this.bttnClose.Name = "bttnClose";
			this.bttnClose.Text = "Close";
			this.CancelButton = this.bttnClose;
			this.ClientSize = new System.Drawing.Size(320, 184);
			this.Controls.Add(this.listWorkspaces);
			this.Controls.Add(this.bttnDelete);
			this.Controls.Add(this.bttnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormWorkspaceManager";
			this.Text = "Workspaces";
			this.Load += new EventHandler(this.FormWorkspaceManager_Load);
			this.ResumeLayout(false);
		}

		public WorkspaceManager WorkspaceManager
		{
			set { workspaceManager = value; }
		}

		private void FormWorkspaceManager_Load(object sender, EventArgs e)
		{
			PopulateList();
		}

		private void PopulateList()
		{
			listWorkspaces.Items.Clear();
			listWorkspaces.Items.AddRange(workspaceManager.GetList());
			// Refilling drops the selection, so Delete stays disabled until a name is picked
			// again.
			bttnDelete.Enabled = false;
		}

		private void listWorkspaces_SelectedIndexChanged(object sender, EventArgs e)
		{
			bttnDelete.Enabled = listWorkspaces.SelectedItem != null;
		}

		private void bttnDelete_Click(object sender, EventArgs e)
		{
			// Delete is enabled only while an item is selected, so SelectedItem is not null here.
			string workspaceName = (string)listWorkspaces.SelectedItem;
			if (MessageBox.Show(this, "Delete the workspace \"" + workspaceName + "\"?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				workspaceManager.DeleteWorkspace(workspaceName);
				PopulateList();
			}
		}
	}
}
