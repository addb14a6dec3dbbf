/*
 * Builds a user control holding one Xceed grid, docked to fill it, that shows a fixed layout of
 * rejected-job columns with two rows of sample values. The constructor sets the grid license key
 * and then calls InitializeComponent, which creates 16 typed columns, a data row template, a
 * hidden group-by row, a column manager row and two value rows. Each cell is tied to its column by
 * passing the column's field name to Initialize. Rows are sorted on column9 ascending.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxneLia.TouchType5.UI.Forms.Proto
{
	/// <summary>
	/// Prototype grid of rejected jobs, filled only from two fixed header rows; no data source is
	/// bound.
	/// </summary>
	public class UserControlRejectedGrid : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds 16 columns. The order they are added is not the order shown: each column's
		/// VisibleIndex sets its display position, and the grid sorts on column9 ascending.
		/// </summary>
		private Xceed.Grid.GridControl gridControl1;
		/// <summary>
		/// column2 is typed DateTime and shown at VisibleIndex 5 under the title Creation Date, so
		/// field names say nothing about where a column appears.
		/// </summary>
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column column3;
		/// <summary>
		/// VisibleIndex values across the 16 columns run 0 to 15 with each used once; column14
		/// (Trans. Account) is at 0 and column5 (Transcription ID) at 1, so they show first.
		/// </summary>
		private Xceed.Grid.Column column4;
		/// <summary>
		/// column9 is the only column set to Ascending and the only entry in SortedColumns, so row
		/// order follows Last Note Date while it sits at VisibleIndex 13.
		/// </summary>
		private Xceed.Grid.Column column9;
		private Xceed.Grid.Column column10;
		private Xceed.Grid.Column column11;
		private Xceed.Grid.Column column12;
		private Xceed.Grid.Column column13;
		/// <summary>
		/// Unlike the others, this column is registered under the field name "Worktype", not
		/// "column15". Every cell tied to it must pass "Worktype" to Initialize, or it will not
		/// match the column.
		/// </summary>
		private Xceed.Grid.Column column14;
		/// <summary>
		/// column15 is given no Title and is initialized with the field name "Worktype", so its
		/// data template, column manager and value cells all pass "Worktype" to Initialize.
		/// </summary>
		private Xceed.Grid.Column column15;
		/// <summary>
		/// Template for bound data rows. Each cell's Initialize name must match a column's field
		/// name.
		/// </summary>
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// Each of the 16 data cells is initialized with its column's field name;
		/// celldataRowTemplate1column15 uses "Worktype".
		/// </summary>
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.DataCell celldataRowTemplate1column9;
		private Xceed.Grid.DataCell celldataRowTemplate1column10;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		/// <summary>
		/// Added to FixedHeaderRows but set to Visible = false, so no group-by area is drawn.
		/// </summary>
		private Xceed.Grid.GroupByRow groupByRow1;
		/// <summary>
		/// Holds one cell per column, 16 in all, each initialized with the same field name as its
		/// column.
		/// </summary>
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column9;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column10;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		/// <summary>
		/// Sample row shown above the data area. It has no cell for column10, so Sign Date is left
		/// unset in this row.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow2column3;
		private Xceed.Grid.ValueCell cellvalueRow2column4;
		private Xceed.Grid.ValueCell cellvalueRow2column9;
		/// <summary>
		/// Value cells are given text even for typed columns; for example cellvalueRow2column16
		/// holds "3" for the int column Routing Slips.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow2column11;
		private Xceed.Grid.ValueCell cellvalueRow2column12;
		private Xceed.Grid.ValueCell cellvalueRow2column13;
		private Xceed.Grid.ValueCell cellvalueRow2column14;
		private Xceed.Grid.ValueCell cellvalueRow2column15;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
		private Xceed.Grid.ValueCell cellvalueRow2column5;
		private Xceed.Grid.DataCell celldataRowTemplate1column5;
		private Xceed.Grid.Column column6;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
		private Xceed.Grid.ValueCell cellvalueRow2column6;
		private Xceed.Grid.DataCell celldataRowTemplate1column6;
		private Xceed.Grid.Column column7;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7;
		/// <summary>
		/// No Value is assigned to this cell or to cellvalueRow1column7, so Tag is empty in both
		/// sample rows.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow2column7;
		private Xceed.Grid.DataCell celldataRowTemplate1column7;
		private Xceed.Grid.Column column8;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column8;
		private Xceed.Grid.ValueCell cellvalueRow2column8;
		private Xceed.Grid.DataCell celldataRowTemplate1column8;
		/// <summary>
		/// The only column whose SortDirection is not set explicitly; it is shown at VisibleIndex
		/// 14.
		/// </summary>
		private Xceed.Grid.Column column16;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.ValueCell cellvalueRow2column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		/// <summary>
		/// Second sample row. Unlike valueRow2, it has a cell for every column, and its Worktype
		/// cell is named after the field.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow1column3;
		private Xceed.Grid.ValueCell cellvalueRow1column4;
		private Xceed.Grid.ValueCell cellvalueRow1column9;
		/// <summary>
		/// This cell is added to valueRow1 but given no Value, so Sign Date shows nothing in either
		/// sample row.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow1column10;
		private Xceed.Grid.ValueCell cellvalueRow1column11;
		private Xceed.Grid.ValueCell cellvalueRow1column12;
		private Xceed.Grid.ValueCell cellvalueRow1column13;
		private Xceed.Grid.ValueCell cellvalueRow1column14;
		/// <summary>
		/// Bound through the field name "Worktype", the same as column15's other cells.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow1Worktype;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueCell cellvalueRow1column5;
		private Xceed.Grid.ValueCell cellvalueRow1column6;
		private Xceed.Grid.ValueCell cellvalueRow1column7;
		private Xceed.Grid.ValueCell cellvalueRow1column8;
		private Xceed.Grid.ValueCell cellvalueRow1column16;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Takes no arguments; every column, row and sample value is fixed inside
		/// InitializeComponent, so two instances show the same content.
		/// </summary>
		public UserControlRejectedGrid()
		{
			// Must run before InitializeComponent, because that method creates the grid.
			Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check
				// keeps the call from failing.
				if (components != null) 
				{
					// Releases the components held in the container; the grid is a child control,
					// so base.Dispose disposes it through Controls.
					components.Dispose();
				}
			}
			// Runs on both paths so the base control releases its own resources.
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
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.column4 = new Xceed.Grid.Column();
			this.column9 = new Xceed.Grid.Column();
			this.column10 = new Xceed.Grid.Column();
			this.column11 = new Xceed.Grid.Column();
			this.column12 = new Xceed.Grid.Column();
			this.column13 = new Xceed.Grid.Column();
			this.column14 = new Xceed.Grid.Column();
			this.column15 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.column5 = new Xceed.Grid.Column();
			this.column6 = new Xceed.Grid.Column();
			this.column7 = new Xceed.Grid.Column();
			this.column8 = new Xceed.Grid.Column();
			this.column16 = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column9 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column10 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column7 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column8 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column9 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column10 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column7 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column8 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column4 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column9 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column13 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column14 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column15 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column6 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column7 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column8 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column16 = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column4 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column9 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column10 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column13 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column14 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1Worktype = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column6 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column7 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column8 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column16 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridControl1.Columns.Add(this.column2);
			this.gridControl1.Columns.Add(this.column3);
			this.gridControl1.Columns.Add(this.column4);
			this.gridControl1.Columns.Add(this.column9);
			this.gridControl1.Columns.Add(this.column10);
			this.gridControl1.Columns.Add(this.column11);
			this.gridControl1.Columns.Add(this.column12);
			this.gridControl1.Columns.Add(this.column13);
			this.gridControl1.Columns.Add(this.column14);
			this.gridControl1.Columns.Add(this.column15);
			this.gridControl1.Columns.Add(this.column1);
			this.gridControl1.Columns.Add(this.column5);
			this.gridControl1.Columns.Add(this.column6);
			this.gridControl1.Columns.Add(this.column7);
			this.gridControl1.Columns.Add(this.column8);
			this.gridControl1.Columns.Add(this.column16);
			this.gridControl1.DataRowTemplate = this.dataRowTemplate1;
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControl1.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControl1.HeaderRows.Add(this.valueRow2);
			this.gridControl1.HeaderRows.Add(this.valueRow1);
			this.gridControl1.Location = new System.Drawing.Point(0, 0);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RowSelectorPane.Visible = false;
			this.gridControl1.Size = new System.Drawing.Size(680, 416);
			this.gridControl1.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																				 this.column9});
			this.gridControl1.TabIndex = 3;
			// 
			// column2
			// 
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.Title = "Creation Date";
			this.column2.VisibleIndex = 5;
			this.column2.Initialize("column2", typeof(System.DateTime));
			// 
			// column3
			// 
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Dictating Doctor";
			this.column3.VisibleIndex = 2;
			this.column3.Width = 104;
			this.column3.Initialize("column3", typeof(string));
			// 
			// column4
			// 
			this.column4.SortDirection = Xceed.Grid.SortDirection.None;
			this.column4.Title = "MRN";
			this.column4.VisibleIndex = 3;
			this.column4.Initialize("column4", typeof(string));
			// 
			// column9
			// 
			this.column9.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column9.Title = "Last Note Date";
			this.column9.VisibleIndex = 13;
			this.column9.Initialize("column9", typeof(System.DateTime));
			// 
			// column10
			// 
			this.column10.SortDirection = Xceed.Grid.SortDirection.None;
			this.column10.Title = "Sign Date";
			this.column10.VisibleIndex = 9;
			this.column10.Initialize("column10", typeof(System.DateTime));
			// 
			// column11
			// 
			this.column11.SortDirection = Xceed.Grid.SortDirection.None;
			this.column11.Title = "Last Modified";
			this.column11.VisibleIndex = 12;
			this.column11.Initialize("column11", typeof(System.DateTime));
			// 
			// column12
			// 
			this.column12.SortDirection = Xceed.Grid.SortDirection.None;
			this.column12.Title = "MT";
			this.column12.VisibleIndex = 10;
			this.column12.Initialize("column12", typeof(string));
			// 
			// column13
			// 
			this.column13.SortDirection = Xceed.Grid.SortDirection.None;
			this.column13.Title = "Status";
			this.column13.VisibleIndex = 8;
			this.column13.Initialize("column13", typeof(string));
			// 
			// column14
			// 
			this.column14.SortDirection = Xceed.Grid.SortDirection.None;
			this.column14.Title = "Trans. Account";
			this.column14.VisibleIndex = 0;
			this.column14.Initialize("column14", typeof(string));
			// 
			// column15
			// 
			this.column15.SortDirection = Xceed.Grid.SortDirection.None;
			this.column15.VisibleIndex = 6;
			this.column15.Width = 116;
			this.column15.Initialize("Worktype", typeof(string));
			// 
			// column1
			// 
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Voice ID";
			this.column1.VisibleIndex = 7;
			this.column1.Initialize("column1", typeof(int));
			// 
			// column5
			// 
			this.column5.SortDirection = Xceed.Grid.SortDirection.None;
			this.column5.Title = "Transcription ID";
			this.column5.VisibleIndex = 1;
			this.column5.Initialize("column5", typeof(int));
			// 
			// column6
			// 
			this.column6.SortDirection = Xceed.Grid.SortDirection.None;
			this.column6.Title = "Patient Name";
			this.column6.VisibleIndex = 4;
			this.column6.Initialize("column6", typeof(string));
			// 
			// column7
			// 
			this.column7.SortDirection = Xceed.Grid.SortDirection.None;
			this.column7.Title = "Tag";
			this.column7.VisibleIndex = 15;
			this.column7.Initialize("column7", typeof(string));
			// 
			// column8
			// 
			this.column8.SortDirection = Xceed.Grid.SortDirection.None;
			this.column8.Title = "Date Of Service";
			this.column8.VisibleIndex = 11;
			this.column8.Initialize("column8", typeof(System.DateTime));
			// 
			// column16
			// 
			this.column16.Title = "Routing Slips";
			this.column16.VisibleIndex = 14;
			this.column16.Initialize("column16", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column9);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column10);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column7);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column8);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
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
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("column1");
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
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.Initialize("column16");
			// 
			// groupByRow1
			// 
			this.groupByRow1.Visible = false;
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column9);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column10);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column7);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column8);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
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
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("column1");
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
			// cellcolumnManagerRow1column16
			// 
			this.cellcolumnManagerRow1column16.Initialize("column16");
			// 
			// valueRow2
			// 
			this.valueRow2.Cells.Add(this.cellvalueRow2column2);
			this.valueRow2.Cells.Add(this.cellvalueRow2column3);
			this.valueRow2.Cells.Add(this.cellvalueRow2column4);
			this.valueRow2.Cells.Add(this.cellvalueRow2column9);
			this.valueRow2.Cells.Add(this.cellvalueRow2column11);
			this.valueRow2.Cells.Add(this.cellvalueRow2column12);
			this.valueRow2.Cells.Add(this.cellvalueRow2column13);
			this.valueRow2.Cells.Add(this.cellvalueRow2column14);
			this.valueRow2.Cells.Add(this.cellvalueRow2column15);
			this.valueRow2.Cells.Add(this.cellvalueRow2column1);
			this.valueRow2.Cells.Add(this.cellvalueRow2column5);
			this.valueRow2.Cells.Add(this.cellvalueRow2column6);
			this.valueRow2.Cells.Add(this.cellvalueRow2column7);
			this.valueRow2.Cells.Add(this.cellvalueRow2column8);
			this.valueRow2.Cells.Add(this.cellvalueRow2column16);
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.Value = "2/5/2005 23:31:17";
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// cellvalueRow2column3
			// 
			this.cellvalueRow2column3.Value = "Dictating, Doctor";
			this.cellvalueRow2column3.Initialize("column3");
			// 
			// cellvalueRow2column4
			// 
			this.cellvalueRow2column4.Value = "234";
			this.cellvalueRow2column4.Initialize("column4");
			// 
			// cellvalueRow2column9
			// 
			this.cellvalueRow2column9.Value = "2/7/2005 10:32:12";
			this.cellvalueRow2column9.Initialize("column9");
			// 
			// cellvalueRow2column11
			// 
			this.cellvalueRow2column11.Value = "2/7/2005 12:45:18";
			this.cellvalueRow2column11.Initialize("column11");
			// 
			// cellvalueRow2column12
			// 
			this.cellvalueRow2column12.Value = "Maria Manager";
			this.cellvalueRow2column12.Initialize("column12");
			// 
			// cellvalueRow2column13
			// 
			this.cellvalueRow2column13.Value = "Rejected";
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
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.Value = "346119";
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// cellvalueRow2column5
			// 
			this.cellvalueRow2column5.Value = " 10793";
			this.cellvalueRow2column5.Initialize("column5");
			// 
			// cellvalueRow2column6
			// 
			this.cellvalueRow2column6.Value = "John Bobcat";
			this.cellvalueRow2column6.Initialize("column6");
			// 
			// cellvalueRow2column7
			// 
			this.cellvalueRow2column7.Initialize("column7");
			// 
			// cellvalueRow2column8
			// 
			this.cellvalueRow2column8.Value = "2/4/2005";
			this.cellvalueRow2column8.Initialize("column8");
			// 
			// cellvalueRow2column16
			// 
			this.cellvalueRow2column16.Value = "3";
			this.cellvalueRow2column16.Initialize("column16");
			// 
			// valueRow1
			// 
			this.valueRow1.Cells.Add(this.cellvalueRow1column2);
			this.valueRow1.Cells.Add(this.cellvalueRow1column3);
			this.valueRow1.Cells.Add(this.cellvalueRow1column4);
			this.valueRow1.Cells.Add(this.cellvalueRow1column9);
			this.valueRow1.Cells.Add(this.cellvalueRow1column10);
			this.valueRow1.Cells.Add(this.cellvalueRow1column11);
			this.valueRow1.Cells.Add(this.cellvalueRow1column12);
			this.valueRow1.Cells.Add(this.cellvalueRow1column13);
			this.valueRow1.Cells.Add(this.cellvalueRow1column14);
			this.valueRow1.Cells.Add(this.cellvalueRow1Worktype);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Cells.Add(this.cellvalueRow1column5);
			this.valueRow1.Cells.Add(this.cellvalueRow1column6);
			this.valueRow1.Cells.Add(this.cellvalueRow1column7);
			this.valueRow1.Cells.Add(this.cellvalueRow1column8);
			this.valueRow1.Cells.Add(this.cellvalueRow1column16);
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.Value = "2/6/2005 9:40:32";
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// cellvalueRow1column3
			// 
			this.cellvalueRow1column3.Value = "Terry Tester";
			this.cellvalueRow1column3.Initialize("column3");
			// 
			// cellvalueRow1column4
			// 
			this.cellvalueRow1column4.Value = "63452";
			this.cellvalueRow1column4.Initialize("column4");
			// 
			// cellvalueRow1column9
			// 
			this.cellvalueRow1column9.Value = "2/6/2005 10:32:31";
			this.cellvalueRow1column9.Initialize("column9");
			// 
			// cellvalueRow1column10
			// 
			this.cellvalueRow1column10.Initialize("column10");
			// 
			// cellvalueRow1column11
			// 
			this.cellvalueRow1column11.Value = "2/6/2005 10:32:31";
			this.cellvalueRow1column11.Initialize("column11");
			// 
			// cellvalueRow1column12
			// 
			this.cellvalueRow1column12.Value = "Maria Manager";
			this.cellvalueRow1column12.Initialize("column12");
			// 
			// cellvalueRow1column13
			// 
			this.cellvalueRow1column13.Value = "Rejected";
			this.cellvalueRow1column13.Initialize("column13");
			// 
			// cellvalueRow1column14
			// 
			this.cellvalueRow1column14.Value = "demo";
			this.cellvalueRow1column14.Initialize("column14");
			// 
			// cellvalueRow1Worktype
			// 
			this.cellvalueRow1Worktype.Value = "Radiology";
			this.cellvalueRow1Worktype.Initialize("Worktype");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.Value = "123153";
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column5
			// 
			this.cellvalueRow1column5.Value = "42423";
			this.cellvalueRow1column5.Initialize("column5");
			// 
			// cellvalueRow1column6
			// 
			this.cellvalueRow1column6.Value = "Sam Sample";
			this.cellvalueRow1column6.Initialize("column6");
			// 
			// cellvalueRow1column7
			// 
			this.cellvalueRow1column7.Initialize("column7");
			// 
			// cellvalueRow1column8
			// 
			this.cellvalueRow1column8.Value = "2/3/2005";
			this.cellvalueRow1column8.Initialize("column8");
			// 
			// cellvalueRow1column16
			// 
			this.cellvalueRow1column16.Value = "2";
			this.cellvalueRow1column16.Initialize("column16");
			// 
			// UserControlRejectedGrid
			// 
			this.Controls.Add(this.gridControl1);
			this.Name = "UserControlRejectedGrid";
			this.Size = new System.Drawing.Size(680, 416);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
