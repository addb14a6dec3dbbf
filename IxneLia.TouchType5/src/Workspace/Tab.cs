using System;

namespace IxneLia.TouchType5.Workspace
{
	/// <summary>
	/// One tab of a saved TabGroup: the key of the tree node its document was opened from.
	/// </summary>
	[Serializable]
	public class Tab
	{
		private string nodeKey;
		public string NodeKey {
			get {
				return nodeKey;
			}
			set {
				nodeKey = value;
			}
		}
	}
}
