/*
 * Shows FormCorruptDocuments over two temporary files and, once it is shown, selects both rows,
 * queues message box answers and clicks Delete. Wait pumps window messages until the grid drops to
 * one row or twenty seconds pass; then the file answered No must still exist, the other must be
 * gone and the grid must list only the kept one.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCodeUI.Reports;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// Corrupt documents: a file the user confirms is deleted and leaves the list; one he
	/// declines stays.
	/// </summary>
	[TestFixture]
	public class CorruptDocumentsTest
	{
		[Test]
		public void DeleteAsksForEachFile()
		{
			string kept = Path.GetTempFileName();
			string deleted = Path.GetTempFileName();
			FormCorruptDocuments form = new FormCorruptDocuments();
			form.Filenames = new ArrayList(new string[] { kept, deleted });
			Xceed.Grid.GridControl grid = null;
			UserAnswers.OnShown<FormCorruptDocuments>(delegate(FormCorruptDocuments f)
			{
				grid = (Xceed.Grid.GridControl)f.Controls.Find("grid", true)[0];
				grid.SelectedRows.Clear();
				grid.SelectedRows.Add(grid.DataRows[0]);
				grid.SelectedRows.Add(grid.DataRows[1]);
				// Answers are used in order, No for the first row's file and Yes for the second,
				// so only the second file is deleted.
				UserAnswers.MessageBox(DialogResult.No, DialogResult.Yes);
				((Button)f.Controls.Find("bttnDelete", true)[0]).PerformClick();
			});
			form.Show();
			Wait(delegate { return grid != null && grid.DataRows.Count == 1; });
			Assert.IsTrue(File.Exists(kept));
			Assert.IsFalse(File.Exists(deleted));
			Assert.AreEqual(1, grid.DataRows.Count);
			form.Close();
			File.Delete(kept);
		}

		private static void Wait(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			// Both checks run each pass, so the loop stops at the condition or the deadline,
			// whichever comes first, without failing on timeout.
			while (!done() && DateTime.Now < end)
				Application.DoEvents();
		}
	}
}
