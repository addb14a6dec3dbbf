/*
 * A Windows Forms test form that shows a list of SuperVoice objects in an Xceed grid and times
 * common grid operations. InitializeGrid defines the columns, and the column names are the keys
 * for all later cell access. LoadGrid rebuilds the rows from dictationsList through AddSuperVoice,
 * which stores each SuperVoice in the hidden "Object" cell. The selection survives a rebuild
 * because SaveSelectedSuperVoices copies it into selectedSuperVoices, and the rows holding the
 * same objects are then reselected. The buttons run a load, hide rows, repaint the grid or edit a
 * cell, and several of them report the elapsed time in a message box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.TouchType3.UI.Forms
{
	/// <summary>
	/// Summary description for FormTestGrid.
	/// </summary>
	public class FormTestGrid : System.Windows.Forms.Form
	{
		private Xceed.Grid.GridControl gridControl1;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private System.Windows.Forms.Button bttnGetData;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button bttnRemove;
		private System.Windows.Forms.Button bttnAddRow;
		private System.Windows.Forms.Button bttnRefreshGrid;
		private System.Windows.Forms.Button bttnEditRow;
		private System.Windows.Forms.Button bttnPopulateMaskedBox;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Source list for LoadGrid. Rows are rebuilt from it on every load.
		/// </summary>
		ArrayList dictationsList = new ArrayList();

		public FormTestGrid()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because the columns are added to gridControl1,
			// which is created there.
			InitializeGrid();
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl1 = new Xceed.Grid.GridControl();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.bttnGetData = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.bttnRemove = new System.Windows.Forms.Button();
			this.bttnAddRow = new System.Windows.Forms.Button();
			this.bttnRefreshGrid = new System.Windows.Forms.Button();
			this.bttnEditRow = new System.Windows.Forms.Button();
			this.bttnPopulateMaskedBox = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl1.DataRowTemplate = this.dataRowTemplate1;
			this.gridControl1.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControl1.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControl1.Location = new System.Drawing.Point(8, 8);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(520, 328);
			this.gridControl1.TabIndex = 0;
			this.groupByRow1.Click += new System.EventHandler(this.groupByRow1_Click);
			// 
			// bttnGetData
			// 
			this.bttnGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bttnGetData.Location = new System.Drawing.Point(8, 384);
			this.bttnGetData.Name = "bttnGetData";
			this.bttnGetData.TabIndex = 1;
			this.bttnGetData.Text = "1) Get Data";
			this.bttnGetData.Click += new System.EventHandler(this.bttnGetData_Click);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.Location = new System.Drawing.Point(96, 384);
			this.button1.Name = "button1";
			this.button1.TabIndex = 2;
			this.button1.Text = "2) Load Grid";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bttnRemove
			// 
			this.bttnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bttnRemove.Location = new System.Drawing.Point(264, 352);
			this.bttnRemove.Name = "bttnRemove";
			this.bttnRemove.Size = new System.Drawing.Size(88, 23);
			this.bttnRemove.TabIndex = 3;
			this.bttnRemove.Text = "Remove Row";
			this.bttnRemove.Click += new System.EventHandler(this.bttnRemove_Click);
			// 
			// bttnAddRow
			// 
			this.bttnAddRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bttnAddRow.Location = new System.Drawing.Point(432, 352);
			this.bttnAddRow.Name = "bttnAddRow";
			this.bttnAddRow.Size = new System.Drawing.Size(88, 23);
			this.bttnAddRow.TabIndex = 4;
			this.bttnAddRow.Text = "Add Row";
			this.bttnAddRow.Click += new System.EventHandler(this.bttnAddRow_Click);
			// 
			// bttnRefreshGrid
			// 
			this.bttnRefreshGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bttnRefreshGrid.Location = new System.Drawing.Point(264, 384);
			this.bttnRefreshGrid.Name = "bttnRefreshGrid";
			this.bttnRefreshGrid.Size = new System.Drawing.Size(88, 23);
			this.bttnRefreshGrid.TabIndex = 5;
			this.bttnRefreshGrid.Text = "Refresh Grid";
			this.bttnRefreshGrid.Click += new System.EventHandler(this.bttnRefreshGrid_Click);
			// 
			// bttnEditRow
			// 
			this.bttnEditRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bttnEditRow.Location = new System.Drawing.Point(432, 384);
			this.bttnEditRow.Name = "bttnEditRow";
			this.bttnEditRow.Size = new System.Drawing.Size(88, 23);
			this.bttnEditRow.TabIndex = 6;
			this.bttnEditRow.Text = "Edit Row";
			this.bttnEditRow.Click += new System.EventHandler(this.bttnEditRow_Click);
			// 
			// bttnPopulateMaskedBox
			// 
			this.bttnPopulateMaskedBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bttnPopulateMaskedBox.Location = new System.Drawing.Point(136, 344);
			this.bttnPopulateMaskedBox.Name = "bttnPopulateMaskedBox";
			this.bttnPopulateMaskedBox.Size = new System.Drawing.Size(88, 23);
			this.bttnPopulateMaskedBox.TabIndex = 8;
			this.bttnPopulateMaskedBox.Text = "Populate";
			this.bttnPopulateMaskedBox.Click += new System.EventHandler(this.bttnPopulateMaskedBox_Click);
			// 
			// FormTestGrid
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 414);
			this.Controls.Add(this.bttnPopulateMaskedBox);
			this.Controls.Add(this.bttnEditRow);
			this.Controls.Add(this.bttnRefreshGrid);
			this.Controls.Add(this.bttnAddRow);
			this.Controls.Add(this.bttnRemove);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.bttnGetData);
			this.Controls.Add(this.gridControl1);
			this.Name = "FormTestGrid";
			this.Text = "FormTestGrid";
			this.Load += new System.EventHandler(this.FormTestGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormTestGrid_Load(object sender, System.EventArgs e)
		{

		}

		private void LoadGrid()
		{
			DateTime startTime = DateTime.Now;

			// The selection has to be captured before DataRows.Clear, because clearing the rows
			// drops the selection.
			SaveSelectedSuperVoices();

			gridControl1.DataRows.Clear();
			
			// Null entries in dictationsList add no row, so the grid can end up with fewer rows
			// than dictationsList.Count.
			foreach (SuperVoice sv in dictationsList)
			{
				AddSuperVoice(sv);
			}

			gridControl1.SelectedRows.Clear();
			// Rows are new objects after the rebuild, so the selection is restored by matching the
			// stored SuperVoice in each row's hidden "Object" cell. Each lookup scans every row.
			foreach (SuperVoice sv in selectedSuperVoices)
			{
				DataRow dr = FindDataRow(sv);

				if (dr != null)
				{
					gridControl1.SelectedRows.Add(dr);
					// This runs once for each restored row, in the order of selectedSuperVoices.
					dr.BringIntoView();
				}
			}

			DateTime endTime = DateTime.Now;

			TimeSpan ts = endTime.Subtract(startTime);

			// Shows the elapsed rebuild time.
			MessageBox.Show(ts.ToString());
		}

		private void RefreshGrid()
		{
			// LoadGrid saves the selection again before it clears the rows.
			// SaveSelectedSuperVoices empties the list first, and the selection does not change in
			// between, so the second pass produces the same list.
			SaveSelectedSuperVoices();

			LoadGrid();
		}

		/*
		 * When refreshing the grid, we need to save the selected SuperVoices(Dictations)
		 * because we are going to remove them all.  Loop thru the selected rows and 
		 * save each dictation as we go...
		 */
		ArrayList selectedSuperVoices = new ArrayList();
		/// <summary>
		/// Replaces the contents of selectedSuperVoices rather than appending to them. When no rows
		/// are selected the list ends up empty, and LoadGrid then reselects nothing.
		/// </summary>
		private void SaveSelectedSuperVoices()
		{
			selectedSuperVoices.Clear();

			foreach (Xceed.Grid.Row row in gridControl1.SelectedRows)
			{
				DataRow dataRow = (DataRow)row;
				// Every selected row is assumed to be a DataRow that holds a SuperVoice in
				// "Object".
				selectedSuperVoices.Add( (SuperVoice)((CellRow)dataRow).Cells["Object"].Value  );
			}
		}

		/// <summary>
		/// Returns the SuperVoice held by the first entry of SelectedRows, or null when the
		/// selection is empty.
		/// </summary>
		private SuperVoice GetSelectedSuperVoice()
		{
			if (gridControl1.SelectedRows.Count > 0)
			{
				DataRow dataRow = (DataRow)gridControl1.SelectedRows[0];
				return ((SuperVoice)((CellRow)dataRow).Cells["Object"].Value);
			}
			
			return null;
		}


		/// <summary>
		/// Scans the rows in order and returns the first one whose VoiceID cell equals voiceId, or
		/// null if none does. With duplicate IDs, rows after the first match are never returned.
		/// The unboxing cast needs every VoiceID cell to hold an int.
		/// </summary>
		private DataRow FindDataRow( int voiceId )
		{
			foreach (DataRow dr in gridControl1.DataRows)
			{
				if ( (int)((CellRow)dr).Cells["VoiceID"].Value == voiceId )
					return dr;
			}
			return null;
		}

		/// <summary>
		/// Compares each row's Object cell with sv using the == operator as declared for
		/// SuperVoice. Returns the first match or null.
		/// </summary>
		private DataRow FindDataRow( SuperVoice sv )
		{
			foreach (DataRow dr in gridControl1.DataRows)
			{
				if ( (SuperVoice)((CellRow)dr).Cells["Object"].Value == sv )
					return dr;
			}
			return null;
		}

		#region grid stuff
		/// <summary>
		/// The cell values are copied when the row is added. VoiceID and the physician's last name
		/// come from sv.Voice, but ReceivedDate is the time of the add, so every LoadGrid rebuild
		/// resets it.
		/// </summary>
		private void AddSuperVoice( SuperVoice sv )
		{
			if (sv != null)
			{
				// AddNew leaves the row in edit mode. EndEdit below commits it.
				DataRow newRow = gridControl1.DataRows.AddNew();
				
				(((CellRow)newRow).Cells["Object"]).Value = sv;
				(((CellRow)newRow).Cells["VoiceID"]).Value = sv.Voice.voiceId;
				(((CellRow)newRow).Cells["ReceivedDate"]).Value = DateTime.Now;
				(((CellRow)newRow).Cells["DictatingPhys"]).Value = sv.Voice.dictatingPhysician.lastName;				

				newRow.EndEdit();

			}
		}

		private void InitializeGrid()
		{
			Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

			// Column setup is wrapped in BeginInit/EndInit so the grid applies it in one pass. The
			// column names are the keys every Cells[...] lookup uses, so renaming one breaks those
			// lookups.
			gridControl1.BeginInit();

			//hidden column
			Xceed.Grid.Column col1 = new Xceed.Grid.Column("Object", typeof( SuperVoice ));
			col1.Visible = false;
			gridControl1.Columns.Add(col1);

			Xceed.Grid.Column col2 = new Xceed.Grid.Column("VoiceID", typeof(int));
			col2.Title = "Voice ID";
			col2.Width = 80;
			gridControl1.Columns.Add(col2);

			Xceed.Grid.Column col3 = new Xceed.Grid.Column("ReceivedDate", typeof(DateTime));
			col3.Title = "Date Received";
			gridControl1.Columns.Add(col3);

			// Unlike the other columns, this one is created without a data type.
			Xceed.Grid.Column col4 = new Xceed.Grid.Column("DictatingPhys");
			col4.Title = "Dictating Phys";
			gridControl1.Columns.Add(col4);

			gridControl1.EndInit();
		}
		#endregion

		#region button stuff

		private void bttnGetData_Click(object sender, System.EventArgs e)
		{
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			LoadGrid();
		}

		private void bttnRemove_Click(object sender, System.EventArgs e)
		{
			ArrayList removeList = new ArrayList();

			// The selection is copied first, so SelectedRows is not enumerated while rows change.
			foreach (Xceed.Grid.Row row in gridControl1.SelectedRows)
			{
				// Hidden rows stay selectable targets, so a later LoadGrid rebuilds them as
				// visible rows from dictationsList.
				removeList.Add(row);
			}

			foreach (Xceed.Grid.Row row in removeList)
			{
				// Rows are only hidden. They stay in DataRows, so FindDataRow still finds them.
				row.Visible = false;
			}
			
		}

		private void groupByRow1_Click( object sender, EventArgs e)
		{

		}

		private void bttnAddRow_Click(object sender, System.EventArgs e)
		{
			SuperVoice sv = new SuperVoice();

			throw new Exception("Sam, you can't do this anymore, the property is read only");
			
		}

		private void bttnRefreshGrid_Click(object sender, System.EventArgs e)
		{
			DateTime startTime = DateTime.Now;

			// Only the repaint is timed. The rows are not rebuilt, so the selection and any hidden
			// rows stay as they are.
			gridControl1.Refresh();

			DateTime endTime = DateTime.Now;

			MessageBox.Show( endTime.Subtract(startTime).ToString()  );
		}

		private void bttnEditRow_Click(object sender, System.EventArgs e)
		{
			DateTime startTime = DateTime.Now;

			// Changes only the DictatingPhys cell of the row with this fixed VoiceID. The
			// SuperVoice in that row's Object cell is read but not modified, so the next LoadGrid
			// shows the last name from the object again.
			DataRow dataRow = FindDataRow(9423412);

			SuperVoice sv = (SuperVoice)((CellRow)dataRow).Cells["Object"].Value;
			
			((CellRow)dataRow).Cells["DictatingPhys"].Value = "new last name";

			DateTime endTime = DateTime.Now;

			MessageBox.Show( endTime.Subtract(startTime).ToString()  );
		}

		private void bttnPopulateMaskedBox_Click(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
