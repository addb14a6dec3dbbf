/*
 * Serializable holder pairing a name with an untyped ArrayList, both exposed through read/write
 * properties.
 */
using System;

namespace IxneLia.SharedCodeCS.Util
{
    [Serializable]
    public class GridColumnSet 
    {
        /// <summary>
        /// Stays null until assigned, since the constructor creates no list; the setter keeps the
        /// caller's list reference.
        /// </summary>
        internal System.Collections.ArrayList gridColumnArrayList;
		internal string name="";
        
		public GridColumnSet()
		{
		}

		public string Name
		{
			get{return name;}
			set{name=value;}
		}

		public System.Collections.ArrayList GridColumnArrayList
		{
			get{return gridColumnArrayList;}
			set{gridColumnArrayList=value;}
		}
		
	}
}
