using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// A grid column as a saved layout keeps it: its name and width. Width 0 means the grid's own.
	/// </summary>
	[Serializable]
	public class GridColumn
	{
		internal string name = "";
		internal int width = 0;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int Width
		{
			get { return width; }
			set { width = value; }
		}
	}
}
