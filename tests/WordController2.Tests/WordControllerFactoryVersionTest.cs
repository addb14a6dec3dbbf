/*
 * Tells the factory that Word reports version 13.0 and expects Word to count as not installed and
 * a controller request to throw; TearDown passes null to reset the version.
 */
using System;
using NUnit.Framework;

namespace IxneLia.WordController2 {
	[TestFixture]
	public class WordControllerFactoryVersionTest {

		[TearDown]
		public void TearDown() {
			WordController2003Test.UseWordVersion(null);
		}

		[Test]
		[ExpectedException(typeof(Exception))]
		public void UnknownVersion() {
			// 13 was never released, so no controller serves it.
			WordController2003Test.UseWordVersion("13.0");
			Assert.IsFalse(WordControllerFactory.wordInstalled());
			WordControllerFactory.getWordController();
		}
	}
}
