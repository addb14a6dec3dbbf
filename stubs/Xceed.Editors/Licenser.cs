// Stand-in for Xceed.Editors.Licenser, written from its callers in this tree: it only keeps the key it is given.
namespace Xceed.Editors
{
	public sealed class Licenser
	{
		private Licenser()
		{
		}

		public static string LicenseKey { get; set; }
	}
}
