// Stand-in for Xceed.Grid's licenser, sort direction, and event handlers with their arguments, written from
// their callers in this tree.
using System;

namespace Xceed.Grid
{
	/// <summary>Only keeps the key it is given.</summary>
	public sealed class Licenser
	{
		private Licenser()
		{
		}

		public static string LicenseKey { get; set; }
	}

	public enum SortDirection
	{
		None,
		Ascending,
		Descending
	}

	public delegate void AddingDataRowEventHandler(object sender, AddingDataRowEventArgs e);
	public delegate void InitializingDetailGridEventHandler(object sender, InitializingDetailGridEventArgs e);
	public delegate void EnteringEditEventHandler(object sender, EnteringEditEventArgs e);
	public delegate void LeavingEditEventHandler(object sender, LeavingEditEventArgs e);

	/// <summary>Raised by DataRows.AddNew before the new row is handed back.</summary>
	public class AddingDataRowEventArgs : EventArgs
	{
	}

	/// <summary>Raised when a committed data row gets its detail grid, made from a detail grid template.</summary>
	public class InitializingDetailGridEventArgs : EventArgs
	{
		private DetailGrid grid;

		public InitializingDetailGridEventArgs(DetailGrid grid)
		{
			this.grid = grid;
		}

		public DetailGrid Grid
		{
			get { return grid; }
		}
	}

	public class EnteringEditEventArgs : EventArgs
	{
	}

	/// <summary>Raised when an edit ends, before NewValue is stored in the cell.</summary>
	public class LeavingEditEventArgs : EventArgs
	{
		private object newValue;

		public LeavingEditEventArgs(object newValue)
		{
			this.newValue = newValue;
		}

		public object NewValue
		{
			get { return newValue; }
		}
	}
}

namespace Xceed.Grid.Editors
{
	/// <summary>Edits a cell in a text box that takes the casing and length limit of the given WinTextBox.</summary>
	public class TextEditor
	{
		private Xceed.Editors.WinTextBox textBox;

		public TextEditor(Xceed.Editors.WinTextBox textBox)
		{
			this.textBox = textBox;
		}

		internal Xceed.Editors.WinTextBox TextBox
		{
			get { return textBox; }
		}
	}
}

namespace Xceed.Grid.Viewers
{
	/// <summary>Shows a cell's value as text, which is how the stand-in grid shows every cell.</summary>
	public class TextViewer
	{
	}
}
