// Stand-in for Xceed.Grid.Column, written from its callers in this tree: a column is known by its field name,
// and the cells of every row are matched to it by that name.
using System;
using System.Drawing;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
	public class Column
	{
		private string fieldName;
		private Type dataType = typeof(string);
		private string title;
		internal int width = 75;
		private bool visible = true;
		internal int visibleIndex = -1;
		private SortDirection sortDirection = SortDirection.None;
		private bool readOnly;
		internal IGrid grid;

		public Column()
		{
		}

		public Column(string fieldName) : this(fieldName, typeof(string))
		{
		}

		public Column(string fieldName, Type dataType)
		{
			Initialize(fieldName, dataType);
		}

		public void Initialize(string fieldName, Type dataType)
		{
			this.fieldName = fieldName;
			this.dataType = dataType;
			Changed();
		}

		public string FieldName
		{
			get { return fieldName; }
		}

		internal Type DataType
		{
			get { return dataType; }
		}

		/// <summary>The header text; the field name until a title is given.</summary>
		public string Title
		{
			get { return title == null ? fieldName : title; }
			set { title = value; Changed(); }
		}

		public int Width
		{
			get { return width; }
			set { width = value; Changed(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Changed(); }
		}

		/// <summary>Position among all the grid's columns, hidden ones included; the order the grid shows them in.</summary>
		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value; Changed(); }
		}

		/// <summary>Direction this column sorts in while it stands in the grid's SortedColumns; None leaves it out of the sort.</summary>
		public SortDirection SortDirection
		{
			get { return sortDirection; }
			set { sortDirection = value; Changed(); }
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; Changed(); }
		}

		public StringTrimming Trimming { get; set; }

		public TextViewer CellViewerManager { get; set; }

		private void Changed()
		{
			if (grid != null)
				grid.OnLayoutChanged();
		}
	}
}
