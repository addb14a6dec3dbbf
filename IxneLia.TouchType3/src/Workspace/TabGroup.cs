/*
 * Serializable holder pairing a dimension value with a list of tabs; Tabs has no setter, so
 * callers change its contents rather than replace it.
 */
using System;
using System.Collections;

namespace IxneLia.TouchType3.Workspace
{
    [Serializable()]
    public class TabGroup
    {
        public int TabGroupDim
        {
            get { return this.tabGroupDim; }
            set { this.tabGroupDim = value; }
        }

        internal int tabGroupDim;

        public ArrayList Tabs
        {
            get { return this.tabs; }
        }

        internal ArrayList tabs = new ArrayList();
    }
}
