// Stand-in for Xceed.Grid.GridControl, written from its callers in this tree over a DataGridView. The grid
// keeps its columns, header rows and data rows itself (cells by field name) and shows them in the view:
// columns in VisibleIndex order, column manager rows as the column titles, value rows as frozen rows on top,
// then the data rows sorted by SortedColumns. Selection, current row and cell edits in the view come back
// as SelectedRows, CurrentRow and the cells' edit events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.UI;

namespace Xceed.Grid
{
	public class GridControl : Control, ISupportInitialize, IGrid
	{
		private GridView view;
		private Panel groupByStrip = new Panel();
		private ColumnList columns;
		private ColumnList sortedColumns;
		private RowList fixedHeaderRows;
		private RowList headerRows;
		private DataRowList dataRows;
		private SelectedRowList selectedRows;
		private DetailGridList detailGridTemplates = new DetailGridList();
		private DataRow dataRowTemplate;
		private RowSelectorPane rowSelectorPane = new RowSelectorPane();
		private FixedColumnSplitter fixedColumnSplitter = new FixedColumnSplitter();
		private Row currentRow;
		private object dataSource;
		private SelectionMode selectionMode = SelectionMode.MultiExtended;
		private int initCount;
		/// <summary>Set while the grid itself changes the view, so the view's events are not taken for the user's.</summary>
		private bool syncing;

		public event EventHandler CurrentRowChanged;
		public event EventHandler SelectedRowsChanged;
		public event AddingDataRowEventHandler AddingDataRow;
		public event InitializingDetailGridEventHandler InitializingDetailGrid;

		public GridControl()
		{
			columns = new ColumnList(this, true);
			sortedColumns = new ColumnList(this, false);
			fixedHeaderRows = new RowList(this);
			headerRows = new RowList(this);
			dataRows = new DataRowList(this);
			selectedRows = new SelectedRowList(this);
			view = new GridView(this);
			DataRowTemplate = new DataRow();
			rowSelectorPane.changed = delegate { view.RowHeadersVisible = rowSelectorPane.Visible; };

			view.Dock = DockStyle.Fill;
			view.AllowUserToAddRows = false;
			view.AllowUserToDeleteRows = false;
			view.AllowUserToResizeRows = false;
			view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			view.BackgroundColor = SystemColors.Window;
			view.MultiSelect = true;
			view.SelectionChanged += new EventHandler(view_SelectionChanged);
			view.CurrentCellChanged += new EventHandler(view_CurrentCellChanged);
			view.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(view_ColumnHeaderMouseClick);
			view.CellBeginEdit += new DataGridViewCellCancelEventHandler(view_CellBeginEdit);
			view.CellParsing += new DataGridViewCellParsingEventHandler(view_CellParsing);
			view.CellValidating += new DataGridViewCellValidatingEventHandler(view_CellValidating);
			view.CellEndEdit += new DataGridViewCellEventHandler(view_CellEndEdit);
			view.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(view_EditingControlShowing);
			view.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(view_ColumnDisplayIndexChanged);
			view.ColumnWidthChanged += new DataGridViewColumnEventHandler(view_ColumnWidthChanged);
			view.CellMouseEnter += new DataGridViewCellEventHandler(view_CellMouseEnter);
			// The view covers the grid: the pointer over the view is over the grid, so that a tooltip set on the
			// grid shows over its rows, as over the one-piece grid, and a double-click on a row is the grid's.
			view.MouseEnter += delegate(object sender, EventArgs e) { OnMouseEnter(e); };
			view.MouseMove += delegate(object sender, MouseEventArgs e) { OnMouseMove(e); };
			view.MouseLeave += delegate(object sender, EventArgs e) { OnMouseLeave(e); };
			view.MouseDown += delegate(object sender, MouseEventArgs e) { OnMouseDown(e); };
			view.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) OnDoubleClick(e); };

			groupByStrip.Dock = DockStyle.Top;
			groupByStrip.Height = 22;
			groupByStrip.BackColor = SystemColors.ControlDark;
			groupByStrip.Visible = false;
			groupByStrip.Click += new EventHandler(groupByStrip_Click);

