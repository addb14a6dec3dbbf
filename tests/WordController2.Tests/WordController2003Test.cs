using System;
using System.Collections;
using System.IO;
using System.Reflection;
using NUnit.Framework;

namespace IxneLia.WordController2 {
	/// <summary>
	/// Test base: the tests every controller passes, run with the controller that the factory
	/// gives for the Word stand-in of the version GetWordApplicationVersion names. testRoot holds
	/// the test document WordControllerTest-2.doc, a template with the bookmarks patient, dos and
	/// document_start and the custom property template.
	/// </summary>
	[TestFixture]
	public class WordController2003Test {
		protected WordController2 wc;
		protected string myTempDir;
		protected string testRoot;

		protected virtual string GetWordApplicationVersion() {
			return "11.0";
		}

		/// <summary>
		/// Makes the Word stand-in report this version (null: its default) and the factory detect
		/// it again.
		/// </summary>
		public static void UseWordVersion(string version) {
			Environment.SetEnvironmentVariable("WORD_STANDIN_VERSION", version);
			typeof(WordControllerFactory).GetField("_officeVersionNumber", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1);
		}

		[SetUp]
		public void SetUp() {
			UseWordVersion(GetWordApplicationVersion());
			wc = WordControllerFactory.getWordController();
			testRoot = TestContext.CurrentContext.TestDirectory + Path.DirectorySeparatorChar;
			myTempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(myTempDir);
		}

		[TearDown]
		public void TearDown() {
			UseWordVersion(null);
			Directory.Delete(myTempDir, true);
		}

		[Test]
		public void ReportFromTemplateKeepsBookmarksAndProperties() {
			String newDoc = myTempDir + "report.doc";
			wc.newDocument(testRoot + "WordControllerTest-2.doc", newDoc);
			Hashtable bookmarks = wc.getDocumentBookmarks(newDoc);
			Assert.AreEqual("[patient]", bookmarks["patient"]);
			bookmarks["patient"] = "Jane Doe";
			bookmarks["dos"] = "12/01/2026";
			wc.setDocumentBookmarks(newDoc, bookmarks);
			Hashtable properties = new Hashtable();
			properties["reportId"] = 42;
			wc.setCustomProperties(newDoc, properties);
			wc.saveDocument(newDoc, false);

			// A change after the save is dropped by the close.
			properties["reportId"] = 43;
			wc.setCustomProperties(newDoc, properties);
			wc.closeDocument(newDoc);
			Assert.IsFalse(wc.documentOpen(newDoc));

			bookmarks = wc.getDocumentBookmarks(newDoc);
			Assert.AreEqual("Jane Doe", bookmarks["patient"]);
			Assert.AreEqual("12/01/2026", bookmarks["dos"]);
			properties = wc.getCustomProperties(newDoc);
			Assert.AreEqual("42", properties["reportId"]);
			Assert.AreEqual("Consultation", properties["template"]);
		}

		[Test]
		public void FileFormatExtFromConverter() {
			// Code 100 is in no controller's table; the stand-in's text converter saves it.
			Assert.AreEqual("txt", wc.getFileFormatExt(100));
		}

		[Test]
		[ExpectedException(typeof(Exception))]
		public void FileFormatExtWithoutSavingConverter() {
			// The stand-in's converter for 101 can't save.
			wc.getFileFormatExt(101);
		}
	}
}
