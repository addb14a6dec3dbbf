using System.Reflection;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Helpers for the web service's data objects.
	/// </summary>
	public class EntityUtil
	{
		private static MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// A copy of the data object: a new object of the same type holding the same field values,
		/// so changing the copy's fields leaves the original as it was.
		/// </summary>
		public static object CloneEntity(object entity)
		{
			return memberwiseClone.Invoke(entity, null);
		}
	}
}
