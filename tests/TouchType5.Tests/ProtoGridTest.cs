/*
 * Fills each prototype grid control into an 800 by 500 window and inspects the Xceed GridControl
 * that is its first child, along with the DataGridView that GridControl holds, which is what shows
 * on screen. Show sets the form field and TearDown disposes it, so every test must call Show. The
 * helpers read a displayed column by header text and add a data row with only its worktype set.
 * The tests cover column order, the sample job, sorting, selection and current-row events, and
 * detail grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Xceed.Grid;
using IxneLia.TouchType5.UI.Forms.Proto;

namespace IxneLia.TouchType5.Tests
{
	/// <summary>
	/// The prototype grids, as their designer code and InitGrid build them, shown in a window through the
	/// Xceed.Grid stand-in.
	/// </summary>
	[TestFixture]
	public class ProtoGridTest
	{
		private Form form;

		private GridControl Show(Control control)
		{
			form = new Form();
			form.Size = new System.Drawing.Size(800, 500);
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return (GridControl)control.Controls[0];
		}

		private static DataGridView View(GridControl grid)
		{
			// Single throws unless exactly one DataGridView sits among the grid's controls.
			return grid.Controls.OfType<DataGridView>().Single();
		}

		private static string[] Column(DataGridView view, string title)
		{
			int index = view.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == title).Index;
			// Values come out in row display order, and Convert.ToString turns a null value into
			// an empty string.
			return view.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();
		}

		private static DataRow AddJob(GridControl grid, string worktype)
		{
			DataRow row = grid.DataRows.AddNew();
			row.Cells["Worktype"].Value = worktype;
			// EndEdit commits the new row so it appears in the view and takes part in sorting.
			row.EndEdit();
			return row;
		}

		[TearDown]
		public void TearDown()
		{
			form.Dispose();
		}

		[Test]
		public void PoolShowsItsColumnsInVisibleIndexOrderAndItsSampleJob()
		{
			DataGridView view = View(Show(new UserControlPool()));

			// Columns are sorted by DisplayIndex because the order of the column collection need
			// not match what the user sees.
			string[] titles = view.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
			Assert.AreEqual(new string[] { "Voice ID", "Trans. Account", "Date Received", "Dictating Doctor", "Worktype", "Priority", "MRN",
				"Duration", "Notes", "External ID", "Ext. Create Date", "Date Started", "Date Finished", "MT", "Status" }, titles);
			Assert.IsTrue(view.ColumnHeadersVisible);
			Assert.AreEqual(1, view.Rows.Count);
			string[] job = view.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => Convert.ToString(view.Rows[0].Cells[c.Index].Value)).ToArray();
			Assert.AreEqual(new string[] { "2836437", "demo", "2/7/2005 17:14:07", "Doe, Jane", "Discharge Summary", "Normal", "01",
				"0.5", "0", "564", "2/7/2005 16:59:11", "", "", "", "Available" }, job);
		}

		[Test]
		public void PoolSortsNewJobsByWorktypeBelowItsSampleJob()
		{
			GridControl grid = Show(new UserControlPool());
			AddJob(grid, "Operative Note");
			AddJob(grid, "Consult");
			AddJob(grid, "X Ray");

			// The sample job stays first and only the added rows are sorted, ascending by
			// worktype.
			Assert.AreEqual(new string[] { "Discharge Summary", "Consult", "Operative Note", "X Ray" }, Column(View(grid), "Worktype"));

			grid.Columns["Worktype"].SortDirection = SortDirection.Descending;
			Assert.AreEqual(new string[] { "Discharge Summary", "X Ray", "Operative Note", "Consult" }, Column(View(grid), "Worktype"));

			grid.Columns["Worktype"].SortDirection = SortDirection.None;
			// With no sort, the added jobs go back to the order they were added in.
			Assert.AreEqual(new string[] { "Discharge Summary", "Operative Note", "Consult", "X Ray" }, Column(View(grid), "Worktype"));
		}

		[Test]
		public void ClickingARowSelectsItAndMakesItCurrent()
		{
			GridControl grid = Show(new UserControlPool());
			AddJob(grid, "Consult");
			DataRow clicked = AddJob(grid, "Operative Note");
			int selectionEvents = 0, currentEvents = 0;
			grid.SelectedRowsChanged += delegate { selectionEvents++; };
			grid.CurrentRowChanged += delegate { currentEvents++; };

			DataGridView view = View(grid);
			// Row 0 is the sample job and rows 1 and 2 are the added ones, so this lands on the
			// Operative Note job.
			view.CurrentCell = view.Rows[2].Cells[0];

			Assert.AreEqual(1, selectionEvents);
			Assert.AreEqual(1, currentEvents);
			Assert.AreEqual(1, grid.SelectedRows.Count);
			Assert.AreSame(clicked, grid.SelectedRows[0]);
			Assert.AreSame(clicked, grid.CurrentRow);
		}

		[Test]
		public void SelectionSetInCodeShowsAndIsDroppedWithTheRows()
		{
			GridControl grid = Show(new UserControlPool());
			AddJob(grid, "Consult");
			DataRow chosen = AddJob(grid, "Operative Note");
			int selectionEvents = 0, currentEvents = 0;
			grid.SelectedRowsChanged += delegate { selectionEvents++; };
			grid.CurrentRowChanged += delegate { currentEvents++; };

			// Clear, Add and setting CurrentRow together must raise just one selection event and
			// one current-row event.
			grid.SelectedRows.Clear();
			grid.SelectedRows.Add(chosen);
			grid.CurrentRow = chosen;

			DataGridView view = View(grid);
			Assert.AreEqual(1, selectionEvents);
			Assert.AreEqual(1, currentEvents);
			// Each view row's Tag holds the DataRow it shows, which ties the selection made in
			// code to the screen.
			Assert.AreSame(chosen, view.SelectedRows.Cast<DataGridViewRow>().Single().Tag);
			Assert.AreSame(chosen, view.CurrentRow.Tag);

			// Clearing DataRows also empties the selection and the current row and raises a second
			// selection event; the view still shows one row.
			grid.DataRows.Clear();
			Assert.AreEqual(0, grid.SelectedRows.Count);
			Assert.IsNull(grid.CurrentRow);
			Assert.AreEqual(2, selectionEvents);
			Assert.AreEqual(1, view.Rows.Count);
		}

		[Test]
		public void SelectedGrid2GivesOnlyTheFirstJobADetailRow()
		{
			UserControlProtoSelectedGrid2 control = new UserControlProtoSelectedGrid2();
			GridControl grid = Show(control);
			DetailGrid[] details = new DetailGrid[2];
			int count = 0;
			// Detail grids are recorded in creation order; the array holds two, so a third would
			// overflow it.
			grid.InitializingDetailGrid += delegate(object sender, InitializingDetailGridEventArgs e) { details[count++] = e.Grid; };

			control.PopulateGrid();

			Assert.AreEqual(new string[] { "2834456", "2834460", "2834456", "2834460" }, Column(View(grid), "Voice ID"));
			// Only the first detail grid gets a row, a Chest X Ray job; the second stays empty.
			Assert.AreEqual(1, details[0].DataRows.Count);
			Assert.AreEqual("Chest X Ray", details[0].DataRows[0].Cells["Worktype"].Value);
			Assert.AreEqual(0, details[1].DataRows.Count);
		}
	}
}
