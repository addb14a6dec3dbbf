/*
 * Reruns the inherited Word controller tests with the version string set to 10.0.
 */
using NUnit.Framework;

namespace IxneLia.WordController2 {
	[TestFixture]
	public class WordControllerXPTest : WordController2003Test {

		protected override string GetWordApplicationVersion() {
			return "10.0";
		}

	}

}
