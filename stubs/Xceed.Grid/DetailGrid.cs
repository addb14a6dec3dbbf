// Stand-in for Xceed.Grid.DetailGrid, written from its callers in this tree. A detail grid set in a grid's
// DetailGridTemplates is copied for each data row the grid commits, and the grid raises InitializingDetailGrid
// for the copy so its rows can be filled. The stand-in keeps detail grids as data; it does not show them.
using System.Collections.Generic;
using System.ComponentModel;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	public class DetailGrid : ISupportInitialize, IGrid
	{
		private ColumnList columns;
		private ColumnList sortedColumns;
		private RowList headerRows;
		private DataRowList dataRows;
		private DataRow dataRowTemplate;
		private DataRow parentDataRow;

		public DetailGrid()
		{
			columns = new ColumnList(this, true);
			sortedColumns = new ColumnList(this, false);
			headerRows = new RowList(this);
			dataRows = new DataRowList(this);
			DataRowTemplate = new DataRow();
		}

		public bool AllowCellNavigation { get; set; }

		public bool ReadOnly { get; set; }

		public DataRow DataRowTemplate
		{
			get { return dataRowTemplate; }
			set { dataRowTemplate = value; dataRowTemplate.grid = this; }
		}

		public ColumnList Columns
		{
			get { return columns; }
		}

		public ColumnList SortedColumns
		{
			get { return sortedColumns; }
		}

		public RowList HeaderRows
		{
			get { return headerRows; }
		}

		public DataRowList DataRows
		{
			get { return dataRows; }
		}

		public DataRow ParentDataRow
		{
			get { return parentDataRow; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>The detail grid of one parent row: this template's columns and rows, and rows of its own.</summary>
		internal DetailGrid CreateFor(DataRow parent)
		{
			DetailGrid grid = new DetailGrid();
			grid.columns = columns;
			grid.sortedColumns = sortedColumns;
			grid.headerRows = headerRows;
			grid.dataRowTemplate = dataRowTemplate;
			grid.AllowCellNavigation = AllowCellNavigation;
			grid.ReadOnly = ReadOnly;
			grid.parentDataRow = parent;
			return grid;
		}

		void IGrid.OnAddingDataRow()
		{
		}

		void IGrid.OnRowCommitted(DataRow row)
		{
		}

		void IGrid.OnRowChanged(Row row)
		{
		}

		void IGrid.OnRowsRemoved(List<DataRow> rows)
		{
		}

		void IGrid.OnLayoutChanged()
		{
		}
	}
}
