/*
 * Puts a new UserControlProtoSelectedGrid in the shared panel frame under the header "Selected
 * Voice Files"; nothing else is added.
 */
namespace IxneLia.TouchType3.UI.Forms.Proto
{
	using System;
	/// <summary>
	/// Summary description for UserControlPanelSelected.
	/// </summary>
	public class UserControlPanelSelected : UserControlPanel
	{
		public UserControlPanelSelected() : base(new UserControlProtoSelectedGrid(), "Selected Voice Files", "userControlProtoSelectedGrid1")
		{
		}
	}
}
