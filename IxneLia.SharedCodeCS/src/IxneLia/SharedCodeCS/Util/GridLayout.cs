using System;
using System.Collections;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Saves a grid's column order and widths to a GridColumnSet and lays a grid out again from one.
	/// </summary>
	public class GridLayout
	{
		/// <summary>
		/// Puts the grid's columns in the order of the set and gives them its widths. Columns the
		/// set does not name follow in their present order; names the grid has no column for are
		/// passed over.
		/// </summary>
		public void LayoutGrid(ColumnList columns, GridColumnSet columnSet)
		{
			ArrayList rest = SortedColumns(columns);
			int index = 0;
			foreach (GridColumn gridColumn in columnSet.GridColumnArrayList)
			{
				Column column = columns[gridColumn.Name];
				if (column == null)
				{
					continue;
				}
				rest.Remove(column);
				column.VisibleIndex = index++;
				if (gridColumn.Width > 0)
				{
					column.Width = gridColumn.Width;
				}
			}
			foreach (Column column in rest)
			{
				column.VisibleIndex = index++;
			}
		}

		/// <summary>
		/// The grid's columns in the order the grid shows them, with their widths.
		/// </summary>
		public GridColumnSet BuildGridColumnSet(ColumnList columns)
		{
			GridColumnSet columnSet = new GridColumnSet();
			columnSet.GridColumnArrayList = new ArrayList();
			foreach (Column column in SortedColumns(columns))
			{
				GridColumn gridColumn = new GridColumn();
				gridColumn.Name = column.FieldName;
				gridColumn.Width = column.Width;
				columnSet.GridColumnArrayList.Add(gridColumn);
			}
			return columnSet;
		}

		private class VisibleIndexComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((Column)x).VisibleIndex.CompareTo(((Column)y).VisibleIndex);
			}
		}

		private static ArrayList SortedColumns(ColumnList columns)
		{
			ArrayList sorted = new ArrayList();
			foreach (Column column in columns)
			{
				sorted.Add(column);
			}
			sorted.Sort(new VisibleIndexComparer());
			return sorted;
		}
	}
}
