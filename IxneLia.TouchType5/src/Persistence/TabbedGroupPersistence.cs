/*
 * Holds one tabbed group's id, application list and dimension as serializable state; each property
 * just reads or writes its private field, with no checks.
 */
using System;
using System.Collections;

namespace IxneLia.TouchType5.Persistence
{
	[Serializable()]
	public class TabbedGroupPersistence
	{
		int tabbedGroupId;
		/// <summary>
		/// Null until assigned; the getter hands out this same list, so changes made by callers
		/// alter this object.
		/// </summary>
		ArrayList applicationArrayList;
		int tabbedGroupDimension;

		public TabbedGroupPersistence()
		{
		}

		public int TabbedGroupId
		{
			get
			{
				return tabbedGroupId;
			}
			set
			{
				tabbedGroupId = value;
			}
		}

		public ArrayList ApplicationArrayList
		{
			get
			{
				return applicationArrayList;
			}
			set
			{
				applicationArrayList = value;
			}
		}

		public int TabbedGroupDimension
		{
			get
			{
				return tabbedGroupDimension;
			}
			set
			{
				tabbedGroupDimension = value;
			}
		}
	}
}
