/*
 * Puts a new UserControlProtoReservedGrid in the shared panel frame under the header "Reserved
 * Voice Files"; nothing else is added.
 */
namespace IxneLia.TouchType3.UI.Forms.Proto
{
	using System;
	/// <summary>
	/// Summary description for UserControlPanelReserved.
	/// </summary>
	public class UserControlPanelReserved : UserControlPanel
	{
		public UserControlPanelReserved() : base(new UserControlProtoReservedGrid(), "Reserved Voice Files", "userControlProtoReservedGrid1")
		{
		}
	}
}
