// Stand-in for the cells of Xceed.Grid (Cell, DataCell, ValueCell, ColumnManagerCell), written from their
// callers in this tree. A cell belongs to the column of its field name.
using System.Drawing;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
	public abstract class Cell
	{
		private string fieldName;
		private object value;
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private string errorDescription;
		internal CellRow row;
		/// <summary>The DataRowTemplate cell this cell was copied from; its edit handlers serve this cell too.</summary>
		internal Cell template;

		public event EnteringEditEventHandler EnteringEdit;
		public event LeavingEditEventHandler LeavingEdit;
		/// <summary>Raised when the pointer enters the cell in the view.</summary>
		public event System.EventHandler MouseEnter;

		public void Initialize(string fieldName)
		{
			this.fieldName = fieldName;
		}

		internal string FieldName
		{
			get { return fieldName; }
		}

		public object Value
		{
			get { return value; }
			set { this.value = value; Changed(); }
		}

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

		/// <summary>Shown as the cell's error mark and tooltip while it is set.</summary>
		public string ErrorDescription
		{
			get { return errorDescription; }
			set { errorDescription = value; Changed(); }
		}

		public void ResetErrorDescription()
		{
			ErrorDescription = null;
		}

		public Column ParentColumn
		{
			get { return row == null || row.grid == null ? null : row.grid.Columns[fieldName]; }
		}

		public Row ParentRow
		{
			get { return row; }
		}

		public TextEditor CellEditorManager { get; set; }

		public TextViewer CellViewerManager { get; set; }

		internal Cell CopyAsTemplate()
		{
			Cell copy = (Cell)MemberwiseClone();
			copy.EnteringEdit = null;
			copy.LeavingEdit = null;
			copy.template = this;
			copy.row = null;
			return copy;
		}

		internal void OnEnteringEdit()
		{
			EnteringEditEventArgs e = new EnteringEditEventArgs();
			if (EnteringEdit != null)
				EnteringEdit(this, e);
			if (template != null && template.EnteringEdit != null)
				template.EnteringEdit(this, e);
		}

		internal void OnLeavingEdit(object newValue)
		{
			LeavingEditEventArgs e = new LeavingEditEventArgs(newValue);
			if (LeavingEdit != null)
				LeavingEdit(this, e);
			if (template != null && template.LeavingEdit != null)
				template.LeavingEdit(this, e);
		}

		internal void OnMouseEnter()
		{
			if (MouseEnter != null)
				MouseEnter(this, System.EventArgs.Empty);
		}

		private void Changed()
		{
			if (row != null)
				row.Changed();
		}
	}

	public class DataCell : Cell
	{
	}

	public class ValueCell : Cell
	{
	}

	public class ColumnManagerCell : Cell
	{
	}
}
