namespace IxneLia.TouchType3.UI.Forms.Proto
{
	using System;
	/// <summary>
	/// Summary description for UserControlPanelPool.
	/// </summary>
	public class UserControlPanelPool : UserControlPanel
	{
		public UserControlPanelPool() : base(new UserControlPool(), "Pool Voice Files", "userControlPool1")
		{
		}
	}
}
