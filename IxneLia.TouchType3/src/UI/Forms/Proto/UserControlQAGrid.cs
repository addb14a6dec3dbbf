/*
 * Builds a fixed-size panel holding one Xceed grid docked to fill it, with fifteen typed columns,
 * a hidden group-by row, a column-manager header row and three header rows of sample values. The
 * constructor sets the grid license key and then calls InitializeComponent. InitializeComponent
 * creates every column, row and cell, ties each cell to a column through Initialize with that
 * column's field name, and places the rows in the grid. All of this runs between BeginInit and
 * EndInit calls, with layout suspended until the end. The only event wired is AddingDataRow, whose
 * handler does nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI.Forms.Proto
{
	/// <summary>
	/// Prototype quality-review panel: a single Xceed grid docked to fill the control. Its three
	/// sample jobs are fixed header rows, not bound data rows.
	/// </summary>
	public class UserControlQAGrid : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The grid has fifteen columns. The designer adds them in declaration order, but each
		/// column's VisibleIndex sets its on-screen order. For example, column14 ("Trans. Account")
		/// shows second.
		/// </summary>
		private Xceed.Grid.GridControl gridControl1;
		/// <summary>
		/// The columns are typed int, DateTime, string or double, but every sample cell below is
		/// given its value as a string, whatever the type of its column.
		/// </summary>
		private Xceed.Grid.Column column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column6;
		private Xceed.Grid.Column column7;
		private Xceed.Grid.Column column8;
		private Xceed.Grid.Column column9;
		private Xceed.Grid.Column column10;
		private Xceed.Grid.Column column11;
		private Xceed.Grid.Column column12;
		private Xceed.Grid.Column column13;
		private Xceed.Grid.Column column14;
		/// <summary>
		/// Unlike the other columns, column15 is initialized under the field name "Worktype" and
		/// has no Title. Every cell bound to it must use "Worktype", or that cell will not attach
		/// to this column.
		/// </summary>
		private Xceed.Grid.Column column15;
		/// <summary>
		/// The data row template holds one DataCell per column. Rows added to the grid's data rows
		/// are built from this template.
		/// </summary>
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// Each template cell is initialized with the field name of one column, so the template
		/// covers all fifteen columns. celldataRowTemplate1column15 uses "Worktype" rather than
		/// "column15".
		/// </summary>
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.DataCell celldataRowTemplate1column5;
		private Xceed.Grid.DataCell celldataRowTemplate1column6;
		private Xceed.Grid.DataCell celldataRowTemplate1column7;
		private Xceed.Grid.DataCell celldataRowTemplate1column8;
		private Xceed.Grid.DataCell celldataRowTemplate1column9;
		private Xceed.Grid.DataCell celldataRowTemplate1column10;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		/// <summary>
		/// The group-by row is kept in the fixed header but hidden, so the user cannot drag columns
		/// into groups.
		/// </summary>
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		/// <summary>
		/// These header cells follow the same one-per-column pattern as the template cells. Their
		/// Initialize names must match the column field names exactly, including "Worktype" for the
		/// last one.
		/// </summary>
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column8;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column9;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column10;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		/// <summary>
		/// The sample rows are ValueRows placed in HeaderRows, so the ascending sort on column5
		/// ("Priority") is not applied to them. Priority is typed as string, so sorting data rows
		/// on it is alphabetical rather than by urgency.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow1;
		/// <summary>
		/// For each sample row, every cell is added to its row's Cells and then initialized with a
		/// field name. The value and the field name together put that value under one column, for
		/// example "Normal" under column5 ("Priority").
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow1column3;
		private Xceed.Grid.ValueCell cellvalueRow1column4;
		private Xceed.Grid.ValueCell cellvalueRow1column5;
		private Xceed.Grid.ValueCell cellvalueRow1column6;
		private Xceed.Grid.ValueCell cellvalueRow1column7;
		private Xceed.Grid.ValueCell cellvalueRow1column8;
		private Xceed.Grid.ValueCell cellvalueRow1column9;
		private Xceed.Grid.ValueCell cellvalueRow1column10;
		private Xceed.Grid.ValueCell cellvalueRow1column11;
		private Xceed.Grid.ValueCell cellvalueRow1column12;
		private Xceed.Grid.ValueCell cellvalueRow1column13;
		private Xceed.Grid.ValueCell cellvalueRow1column14;
		private Xceed.Grid.ValueCell cellvalueRow1column15;
		/// <summary>
		/// valueRow2 and valueRow3 repeat valueRow1's layout cell for cell. Adding a column means
		/// adding a matching cell, with the same field name, to the template, the column-manager
		/// row and all three value rows.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow2column3;
		private Xceed.Grid.ValueCell cellvalueRow2column4;
		private Xceed.Grid.ValueCell cellvalueRow2column5;
		private Xceed.Grid.ValueCell cellvalueRow2column6;
		private Xceed.Grid.ValueCell cellvalueRow2column7;
		private Xceed.Grid.ValueCell cellvalueRow2column8;
		private Xceed.Grid.ValueCell cellvalueRow2column9;
		private Xceed.Grid.ValueCell cellvalueRow2column10;
		private Xceed.Grid.ValueCell cellvalueRow2column11;
		private Xceed.Grid.ValueCell cellvalueRow2column12;
		private Xceed.Grid.ValueCell cellvalueRow2column13;
		private Xceed.Grid.ValueCell cellvalueRow2column14;
		private Xceed.Grid.ValueCell cellvalueRow2column15;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.ValueCell cellvalueRow3column3;
		private Xceed.Grid.ValueCell cellvalueRow3column4;
		private Xceed.Grid.ValueCell cellvalueRow3column5;
		private Xceed.Grid.ValueCell cellvalueRow3column6;
		private Xceed.Grid.ValueCell cellvalueRow3column7;
		private Xceed.Grid.ValueCell cellvalueRow3column8;
		private Xceed.Grid.ValueCell cellvalueRow3column9;
		private Xceed.Grid.ValueCell cellvalueRow3column10;
		private Xceed.Grid.ValueCell cellvalueRow3column11;
		private Xceed.Grid.ValueCell cellvalueRow3column12;
		private Xceed.Grid.ValueCell cellvalueRow3column13;
		private Xceed.Grid.ValueCell cellvalueRow3column14;
		private Xceed.Grid.ValueCell cellvalueRow3column15;
		/// <summary>
		/// The designer leaves this container null because no component is placed in it. Dispose
		/// checks it for null for that reason.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The Xceed license key has to be assigned before InitializeComponent creates the
		/// GridControl, so this order must stay.
		/// </summary>
		public UserControlQAGrid()
		{
			// Licenser.LicenseKey is reached through the type, so it is a static setting. It
			// applies to every grid created in the process afterwards, not only this one.
			Xceed.Grid.Licenser.LicenseKey = 
				"XXXXX-XXXXX-XXXXX-XXXX";
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer's component container. When the
			// finalizer runs, disposing is false and only the base class cleans up.
			if( disposing )
			{
				// Without this check, an explicit Dispose would throw a NullReferenceException,
				// because components keeps its null field initializer here.
				if( components != null )
					components.Dispose();
			}
			// The base call runs in both cases, so the grid, as a child control, is disposed along
			// with this control.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			this.gridControl1.Location = new System.Drawing.Point(0, 0);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RowSelectorPane.Visible = false;
			this.gridControl1.Size = new System.Drawing.Size(736, 424);
			this.gridControl1.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																									 this.column5});
			this.gridControl1.TabIndex = 2;
			this.gridControl1.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridControl1_AddingDataRow);
			// 
			// column1
			// 
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Voice ID";
			this.column1.VisibleIndex = 0;
			this.column1.Initialize("column1", typeof(int));
			// 
			// column2
			// 
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.Title = "Date Received";
			this.column2.VisibleIndex = 2;
			this.column2.Initialize("column2", typeof(System.DateTime));
			// 
			// column3
			// 
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Dictating Doctor";
			this.column3.VisibleIndex = 3;
			this.column3.Width = 104;
			this.column3.Initialize("column3", typeof(string));
			// 
			// column4
			// 
			this.column4.SortDirection = Xceed.Grid.SortDirection.None;
			this.column4.Title = "MRN";
			this.column4.VisibleIndex = 6;
			this.column4.Initialize("column4", typeof(string));
			// 
			// column5
			// 
			this.column5.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column5.Title = "Priority";
			this.column5.VisibleIndex = 5;
			this.column5.Initialize("column5", typeof(string));
			// 
			// column6
			// 
			this.column6.SortDirection = Xceed.Grid.SortDirection.None;
			this.column6.Title = "Duration";
			this.column6.VisibleIndex = 7;
			this.column6.Initialize("column6", typeof(double));
			// 
			// column7
			// 
			this.column7.SortDirection = Xceed.Grid.SortDirection.None;
			this.column7.Title = "Notes";
			this.column7.VisibleIndex = 8;
			this.column7.Initialize("column7", typeof(int));
			// 
			// column8
			// 
			this.column8.SortDirection = Xceed.Grid.SortDirection.None;
			this.column8.Title = "External ID";
			this.column8.VisibleIndex = 9;
			this.column8.Initialize("column8", typeof(string));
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
			this.column12.Initialize("column12", typeof(string));
			// 
			// column13
			// 
			this.column13.SortDirection = Xceed.Grid.SortDirection.None;
			this.column13.Title = "Status";
			this.column13.VisibleIndex = 14;
			this.column13.Initialize("column13", typeof(string));
			// 
			// column14
			// 
			this.column14.SortDirection = Xceed.Grid.SortDirection.None;
			this.column14.Title = "Trans. Account";
			this.column14.VisibleIndex = 1;
			this.column14.Initialize("column14", typeof(string));
			// 
			// column15
			// 
			this.column15.VisibleIndex = 4;
			this.column15.Width = 116;
			this.column15.Initialize("Worktype", typeof(string));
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
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("column1");
			// 
			// celldataRowTemplate1column2
			// 
			this.celldataRowTemplate1column2.Initialize("column2");
			// 
			// celldataRowTemplate1column3
			// 
			this.celldataRowTemplate1column3.Initialize("column3");
			// 
			// celldataRowTemplate1column4
			// 
			this.celldataRowTemplate1column4.Initialize("column4");
			// 
			// celldataRowTemplate1column5
			// 
			this.celldataRowTemplate1column5.Initialize("column5");
			// 
			// celldataRowTemplate1column6
			// 
			this.celldataRowTemplate1column6.Initialize("column6");
			// 
			// celldataRowTemplate1column7
			// 
			this.celldataRowTemplate1column7.Initialize("column7");
			// 
			// celldataRowTemplate1column8
			// 
			this.celldataRowTemplate1column8.Initialize("column8");
			// 
			// celldataRowTemplate1column9
			// 
			this.celldataRowTemplate1column9.Initialize("column9");
			// 
			// celldataRowTemplate1column10
			// 
			this.celldataRowTemplate1column10.Initialize("column10");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("column11");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("column12");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("column13");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("column14");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.Initialize("Worktype");
			// 
			// groupByRow1
			// 
			this.groupByRow1.Visible = false;
			// 
			// columnManagerRow1
			// 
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
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("column1");
			// 
			// cellcolumnManagerRow1column2
			// 
			this.cellcolumnManagerRow1column2.Initialize("column2");
			// 
			// cellcolumnManagerRow1column3
			// 
			this.cellcolumnManagerRow1column3.Initialize("column3");
			// 
			// cellcolumnManagerRow1column4
			// 
			this.cellcolumnManagerRow1column4.Initialize("column4");
			// 
			// cellcolumnManagerRow1column5
			// 
			this.cellcolumnManagerRow1column5.Initialize("column5");
			// 
			// cellcolumnManagerRow1column6
			// 
			this.cellcolumnManagerRow1column6.Initialize("column6");
			// 
			// cellcolumnManagerRow1column7
			// 
			this.cellcolumnManagerRow1column7.Initialize("column7");
			// 
			// cellcolumnManagerRow1column8
			// 
			this.cellcolumnManagerRow1column8.Initialize("column8");
			// 
			// cellcolumnManagerRow1column9
			// 
			this.cellcolumnManagerRow1column9.Initialize("column9");
			// 
			// cellcolumnManagerRow1column10
			// 
			this.cellcolumnManagerRow1column10.Initialize("column10");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("column11");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("column12");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("column13");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("column14");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("Worktype");
			// 
			// valueRow1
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
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.Value = "1659434";
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.Value = "2/7/2005 10:21:11";
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// cellvalueRow1column3
			// 
			this.cellvalueRow1column3.Value = "Dictating, Doctor";
			this.cellvalueRow1column3.Initialize("column3");
			// 
			// cellvalueRow1column4
			// 
			this.cellvalueRow1column4.Value = "786";
			this.cellvalueRow1column4.Initialize("column4");
			// 
			// cellvalueRow1column5
			// 
			this.cellvalueRow1column5.Value = "Normal";
			this.cellvalueRow1column5.Initialize("column5");
			// 
			// cellvalueRow1column6
			// 
			this.cellvalueRow1column6.Value = "2.8";
			this.cellvalueRow1column6.Initialize("column6");
			// 
			// cellvalueRow1column7
			// 
			this.cellvalueRow1column7.Value = "3";
			this.cellvalueRow1column7.Initialize("column7");
			// 
			// cellvalueRow1column8
			// 
			this.cellvalueRow1column8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(2)), ((System.Byte)(142)));
			this.cellvalueRow1column8.Value = "847";
			this.cellvalueRow1column8.Initialize("column8");
			// 
			// cellvalueRow1column9
			// 
			this.cellvalueRow1column9.Value = "2/7/2005 10:31:32";
			this.cellvalueRow1column9.Initialize("column9");
			// 
			// cellvalueRow1column10
			// 
			this.cellvalueRow1column10.Value = "2/7/2005 12:31:34";
			this.cellvalueRow1column10.Initialize("column10");
			// 
			// cellvalueRow1column11
			// 
			this.cellvalueRow1column11.Value = "2/7/2005 12:43:01";
			this.cellvalueRow1column11.Initialize("column11");
			// 
			// cellvalueRow1column12
			// 
			this.cellvalueRow1column12.Value = "Trainee, Morgan";
			this.cellvalueRow1column12.Initialize("column12");
			// 
			// cellvalueRow1column13
			// 
			this.cellvalueRow1column13.Value = "Pending";
			this.cellvalueRow1column13.Initialize("column13");
			// 
			// cellvalueRow1column14
			// 
			this.cellvalueRow1column14.Value = "demo";
			this.cellvalueRow1column14.Initialize("column14");
			// 
			// cellvalueRow1column15
			// 
			this.cellvalueRow1column15.Value = "Radiology";
			this.cellvalueRow1column15.Initialize("Worktype");
			// 
			// valueRow2
			// 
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
			// 
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.Value = "2039925";
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.Value = "2/7/2005 11:31:17";
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// cellvalueRow2column3
			// 
			this.cellvalueRow2column3.Value = "Dictating, Doctor";
			this.cellvalueRow2column3.Initialize("column3");
			// 
			// cellvalueRow2column4
			// 
			this.cellvalueRow2column4.Value = "12";
			this.cellvalueRow2column4.Initialize("column4");
			// 
			// cellvalueRow2column5
			// 
			this.cellvalueRow2column5.Value = "Normal";
			this.cellvalueRow2column5.Initialize("column5");
			// 
			// cellvalueRow2column6
			// 
			this.cellvalueRow2column6.Value = "0.1";
			this.cellvalueRow2column6.Initialize("column6");
			// 
			// cellvalueRow2column7
			// 
			this.cellvalueRow2column7.Value = "0";
			this.cellvalueRow2column7.Initialize("column7");
			// 
			// cellvalueRow2column8
			// 
			this.cellvalueRow2column8.Value = "432";
			this.cellvalueRow2column8.Initialize("column8");
			// 
			// cellvalueRow2column9
			// 
			this.cellvalueRow2column9.Value = "2/7/2005 10:32:12";
			this.cellvalueRow2column9.Initialize("column9");
			// 
			// cellvalueRow2column10
			// 
			this.cellvalueRow2column10.Value = "2/7/2005 12:43:30";
			this.cellvalueRow2column10.Initialize("column10");
			// 
			// cellvalueRow2column11
			// 
			this.cellvalueRow2column11.Value = "2/7/2005 12:45:18";
			this.cellvalueRow2column11.Initialize("column11");
			// 
			// cellvalueRow2column12
			// 
			this.cellvalueRow2column12.Value = "Trainee, Morgan";
			this.cellvalueRow2column12.Initialize("column12");
			// 
			// cellvalueRow2column13
			// 
			this.cellvalueRow2column13.Value = "Pending";
			this.cellvalueRow2column13.Initialize("column13");
			// 
			// cellvalueRow2column14
			// 
			this.cellvalueRow2column14.Value = "demo";
			this.cellvalueRow2column14.Initialize("column14");
			// 
			// cellvalueRow2column15
			// 
			this.cellvalueRow2column15.Value = "Radiology";
			this.cellvalueRow2column15.Initialize("Worktype");
			// 
			// valueRow3
			// 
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
			// 
			// cellvalueRow3column1
			// 
			this.cellvalueRow3column1.Value = "2834435";
			this.cellvalueRow3column1.Initialize("column1");
			// 
			// cellvalueRow3column2
			// 
			this.cellvalueRow3column2.Value = "2/7/2005 11:33:43";
			this.cellvalueRow3column2.Initialize("column2");
			// 
			// cellvalueRow3column3
			// 
			this.cellvalueRow3column3.Value = "Dictating, Doctor";
			this.cellvalueRow3column3.Initialize("column3");
			// 
			// cellvalueRow3column4
			// 
			this.cellvalueRow3column4.Value = "18";
			this.cellvalueRow3column4.Initialize("column4");
			// 
			// cellvalueRow3column5
			// 
			this.cellvalueRow3column5.Value = "Normal";
			this.cellvalueRow3column5.Initialize("column5");
			// 
			// cellvalueRow3column6
			// 
			this.cellvalueRow3column6.Value = "1.2";
			this.cellvalueRow3column6.Initialize("column6");
			// 
			// cellvalueRow3column7
			// 
			this.cellvalueRow3column7.Value = "0";
			this.cellvalueRow3column7.Initialize("column7");
			// 
			// cellvalueRow3column8
			// 
			this.cellvalueRow3column8.Value = "423";
			this.cellvalueRow3column8.Initialize("column8");
			// 
			// cellvalueRow3column9
			// 
			this.cellvalueRow3column9.Value = "2/7/2005 10:32:34";
			this.cellvalueRow3column9.Initialize("column9");
			// 
			// cellvalueRow3column10
			// 
			this.cellvalueRow3column10.Value = "2/7/2005 12:45:31";
			this.cellvalueRow3column10.Initialize("column10");
			// 
			// cellvalueRow3column11
			// 
			this.cellvalueRow3column11.Value = "2/7/2005 12:50:09";
			this.cellvalueRow3column11.Initialize("column11");
			// 
			// cellvalueRow3column12
			// 
			this.cellvalueRow3column12.Value = "Trainee, Morgan";
			this.cellvalueRow3column12.Initialize("column12");
			// 
			// cellvalueRow3column13
			// 
			this.cellvalueRow3column13.Value = "Pending";
			this.cellvalueRow3column13.Initialize("column13");
			// 
			// cellvalueRow3column14
			// 
			this.cellvalueRow3column14.Value = "demo";
			this.cellvalueRow3column14.Initialize("column14");
			// 
			// cellvalueRow3column15
			// 
			this.cellvalueRow3column15.Value = "Radiology";
			this.cellvalueRow3column15.Initialize("Worktype");
			// 
			// UserControlQAGrid
			// 
			this.Controls.Add(this.gridControl1);
			this.Name = "UserControlQAGrid";
			this.Size = new System.Drawing.Size(736, 424);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The grid raises this as a data row is being added. The handler's body is empty, so it
		/// leaves each new row as the template builds it. The three sample rows are ValueRows in
		/// HeaderRows rather than data rows, so adding them does not go through this handler.
		/// </summary>
		private void gridControl1_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
		{
		
		}

	}
}
