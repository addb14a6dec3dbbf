/*
 * Lists each folder the program uses beside its path, read on Load from the startup path and from
 * the directory properties of the persistence, workspace, account, report and voice managers. Rows
 * appear in the order AddFolder is called.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.TouchType5.UI.Forms
{
	/// <summary>
	/// Help, Folder Locations: the folders the program reads and writes.
	/// </summary>
	public class FormFolderLocation : System.Windows.Forms.Form
	{
		private ListView listFolders;
		private Button bttnClose;

		public FormFolderLocation()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listFolders = new ListView();
			this.bttnClose = new Button();
			this.SuspendLayout();
			this.listFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listFolders.Columns.Add("Folder", 120, HorizontalAlignment.Left);
			this.listFolders.Columns.Add("Location", 440, HorizontalAlignment.Left);
			this.listFolders.FullRowSelect = true;
			this.listFolders.Location = new System.Drawing.Point(12, 12);
			this.listFolders.Name = "listFolders";
			this.listFolders.Size = new System.Drawing.Size(576, 170);
			this.listFolders.View = System.Windows.Forms.View.Details;
			this.bttnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bttnClose.DialogResult = DialogResult.OK;
			this.bttnClose.Location = new System.Drawing.Point(513, 190);
			this.bttnClose.Name = "bttnClose";
			this.bttnClose.Text = "Close";
			this.AcceptButton = this.bttnClose;
			this.CancelButton = this.bttnClose;
			this.ClientSize = new System.Drawing.Size(600, 224);
			this.Controls.Add(this.listFolders);
			this.Controls.Add(this.bttnClose);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormFolderLocation";
			this.Text = "Folder Locations";
			this.Load += new EventHandler(this.FormFolderLocation_Load);
			this.ResumeLayout(false);
		}

		private void FormFolderLocation_Load(object sender, EventArgs e)
		{
			AddFolder("Program and settings", Application.StartupPath);
			AddFolder("Persistence", IxneLiaApplication.PersistenceManager.Directory);
			AddFolder("Workspaces", TouchType5Client.WorkspaceManager.Directory);
			AddFolder("Accounts", Managers.TransAccountManager.PersistenceDirectory);
			AddFolder("Local reports", Managers.ReportManager.LocalReports.ReportDirectory);
			AddFolder("Voice files", Managers.VoiceManager.VoiceFiles.Directory);
		}

		/// <summary>
		/// The first string fills the Folder column and the second the Location column, matching
		/// the column order set in InitializeComponent.
		/// </summary>
		private void AddFolder(string name, string path)
		{
			listFolders.Items.Add(new ListViewItem(new string[] { name, path }));
		}
	}
}
