namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// A main form that can ask for the UpdateAgent to run when the program exits.
	/// </summary>
	public interface IUpdateAgentInvoker
	{
		/// <summary>
		/// True when the user asked to update the program on exit.
		/// </summary>
		bool UpdateAppOnExit();
	}
}
