using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Base of the views: a keyed list of rows that tells its listeners when a row goes in or out.
	/// </summary>
	public class View : KeyedList
	{
		public delegate void RowInsertedEventHandler(object sender, ViewEventArgs e);
		public delegate void RowDeletedEventHandler(object sender, ViewEventArgs e);

		public event RowInsertedEventHandler RowInserted;
		public event RowDeletedEventHandler RowDeleted;

		public virtual void OnRowInserted(ViewEventArgs e)
		{
			if (RowInserted != null)
			{
				RowInserted(this, e);
			}
		}

		public virtual void OnRowDeleted(ViewEventArgs e)
		{
			if (RowDeleted != null)
			{
				RowDeleted(this, e);
			}
		}
	}

	/// <summary>
	/// The row that went into or out of a view.
	/// </summary>
	public class ViewEventArgs : EventArgs
	{
		public readonly object Row;

		public ViewEventArgs(object row)
		{
			this.Row = row;
		}
	}
}
