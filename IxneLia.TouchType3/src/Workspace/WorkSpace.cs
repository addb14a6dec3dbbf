using System;
using System.Collections;

namespace IxneLia.TouchType3.Workspace
{
	/// <summary>
	/// Workspace is a container for tabbed groups inserted in it. It can have a horizontal
	/// or a vertical alignment and keeps its tabbed groups in an ArrayList.
	/// </summary>
	[Serializable()]
	public class Workspace
	{
		/// <summary>
		/// Modelling the workspace alignment.
		/// </summary>
		public enum Alignments{Horizontal,Vertical};
		/// <summary>
		/// The list is internal so the workspace manager can fill it directly, while outside code
		/// sees it only through TabGroups.
		/// </summary>
		internal ArrayList tabGroups = new ArrayList();
		private Alignments alignment = Alignments.Horizontal;

		public Alignments Alignment
		{
			get{return alignment;}
			set{alignment = value;}
		}
		
		public ArrayList TabGroups
		{
			get{return tabGroups;}
		}
		
		#region Constructors
		/// <summary>
		/// Needed so a saved workspace can be deserialized; alignment starts as Horizontal.
		/// </summary>
		public Workspace(){}		
		#endregion		
	}
}
