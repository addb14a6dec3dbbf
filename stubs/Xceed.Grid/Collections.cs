// Stand-in for the collections of Xceed.Grid (columns, rows, cells, selection, detail grid templates),
// written from their callers in this tree. Columns and cells are found by field name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xceed.Grid
{
	/// <summary>What the collections tell the grid (a GridControl, or a DetailGrid that shows nothing).</summary>
	internal interface IGrid
	{
		Xceed.Grid.Collections.ColumnList Columns { get; }
		Xceed.Grid.Collections.DataRowList DataRows { get; }
		DataRow DataRowTemplate { get; }
		void OnAddingDataRow();
		void OnRowCommitted(DataRow row);
		void OnRowChanged(Row row);
		void OnRowsRemoved(List<DataRow> rows);
		void OnLayoutChanged();
	}
}

namespace Xceed.Grid.Collections
{
	public class GridList<T> : IEnumerable
	{
		internal List<T> items = new List<T>();

		public int Count
		{
			get { return items.Count; }
		}

		public T this[int index]
		{
			get { return items[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	/// <summary>The grid's columns, or the columns it sorts by (in sort order).</summary>
	public class ColumnList : GridList<Column>
	{
		private IGrid grid;
		private bool owns;

		internal ColumnList(IGrid grid, bool owns)
		{
			this.grid = grid;
			this.owns = owns;
		}

		public Column this[string fieldName]
		{
			get { return items.Find(delegate(Column c) { return c.FieldName == fieldName; }); }
		}

		public void Add(Column column)
		{
			if (owns)
			{
				column.grid = grid;
				if (column.visibleIndex < 0)
					column.visibleIndex = items.Count;
			}
			items.Add(column);
			grid.OnLayoutChanged();
		}

		public void AddRange(Column[] columns)
		{
			foreach (Column column in columns)
				Add(column);
		}

		internal void Clear()
		{
			items.Clear();
		}
	}

	/// <summary>The committed data rows, in the order they were committed.</summary>
	public class DataRowList : GridList<DataRow>
	{
		private IGrid grid;

		internal DataRowList(IGrid grid)
		{
			this.grid = grid;
		}

		/// <summary>A copy of the DataRowTemplate with a cell for every column. It joins the grid on its EndEdit.</summary>
		public DataRow AddNew()
		{
			DataRow row = grid.DataRowTemplate.CopyFor(grid);
			grid.OnAddingDataRow();
			return row;
		}

		public void Clear()
		{
			List<DataRow> removed = new List<DataRow>(items);
			items.Clear();
			grid.OnRowsRemoved(removed);
		}

		internal void Commit(DataRow row)
		{
			items.Add(row);
			grid.OnRowCommitted(row);
		}

		internal void Remove(DataRow row)
		{
			if (items.Remove(row))
				grid.OnRowsRemoved(new List<DataRow>(new DataRow[] { row }));
		}
	}

	/// <summary>Header or footer rows: column manager, group-by and value rows.</summary>
	public class RowList : GridList<Row>
	{
		private IGrid grid;

		internal RowList(IGrid grid)
		{
			this.grid = grid;
		}

		public void Add(Row row)
		{
			row.grid = grid;
			row.committed = true;
			items.Add(row);
			grid.OnLayoutChanged();
		}

		public void AddRange(Row[] rows)
		{
			foreach (Row row in rows)
				Add(row);
		}
	}

	public class CellList : GridList<Cell>
	{
		private CellRow row;

		internal CellList(CellRow row)
		{
			this.row = row;
		}

		public Cell this[string fieldName]
		{
			get { return items.Find(delegate(Cell c) { return c.FieldName == fieldName; }); }
		}

		public void Add(Cell cell)
		{
			cell.row = row;
			items.Add(cell);
		}

		public void AddRange(Cell[] cells)
		{
			foreach (Cell cell in cells)
				Add(cell);
		}
	}

	/// <summary>The selected data rows, in grid order when the user selects them.</summary>
	public class SelectedRowList : GridList<Row>
	{
		private GridControl grid;

		internal SelectedRowList(GridControl grid)
		{
			this.grid = grid;
		}

		public void Add(Row row)
		{
			if (items.Contains(row))
				return;
			items.Add(row);
			grid.OnSelectionSet();
		}

		public void Clear()
		{
			if (items.Count == 0)
				return;
			items.Clear();
			grid.OnSelectionSet();
		}
	}

	public class DetailGridList : GridList<DetailGrid>
	{
		public void Add(DetailGrid detailGrid)
		{
			items.Add(detailGrid);
		}
	}
}
