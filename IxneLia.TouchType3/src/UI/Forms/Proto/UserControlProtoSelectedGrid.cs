/*
 * Shows a dictation list with fixed sample values: a WinForms user control hosts one Xceed
 * GridControl with fourteen typed columns, a group-by row and column headers, and a seven-column
 * transcription detail grid under each row. The constructor sets the Xceed licence key, then
 * InitializeComponent creates every column, row template and header row and ties each cell to its
 * column by field name, and only then does InitGrids run. No data source is attached here, so the
 * visible content comes from header value rows holding literal strings. Each detail grid the
 * control creates raises InitializingDetailGrid, which is routed to init_details.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Xceed.Grid;

#endregion

namespace IxneLia.TouchType3.UI.Forms.Proto;

/// <summary>
/// Prototype panel holding one Xceed grid of dictations, with a nested detail grid of
/// transcriptions per row and preset sample header rows. All layout and sample data are set in
/// InitializeComponent.
/// </summary>
public class UserControlProtoSelectedGrid : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Added to FixedHeaderRows before columnManagerRow1, so the group-by area sits above the
    /// column headers.
    /// </summary>
    private Xceed.Grid.GroupByRow groupByRow1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    /// <summary>
    /// Assigned to grid.DataRowTemplate, so every main data row is built from it, with one cell for
    /// each of the fourteen main columns.
    /// </summary>
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.DataCell celldataRowTemplate1column1;
    /// <summary>
    /// column1 to column14 belong to the main grid and column15 to column21 to the detail grid. The
    /// numbers follow creation order, not display order.
    /// </summary>
    private Xceed.Grid.Column column2;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
    private Xceed.Grid.DataCell celldataRowTemplate1column2;
    private Xceed.Grid.Column column3;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
    private Xceed.Grid.DataCell celldataRowTemplate1column3;
    /// <summary>
    /// MRN (column4) has VisibleIndex 5 and Priority (column5) has 4, so Priority is shown before
    /// MRN even though it is added after it.
    /// </summary>
    private Xceed.Grid.Column column4;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
    private Xceed.Grid.DataCell celldataRowTemplate1column4;
    private Xceed.Grid.Column column5;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
    private Xceed.Grid.DataCell celldataRowTemplate1column5;
    private Xceed.Grid.Column column6;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
    private Xceed.Grid.DataCell celldataRowTemplate1column6;
    /// <summary>
    /// Notes is typed int rather than String, and the sample rows put "0" in it.
    /// </summary>
    private Xceed.Grid.Column column7;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7;
    private Xceed.Grid.DataCell celldataRowTemplate1column7;
    private Xceed.Grid.Column column8;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column8;
    private Xceed.Grid.DataCell celldataRowTemplate1column8;
    /// <summary>
    /// Only column9 (124) and column10 (116) set a Width. The other columns keep the grid's default
    /// width.
    /// </summary>
    private Xceed.Grid.Column column9;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column9;
    private Xceed.Grid.DataCell celldataRowTemplate1column9;
    private Xceed.Grid.Column column10;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column10;
    private Xceed.Grid.DataCell celldataRowTemplate1column10;
    private Xceed.Grid.Column column11;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
    private Xceed.Grid.DataCell celldataRowTemplate1column11;
    private Xceed.Grid.Column column12;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
    private Xceed.Grid.DataCell celldataRowTemplate1column12;
    /// <summary>
    /// To change the default sort, update both this column's SortDirection and grid.SortedColumns,
    /// which lists only this column.
    /// </summary>
    private Xceed.Grid.Column column13;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
    private Xceed.Grid.DataCell celldataRowTemplate1column13;
    private Xceed.Grid.Column column14;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
    private Xceed.Grid.DataCell celldataRowTemplate1column14;
    /// <summary>
    /// Placed in the detail grid's HeaderRows rather than in a fixed row collection. Its seven
    /// cells use the same field names as dataRowTemplate2's cells.
    /// </summary>
    private Xceed.Grid.ColumnManagerRow columnManagerRow2;
    private Xceed.Grid.Column column15;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
    /// <summary>
    /// Dictating and MRN in the detail reuse the main grid's field names, but these are separate
    /// Column objects, so their titles, types and order are set apart from the main grid's.
    /// </summary>
    private Xceed.Grid.Column column16;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
    private Xceed.Grid.Column column17;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
    private Xceed.Grid.Column column18;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
    private Xceed.Grid.Column column19;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
    /// <summary>
    /// Date Of Service has VisibleIndex 1, so it is shown right after Voice ID (index 0) and before
    /// Transcription ID (index 2).
    /// </summary>
    private Xceed.Grid.Column column20;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column20;
    /// <summary>
    /// The cells for columns 15 to 20 set Window and WindowText colours explicitly. The VoiceID
    /// cell for column21 sets no colours of its own.
    /// </summary>
    private Xceed.Grid.DataCell celldataRowTemplate2column15;
    private Xceed.Grid.DataCell celldataRowTemplate2column16;
    private Xceed.Grid.DataCell celldataRowTemplate2column17;
    private Xceed.Grid.DataCell celldataRowTemplate2column18;
    private Xceed.Grid.DataCell celldataRowTemplate2column19;
    private Xceed.Grid.DataCell celldataRowTemplate2column20;
    /// <summary>
    /// Detail row template with Height 16. Adding a detail field means adding a Column, a DataCell
    /// here and a ColumnManagerCell in columnManagerRow2, all with the same field name.
    /// </summary>
    private Xceed.Grid.DataRow dataRowTemplate2;
    /// <summary>
    /// Header row shown below valueRow3. Its cells hold one sample dictation as literal strings,
    /// and its DateFinished cell is given no value.
    /// </summary>
    private Xceed.Grid.ValueRow valueRow1;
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
    /// <summary>
    /// The detail's VoiceID column: it is created last among the detail columns but is shown first,
    /// at VisibleIndex 0.
    /// </summary>
    private Xceed.Grid.Column column21;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column21;
    private Xceed.Grid.DataCell celldataRowTemplate2column21;
    private Xceed.Grid.Column column1;
    /// <summary>
    /// valueRow3 is added to HeaderRows before valueRow1, so it is shown above it.
    /// </summary>
    private Xceed.Grid.ValueRow valueRow3;
    /// <summary>
    /// Of valueRow3's fourteen cells, only VoiceID and TransAcc are given values. The others are
    /// bound to their fields but left empty.
    /// </summary>
    private Xceed.Grid.ValueCell cellvalueRow3VoiceID;
    private Xceed.Grid.ValueCell cellvalueRow3DateReceived;
    private Xceed.Grid.ValueCell cellvalueRow3Dictating;
    private Xceed.Grid.ValueCell cellvalueRow3MRN;
    private Xceed.Grid.ValueCell cellvalueRow3Priority;
    private Xceed.Grid.ValueCell cellvalueRow3Duration;
    private Xceed.Grid.ValueCell cellvalueRow3Notes;
    private Xceed.Grid.ValueCell cellvalueRow3ExtID;
    private Xceed.Grid.ValueCell cellvalueRow3ExtCreateDate;
    private Xceed.Grid.ValueCell cellvalueRow3DateStarted;
    private Xceed.Grid.ValueCell cellvalueRow3DateFinished;
    private Xceed.Grid.ValueCell cellvalueRow3MT;
    private Xceed.Grid.ValueCell cellvalueRow3Status;
    private Xceed.Grid.ValueCell cellvalueRow3TransAcc;
    /// <summary>
    /// Cells in dataRowTemplate1, columnManagerRow1 and the value rows bind by field name. Each
    /// name must match one given to Column.Initialize, so renaming a field means changing every
    /// Initialize call with that name. VisibleIndex, not the order columns are added, sets display
    /// order; for example Trans. Account is added last but shown second. Rows sort by Status
    /// ascending by default.
    /// </summary>
    private Xceed.Grid.GridControl grid;
    /// <summary>
    /// Detail template built per parent row. It has seven columns, sorted by Worktype ascending,
    /// and its own column manager row. Its VoiceID column is typed String while the parent's
    /// VoiceID is int.
    /// </summary>
    private Xceed.Grid.DetailGrid detail;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Every construction sets the static Licenser.LicenseKey again before building the grid, so
    /// creating several instances repeats that assignment each time.
    /// </summary>
    public UserControlProtoSelectedGrid()
    {
        // The licence key is set before InitializeComponent because that method creates the Xceed
        // grid objects, and the key must be in place before any of them exist.
        Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
        // Builds all columns, templates and header rows. Anything that touches the grid must run
        // after this call.
        InitializeComponent();

        // Runs after InitializeComponent so that the columns and templates it could work on
        // already exist.
        this.InitGrids();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // When disposing is false this is called from the finalizer, so managed objects must not
        // be touched. components stays null when the designer added no container-owned components.
        if (disposing && (components is not null))
        {
            components.Dispose();
        }
        // Always called, so the base control releases its own handle and child controls.
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.grid = new Xceed.Grid.GridControl();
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
        this.detail = new Xceed.Grid.DetailGrid();
        this.column15 = new Xceed.Grid.Column();
        this.column16 = new Xceed.Grid.Column();
        this.column17 = new Xceed.Grid.Column();
        this.column18 = new Xceed.Grid.Column();
        this.column19 = new Xceed.Grid.Column();
        this.column20 = new Xceed.Grid.Column();
        this.column21 = new Xceed.Grid.Column();
        this.dataRowTemplate2 = new Xceed.Grid.DataRow();
        this.celldataRowTemplate2column15 = new Xceed.Grid.DataCell();
        this.celldataRowTemplate2column16 = new Xceed.Grid.DataCell();
        this.celldataRowTemplate2column17 = new Xceed.Grid.DataCell();
        this.celldataRowTemplate2column18 = new Xceed.Grid.DataCell();
        this.celldataRowTemplate2column19 = new Xceed.Grid.DataCell();
        this.celldataRowTemplate2column20 = new Xceed.Grid.DataCell();
        this.celldataRowTemplate2column21 = new Xceed.Grid.DataCell();
        this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
        this.cellcolumnManagerRow2column15 = new Xceed.Grid.ColumnManagerCell();
        this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
        this.cellcolumnManagerRow2column17 = new Xceed.Grid.ColumnManagerCell();
        this.cellcolumnManagerRow2column18 = new Xceed.Grid.ColumnManagerCell();
        this.cellcolumnManagerRow2column19 = new Xceed.Grid.ColumnManagerCell();
        this.cellcolumnManagerRow2column20 = new Xceed.Grid.ColumnManagerCell();
        this.cellcolumnManagerRow2column21 = new Xceed.Grid.ColumnManagerCell();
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
        this.valueRow3 = new Xceed.Grid.ValueRow();
        this.cellvalueRow3VoiceID = new Xceed.Grid.ValueCell();
        this.cellvalueRow3DateReceived = new Xceed.Grid.ValueCell();
        this.cellvalueRow3Dictating = new Xceed.Grid.ValueCell();
        this.cellvalueRow3MRN = new Xceed.Grid.ValueCell();
        this.cellvalueRow3Priority = new Xceed.Grid.ValueCell();
        this.cellvalueRow3Duration = new Xceed.Grid.ValueCell();
        this.cellvalueRow3Notes = new Xceed.Grid.ValueCell();
        this.cellvalueRow3ExtID = new Xceed.Grid.ValueCell();
        this.cellvalueRow3ExtCreateDate = new Xceed.Grid.ValueCell();
        this.cellvalueRow3DateStarted = new Xceed.Grid.ValueCell();
        this.cellvalueRow3DateFinished = new Xceed.Grid.ValueCell();
        this.cellvalueRow3MT = new Xceed.Grid.ValueCell();
        this.cellvalueRow3Status = new Xceed.Grid.ValueCell();
        this.cellvalueRow3TransAcc = new Xceed.Grid.ValueCell();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
        this.SuspendLayout();
        // 
        // grid
        // 
        this.grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.grid.Columns.Add(this.column1);
        this.grid.Columns.Add(this.column2);
        this.grid.Columns.Add(this.column3);
        this.grid.Columns.Add(this.column4);
        this.grid.Columns.Add(this.column5);
        this.grid.Columns.Add(this.column6);
        this.grid.Columns.Add(this.column7);
        this.grid.Columns.Add(this.column8);
        this.grid.Columns.Add(this.column9);
        this.grid.Columns.Add(this.column10);
        this.grid.Columns.Add(this.column11);
        this.grid.Columns.Add(this.column12);
        this.grid.Columns.Add(this.column13);
        this.grid.Columns.Add(this.column14);
        this.grid.DataRowTemplate = this.dataRowTemplate1;
        this.grid.DetailGridTemplates.Add(this.detail);
        this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.init_details);
        this.grid.FixedHeaderRows.Add(this.groupByRow1);
        this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
        this.grid.HeaderRows.Add(this.valueRow3);
        this.grid.HeaderRows.Add(this.valueRow1);
        this.grid.Location = new System.Drawing.Point(8, 8);
        this.grid.Name = "grid";
        this.grid.Size = new System.Drawing.Size(568, 424);
        this.grid.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.column13});
        this.grid.TabIndex = 0;
        // 
        // column1
        // 
        this.column1.SortDirection = Xceed.Grid.SortDirection.None;
        this.column1.Title = "Voice ID";
        this.column1.VisibleIndex = 0;
        this.column1.Initialize("VoiceID", typeof(int));
        // 
        // column2
        // 
        this.column2.SortDirection = Xceed.Grid.SortDirection.None;
        this.column2.Title = "Date Received";
        this.column2.VisibleIndex = 2;
        this.column2.Initialize("DateReceived", typeof(System.DateTime));
        // 
        // column3
        // 
        this.column3.SortDirection = Xceed.Grid.SortDirection.None;
        this.column3.Title = "Dictating Doctor";
        this.column3.VisibleIndex = 3;
        this.column3.Initialize("Dictating", typeof(String));
        // 
        // column4
        // 
        this.column4.SortDirection = Xceed.Grid.SortDirection.None;
        this.column4.Title = "MRN";
        this.column4.VisibleIndex = 5;
        this.column4.Initialize("MRN", typeof(String));
        // 
        // column5
        // 
        this.column5.SortDirection = Xceed.Grid.SortDirection.None;
        this.column5.Title = "Priority";
        this.column5.VisibleIndex = 4;
        this.column5.Initialize("Priority", typeof(String));
        // 
        // column6
        // 
        this.column6.SortDirection = Xceed.Grid.SortDirection.None;
        this.column6.Title = "Duration";
        this.column6.VisibleIndex = 6;
        this.column6.Initialize("Duration", typeof(Double));
        // 
        // column7
        // 
        this.column7.SortDirection = Xceed.Grid.SortDirection.None;
        this.column7.Title = "Notes";
        this.column7.VisibleIndex = 7;
        this.column7.Initialize("Notes", typeof(int));
        // 
        // column8
        // 
        this.column8.SortDirection = Xceed.Grid.SortDirection.None;
        this.column8.Title = "External ID";
        this.column8.VisibleIndex = 8;
        this.column8.Initialize("ExtID", typeof(String));
        // 
        // column9
        // 
        this.column9.SortDirection = Xceed.Grid.SortDirection.None;
        this.column9.Title = "Ext. Create Date";
        this.column9.VisibleIndex = 9;
        this.column9.Width = 124;
        this.column9.Initialize("ExtCreateDate", typeof(System.DateTime));
        // 
        // column10
        // 
        this.column10.SortDirection = Xceed.Grid.SortDirection.None;
        this.column10.Title = "Date Started";
        this.column10.VisibleIndex = 10;
        this.column10.Width = 116;
        this.column10.Initialize("DateStarted", typeof(System.DateTime));
        // 
        // column11
        // 
        this.column11.SortDirection = Xceed.Grid.SortDirection.None;
        this.column11.Title = "Date Finished";
        this.column11.VisibleIndex = 11;
        this.column11.Initialize("DateFinished", typeof(System.DateTime));
        // 
        // column12
        // 
        this.column12.SortDirection = Xceed.Grid.SortDirection.None;
        this.column12.Title = "MT";
        this.column12.VisibleIndex = 12;
        this.column12.Initialize("MT", typeof(String));
        // 
        // column13
        // 
        this.column13.SortDirection = Xceed.Grid.SortDirection.Ascending;
        this.column13.Title = "Status";
        this.column13.VisibleIndex = 13;
        this.column13.Initialize("Status", typeof(String));
        // 
        // column14
        // 
        this.column14.SortDirection = Xceed.Grid.SortDirection.None;
        this.column14.Title = "Trans. Account";
        this.column14.VisibleIndex = 1;
        this.column14.Initialize("TransAcc", typeof(String));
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
        this.celldataRowTemplate1column1.Initialize("VoiceID");
        this.celldataRowTemplate1column2.Initialize("DateReceived");
        this.celldataRowTemplate1column3.Initialize("Dictating");
        this.celldataRowTemplate1column4.Initialize("MRN");
        this.celldataRowTemplate1column5.Initialize("Priority");
        this.celldataRowTemplate1column6.Initialize("Duration");
        this.celldataRowTemplate1column7.Initialize("Notes");
        this.celldataRowTemplate1column8.Initialize("ExtID");
        this.celldataRowTemplate1column9.Initialize("ExtCreateDate");
        this.celldataRowTemplate1column10.Initialize("DateStarted");
        this.celldataRowTemplate1column11.Initialize("DateFinished");
        this.celldataRowTemplate1column12.Initialize("MT");
        this.celldataRowTemplate1column13.Initialize("Status");
        this.celldataRowTemplate1column14.Initialize("TransAcc");
        // 
        // detail
        // 
        this.detail.Columns.Add(this.column15);
        this.detail.Columns.Add(this.column16);
        this.detail.Columns.Add(this.column17);
        this.detail.Columns.Add(this.column18);
        this.detail.Columns.Add(this.column19);
        this.detail.Columns.Add(this.column20);
        this.detail.Columns.Add(this.column21);
        this.detail.DataRowTemplate = this.dataRowTemplate2;
        this.detail.HeaderRows.Add(this.columnManagerRow2);
        this.detail.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.column19});
        // 
        // column15
        // 
        this.column15.SortDirection = Xceed.Grid.SortDirection.None;
        this.column15.Title = "Transcription ID";
        this.column15.VisibleIndex = 2;
        this.column15.Initialize("TransID", typeof(int));
        // 
        // column16
        // 
        this.column16.SortDirection = Xceed.Grid.SortDirection.None;
        this.column16.Title = "Dictating Doctor";
        this.column16.VisibleIndex = 3;
        this.column16.Initialize("Dictating", typeof(String));
        // 
        // column17
        // 
        this.column17.SortDirection = Xceed.Grid.SortDirection.None;
        this.column17.Title = "MRN";
        this.column17.VisibleIndex = 4;
        this.column17.Initialize("MRN", typeof(String));
        // 
        // column18
        // 
        this.column18.SortDirection = Xceed.Grid.SortDirection.None;
        this.column18.Title = "Patient Name";
        this.column18.VisibleIndex = 5;
        this.column18.Initialize("Patient", typeof(String));
        // 
        // column19
        // 
        this.column19.SortDirection = Xceed.Grid.SortDirection.Ascending;
        this.column19.Title = "Worktype";
        this.column19.VisibleIndex = 6;
        this.column19.Initialize("Worktype", typeof(String));
        // 
        // column20
        // 
        this.column20.SortDirection = Xceed.Grid.SortDirection.None;
        this.column20.Title = "Date Of Service";
        this.column20.VisibleIndex = 1;
        this.column20.Initialize("DOS", typeof(int));
        // 
        // column21
        // 
        this.column21.SortDirection = Xceed.Grid.SortDirection.None;
        this.column21.Title = "Voice ID";
        this.column21.VisibleIndex = 0;
        this.column21.Initialize("VoiceID", typeof(String));
        // 
        // dataRowTemplate2
        // 
        this.dataRowTemplate2.AccessibleName = "Data row 1 in data row template";
        this.dataRowTemplate2.BackColor = System.Drawing.SystemColors.Window;
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column15);
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column16);
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column17);
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column18);
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column19);
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column20);
        this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column21);
        this.dataRowTemplate2.ForeColor = System.Drawing.SystemColors.WindowText;
        this.dataRowTemplate2.Height = 16;
        this.celldataRowTemplate2column15.BackColor = System.Drawing.SystemColors.Window;
        this.celldataRowTemplate2column15.ForeColor = System.Drawing.SystemColors.WindowText;
        this.celldataRowTemplate2column15.Initialize("TransID");
        this.celldataRowTemplate2column16.BackColor = System.Drawing.SystemColors.Window;
        this.celldataRowTemplate2column16.ForeColor = System.Drawing.SystemColors.WindowText;
        this.celldataRowTemplate2column16.Initialize("Dictating");
        this.celldataRowTemplate2column17.BackColor = System.Drawing.SystemColors.Window;
        this.celldataRowTemplate2column17.ForeColor = System.Drawing.SystemColors.WindowText;
        this.celldataRowTemplate2column17.Initialize("MRN");
        this.celldataRowTemplate2column18.BackColor = System.Drawing.SystemColors.Window;
        this.celldataRowTemplate2column18.ForeColor = System.Drawing.SystemColors.WindowText;
        this.celldataRowTemplate2column18.Initialize("Patient");
        this.celldataRowTemplate2column19.BackColor = System.Drawing.SystemColors.Window;
        this.celldataRowTemplate2column19.ForeColor = System.Drawing.SystemColors.WindowText;
        this.celldataRowTemplate2column19.Initialize("Worktype");
        this.celldataRowTemplate2column20.BackColor = System.Drawing.SystemColors.Window;
        this.celldataRowTemplate2column20.ForeColor = System.Drawing.SystemColors.WindowText;
        this.celldataRowTemplate2column20.Initialize("DOS");
        this.celldataRowTemplate2column21.Initialize("VoiceID");
        // 
        // columnManagerRow2
        // 
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column15);
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column17);
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column18);
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column19);
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column20);
        this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column21);
        this.cellcolumnManagerRow2column15.Initialize("TransID");
        this.cellcolumnManagerRow2column16.Initialize("Dictating");
        this.cellcolumnManagerRow2column17.Initialize("MRN");
        this.cellcolumnManagerRow2column18.Initialize("Patient");
        this.cellcolumnManagerRow2column19.Initialize("Worktype");
        this.cellcolumnManagerRow2column20.Initialize("DOS");
        this.cellcolumnManagerRow2column21.Initialize("VoiceID");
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
        this.cellcolumnManagerRow1column1.Initialize("VoiceID");
        this.cellcolumnManagerRow1column2.Initialize("DateReceived");
        this.cellcolumnManagerRow1column3.Initialize("Dictating");
        this.cellcolumnManagerRow1column4.Initialize("MRN");
        this.cellcolumnManagerRow1column5.Initialize("Priority");
        this.cellcolumnManagerRow1column6.Initialize("Duration");
        this.cellcolumnManagerRow1column7.Initialize("Notes");
        this.cellcolumnManagerRow1column8.Initialize("ExtID");
        this.cellcolumnManagerRow1column9.Initialize("ExtCreateDate");
        this.cellcolumnManagerRow1column10.Initialize("DateStarted");
        this.cellcolumnManagerRow1column11.Initialize("DateFinished");
        this.cellcolumnManagerRow1column12.Initialize("MT");
        this.cellcolumnManagerRow1column13.Initialize("Status");
        this.cellcolumnManagerRow1column14.Initialize("TransAcc");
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
        this.cellvalueRow1column1.Value = "2834456";
        this.cellvalueRow1column1.Initialize("VoiceID");
        this.cellvalueRow1column2.Value = "2/7/2005";
        this.cellvalueRow1column2.Initialize("DateReceived");
        this.cellvalueRow1column3.Value = "Dictating, Doctor";
        this.cellvalueRow1column3.Initialize("Dictating");
        this.cellvalueRow1column4.Value = "32";
        this.cellvalueRow1column4.Initialize("MRN");
        this.cellvalueRow1column5.Value = "Normal";
        this.cellvalueRow1column5.Initialize("Priority");
        this.cellvalueRow1column6.Value = "3.1";
        this.cellvalueRow1column6.Initialize("Duration");
        this.cellvalueRow1column7.Value = "0";
        this.cellvalueRow1column7.Initialize("Notes");
        this.cellvalueRow1column8.Value = "342324";
        this.cellvalueRow1column8.Initialize("ExtID");
        this.cellvalueRow1column9.Value = "2/7/2005";
        this.cellvalueRow1column9.Initialize("ExtCreateDate");
        this.cellvalueRow1column10.Value = "3/28/2005 14:09:01";
        this.cellvalueRow1column10.Initialize("DateStarted");
        this.cellvalueRow1column11.Initialize("DateFinished");
        this.cellvalueRow1column12.Value = "demo.user";
        this.cellvalueRow1column12.Initialize("MT");
        this.cellvalueRow1column13.Value = "In Progress";
        this.cellvalueRow1column13.Initialize("Status");
        this.cellvalueRow1column14.Value = "demo";
        this.cellvalueRow1column14.Initialize("TransAcc");
        // 
        // valueRow2
        // 
        this.cellvalueRow2column1.Value = "2834460";
        this.cellvalueRow2column2.Value = "2/7/2005";
        this.cellvalueRow2column3.Value = "Dictating, Doctor";
        this.cellvalueRow2column4.Value = "36";
        this.cellvalueRow2column5.Value = "Normal";
        this.cellvalueRow2column6.Value = "2.2";
        this.cellvalueRow2column7.Value = "0";
        this.cellvalueRow2column8.Value = "243234";
        this.cellvalueRow2column9.Value = "2/7/2005";
        this.cellvalueRow2column10.Value = "3/28/2005 14:04:03";
        this.cellvalueRow2column12.Value = "demo.user";
        this.cellvalueRow2column13.Value = "Suspended";
        this.cellvalueRow2column14.Value = "demo";
        // 
        // valueRow3
        // 
        this.valueRow3.Cells.Add(this.cellvalueRow3VoiceID);
        this.valueRow3.Cells.Add(this.cellvalueRow3DateReceived);
        this.valueRow3.Cells.Add(this.cellvalueRow3Dictating);
        this.valueRow3.Cells.Add(this.cellvalueRow3MRN);
        this.valueRow3.Cells.Add(this.cellvalueRow3Priority);
        this.valueRow3.Cells.Add(this.cellvalueRow3Duration);
        this.valueRow3.Cells.Add(this.cellvalueRow3Notes);
        this.valueRow3.Cells.Add(this.cellvalueRow3ExtID);
        this.valueRow3.Cells.Add(this.cellvalueRow3ExtCreateDate);
        this.valueRow3.Cells.Add(this.cellvalueRow3DateStarted);
        this.valueRow3.Cells.Add(this.cellvalueRow3DateFinished);
        this.valueRow3.Cells.Add(this.cellvalueRow3MT);
        this.valueRow3.Cells.Add(this.cellvalueRow3Status);
        this.valueRow3.Cells.Add(this.cellvalueRow3TransAcc);
        this.cellvalueRow3VoiceID.Value = "1";
        this.cellvalueRow3VoiceID.Initialize("VoiceID");
        this.cellvalueRow3DateReceived.Initialize("DateReceived");
        this.cellvalueRow3Dictating.Initialize("Dictating");
        this.cellvalueRow3MRN.Initialize("MRN");
        this.cellvalueRow3Priority.Initialize("Priority");
        this.cellvalueRow3Duration.Initialize("Duration");
        this.cellvalueRow3Notes.Initialize("Notes");
        this.cellvalueRow3ExtID.Initialize("ExtID");
        this.cellvalueRow3ExtCreateDate.Initialize("ExtCreateDate");
        this.cellvalueRow3DateStarted.Initialize("DateStarted");
        this.cellvalueRow3DateFinished.Initialize("DateFinished");
        this.cellvalueRow3MT.Initialize("MT");
        this.cellvalueRow3Status.Initialize("Status");
        this.cellvalueRow3TransAcc.Value = "aamt";
        this.cellvalueRow3TransAcc.Initialize("TransAcc");
        // 
        // UserControlProtoSelectedGrid
        // 
        this.Controls.Add(this.grid);
        this.Name = "UserControlProtoSelectedGrid";
        this.Size = new System.Drawing.Size(584, 440);
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Public entry point, also called once from the constructor after InitializeComponent.
    /// </summary>
    public void InitGrids()
    {
        
    }

    #region Details Init

    /// <summary>
    /// Wired to the grid's InitializingDetailGrid event in InitializeComponent, so it runs for each
    /// detail grid created from the detail template.
    /// </summary>
    private void init_details(object sender, InitializingDetailGridEventArgs e)
    {
    }
    #endregion
}
