using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Drawing;
using Syncfusion.Collections;

using IxneLia.TouchType5.UI.Components;

namespace IxneLia.TouchType5.Workspace
{
	/// <summary>
	/// Marked serializable for binary storage. Tabs has no setter, so callers fill the list in
	/// place.
	/// </summary>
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
