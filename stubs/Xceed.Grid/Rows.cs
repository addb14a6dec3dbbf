// Stand-in for the rows of Xceed.Grid (Row, CellRow, DataRow, ValueRow, ColumnManagerRow, GroupByRow) and the
// grid's row selector pane and fixed column splitter, written from their callers in this tree.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	public class Row : ISupportInitialize
	{
		internal IGrid grid;
		/// <summary>True once the row is part of its grid: a header row, or a data row after its EndEdit.</summary>
		internal bool committed;
		private bool visible = true;

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Changed(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void Changed()
		{
			if (committed && grid != null)
				grid.OnRowChanged(this);
		}
	}

	public class CellRow : Row
	{
		private CellList cells;

		public CellRow()
		{
			cells = new CellList(this);
		}

		public CellList Cells
		{
			get { return cells; }
		}

		/// <summary>Gives the row a data cell for each column that has none yet.</summary>
		internal void AddMissingCells(ColumnList columns)
		{
			foreach (Column column in columns)
			{
				if (column.FieldName != null && cells[column.FieldName] == null)
				{
					DataCell cell = new DataCell();
					cell.Initialize(column.FieldName);
					cells.Add(cell);
				}
			}
		}
	}

	public class DataRow : CellRow
	{
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private int height;
		internal List<DetailGrid> detailGrids = new List<DetailGrid>();

		public string AccessibleName { get; set; }

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Changed(); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; Changed(); }
		}

		public int Height
		{
			get { return height; }
			set { height = value; Changed(); }
		}

		public bool CanBeSelected { get; set; } = true;

		public bool FitHeightToEditors { get; set; }

		/// <summary>Commits a row made by DataRows.AddNew to its grid.</summary>
		public void EndEdit()
		{
			if (!committed && grid != null)
			{
				committed = true;
				grid.DataRows.Commit(this);
			}
		}

		public void Remove()
		{
			if (committed && grid != null)
			{
				grid.DataRows.Remove(this);
				committed = false;
			}
		}

		public void BringIntoView()
		{
			GridControl control = grid as GridControl;
			if (control != null && committed)
				control.BringIntoView(this);
		}

		/// <summary>A new uncommitted row of the grid, with this template's look and copies of its cells.</summary>
		internal DataRow CopyFor(IGrid grid)
		{
			DataRow row = new DataRow();
			row.grid = grid;
			row.AccessibleName = AccessibleName;
			row.backColor = backColor;
			row.foreColor = foreColor;
			row.height = height;
			row.CanBeSelected = CanBeSelected;
			row.FitHeightToEditors = FitHeightToEditors;
			foreach (Cell cell in Cells)
				row.Cells.Add(cell.CopyAsTemplate());
			row.AddMissingCells(grid.Columns);
			return row;
		}
	}

	/// <summary>A header row that holds fixed values, one cell per field.</summary>
	public class ValueRow : CellRow
	{
	}

	/// <summary>The row of column titles; clicking a title sorts by that column when AllowSort is set.</summary>
	public class ColumnManagerRow : CellRow
	{
		private bool allowColumnReorder = true;
		private bool allowSort = true;

		public bool AllowColumnReorder
		{
			get { return allowColumnReorder; }
			set { allowColumnReorder = value; Changed(); }
		}

		public bool AllowSort
		{
			get { return allowSort; }
			set { allowSort = value; Changed(); }
		}
	}

	/// <summary>A strip above the column titles.</summary>
	public class GroupByRow : Row
	{
		private RowSelector rowSelector = new RowSelector();

		public event EventHandler Click;

		public bool ReadOnly { get; set; }

		public RowSelector RowSelector
		{
			get { return rowSelector; }
		}

		internal void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}
	}

	public class RowSelector
	{
		public bool Visible { get; set; }
	}

	/// <summary>The column of row selectors left of the rows.</summary>
	public class RowSelectorPane
	{
		private bool visible = true;
		internal Action changed;

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (changed != null) changed(); }
		}
	}

	public class FixedColumnSplitter
	{
		public bool Visible { get; set; }
	}
}
