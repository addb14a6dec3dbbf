namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Shows booleans to the user.
	/// </summary>
	public class BooleanUtil
	{
		public static string ToYesNo(bool value)
		{
			return value ? "Yes" : "No";
		}
	}
}
