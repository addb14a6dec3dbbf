/*
 * NUnit tests for GridLayout against an Xceed GridControl that setupGrid fills with six named
 * columns. getGridColumnSet lists the same names in a different order, so LayoutGrid must reorder
 * the grid to match it. BuildGridColumnSet must read the grid's current order back out. Both tests
 * check order only, by comparing each column's position in the set with its VisibleIndex.
 */
using NUnit.Framework;

using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

using Xceed.Grid;

using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeUI.Util.Tests
{
	[TestFixture]
	public class GridLayoutTest
	{
		[Test]
		public void LayoutGrid()
		{
			//create the grid from the gridcolumnset
			GridControl testGrid = new GridControl();
			testGrid = setupGrid(testGrid);
			GridColumnSet colSet = getGridColumnSet();

			// now do the layout
			GridLayout layout = new GridLayout();
			layout.LayoutGrid(testGrid.Columns, colSet);

			int index = 0;
			// Expects the i-th entry of colSet to end up at VisibleIndex i; for example Icon,
			// added second to the grid but last in the set, must move to 5.
			foreach (GridColumn col in colSet.GridColumnArrayList)
			{
				Assert.AreEqual(index++, testGrid.Columns[col.Name].VisibleIndex);	
			}

		}

		[Test]
		public void BuildGridColumnSet()
		{
			GridControl testGrid = new GridControl();
			testGrid = setupGrid(testGrid);

			GridLayout layout = new GridLayout();

			// let's do the do
			GridColumnSet testSet = layout.BuildGridColumnSet(testGrid.Columns);

			// now validate the columns
			int index = 0;
			// Here the expected order comes from the grid itself: the built set must list columns
			// in ascending VisibleIndex, starting at 0.
			foreach (GridColumn col in testSet.GridColumnArrayList)
			{
				Assert.AreEqual(index++, testGrid.Columns[col.Name].VisibleIndex);
			}
		}

		#region Tools
		/// <summary>
		/// Works on and returns the instance passed in rather than creating a new grid.
		/// </summary>
		public GridControl setupGrid(GridControl testGrid)
		{
			GridControl grid = testGrid;

			grid.BeginInit();

			// Setup some standard grid behavior
			grid.ReadOnly = true;
			grid.AllowCellNavigation = false;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			grid.RowSelectorPane.Visible = false;
			grid.SelectionMode = System.Windows.Forms.SelectionMode.One;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			grid.GridLineStyle = DashStyle.Dot;

			Font arialFont = new Font("Arial", 8.25f);
			grid.Font = arialFont;


			// Column names are the keys the tests use to look columns up, so each must match a
			// name in getGridColumnSet; this one is hidden and typed SuperVoice.
			Xceed.Grid.Column objCol = new Xceed.Grid.Column("Object", typeof(SuperVoice));
			objCol.Visible = false;
			grid.Columns.Add(objCol);

			Xceed.Grid.Column col2 = new Xceed.Grid.Column("Icon", typeof(Image));
			col2.Title = "";
			col2.Width = 16;
			grid.Columns.Add(col2);

			Xceed.Grid.Column col3 = new Xceed.Grid.Column("VoiceID", typeof(int));
			col3.Title = "Voice ID";
			grid.Columns.Add(col3);

			Xceed.Grid.Column col8 = new Xceed.Grid.Column("TransAcc");
			col8.Title = "Trans Account";
			grid.Columns.Add(col8);

			Xceed.Grid.Column col4 = new Xceed.Grid.Column("DateReceived", typeof(DateTime));
			col4.Title = "Date Received";
			col4.Width = 140;
			grid.Columns.Add(col4);

			Xceed.Grid.Column col5 = new Xceed.Grid.Column("Dictating");
			col5.Title = "Dictating Doctor";
			col5.Width = 150;
			grid.Columns.Add(col5);

			grid.FixedHeaderRows.Add(new ColumnManagerRow());

			grid.EndInit();
			return grid;
		}

		public GridColumnSet getGridColumnSet()
		{
			GridColumnSet set = new GridColumnSet();
			set.GridColumnArrayList = new ArrayList();

			GridColumn objCol = new GridColumn();
			objCol.Name = "Object";
			set.GridColumnArrayList.Add(objCol);

			GridColumn col3 = new GridColumn();
			col3.Name = "VoiceID";
			set.GridColumnArrayList.Add(col3);

			GridColumn col8 = new GridColumn();
			col8.Name = "TransAcc";
			set.GridColumnArrayList.Add(col8);

			GridColumn col5 = new GridColumn();
			col5.Name = "Dictating";
			col5.Width = 150;
			set.GridColumnArrayList.Add(col5);

			GridColumn col4 = new GridColumn();
			col4.Name = "DateReceived";
			col4.Width = 140;
			set.GridColumnArrayList.Add(col4);


			// Icon is placed last here although setupGrid adds it second, so the layout test needs
			// a real reorder.
			GridColumn col2 = new GridColumn();
			col2.Name = "Icon";
			col2.Width = 16;
			set.GridColumnArrayList.Add(col2);

			return set;
		}
		#endregion

		#region Set Up and Tear Down
		/// <summary>
		/// The hooks are empty; each test builds its own grid and column set.
		/// </summary>
		[SetUp]
		public void SetUp()
		{
		}

		[TearDown]
		public void TearDown()
		{
		}

		[TestFixtureSetUp]
		public void TestFixtureSetUp()
		{
		}

		[TestFixtureTearDown]
		public void TestFixtureTearDown()
		{
		}
		#endregion
	}
}
