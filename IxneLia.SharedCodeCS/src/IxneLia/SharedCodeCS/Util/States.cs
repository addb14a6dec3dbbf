namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// The states of a looping thread: Running between loops, Executing while a loop runs.
	/// </summary>
	public enum States
	{
		Stopped,
		Running,
		Executing
	}
}
