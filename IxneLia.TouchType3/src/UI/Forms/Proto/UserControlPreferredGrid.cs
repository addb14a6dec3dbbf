/*
 * Builds a Windows Forms user control that fills itself with an Xceed grid of fifteen typed
 * columns and four hard-coded sample job rows. The constructor calls InitializeComponent, which
 * creates every column, cell and row, then links them between BeginInit/EndInit and
 * SuspendLayout/ResumeLayout. Cells are tied to columns by field name, which is "columnN" for the
 * first fourteen and "Worktype" for the fifteenth. A data row template is assigned, but no data
 * source is set here, so only the sample rows show. Dispose releases the components container and
 * then the base control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI.Forms.Proto 
{
	/// <summary>
	/// Test user control for validating enh #4927 for TouchType 3.0
	/// </summary>
	public class UserControlPreferredGrid : System.Windows.Forms.UserControl
	{
		#region Controls collection

		// Note! removed param primaryKey="column1" to avoid duplicate entries being deleted from the grid
		//	the second time it's opened and downsized

		private Xceed.Grid.GridControl gridControl1 = null;
		/// <summary>
		/// Fields are numbered by creation order, while titles and screen positions are set in
		/// InitializeComponent. For example, column4 is "MRN" at VisibleIndex 6.
		/// </summary>
		private Xceed.Grid.Column column1 = null;
		/// <summary>
		/// The VisibleIndex values run 0 to 14 with each used once, so on screen the order is Voice
		/// ID, Trans. Account, Date Received, Dictating Doctor, Worktype, Priority, MRN, Duration,
		/// Notes, External ID, Ext. Create Date, Date Started, Date Finished, MT, Status. Date
		/// Received is typed DateTime, but the sample rows give it date text.
		/// </summary>
		private Xceed.Grid.Column column2 = null;
		private Xceed.Grid.Column column3 = null;
		/// <summary>
		/// Only Voice ID (110), Date Received (124), Dictating Doctor (114) and Worktype (105) set
		/// a Width. Those four take 453 of the grid's 720 pixels, and the other columns, MRN
		/// included, use the grid's default width.
		/// </summary>
		private Xceed.Grid.Column column4 = null;
		/// <summary>
		/// Priority is the only column in SortedColumns, set to ascending, so the grid opens
		/// ordered by it. All four sample rows hold "Normal", so their order under that sort comes
		/// from the grid, not from the data.
		/// </summary>
		private Xceed.Grid.Column column5 = null;
		/// <summary>
		/// Duration is typed Double, and the sample rows hold decimal text: "5.1", "1.1", "2.8" and
		/// "0.7".
		/// </summary>
		private Xceed.Grid.Column column6 = null;
		/// <summary>
		/// Notes is typed Int32. Its sample values are "0" in every row except the third, which
		/// holds "1".
		/// </summary>
		private Xceed.Grid.Column column7 = null;
		private Xceed.Grid.Column column8 = null;
		private Xceed.Grid.Column column9 = null;
		/// <summary>
		/// Date Started, Date Finished and MT (column10 to column12) have cells in each sample row
		/// that are initialized with no Value, so those columns show blank for all four jobs.
		/// </summary>
		private Xceed.Grid.Column column10 = null;
		private Xceed.Grid.Column column11 = null;
		private Xceed.Grid.Column column12 = null;
		/// <summary>
		/// Status has the highest VisibleIndex, 14, so it is the rightmost column. Every sample row
		/// sets it to "Available".
		/// </summary>
		private Xceed.Grid.Column column13 = null;
		/// <summary>
		/// The trans. account column is created fourteenth but has VisibleIndex 1, so it appears
		/// second, right after Voice ID. Column order on screen follows VisibleIndex, not creation
		/// order.
		/// </summary>
		private Xceed.Grid.Column column14 = null;
		/// <summary>
		/// The template gets one DataCell per column, added in the same order as Columns. Each cell
		/// is initialized with the field name of its column, so column15's cell uses "Worktype".
		/// </summary>
		private Xceed.Grid.DataRow dataRowTemplate1 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column1 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column2 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column3 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column4 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column5 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column6 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column7 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column8 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column9 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column10 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column11 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column12 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column13 = null;
		private Xceed.Grid.DataCell celldataRowTemplate1column14 = null;
		/// <summary>
		/// The group-by row is added to FixedHeaderRows but set Visible = false. The column manager
		/// row below it is the visible header.
		/// </summary>
		private Xceed.Grid.GroupByRow groupByRow1 = null;
		/// <summary>
		/// The column manager row gets one cell per column, fifteen in all. These cells carry the
		/// titles set on the columns.
		/// </summary>
		private Xceed.Grid.ColumnManagerRow columnManagerRow1 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column8 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column9 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column10 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13 = null;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14 = null;
		/// <summary>
		/// The sample jobs are fixed header rows with literal string values, not data rows. Sorting
		/// and data binding do not reorder or replace them, and their text is set even for columns
		/// typed as Int32, Double or DateTime.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow1 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column1 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column2 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column3 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column4 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column5 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column6 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column7 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column8 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column9 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column10 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column11 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column12 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column13 = null;
		private Xceed.Grid.ValueCell cellvalueRow1column14 = null;
		/// <summary>
		/// The second sample row has the same layout as the first. It differs only in Voice ID,
		/// Date Received, MRN, Duration, External ID and Ext. Create Date.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow2 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column1 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column2 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column3 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column4 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column5 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column6 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column7 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column8 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column9 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column10 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column11 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column12 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column13 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column14 = null;
		/// <summary>
		/// The third sample row is the only one whose Notes cell is "1" rather than "0".
		/// </summary>
		private Xceed.Grid.ValueRow valueRow3 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column1 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column2 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column3 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column4 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column5 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column6 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column7 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column8 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column9 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column10 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column11 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column12 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column13 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column14 = null;
		/// <summary>
		/// This column is bound under the field name "Worktype" rather than "column15", so every
		/// cell that belongs to it must be initialized with "Worktype". It has no Title, so its
		/// header shows whatever the grid derives for an untitled column.
		/// </summary>
		private Xceed.Grid.Column column15 = null;
		/// <summary>
		/// This header cell is initialized with "Worktype". Column15 sets no Title, so nothing
		/// custom labels this header.
		/// </summary>
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15 = null;
		private Xceed.Grid.ValueCell cellvalueRow3column15 = null;
		private Xceed.Grid.ValueCell cellvalueRow2column15 = null;
		/// <summary>
		/// Each of the first three sample rows gets its Worktype cell through a field named
		/// column15, and all three hold "Radiology".
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow1column15 = null;
		/// <summary>
		/// Template cells are matched to columns by field name. If this name drifts from the
		/// column's Initialize name, data rows get no cell for Worktype.
		/// </summary>
		private Xceed.Grid.DataCell celldataRowTemplate1column15 = null;
		/// <summary>
		/// This is the last sample row. It is the only one that sets a BackColor on a cell, its MRN
		/// cell, and its fifteenth cell comes from cellvalueRow4Worktype instead of a column15
		/// field.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow4 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column1 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column2 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column3 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column4 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column5 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column6 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column7 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column8 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column9 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column10 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column11 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column12 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column13 = null;
		private Xceed.Grid.ValueCell cellvalueRow4column14 = null;
		/// <summary>
		/// This cell fills the "Worktype" column of the fourth sample row. It plays the same role
		/// as the column15 cells in the other rows, even though its name differs.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow4Worktype = null;
		
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		///Default contructor
		/// </summary>
		public UserControlPreferredGrid()
		{
			// All columns, templates and sample rows are built here. Any cell added later must be
			// initialized with a field name that exists in the grid's Columns.
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. On the finalizer path
			// they may already be collected.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null unless other code
				// sets it. This check keeps Dispose from throwing in that case.
				if(components != null)
				{
					// Disposing the container also disposes every component that was added to it.
					components.Dispose();
				}
			}
			// The base call runs on both paths, so the grid and other child controls are disposed
			// with this control.
			base.Dispose( disposing );
		}
				 
		/// <summary>
		/// Create and initialize the grid control and its columns and rows.
		/// This code is generated.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl1 = new Xceed.Grid.GridControl();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.column4 = new Xceed.Grid.Column();
			this.column5 = new Xceed.Grid.Column();
			this.column6 = new Xceed.Grid.Column();
			this.column7 = new Xceed.Grid.Column();
			this.column8 = new Xceed.Grid.Column();
			this.column9 = new Xceed.Grid.Column();
			this.column10 = new Xceed.Grid.Column();
			this.column11 = new Xceed.Grid.Column();
			this.column12 = new Xceed.Grid.Column();
			this.column13 = new Xceed.Grid.Column();
			this.column14 = new Xceed.Grid.Column();
			this.column15 = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column7 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column8 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column9 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column10 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column7 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column8 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column9 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column10 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column4 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column6 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column7 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column8 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column9 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column10 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column13 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column14 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column15 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column4 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column6 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column7 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column8 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column9 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column10 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column13 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column14 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column15 = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column4 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column6 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column7 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column8 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column9 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column10 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column13 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column14 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column15 = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column4 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column6 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column7 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column8 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column9 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column10 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column13 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column14 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4Worktype = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridControl1.Columns.Add(this.column1);
			this.gridControl1.Columns.Add(this.column2);
			this.gridControl1.Columns.Add(this.column3);
			this.gridControl1.Columns.Add(this.column4);
			this.gridControl1.Columns.Add(this.column5);
			this.gridControl1.Columns.Add(this.column6);
			this.gridControl1.Columns.Add(this.column7);
			this.gridControl1.Columns.Add(this.column8);
			this.gridControl1.Columns.Add(this.column9);
			this.gridControl1.Columns.Add(this.column10);
			this.gridControl1.Columns.Add(this.column11);
			this.gridControl1.Columns.Add(this.column12);
			this.gridControl1.Columns.Add(this.column13);
			this.gridControl1.Columns.Add(this.column14);
			this.gridControl1.Columns.Add(this.column15);
			this.gridControl1.DataRowTemplate = this.dataRowTemplate1;
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControl1.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControl1.HeaderRows.Add(this.valueRow1);
			this.gridControl1.HeaderRows.Add(this.valueRow2);
			this.gridControl1.HeaderRows.Add(this.valueRow3);
			this.gridControl1.HeaderRows.Add(this.valueRow4);
			this.gridControl1.Location = new System.Drawing.Point(0, 0);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RowSelectorPane.Visible = false;
			this.gridControl1.Size = new System.Drawing.Size(720, 400);
			this.gridControl1.SortedColumns.AddRange(new Xceed.Grid.Column[] {
					this.column5});
			this.gridControl1.TabIndex = 2;
			// 
			// column1
			// 
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Voice ID";
			this.column1.VisibleIndex = 0;
			this.column1.Width = 110;
			this.column1.Initialize("column1", typeof(System.Int32));
			// 
			// column2
			// 
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.Title = "Date Received";
			this.column2.VisibleIndex = 2;
			this.column2.Width = 124;
			this.column2.Initialize("column2", typeof(System.DateTime));
			// 
			// column3
			// 
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Dictating Doctor";
			this.column3.VisibleIndex = 3;
			this.column3.Width = 114;
			this.column3.Initialize("column3", typeof(System.String));
			// 
			// column4
			// 
			this.column4.SortDirection = Xceed.Grid.SortDirection.None;
			this.column4.Title = "MRN";
			this.column4.VisibleIndex = 6;
			this.column4.Initialize("column4", typeof(System.String));
			// 
			// column5
			// 
			this.column5.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column5.Title = "Priority";
			this.column5.VisibleIndex = 5;
			this.column5.Initialize("column5", typeof(System.String));
			// 
			// column6
			// 
			this.column6.SortDirection = Xceed.Grid.SortDirection.None;
			this.column6.Title = "Duration";
			this.column6.VisibleIndex = 7;
			this.column6.Initialize("column6", typeof(System.Double));
			// 
			// column7
			// 
			this.column7.SortDirection = Xceed.Grid.SortDirection.None;
			this.column7.Title = "Notes";
			this.column7.VisibleIndex = 8;
			this.column7.Initialize("column7", typeof(System.Int32));
			// 
			// column8
			// 
			this.column8.SortDirection = Xceed.Grid.SortDirection.None;
			this.column8.Title = "External ID";
			this.column8.VisibleIndex = 9;
			this.column8.Initialize("column8", typeof(System.String));
			// 
			// column9
			// 
			this.column9.SortDirection = Xceed.Grid.SortDirection.None;
			this.column9.Title = "Ext. Create Date";
			this.column9.VisibleIndex = 10;
			this.column9.Initialize("column9", typeof(System.DateTime));
			// 
			// column10
			// 
			this.column10.SortDirection = Xceed.Grid.SortDirection.None;
			this.column10.Title = "Date Started";
			this.column10.VisibleIndex = 11;
			this.column10.Initialize("column10", typeof(System.DateTime));
			// 
			// column11
			// 
			this.column11.SortDirection = Xceed.Grid.SortDirection.None;
			this.column11.Title = "Date Finished";
			this.column11.VisibleIndex = 12;
			this.column11.Initialize("column11", typeof(System.DateTime));
			// 
			// column12
			// 
			this.column12.SortDirection = Xceed.Grid.SortDirection.None;
			this.column12.Title = "MT";
			this.column12.VisibleIndex = 13;
			this.column12.Initialize("column12", typeof(System.String));
			// 
			// column13
			// 
			this.column13.SortDirection = Xceed.Grid.SortDirection.None;
			this.column13.Title = "Status";
			this.column13.VisibleIndex = 14;
			this.column13.Initialize("column13", typeof(System.String));
			// 
			// column14
			// 
			this.column14.SortDirection = Xceed.Grid.SortDirection.None;
			this.column14.Title = "Trans. Account";
			this.column14.VisibleIndex = 1;
			this.column14.Initialize("column14", typeof(System.String));

			// 
			// column15
			// 
			this.column15.SortDirection = Xceed.Grid.SortDirection.None;
			this.column15.VisibleIndex = 4;
			this.column15.Width = 105;
			this.column15.Initialize("Worktype", typeof(System.String));

			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column7);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column8);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column9);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column10);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.celldataRowTemplate1column1.Initialize("column1");
			this.celldataRowTemplate1column2.Initialize("column2");
			this.celldataRowTemplate1column3.Initialize("column3");
			this.celldataRowTemplate1column4.Initialize("column4");
			this.celldataRowTemplate1column5.Initialize("column5");
			this.celldataRowTemplate1column6.Initialize("column6");
			this.celldataRowTemplate1column7.Initialize("column7");
			this.celldataRowTemplate1column8.Initialize("column8");
			this.celldataRowTemplate1column9.Initialize("column9");
			this.celldataRowTemplate1column10.Initialize("column10");
			this.celldataRowTemplate1column11.Initialize("column11");
			this.celldataRowTemplate1column12.Initialize("column12");
			this.celldataRowTemplate1column13.Initialize("column13");
			this.celldataRowTemplate1column14.Initialize("column14");
			this.celldataRowTemplate1column15.Initialize("Worktype");

			// 
			// fixedHeaderRows
			// 
			this.groupByRow1.Visible = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column7);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column8);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column9);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column10);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.cellcolumnManagerRow1column1.Initialize("column1");
			this.cellcolumnManagerRow1column2.Initialize("column2");
			this.cellcolumnManagerRow1column3.Initialize("column3");
			this.cellcolumnManagerRow1column4.Initialize("column4");
			this.cellcolumnManagerRow1column5.Initialize("column5");
			this.cellcolumnManagerRow1column6.Initialize("column6");
			this.cellcolumnManagerRow1column7.Initialize("column7");
			this.cellcolumnManagerRow1column8.Initialize("column8");
			this.cellcolumnManagerRow1column9.Initialize("column9");
			this.cellcolumnManagerRow1column10.Initialize("column10");
			this.cellcolumnManagerRow1column11.Initialize("column11");
			this.cellcolumnManagerRow1column12.Initialize("column12");
			this.cellcolumnManagerRow1column13.Initialize("column13");
			this.cellcolumnManagerRow1column14.Initialize("column14");
			this.cellcolumnManagerRow1column15.Initialize("Worktype");

			// 
			// headerRows
			// 
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Cells.Add(this.cellvalueRow1column2);
			this.valueRow1.Cells.Add(this.cellvalueRow1column3);
			this.valueRow1.Cells.Add(this.cellvalueRow1column4);
			this.valueRow1.Cells.Add(this.cellvalueRow1column5);
			this.valueRow1.Cells.Add(this.cellvalueRow1column6);
			this.valueRow1.Cells.Add(this.cellvalueRow1column7);
			this.valueRow1.Cells.Add(this.cellvalueRow1column8);
			this.valueRow1.Cells.Add(this.cellvalueRow1column9);
			this.valueRow1.Cells.Add(this.cellvalueRow1column10);
			this.valueRow1.Cells.Add(this.cellvalueRow1column11);
			this.valueRow1.Cells.Add(this.cellvalueRow1column12);
			this.valueRow1.Cells.Add(this.cellvalueRow1column13);
			this.valueRow1.Cells.Add(this.cellvalueRow1column14);
			this.valueRow1.Cells.Add(this.cellvalueRow1column15);
			this.cellvalueRow1column1.Value = "2834466";
			this.cellvalueRow1column1.Initialize("column1");
			this.cellvalueRow1column2.Value = "2/7/2005 14:21:44";
			this.cellvalueRow1column2.Initialize("column2");
			this.cellvalueRow1column3.Value = "Dictating, Doctor";
			this.cellvalueRow1column3.Initialize("column3");
			this.cellvalueRow1column4.Value = "39";
			this.cellvalueRow1column4.Initialize("column4");
			this.cellvalueRow1column5.Value = "Normal";
			this.cellvalueRow1column5.Initialize("column5");
			this.cellvalueRow1column6.Value = "5.1";
			this.cellvalueRow1column6.Initialize("column6");
			this.cellvalueRow1column7.Value = "0";
			this.cellvalueRow1column7.Initialize("column7");
			this.cellvalueRow1column8.Value = "534";
			this.cellvalueRow1column8.Initialize("column8");
			this.cellvalueRow1column9.Value = "2/7/2005 14:10:33";
			this.cellvalueRow1column9.Initialize("column9");
			this.cellvalueRow1column10.Initialize("column10");
			this.cellvalueRow1column11.Initialize("column11");
			this.cellvalueRow1column12.Initialize("column12");
			this.cellvalueRow1column13.Value = "Available";
			this.cellvalueRow1column13.Initialize("column13");
			this.cellvalueRow1column14.Value = "demo";
			this.cellvalueRow1column14.Initialize("column14");
			this.cellvalueRow1column15.Value = "Radiology";
			this.cellvalueRow1column15.Initialize("Worktype");

			this.valueRow2.Cells.Add(this.cellvalueRow2column1);
			this.valueRow2.Cells.Add(this.cellvalueRow2column2);
			this.valueRow2.Cells.Add(this.cellvalueRow2column3);
			this.valueRow2.Cells.Add(this.cellvalueRow2column4);
			this.valueRow2.Cells.Add(this.cellvalueRow2column5);
			this.valueRow2.Cells.Add(this.cellvalueRow2column6);
			this.valueRow2.Cells.Add(this.cellvalueRow2column7);
			this.valueRow2.Cells.Add(this.cellvalueRow2column8);
			this.valueRow2.Cells.Add(this.cellvalueRow2column9);
			this.valueRow2.Cells.Add(this.cellvalueRow2column10);
			this.valueRow2.Cells.Add(this.cellvalueRow2column11);
			this.valueRow2.Cells.Add(this.cellvalueRow2column12);
			this.valueRow2.Cells.Add(this.cellvalueRow2column13);
			this.valueRow2.Cells.Add(this.cellvalueRow2column14);
			this.valueRow2.Cells.Add(this.cellvalueRow2column15);
			this.cellvalueRow2column1.Value = "2834467";
			this.cellvalueRow2column1.Initialize("column1");
			this.cellvalueRow2column2.Value = "2/7/2005 14:21:50";
			this.cellvalueRow2column2.Initialize("column2");
			this.cellvalueRow2column3.Value = "Dictating, Doctor";
			this.cellvalueRow2column3.Initialize("column3");
			this.cellvalueRow2column4.Value = "3";
			this.cellvalueRow2column4.Initialize("column4");
			this.cellvalueRow2column5.Value = "Normal";
			this.cellvalueRow2column5.Initialize("column5");
			this.cellvalueRow2column6.Value = "1.1";
			this.cellvalueRow2column6.Initialize("column6");
			this.cellvalueRow2column7.Value = "0";
			this.cellvalueRow2column7.Initialize("column7");
			this.cellvalueRow2column8.Value = "745";
			this.cellvalueRow2column8.Initialize("column8");
			this.cellvalueRow2column9.Value = "2/7/2005 14:11:57";
			this.cellvalueRow2column9.Initialize("column9");
			this.cellvalueRow2column10.Initialize("column10");
			this.cellvalueRow2column11.Initialize("column11");
			this.cellvalueRow2column12.Initialize("column12");
			this.cellvalueRow2column13.Value = "Available";
			this.cellvalueRow2column13.Initialize("column13");
			this.cellvalueRow2column14.Value = "demo";
			this.cellvalueRow2column14.Initialize("column14");
			this.cellvalueRow2column15.Value = "Radiology";
			this.cellvalueRow2column15.Initialize("Worktype");

			this.valueRow3.Cells.Add(this.cellvalueRow3column1);
			this.valueRow3.Cells.Add(this.cellvalueRow3column2);
			this.valueRow3.Cells.Add(this.cellvalueRow3column3);
			this.valueRow3.Cells.Add(this.cellvalueRow3column4);
			this.valueRow3.Cells.Add(this.cellvalueRow3column5);
			this.valueRow3.Cells.Add(this.cellvalueRow3column6);
			this.valueRow3.Cells.Add(this.cellvalueRow3column7);
			this.valueRow3.Cells.Add(this.cellvalueRow3column8);
			this.valueRow3.Cells.Add(this.cellvalueRow3column9);
			this.valueRow3.Cells.Add(this.cellvalueRow3column10);
			this.valueRow3.Cells.Add(this.cellvalueRow3column11);
			this.valueRow3.Cells.Add(this.cellvalueRow3column12);
			this.valueRow3.Cells.Add(this.cellvalueRow3column13);
			this.valueRow3.Cells.Add(this.cellvalueRow3column14);
			this.valueRow3.Cells.Add(this.cellvalueRow3column15);
			this.cellvalueRow3column1.Value = "2834468";
			this.cellvalueRow3column1.Initialize("column1");
			this.cellvalueRow3column2.Value = "2/7/2005 14:21:55";
			this.cellvalueRow3column2.Initialize("column2");
			this.cellvalueRow3column3.Value = "Dictating, Doctor";
			this.cellvalueRow3column3.Initialize("column3");
			this.cellvalueRow3column4.Value = "40";
			this.cellvalueRow3column4.Initialize("column4");
			this.cellvalueRow3column5.Value = "Normal";
			this.cellvalueRow3column5.Initialize("column5");
			this.cellvalueRow3column6.Value = "2.8";
			this.cellvalueRow3column6.Initialize("column6");
			this.cellvalueRow3column7.Value = "1";
			this.cellvalueRow3column7.Initialize("column7");
			this.cellvalueRow3column8.Value = "453";
			this.cellvalueRow3column8.Initialize("column8");
			this.cellvalueRow3column9.Value = "2/7/2005 14:12:01";
			this.cellvalueRow3column9.Initialize("column9");
			this.cellvalueRow3column10.Initialize("column10");
			this.cellvalueRow3column11.Initialize("column11");
			this.cellvalueRow3column12.Initialize("column12");
			this.cellvalueRow3column13.Value = "Available";
			this.cellvalueRow3column13.Initialize("column13");
			this.cellvalueRow3column14.Value = "demo";
			this.cellvalueRow3column14.Initialize("column14");
			this.cellvalueRow3column15.Value = "Radiology";
			this.cellvalueRow3column15.Initialize("Worktype");

			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Cells.Add(this.cellvalueRow4column2);
			this.valueRow4.Cells.Add(this.cellvalueRow4column3);
			this.valueRow4.Cells.Add(this.cellvalueRow4column4);
			this.valueRow4.Cells.Add(this.cellvalueRow4column5);
			this.valueRow4.Cells.Add(this.cellvalueRow4column6);
			this.valueRow4.Cells.Add(this.cellvalueRow4column7);
			this.valueRow4.Cells.Add(this.cellvalueRow4column8);
			this.valueRow4.Cells.Add(this.cellvalueRow4column9);
			this.valueRow4.Cells.Add(this.cellvalueRow4column10);
			this.valueRow4.Cells.Add(this.cellvalueRow4column11);
			this.valueRow4.Cells.Add(this.cellvalueRow4column12);
			this.valueRow4.Cells.Add(this.cellvalueRow4column13);
			this.valueRow4.Cells.Add(this.cellvalueRow4column14);
			this.valueRow4.Cells.Add(this.cellvalueRow4Worktype);
			this.cellvalueRow4column1.Value = "2834469";
			this.cellvalueRow4column1.Initialize("column1");
			this.cellvalueRow4column2.Value = "2/7/2005 14:21:57";
			this.cellvalueRow4column2.Initialize("column2");
			this.cellvalueRow4column3.Value = "Dictating, Doctor";
			this.cellvalueRow4column3.Initialize("column3");
			this.cellvalueRow4column4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(41)));
			this.cellvalueRow4column4.Value = "41";
			this.cellvalueRow4column4.Initialize("column4");
			this.cellvalueRow4column5.Value = "Normal";
			this.cellvalueRow4column5.Initialize("column5");
			this.cellvalueRow4column6.Value = "0.7";
			this.cellvalueRow4column6.Initialize("column6");
			this.cellvalueRow4column7.Value = "0";
			this.cellvalueRow4column7.Initialize("column7");
			this.cellvalueRow4column8.Value = "131";
			this.cellvalueRow4column8.Initialize("column8");
			this.cellvalueRow4column9.Value = "2/7/2005 14:14:32";
			this.cellvalueRow4column9.Initialize("column9");
			this.cellvalueRow4column10.Initialize("column10");
			this.cellvalueRow4column11.Initialize("column11");
			this.cellvalueRow4column12.Initialize("column12");
			this.cellvalueRow4column13.Value = "Available";
			this.cellvalueRow4column13.Initialize("column13");
			this.cellvalueRow4column14.Value = "demo";
			this.cellvalueRow4column14.Initialize("column14");
			this.cellvalueRow4Worktype.Value = "Radiology";
			this.cellvalueRow4Worktype.Initialize("Worktype");
			// 
			// UserControlPreferredGrid
			// 
			this.Controls.Add(this.gridControl1);
			this.Name = "UserControlPreferredGrid";
			this.Size = new System.Drawing.Size(720, 400);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			this.ResumeLayout(false);

		}		
	}
}