			Controls.Add(view);
			Controls.Add(groupByStrip);
		}

		#region Properties
		/// <summary>
		/// Kept but never read in this stub, whose view always selects whole rows. In Xceed Grid
		/// this property decides whether single cells, not only rows, can be navigated.
		/// </summary>
		public bool AllowCellNavigation { get; set; }

		public BorderStyle BorderStyle
		{
			get { return view.BorderStyle; }
			set { view.BorderStyle = value; }
		}

		public Row CurrentRow
		{
			get { return currentRow; }
			set
			{
				if (currentRow == value)
					return;
				currentRow = value;
				ShowSelection();
				if (CurrentRowChanged != null)
					CurrentRowChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>The row every new data row copies; the grid gives it a cell for each column.</summary>
		public DataRow DataRowTemplate
		{
			get { return dataRowTemplate; }
			set
			{
				dataRowTemplate = value;
				dataRowTemplate.grid = this;
				if (initCount == 0)
					dataRowTemplate.AddMissingCells(columns);
			}
		}

		/// <summary>Setting a list fills the data rows with its items, each cell from the item's property or field of the cell's field name.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Bind(); }
		}

		public Color GridLineColor
		{
			get { return view.GridColor; }
			set { view.GridColor = value; }
		}

		/// <summary>
		/// Kept but never applied in this stub, whose view draws solid grid lines. Xceed Grid draws
		/// its grid lines in this dash style.
		/// </summary>
		public DashStyle GridLineStyle { get; set; }

		public bool ReadOnly
		{
			get { return view.ReadOnly; }
			set { view.ReadOnly = value; }
		}

		public SelectionMode SelectionMode
		{
			get { return selectionMode; }
			set
			{
				selectionMode = value;
				view.MultiSelect = value == SelectionMode.MultiSimple || value == SelectionMode.MultiExtended;
			}
		}

		public bool SingleClickEdit
		{
			get { return view.EditMode == DataGridViewEditMode.EditOnEnter; }
			set { view.EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; }
		}

		/// <summary>
		/// Kept but never applied in this stub, so the view keeps its own look; Xceed Grid takes
		/// its appearance from this style.
		/// </summary>
		public UIStyle UIStyle { get; set; }

		public ColumnList Columns
		{
			get { return columns; }
		}

		public ColumnList SortedColumns
		{
			get { return sortedColumns; }
		}

		public DataRowList DataRows
		{
			get { return dataRows; }
		}

		public DetailGridList DetailGridTemplates
		{
			get { return detailGridTemplates; }
		}

		public RowList FixedHeaderRows
		{
			get { return fixedHeaderRows; }
		}

		public RowList HeaderRows
		{
			get { return headerRows; }
		}

		public SelectedRowList SelectedRows
		{
			get { return selectedRows; }
		}

		public RowSelectorPane RowSelectorPane
		{
			get { return rowSelectorPane; }
		}

		public FixedColumnSplitter FixedColumnSplitter
		{
			get { return fixedColumnSplitter; }
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Until the matching EndInit, changes are kept and shown all at once.</summary>
		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (initCount > 0)
				initCount--;
			if (initCount == 0)
			{
				dataRowTemplate.AddMissingCells(columns);
				Rebuild();
			}
		}
		#endregion

		public override void Refresh()
		{
			Rebuild();
			base.Refresh();
		}

		protected override void OnContextMenuChanged(EventArgs e)
		{
			view.ContextMenu = ContextMenu;
			base.OnContextMenuChanged(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			view.Focus();
		}

		internal void BringIntoView(DataRow row)
		{
			DataGridViewRow viewRow = ViewRow(row);
			if (viewRow != null && viewRow.Visible && !viewRow.Frozen)
				view.FirstDisplayedScrollingRowIndex = viewRow.Index;
		}

		#region IGrid
		void IGrid.OnAddingDataRow()
		{
			if (AddingDataRow != null)
				AddingDataRow(this, new AddingDataRowEventArgs());
		}

		/// <summary>Gives the new row its detail grids and shows it in its sorted place.</summary>
		void IGrid.OnRowCommitted(DataRow row)
		{
			// This stub makes each detail grid and raises InitializingDetailGrid for it, but never
			// shows it in the view. Xceed Grid shows detail grids beneath their master row.
			foreach (DetailGrid template in detailGridTemplates)
			{
				DetailGrid detail = template.CreateFor(row);
				row.detailGrids.Add(detail);
				if (InitializingDetailGrid != null)
					InitializingDetailGrid(this, new InitializingDetailGridEventArgs(detail));
			}
			if (initCount > 0 || view.Columns.Count == 0)
				return;
			int index = view.Rows.Count;
			if (IsSorted())
			{
				for (int i = 0; i < view.Rows.Count; i++)
				{
					DataRow other = view.Rows[i].Tag as DataRow;
					if (other != null && CompareRows(row, other) < 0)
					{
						index = i;
						break;
					}
				}
			}
			syncing = true;
			try
			{
				AddViewRow(row, index);
			}
			finally
			{
				syncing = false;
			}
			ShowSelection();
		}

		void IGrid.OnRowChanged(Row row)
		{
			if (initCount > 0)
				return;
			DataGridViewRow viewRow = ViewRow(row);
			if (viewRow == null)
			{
				if (!(row is DataRow))
					Rebuild();
				return;
			}
			syncing = true;
			try
			{
				Fill(viewRow, (CellRow)row);
			}
			finally
			{
				syncing = false;
			}
		}

		/// <summary>Drops the rows from the view, the selection and the current row.</summary>
		void IGrid.OnRowsRemoved(List<DataRow> rows)
		{
			HashSet<Row> removed = new HashSet<Row>(rows);
			int selected = selectedRows.items.RemoveAll(removed.Contains);
			if (currentRow != null && removed.Contains(currentRow))
				CurrentRow = null;
			Rebuild();
			if (selected > 0 && SelectedRowsChanged != null)
				SelectedRowsChanged(this, EventArgs.Empty);
		}

		void IGrid.OnLayoutChanged()
		{
			if (initCount > 0)
				return;
			dataRowTemplate.AddMissingCells(columns);
			Rebuild();
		}
		#endregion

		internal void OnSelectionSet()
		{
			ShowSelection();
			if (SelectedRowsChanged != null)
				SelectedRowsChanged(this, EventArgs.Empty);
		}

		#region View
		/// <summary>The view, kept from choosing a current row of its own when it is shown.</summary>
		private class GridView : DataGridView
		{
			private GridControl grid;

			public GridView(GridControl grid)
			{
				this.grid = grid;
			}

			protected override void OnHandleCreated(EventArgs e)
			{
				grid.Quietly(delegate { base.OnHandleCreated(e); });
			}

			protected override void OnBindingContextChanged(EventArgs e)
			{
				grid.Quietly(delegate { base.OnBindingContextChanged(e); });
			}

			/// <summary>A right-click on a selected row keeps the selection, for the context menu to act on all of it.</summary>
			protected override void OnMouseDown(MouseEventArgs e)
			{
				int row = HitTest(e.X, e.Y).RowIndex;
				if (e.Button == MouseButtons.Right && row >= 0 && Rows[row].Selected)
					grid.OnMouseDown(e);
				else
					base.OnMouseDown(e);
			}
		}

		private void Quietly(Action change)
		{
			bool wasSyncing = syncing;
			syncing = true;
			try
			{
				change();
			}
			finally
			{
				syncing = wasSyncing;
			}
			ShowSelection();
		}

		/// <summary>Shows the grid anew: columns, header rows, then the data rows in sort order.</summary>
		private void Rebuild()
		{
			if (initCount > 0)
				return;
			// The view faults when its rows go while a cell is in edit (Mono); the open edit, such
			// as a text that is no value of its column, is dropped as the rows are shown anew.
			if (view.IsCurrentCellInEditMode)
				view.CancelEdit();
			syncing = true;
			try
			{
				view.Rows.Clear();
				view.Columns.Clear();
				foreach (Column column in columns.items.OrderBy(c => c.visibleIndex))
				{
					DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
					viewColumn.Name = column.FieldName;
					viewColumn.HeaderText = column.Title;
					viewColumn.Width = column.width;
					viewColumn.Visible = column.Visible;
					viewColumn.ReadOnly = column.ReadOnly;
					viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
					viewColumn.Tag = column;
					view.Columns.Add(viewColumn);
					SortDirection direction = sortedColumns.items.Contains(column) ? column.SortDirection : SortDirection.None;
					viewColumn.HeaderCell.SortGlyphDirection = direction == SortDirection.Ascending ? SortOrder.Ascending
						: direction == SortDirection.Descending ? SortOrder.Descending : SortOrder.None;
				}
				bool titles = false, reorder = false, groupBy = false;
				foreach (Row row in fixedHeaderRows.items.Concat(headerRows.items))
				{
					if (!row.Visible)
						continue;
					if (row is ColumnManagerRow)
					{
						titles = true;
						reorder |= ((ColumnManagerRow)row).AllowColumnReorder;
					}
					else if (row is GroupByRow)
						groupBy = true;
					else if (row is ValueRow && view.Columns.Count > 0)
						AddViewRow((CellRow)row, -1).Frozen = true;
				}
				view.ColumnHeadersVisible = titles;
				view.AllowUserToOrderColumns = reorder;
				groupByStrip.Visible = groupBy;
				if (view.Columns.Count > 0)
				{
					foreach (DataRow row in dataRows.items.OrderBy(r => r, Comparer<DataRow>.Create(CompareRows)))
						AddViewRow(row, -1);
				}
			}
			finally
			{
				syncing = false;
			}
			ShowSelection();
		}

		private DataGridViewRow AddViewRow(CellRow row, int index)
		{
			DataGridViewRow viewRow = new DataGridViewRow();
			viewRow.CreateCells(view);
			viewRow.Tag = row;
			if (index < 0)
				index = view.Rows.Add(viewRow);
			else
				view.Rows.Insert(index, viewRow);
			viewRow = view.Rows[index];
			Fill(viewRow, row);
			return viewRow;
		}

		private void Fill(DataGridViewRow viewRow, CellRow row)
		{
			DataRow dataRow = row as DataRow;
			if (dataRow != null)
			{
				viewRow.DefaultCellStyle.BackColor = dataRow.BackColor;
				viewRow.DefaultCellStyle.ForeColor = dataRow.ForeColor;
				if (dataRow.Height > 0)
					viewRow.Height = dataRow.Height;
			}
			else
				viewRow.DefaultCellStyle.BackColor = SystemColors.Control;
			foreach (DataGridViewColumn viewColumn in view.Columns)
			{
				Cell cell = row.Cells[((Column)viewColumn.Tag).FieldName];
				DataGridViewCell viewCell = viewRow.Cells[viewColumn.Index];
				viewCell.Value = cell == null ? null : cell.Value;
				viewCell.Style.BackColor = cell == null ? Color.Empty : cell.BackColor;
				viewCell.Style.ForeColor = cell == null ? Color.Empty : cell.ForeColor;
				viewCell.ErrorText = cell == null || cell.ErrorDescription == null ? "" : cell.ErrorDescription;
			}
			if (viewRow.Visible != row.Visible)
				viewRow.Visible = row.Visible;
		}

		/// <summary>Puts the grid's selection and current row on the view.</summary>
		private void ShowSelection()
		{
			bool wasSyncing = syncing;
			syncing = true;
			try
			{
				DataGridViewRow current = ViewRow(currentRow);
				if (current == null || !current.Visible)
					view.CurrentCell = null;
				else
				{
					DataGridViewColumn first = view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
					if (first != null && view.CurrentCell != current.Cells[first.Index])
						view.CurrentCell = current.Cells[first.Index];
				}
				foreach (DataGridViewRow viewRow in view.Rows)
				{
					bool selected = selectedRows.items.Contains(viewRow.Tag as Row);
					if (viewRow.Selected != selected)
						viewRow.Selected = selected;
				}
			}
			finally
			{
				syncing = wasSyncing;
			}
		}

		private DataGridViewRow ViewRow(Row row)
		{
			if (row != null)
			{
				foreach (DataGridViewRow viewRow in view.Rows)
				{
					if (viewRow.Tag == row)
						return viewRow;
				}
			}
			return null;
		}

		private Cell ViewCell(int rowIndex, int columnIndex)
		{
			DataRow row = rowIndex < 0 || columnIndex < 0 ? null : view.Rows[rowIndex].Tag as DataRow;
			return row == null ? null : row.Cells[((Column)view.Columns[columnIndex].Tag).FieldName];
		}
		#endregion

		#region Sorting
		private bool IsSorted()
		{
			return sortedColumns.items.Any(c => c.SortDirection != SortDirection.None);
		}

		private int CompareRows(DataRow x, DataRow y)
		{
			foreach (Column column in sortedColumns)
			{
				if (column.SortDirection == SortDirection.None)
					continue;
				Cell a = x.Cells[column.FieldName];
				Cell b = y.Cells[column.FieldName];
				int result = CompareValues(a == null ? null : a.Value, b == null ? null : b.Value);
				if (result != 0)
					return column.SortDirection == SortDirection.Descending ? -result : result;
			}
			return 0;
		}

		private static int CompareValues(object a, object b)
		{
			if (a == null || b == null)
				return a == null ? (b == null ? 0 : -1) : 1;
			if (a.GetType() == b.GetType() && a is IComparable)
				return ((IComparable)a).CompareTo(b);
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}
		#endregion

		private void Bind()
		{
			dataRows.Clear();
			IEnumerable items = dataSource as IEnumerable;
			if (items == null)
				return;
			foreach (object item in items)
			{
				DataRow row = dataRows.AddNew();
				foreach (Cell cell in row.Cells)
				{
					PropertyInfo property = item.GetType().GetProperty(cell.FieldName);
					FieldInfo field = item.GetType().GetField(cell.FieldName);
					if (property != null)
						cell.Value = property.GetValue(item, null);
					else if (field != null)
						cell.Value = field.GetValue(item);
				}
				row.EndEdit();
			}
		}

		private static object ToColumnType(object value, Column column)
		{
			string text = value as string;
			if (text == null || column == null || column.DataType == typeof(string) || !typeof(IConvertible).IsAssignableFrom(column.DataType))
				return value;
			if (text.Trim() == "")
				return null;
			try
			{
				return Convert.ChangeType(text, column.DataType);
			}
			catch (FormatException)
			{
				return value;
			}
		}

		#region View events
		private void view_SelectionChanged(object sender, EventArgs e)
		{
			if (syncing)
				return;
			List<Row> rows = new List<Row>();
			foreach (DataGridViewRow viewRow in view.Rows)
			{
				DataRow row = viewRow.Tag as DataRow;
				if (viewRow.Selected && row != null && row.CanBeSelected)
					rows.Add(row);
			}
			if (rows.SequenceEqual(selectedRows.items))
				return;
			selectedRows.items = rows;
			if (SelectedRowsChanged != null)
				SelectedRowsChanged(this, EventArgs.Empty);
		}

		private void view_CurrentCellChanged(object sender, EventArgs e)
		{
			if (syncing)
				return;
			Row row = view.CurrentRow == null ? null : view.CurrentRow.Tag as Row;
			if (row != currentRow)
			{
				currentRow = row;
				if (CurrentRowChanged != null)
					CurrentRowChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>A click on a column title sorts by that column alone, ascending, then descending on the next click.</summary>
		private void view_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || !fixedHeaderRows.items.Concat(headerRows.items).Any(r => r.Visible && r is ColumnManagerRow && ((ColumnManagerRow)r).AllowSort))
				return;
			Column column = (Column)view.Columns[e.ColumnIndex].Tag;
			bool ascending = sortedColumns.Count == 1 && sortedColumns[0] == column && column.SortDirection == SortDirection.Ascending;
			initCount++;
			sortedColumns.Clear();
			sortedColumns.Add(column);
			column.SortDirection = ascending ? SortDirection.Descending : SortDirection.Ascending;
			initCount--;
			Rebuild();
		}

		private void view_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			Cell cell = ViewCell(e.RowIndex, e.ColumnIndex);
			if (cell == null)
				e.Cancel = true;
			else
				cell.OnEnteringEdit();
		}

		private void view_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			Cell cell = ViewCell(e.RowIndex, e.ColumnIndex);
			if (cell != null)
				cell.OnMouseEnter();
		}

		private void view_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			// The edited text is kept as it is; CellEndEdit gives it the column's type.
			e.ParsingApplied = true;
		}

		private void view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			Cell cell = ViewCell(e.RowIndex, e.ColumnIndex);
			if (!syncing && view.IsCurrentCellInEditMode && cell != null)
				cell.OnLeavingEdit(ToColumnType(e.FormattedValue, cell.ParentColumn));
		}

		private void view_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Cell cell = ViewCell(e.RowIndex, e.ColumnIndex);
			if (cell != null)
				cell.Value = ToColumnType(view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, cell.ParentColumn);
		}

		private void view_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			TextBox box = e.Control as TextBox;
			Cell cell = view.CurrentCell == null ? null : ViewCell(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
			TextEditor editor = cell == null ? null : cell.CellEditorManager;
			if (box == null)
				return;
			box.CharacterCasing = editor == null ? CharacterCasing.Normal : editor.TextBox.TextBoxArea.CharacterCasing;
			box.MaxLength = editor == null ? 32767 : editor.TextBox.TextBoxArea.MaxLength;
		}

		private void view_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (syncing)
				return;
			foreach (DataGridViewColumn viewColumn in view.Columns)
				((Column)viewColumn.Tag).visibleIndex = viewColumn.DisplayIndex;
		}

		private void view_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (!syncing)
				((Column)e.Column.Tag).width = e.Column.Width;
		}

		/// <summary>
		/// A click here only passes the click on to the group-by row. This stub never groups data
		/// rows, unlike Xceed Grid, which groups rows by the columns placed on that row.
		/// </summary>
		private void groupByStrip_Click(object sender, EventArgs e)
		{
			foreach (Row row in fixedHeaderRows.items.Concat(headerRows.items))
			{
				if (row.Visible && row is GroupByRow)
				{
					((GroupByRow)row).OnClick();
					return;
				}
			}
		}
		#endregion
	}
}
