using System;
using System.Collections;

namespace IxneLia.TouchType5.Workspace
{
	/// <summary>
	/// A saved layout of tabbed windows: its tab groups, in order, and whether they are stacked
	/// horizontally or vertically. Serializable, so WorkspaceManager can store it in a file.
	/// </summary>
	[Serializable]
	public class Workspace
	{
		public enum Alignments {Horizontal, Vertical};

		internal ArrayList tabGroups = new ArrayList();
		public ArrayList TabGroups {
			get {
				return tabGroups;
			}
		}

		private Alignments alignment = Alignments.Horizontal;
		public Alignments Alignment {
			get {
				return alignment;
			}
			set {
				alignment = value;
			}
		}
	}
}
