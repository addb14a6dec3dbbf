/*
 * Shows a list of report file paths that could not be loaded, in a read-only grid that allows
 * selecting several rows. The caller fills the list through the Filenames setter, which adds one
 * row per path. The user can open the selected reports through the Word controller, delete them
 * from disk with a confirmation for each file, or close the dialog. Enter starts with View: a
 * delete switches it to Close, and focusing the grid switches it back. TemplateDropDownItem
 * formats a template path for drop-down lists, as the file name alone or followed by the full
 * path.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.WordController2;
using IxneLia.WordController2.Enumerations;


namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Summary description for FormCorruptDocuments.
	/// </summary>
	public class FormCorruptDocuments : System.Windows.Forms.Form
	{
		protected Xceed.Grid.GridControl grid;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.GroupByRow groupByRowTop;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private System.Windows.Forms.Button bttnClose;
		private System.Windows.Forms.Label lbl3DLine;
		private System.Windows.Forms.LinkLabel linklblOpenFolder;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bttnDelete;
		private System.Windows.Forms.Button bttnView;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The lookups by "FilePath" in AddFilenameToGrid, View and Delete rely on this column's
		/// Initialize name, so renaming it means changing each of those calls.
		/// </summary>
		private Xceed.Grid.Column colFilePath;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormCorruptDocuments()
		{
			// The Enter handler is attached after InitializeComponent because grid is only created
			// there; attaching it earlier would throw NullReferenceException.
			InitializeComponent();
			// Whenever the grid gets focus, View becomes the accept button again, undoing the
			// switch to Close made after a delete.
			grid.Enter += new EventHandler(grid_Enter);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCorruptDocuments));
			this.grid = new Xceed.Grid.GridControl();
			this.colFilePath = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.groupByRowTop = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.bttnClose = new System.Windows.Forms.Button();
			this.lbl3DLine = new System.Windows.Forms.Label();
			this.linklblOpenFolder = new System.Windows.Forms.LinkLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bttnView = new System.Windows.Forms.Button();
			this.bttnDelete = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowCellNavigation = false;
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Columns.Add(this.colFilePath);
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.FixedHeaderRows.Add(this.groupByRowTop);
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.grid.Location = new System.Drawing.Point(9, 21);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowSelectorPane.Visible = false;
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.grid.Size = new System.Drawing.Size(312, 81);
			this.grid.TabIndex = 0;
			// 
			// colFilePath
			// 
			this.colFilePath.SortDirection = Xceed.Grid.SortDirection.None;
			this.colFilePath.Title = "Filename";
			this.colFilePath.Trimming = System.Drawing.StringTrimming.EllipsisPath;
			this.colFilePath.VisibleIndex = 0;
			this.colFilePath.Width = 262;
			this.colFilePath.Initialize("FilePath", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.celldataRowTemplate1column1.Initialize("FilePath");
			// 
			// groupByRowTop
			// 
			this.groupByRowTop.ReadOnly = true;
			this.groupByRowTop.RowSelector.Visible = false;
			this.groupByRowTop.Visible = false;
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.cellcolumnManagerRow1column1.Initialize("FilePath");
			// 
			// bttnClose
			// 
			this.bttnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bttnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnClose.Location = new System.Drawing.Point(325, 225);
			this.bttnClose.Name = "bttnClose";
			this.bttnClose.TabIndex = 4;
			this.bttnClose.Text = "&Close";
			this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(3, 219);
			this.lbl3DLine.Name = "lbl3DLine";
			this.lbl3DLine.Size = new System.Drawing.Size(397, 3);
			this.lbl3DLine.TabIndex = 41;
			this.lbl3DLine.Text = "lbl3DLine";
			this.lbl3DLine.Visible = false;
			// 
			// linklblOpenFolder
			// 
			this.linklblOpenFolder.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.linklblOpenFolder.Location = new System.Drawing.Point(6, 225);
			this.linklblOpenFolder.Name = "linklblOpenFolder";
			this.linklblOpenFolder.Size = new System.Drawing.Size(100, 21);
			this.linklblOpenFolder.TabIndex = 3;
			this.linklblOpenFolder.TabStop = true;
			this.linklblOpenFolder.Text = "Open Folder";
			this.linklblOpenFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linklblOpenFolder.Visible = false;
			this.linklblOpenFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblOpenFolder_LinkClicked);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.bttnView);
			this.groupBox1.Controls.Add(this.bttnDelete);
			this.groupBox1.Controls.Add(this.grid);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(60, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(330, 138);
			this.groupBox1.TabIndex = 43;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Corrupt Documents";
			// 
			// bttnView
			// 
			this.bttnView.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bttnView.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnView.Location = new System.Drawing.Point(168, 108);
			this.bttnView.Name = "bttnView";
			this.bttnView.TabIndex = 1;
			this.bttnView.Text = "View";
			this.bttnView.Click += new System.EventHandler(this.bttnView_Click);
			// 
			// bttnDelete
			// 
			this.bttnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bttnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnDelete.Location = new System.Drawing.Point(249, 108);
			this.bttnDelete.Name = "bttnDelete";
			this.bttnDelete.TabIndex = 2;
			this.bttnDelete.Text = "Delete...";
			this.bttnDelete.Click += new System.EventHandler(this.bttnDelete_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(15, 15);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 44;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(60, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(327, 51);
			this.label1.TabIndex = 45;
			this.label1.Text = "Touch Type has determined that the following reports are corrupt or missing prope" +
				"rties.  Therefore, they cannot be loaded.";
			// 
			// FormCorruptDocuments
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(403, 263);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.linklblOpenFolder);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnClose);
			this.Name = "FormCorruptDocuments";
			this.ShowInTaskbar = false;
			this.Text = "Corrupt Documents";
			this.Load += new System.EventHandler(this.FormCorruptDocuments_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each assignment appends rows and does not replace existing ones. Every element must be a
		/// string, or the foreach cast throws.
		/// </summary>
		public ArrayList Filenames
		{
			set
			{
				// A null list throws here, and an empty list adds nothing.
				foreach (string path in value)
				{
					AddFilenameToGrid(path);
				}
			}
		}

		private void bttnClose_Click(object sender, System.EventArgs e)
		{
			// Cancel is set before closing so that a ShowDialog caller gets Cancel; Escape reaches
			// this same handler because the Load handler makes bttnClose the CancelButton.
			this.DialogResult = DialogResult.Cancel;
			CloseForm();
		}

		private void CloseForm()
		{
			this.Close();
		}

		private void AddFilenameToGrid(string filename)
		{
			// The new row is only committed to the grid by EndEdit.
			DataRow row = grid.DataRows.AddNew();
			// The path is stored as a string: View casts it back to string, and Delete calls
			// ToString on it.
			row.Cells["FilePath"].Value = filename;
			row.EndEdit();
		}

		private void FormCorruptDocuments_Load(object sender, System.EventArgs e)
		{
			// Center window on the screen.
			CenterToScreen();
			// Store size for resizing limits.
			MinimumSize = this.Size;
			// The Close button is the 'Cancel' option for the form.
			CancelButton = bttnClose;
            // Enter opens the selected reports.
            AcceptButton = bttnView;
			// Set the grid of filenames to have focus, if we don't do this the 'View' button will have
			// initial focus.
			grid.Focus();
			grid.Select();
		}

		private void bttnDelete_Click(object sender, System.EventArgs e)
		{
			// Holds only rows whose file was actually deleted. Rows the user declined, and rows
			// whose delete threw, stay in the grid.
			ArrayList deletedItems = new ArrayList();
			// Each selected file is confirmed one at a time. Rows are removed after the loop so
			// SelectedRows is not changed while it is being enumerated.
			foreach (DataRow row in grid.SelectedRows)
			{
				// Yes is the default button, so pressing Enter in the prompt deletes the file.
				DialogResult result = MessageBox.Show("Delete " + row.Cells["FilePath"].Value + "?", "Confirm File Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					try
					{
						// File.Delete does not throw when the file is already gone, so a missing
						// file is treated as deleted and its row is removed.
						System.IO.File.Delete(row.Cells["FilePath"].Value.ToString());
						// The row is queued for removal only if the file was deleted, so a locked
						// file stays listed.
						deletedItems.Add(row);
					}
					catch(IOException)
					{
						MessageBox.Show("Error: Unable to delete this file since it is currently open or locked by another process.");
					}
					catch(UnauthorizedAccessException)
					{
						MessageBox.Show("Error: Unable to delete this file since it is read-only or access is denied.");
					}
				}
			}
			foreach (DataRow row in deletedItems)
			{
				row.Remove();
			}
			// After a delete, Enter closes the dialog instead of opening a report.
			AcceptButton = bttnClose;
			// Repaints the form straight away so that removed rows disappear before further input.
			this.Refresh();
		}

		private void bttnView_Click(object sender, System.EventArgs e)
		{
			// Each selected report is opened, maximized and activated. A failure on one file is
			// ignored so the remaining files still open.
			foreach (DataRow row in grid.SelectedRows)
			{
				try
				{
					string filePath = (string) row.Cells["FilePath"].Value;
					// A controller is requested again for each file rather than once for the whole
					// loop.
					IxneLia.WordController2.WordController2 wordcontoller = WordControllerFactory.getWordController();
					wordcontoller.openDocument(filePath) ;
					// The document is opened first because the window-state and activate calls
					// refer to it by the same path.
					wordcontoller.setDocumentWindowState(filePath , WordWindowState.Maximized);
					wordcontoller.activateDocument(filePath);
				}
				catch(Exception) 
				{
				}
			}
		}

		private void grid_Enter(object sender, System.EventArgs e)
		{
			AcceptButton = bttnView;
		}

		private void linklblOpenFolder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show("not implemented");
		}
	}

	/// <summary>
	/// Used for custom ToString in drop-down lists.
	/// </summary>
	public class TemplateDropDownItem
	{
		public string TemplateFullPath = "";
		public bool ShowFullPath = true;

		/// <summary>
		/// With the path left empty, Filename is empty, so ToString shows nothing even though
		/// ShowFullPath is true.
		/// </summary>
		public TemplateDropDownItem()
		{
			TemplateFullPath = "";
		}

		public TemplateDropDownItem(string fullpath, bool showFullPath)
		{
			TemplateFullPath = fullpath;
			ShowFullPath = showFullPath;
		}

		public string Filename
		{
			get
			{
				// Returns the text after the last directory separator; a path ending in a
				// separator, such as "C:\T\", gives an empty name.
				return Path.GetFileName(TemplateFullPath);
			}
		}

		/// <summary>
		/// With ShowFullPath, "C:\T\a.dot" shows as "a.dot (C:\T\a.dot)". Otherwise it shows
		/// "a.dot". A path with no file name part gives an empty string.
		/// </summary>
		public override string ToString()
		{
			String s = "";

			s = Filename;
			if (s != "")
			{
				if (ShowFullPath)
				{
					s = s + " (" + TemplateFullPath + ")";
				}
			}
			return s;
		}
	}
}
