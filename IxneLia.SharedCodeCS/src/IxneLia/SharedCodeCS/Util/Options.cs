namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Base of a program's options class, whose static properties read and write the settings
	/// through IxneLia.SharedCode2.Config.
	/// </summary>
	public abstract class Options
	{
	}
}
