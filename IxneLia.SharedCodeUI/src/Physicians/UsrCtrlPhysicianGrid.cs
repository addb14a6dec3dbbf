/*
 * Builds an Xceed grid in code: a hidden Object column holds each row's SuperPhysician, followed
 * by six string columns taken from the columns table. Assigning PhysicianArrayList clears and
 * refills every row and selects the first. SelectedPhysicians reads the selection back through the
 * Object cell, so callers work with SuperPhysicians rather than cell text. Grid double-clicks are
 * re-raised as this control's DoubleClick.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity.Physicians;

namespace IxneLia.SharedCodeUI.Physicians
{
	/// <summary>
	/// A list of physicians (SuperPhysicians, one a row, the SuperPhysician in the hidden Object
	/// cell), optionally with the transcription accounts each belongs to.
	/// </summary>
	public class UsrCtrlPhysicianGrid : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each pair is a column key, used for cell lookup in FillRow and ShowAccountsColumn, and
		/// the title shown in the header.
		/// </summary>
		private static readonly string[,] columns = {
			{"Name", "Name"}, {"Title", "Title"}, {"Fax", "Fax Number"}, {"Pager", "Pager"}, {"Accounts", "Trans. Accounts"}, {"Comment", "Comment"}};

		protected GridControl grid = new GridControl();
		private ColumnManagerRow columnManagerRow1 = new ColumnManagerRow();
		private ArrayList _physicianArrayList = new ArrayList();

		public UsrCtrlPhysicianGrid()
		{
			grid.BeginInit();
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.SelectionMode = SelectionMode.One;
			grid.RowSelectorPane.Visible = false;
			// Keeping the object itself in a hidden cell means each row stays tied to its
			// physician after a header sort.
			Column objectColumn = new Column("Object", typeof(object));
			objectColumn.Visible = false;
			grid.Columns.Add(objectColumn);
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				Column column = new Column(columns[i, 0], typeof(string));
				column.Title = columns[i, 1];
				column.VisibleIndex = i;
				// Example: i = 0 (Name) and i = 4 (Accounts) are 130 wide, and the other four are
				// 80.
				column.Width = i == 0 || i == 4 ? 130 : 80;
				grid.Columns.Add(column);
			}
			columnManagerRow1.AllowSort = true;
			grid.FixedHeaderRows.Add(columnManagerRow1);
			grid.EndInit();
			grid.DoubleClick += new EventHandler(grid_DoubleClick);
			this.Controls.Add(grid);
		}

		#region Properties
		/// <summary>
		/// The SuperPhysicians shown; setting fills the grid.
		/// </summary>
		public ArrayList PhysicianArrayList
		{
			get { return _physicianArrayList; }
			set
			{
				// Null is stored as an empty list, so the getter never returns null after a set.
				_physicianArrayList = value == null ? new ArrayList() : value;
				grid.DataRows.Clear();
				foreach (SuperPhysician sp in _physicianArrayList)
				{
					DataRow row = grid.DataRows.AddNew();
					row.Cells["Object"].Value = sp;
					FillRow(row, sp);
					row.EndEdit();
				}
				// The first physician starts selected, as the current row.
				if (grid.DataRows.Count > 0)
				{
					grid.CurrentRow = grid.DataRows[0];
					grid.SelectedRows.Add(grid.DataRows[0]);
				}
				grid.Refresh();
			}
		}

		public bool ShowAccountsColumn
		{
			get { return grid.Columns["Accounts"].Visible; }
			set { grid.Columns["Accounts"].Visible = value; }
		}

		public SelectionMode GridSelectionMode
		{
			get { return grid.SelectionMode; }
			set { grid.SelectionMode = value; }
		}

		public int RowCount
		{
			get { return grid.DataRows.Count; }
		}

		public ArrayList SelectedPhysicians
		{
			get
			{
				ArrayList physicians = new ArrayList();
				foreach (Row row in grid.SelectedRows)
				{
					// Rows whose Object cell holds no SuperPhysician are skipped, so the list can
					// be shorter than the selection.
					SuperPhysician sp = ((CellRow)row).Cells["Object"].Value as SuperPhysician;
					if (sp != null)
						physicians.Add(sp);
				}
				return physicians;
			}
		}
		#endregion

		protected void FillRow(DataRow row, SuperPhysician sp)
		{
			row.Cells["Name"].Value = sp.ToString();
			row.Cells["Title"].Value = sp.Physician.title;
			row.Cells["Fax"].Value = sp.Physician.faxNumber;
			row.Cells["Pager"].Value = sp.Physician.pager;
			// transAccounts must hold only strings, because ToArray(typeof(string)) throws
			// otherwise. Example: "A" and "B" show as "A, B", and an empty list shows as an empty
			// cell.
			row.Cells["Accounts"].Value = String.Join(", ", (string[])sp.transAccounts.ToArray(typeof(string)));
			row.Cells["Comment"].Value = sp.comment;
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			// Re-raising the event lets hosts subscribe to this control rather than to the inner
			// grid.
			OnDoubleClick(e);
		}
	}
}
