/*
 * Builds an Xceed grid in code with thirteen columns, two sample rows and one detail-grid
 * template. The constructor runs InitGrid after InitializeComponent, and InitGrid wraps the column
 * setup, the detail template and the rows between BeginInit and EndInit. Detail rows are not
 * stored up front: init_details adds them when the grid initializes a detail grid for a parent
 * row. Only the row whose VoiceID is 2834456 gets a detail row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;

namespace IxneLia.TouchType5.UI.Forms.Proto
{
	/// <summary>
	/// Summary description for UserControlProtoSelectedGrid2.
	/// </summary>
	public class UserControlProtoSelectedGrid2 : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The grid is created when the field is initialized but joins Controls only in InitGrid.
		/// </summary>
		private GridControl grid = new GridControl();

		public UserControlProtoSelectedGrid2()
		{
			// The license key is assigned before InitializeComponent and InitGrid, so it is set
			// before any grid configuration.
			Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent, so the control's size and Load handler are already
			// set when the grid is added.
			InitGrid();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// UserControlProtoSelectedGrid2
			// 
			this.Name = "UserControlProtoSelectedGrid2";
			this.Size = new System.Drawing.Size(576, 384);
			this.Load += new System.EventHandler(this.UserControlProtoSelectedGrid2_Load);

		}
		#endregion

		public void InitGrid() {

			grid.BeginInit();

			// The grid is display only: cells cannot be edited or moved through with the keyboard.
			grid.ReadOnly = true;
			grid.AllowCellNavigation = false;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			grid.RowSelectorPane.Visible = false;
		
			// The grid is added to Controls and then docked Fill, so it takes the whole control.
			this.Controls.Add(grid);
			grid.Dock = DockStyle.Fill;
		
			// Column names are the keys that PopulateGrid and init_details use to address cells. A
			// typed column expects values of that type; VoiceID holds int, which the cast in
			// init_details relies on.
			Column col1 = new Column ( "VoiceID", typeof(int) );
			col1.Title = "Voice ID";
			grid.Columns.Add ( col1 );
			Column col2 = new Column ( "TransAcc" );
			col2.Title = "Trans Account";
			grid.Columns.Add ( col2 );
			Column col3 = new Column ( "DateReceived", typeof(System.DateTime) );
			col3.Title = "Date Received";
			grid.Columns.Add ( col3 );
			Column col4 = new Column ( "Dictating" );
			col4.Title = "Dictating Doctor";
			grid.Columns.Add ( col4 );
			Column col5 = new Column ( "MRN" );
			grid.Columns.Add ( col5 );
			Column col6 = new Column ( "Priority" );
			grid.Columns.Add ( col6 );
			Column col7 = new Column ( "Duration", typeof(double) );
			grid.Columns.Add ( col7 );
			// Notes is typed Int32, and both sample rows set it to 0.
			Column col8 = new Column ( "Notes", typeof(System.Int32) );
			grid.Columns.Add ( col8 );
			Column col9 = new Column ( "ExtID" );
			col9.Title = "External ID";
			grid.Columns.Add ( col9 );
			Column col10 = new Column ( "ExtCreateDate", typeof(System.DateTime) );
			col10.Title = "Ext Creation Date";
			grid.Columns.Add ( col10 );
			Column col11 = new Column ( "DateStarted", typeof(System.DateTime) );
			col11.Title = "Date Started";
			grid.Columns.Add ( col11 );
			Column col12 = new Column ( "MT" );
			grid.Columns.Add ( col12 );
			Column col13 = new Column ( "Status" );
			grid.Columns.Add ( col13 );

			// A ColumnManagerRow in the fixed header rows shows the column titles above the data.
			grid.FixedHeaderRows.Add(new ColumnManagerRow());

			// The detail template and its event handler are registered before PopulateGrid adds
			// the parent rows.
			this.InitDetailGrid();

			this.PopulateGrid();
			
			grid.EndInit();

		}

		public void PopulateGrid() {
			// Each row is filled after AddNew and committed with EndEdit. ExtID and ExtCreateDate
			// are left unset in both rows.
			DataRow row = grid.DataRows.AddNew();
			row.Cells["VoiceID"].Value = 2834456;
			row.Cells["TransAcc"].Value = "demo";
			row.Cells["DateReceived"].Value = new DateTime(2005,2,7,14,21,3);
			row.Cells["Dictating"].Value = "Dictating, Doctor";
			row.Cells["MRN"].Value = "32";
			row.Cells["Priority"].Value = "Normal";
			row.Cells["Duration"].Value = 3.1;
			row.Cells["Notes"].Value = 0;
			row.Cells["DateStarted"].Value = new DateTime (2005,2,8,9,34,30);
			row.Cells["MT"].Value = "Maria Manager";
			row.Cells["Status"].Value = "Suspended";
			row.EndEdit();
			row = grid.DataRows.AddNew();
			row.Cells["VoiceID"].Value = 2834460;
			row.Cells["TransAcc"].Value = "demo";
			row.Cells["DateReceived"].Value = new DateTime(2005,2,7,14,21,21);
			row.Cells["Dictating"].Value = "Dictating, Doctor";
			row.Cells["MRN"].Value = "36";
			row.Cells["Priority"].Value = "Normal";
			row.Cells["Duration"].Value = 2.2;
			row.Cells["Notes"].Value = 0;
			row.Cells["DateStarted"].Value = new DateTime (2005,2,8,9,45,30);
			row.Cells["MT"].Value = "Maria Manager";
			row.Cells["Status"].Value = "In Progress";
			row.EndEdit();
		}

		/// <summary>
		/// The detail columns are a separate set from the main grid's, though VoiceID, Dictating
		/// and MRN share names with main-grid columns.
		/// </summary>
		public void InitDetailGrid() {
			DetailGrid grid2 = new DetailGrid();
  
			grid2.HeaderRows.Add ( new Xceed.Grid.ColumnManagerRow() );
  
			grid2.ReadOnly = true;
			grid2.AllowCellNavigation = false;

			Column col1 = new Column ( "VoiceID", typeof(int) );
			col1.Title = "Voice ID";
			grid2.Columns.Add ( col1 );
			Column col2 = new Column ( "TransID", typeof(int) );
			col2.Title = "Transcription ID";
			grid2.Columns.Add ( col2 );
			Column col3 = new Column ( "Dictating" );
			col3.Title = "Dictating Doctor";
			grid2.Columns.Add ( col3 );
			Column col4 = new Column ( "MRN" );
			grid2.Columns.Add ( col4 );
			Column col5 = new Column ( "Patient" );
			col5.Title = "Patient Name";
			grid2.Columns.Add ( col5 );
			Column col6 = new Column ( "CreateDate", typeof(System.DateTime) );
			col6.Title = "Creation Date";
			grid2.Columns.Add ( col6 );
			Column col7 = new Column ( "Worktype" );
			grid2.Columns.Add ( col7 );
			Column col8 = new Column ( "DOS", typeof(System.DateTime) );
			col8.Title = "Date Of Service";
			grid2.Columns.Add ( col8 );

			// The template is added first and the handler attached after; both happen before rows
			// exist.
			grid.DetailGridTemplates.Add ( grid2 );
			grid.InitializingDetailGrid += new InitializingDetailGridEventHandler(this.init_details);
		}


		private void init_details ( object sender, InitializingDetailGridEventArgs e ) {

			// The cast requires a non-null int in the parent's VoiceID cell, which both sample
			// rows have. For the second row (2834460) the detail grid stays empty, and TransID is
			// never set even in the matching row.
			if ( (int)e.Grid.ParentDataRow.Cells["VoiceID"].Value == 2834456 ) {
				DataRow row = e.Grid.DataRows.AddNew();
				row.Cells["VoiceID"].Value = 2834456;
				row.Cells["Dictating"].Value = "Dictating, Doctor";
				row.Cells["MRN"].Value = "32";
				row.Cells["Patient"].Value = "Pat Example";
				row.Cells["CreateDate"].Value = new DateTime (2005,2,8,9,34,30);
				row.Cells["Worktype"].Value = "Chest X Ray";
				row.Cells["DOS"].Value = new DateTime (2005,2,6);
				row.EndEdit();
			}
		}

		/// <summary>
		/// Wired to Load in InitializeComponent but does nothing; all setup happens in the
		/// constructor.
		/// </summary>
		private void UserControlProtoSelectedGrid2_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
