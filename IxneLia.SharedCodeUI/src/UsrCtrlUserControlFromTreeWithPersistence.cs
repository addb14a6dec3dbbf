using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeUI
{
	/// <summary>
	/// A tree control with a grid whose column order and widths are kept in the application's
	/// persistence folder, one file per kind of control: loaded by LoadGridFromPersistence, saved
	/// when the control leaves its document window or is disposed.
	/// </summary>
	public class UsrCtrlUserControlFromTreeWithPersistence : UsrCtrlUserControlFromTree
	{
		private PersistenceManager _persistenceManager = null;
		private bool _allowColumnSort = true;

		/// <summary>
		/// The grid whose layout is kept; null when the control has none.
		/// </summary>
		protected virtual GridControl getGrid()
		{
			return null;
		}

		public PersistenceManager PersistenceManager
		{
			get { return _persistenceManager; }
			set { _persistenceManager = value; }
		}

		/// <summary>
		/// Whether a click on a column title sorts the grid.
		/// </summary>
		public bool AllowColumnSort
		{
			get { return _allowColumnSort; }
			set
			{
				_allowColumnSort = value;
				GridControl grid = getGrid();
				if (grid != null)
				{
					foreach (Row row in grid.FixedHeaderRows)
					{
						if (row is ColumnManagerRow)
							((ColumnManagerRow)row).AllowSort = value;
					}
				}
			}
		}

		private string GridLayoutFile
		{
			get
			{
				if (_persistenceManager == null || _persistenceManager.Directory == null)
					return null;
				return Path.Combine(_persistenceManager.Directory, this.GetType().Name + ".grid");
			}
		}

		public void LoadGridFromPersistence()
		{
			GridControl grid = getGrid();
			string file = GridLayoutFile;
			if (grid == null || file == null || !File.Exists(file))
				return;
			try
			{
				GridColumnSet columnSet;
				using (FileStream stream = File.OpenRead(file))
				{
					columnSet = (GridColumnSet)new BinaryFormatter().Deserialize(stream);
				}
				new GridLayout().LayoutGrid(grid.Columns, columnSet);
				grid.Refresh();
			}
			catch (Exception ex)
			{
				Log.logEvent("Grid layout not loaded from " + file + ": " + ex.Message);
			}
		}

		public void SaveGridToPersistence()
		{
			GridControl grid = getGrid();
			string file = GridLayoutFile;
			if (grid == null || file == null)
				return;
			try
			{
				GridColumnSet columnSet = new GridLayout().BuildGridColumnSet(grid.Columns);
				columnSet.Name = this.GetType().Name;
				using (FileStream stream = File.Create(file))
				{
					new BinaryFormatter().Serialize(stream, columnSet);
				}
			}
			catch (Exception ex)
			{
				Log.logEvent("Grid layout not saved to " + file + ": " + ex.Message);
			}
		}

		public override void FocusControl()
		{
			GridControl grid = getGrid();
			if (grid != null)
				grid.Focus();
			else
				base.FocusControl();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			if (this.Parent == null)
				SaveGridToPersistence();
			base.OnParentChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.Parent != null)
				SaveGridToPersistence();
			base.Dispose(disposing);
		}
	}
}
