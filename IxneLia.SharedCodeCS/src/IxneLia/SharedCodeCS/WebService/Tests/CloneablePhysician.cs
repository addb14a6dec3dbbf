using IxneLia.SharedCodeCS.WebService.Tests;
namespace IxneLia.SharedCodeCS.WebService.Tests
{
	/// <summary>
	/// Summary description for CloneablePhysician.
	/// </summary>
	public class CloneablePhysician : Physician
    {
		/// <summary>
		/// Adds no members; it only provides a Physician subclass for tests.
		/// </summary>
		public CloneablePhysician()
		{
		}
	}
}
