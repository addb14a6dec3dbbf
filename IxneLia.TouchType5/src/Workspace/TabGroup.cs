/*
 * Serializable holder of one tab group's dimension and tab list. Tabs returns the list itself, so
 * callers change it in place.
 */
using System;
using System.Collections;

namespace IxneLia.TouchType5.Workspace
{
	[Serializable]
	public class TabGroup
	{
		internal int tabGroupDim;
		public int TabGroupDim {
			get {
				return tabGroupDim;
			}
			set {
				tabGroupDim = value;
			}
		}

		internal ArrayList tabs = new ArrayList();
		public ArrayList Tabs {
			get {
				return tabs;
			}
		}		
	}
}
