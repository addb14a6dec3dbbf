/*
 * Runs the inherited Word controller tests with the version string 12.0. It adds tests for
 * reopening a closed document and for downgrading a Word 2007 format document, both when it is
 * open and when it is closed.
 */
using System;
using NUnit.Framework;

namespace IxneLia.WordController2 {
	[TestFixture]
	public class WordController2007Test : WordController2003Test {

		protected override string GetWordApplicationVersion() {
			return "12.0";
		}

		[Test]
		public void OpenCall()
		{
			String newDoc = myTempDir + "1.doc";
			// The document is created from the test template and then closed, so the first
			// assertion checks that closing clears the open state before the reopen is tried.
			wc.newDocument(testRoot + "WordControllerTest-2.doc", newDoc);
			wc.closeDocument(newDoc);
			Assert.IsFalse(wc.documentOpen(newDoc));
			wc.openDocument(newDoc);
			Assert.IsTrue(wc.documentOpen(newDoc));
			wc.closeDocument(newDoc);
			Assert.IsFalse(wc.documentOpen(newDoc));
		}

		[Test]
		public void DowngradeDocument_IsOpen()
		{
			String newDoc = myTempDir + "1.doc";
			wc.newDocument("", newDoc);
			wc.saveDocument(newDoc);
			wc.closeDocument(newDoc);

			// This is a precondition: if the saved file were not in Word 2007 format, the final
			// negative check would pass without any downgrade taking place.
			Assert.IsTrue(IxneLia.SharedCode2.WordUtil.IsWord2007(newDoc), "Should be Word2007 before we downgrade it");

			wc.openDocument(newDoc);
			wc.downgradeDocument(newDoc);
			Assert.IsTrue(wc.documentOpen(newDoc), "Should be open after we downgrade it");
			wc.closeDocument(newDoc);

			Assert.IsFalse(IxneLia.SharedCode2.WordUtil.IsWord2007(newDoc), "Should NOT be Word2007 after we downgrade it");
		}

		[Test]
		public void DowngradeDocument_IsClosed()
		{
			String newDoc = myTempDir + "1.doc";
			wc.newDocument("", newDoc);
			wc.saveDocument(newDoc);
			wc.closeDocument(newDoc);

			Assert.IsTrue(IxneLia.SharedCode2.WordUtil.IsWord2007(newDoc), "Should be Word2007 before we downgrade it");
			Assert.IsFalse(wc.documentOpen(newDoc), "Should NOT be open before we downgrade it");

			// The downgrade runs on a closed document, and the next assertion expects it to leave
			// the document closed.
			wc.downgradeDocument(newDoc);
			Assert.IsFalse(wc.documentOpen(newDoc), "Should NOT be open after we downgrade it");

			Assert.IsFalse(IxneLia.SharedCode2.WordUtil.IsWord2007(newDoc), "Should NOT be Word2007 after we downgrade it");
		}
	}

}
