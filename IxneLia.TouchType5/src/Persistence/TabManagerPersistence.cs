using System;
using System.Collections;

namespace IxneLia.TouchType5.Persistence
{
	/// <summary>
	/// The saved state of the tabbed windows: whether the groups are stacked horizontally, and one
	/// TabbedGroupPersistence per tab group, in order.
	/// </summary>
	[Serializable()]
	public class TabManagerPersistence
	{
		bool horizontalGroup;
		ArrayList tabbedGroupPersistence;

		public TabManagerPersistence()
		{
		}

		public bool HorizontalGroup
		{
			get
			{
				return horizontalGroup;
			}
			set
			{
				horizontalGroup = value;
			}
		}

		public ArrayList TabbedGroupPersistence
		{
			get
			{
				return tabbedGroupPersistence;
			}
			set
			{
				tabbedGroupPersistence = value;
			}
		}
	}
}
