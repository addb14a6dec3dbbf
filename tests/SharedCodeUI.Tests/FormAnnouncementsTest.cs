/*
 * Enables the announcement and download managers, signs in, downloads and applies the result, then
 * opens FormAnnouncements on the announcement manager and checks the grid row and the text shown
 * for the selected announcement.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Downloads;

namespace IxneLia.SharedCodeUI.Announcements.Tests
{
	/// <summary>
	/// FormAnnouncements lists what AnnouncementManager got in a download from the transcription
	/// server stand-in, and shows the text of the selected one.
	/// </summary>
	[TestFixture]
	public class FormAnnouncementsTest : IxneLiaTest
	{
		/// <summary>
		/// Probe subclasses the form only to expose its grid field to the test.
		/// </summary>
		private class Probe : FormAnnouncements
		{
			public Xceed.Grid.GridControl Grid
			{
				get { return grid; }
			}
		}

		[Test]
		public void ShowsTheDownloadedAnnouncements()
		{
			Managers.AnnouncementManagerEnabled = true;
			Managers.DownloadManagerEnabled = true;
			Managers.Initialize();
			Assert.IsTrue(Managers.Authenticate(UserNameIxnelia, PasswordIxnelia));
			AsynchRequestHandlerDownload arh = Managers.DownloadManager.DownloadAsynch(true, new IxneLia.VoiceWorktype[0]);
			arh.DoCall();
			Managers.Grind(arh.Result);

			Probe form = new Probe();
			form.AnnouceManager = Managers.AnnouncementManager;
			form.Show();
			Assert.AreEqual(1, form.Grid.DataRows.Count);
			Assert.AreEqual("Welcome", form.Grid.DataRows[0].Cells["Title"].Value);
			form.Grid.SelectedRows.Add(form.Grid.DataRows[0]);
			// The text box may sit inside nested containers, so all descendants are searched, not
			// just the form's own controls.
			Assert.IsTrue(Descendants(form).OfType<TextBox>().Any(t => t.Text.Contains("The transcription server stand-in is running.")));
			form.Close();
			Managers.Destroy();
		}

		private static Control[] Descendants(Control control)
		{
			// Depth-first flattening: each child is followed by all of its own descendants.
			return control.Controls.Cast<Control>().SelectMany(c => new Control[] { c }.Concat(Descendants(c))).ToArray();
		}
	}
}
