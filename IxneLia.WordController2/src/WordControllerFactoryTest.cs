/*
 * Checks that the factory returns a non-null controller and that its installation check reports
 * true.
 */
using NUnit.Framework;

namespace IxneLia.WordController2 {
	[TestFixture]
	public class WordControllerFactoryTest {

		[Test]
		public void Test() {
			Assert.IsNotNull(WordControllerFactory.getWordController());
		}

		[Test]
		public void WordInstalledTest() {
			Assert.IsTrue(WordControllerFactory.wordInstalled());
		}

	}


}
