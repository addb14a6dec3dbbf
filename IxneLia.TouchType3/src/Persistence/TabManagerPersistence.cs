/*
 * Holds serializable layout state: a horizontal-group flag and an untyped list of tabbed-group
 * entries, exposed through plain get/set properties with no checks.
 */
using System;
using System.Collections;

namespace IxneLia.TouchType3.Persistence
{
	[Serializable]
	public class TabManagerPersistence
	{
		#region Properties 
		bool horizontalGroup;
		public bool HorizontalGroup 
		{ 
			get 
			{ return horizontalGroup; }
			set
			{ horizontalGroup = value; }
		}
		

		/// <summary>
		/// Stays null until a caller assigns a list.
		/// </summary>
		ArrayList tabbedGroupPersistence;
		public ArrayList TabbedGroupPersistence 
		{ 
			get 
			{ return tabbedGroupPersistence;}
			set 
			{ tabbedGroupPersistence = value; }
		}
		#endregion

		public TabManagerPersistence()
		{
		}
	}
}
