using System;
using System.Collections;

namespace IxneLia.TouchType3.Persistence
{
	/// <summary>
	/// TabbedGroupPersistence models the containment of components within a workspace.
	/// It stores the id and dimension of a TabbedGroup together with its ApplicationArrayList.
	/// </summary>
	[Serializable()]
	public class TabbedGroupPersistence
	{
		/// <summary>
		/// Id and dimension default to 0 and the application list to null until set, so a loader
		/// must check the list before use.
		/// </summary>
		private int tabbedGroupId;
		private ArrayList applicationArrayList;
		private int tabbedGroupDimension;

		/// <summary>
		/// Serialization needs this parameterless constructor to rebuild the group.
		/// </summary>
		public TabbedGroupPersistence()
		{
		}

		public int TabbedGroupId
		{
			get{return tabbedGroupId;}
			set{tabbedGroupId = value;}
		}

		public ArrayList ApplicationArrayList
		{
			get{return applicationArrayList;}
			set{applicationArrayList = value;}
		}

		public int TabbedGroupDimension
		{
			get{return tabbedGroupDimension;}
			set{tabbedGroupDimension = value;}
		}	
	}
}
