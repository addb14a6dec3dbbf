using System;
using System.Xml.Serialization;
 
namespace IxneLia.TouchType3.Workspace
{
	/// <summary>
	/// Tab models the tab inside a TabbedGroup that the user clicks on to view a component.
	/// It keeps the key of the node from which the component was created.
	/// </summary>
	[Serializable()]
	public class Tab
	{
		/// <summary>
		/// Holds the node key the tab was created from; it starts null until set, so readers must
		/// allow for a tab with no node.
		/// </summary>
		private string nodeKey;		

		public string NodeKey
		{
			get{return nodeKey;}
			set{nodeKey = value;}
		}		
		#region Constructors
		/// <summary>
		/// The parameterless constructor lets XML serialization rebuild a tab from a saved
		/// workspace.
		/// </summary>
		public Tab(){}
		#endregion		
	}
}
