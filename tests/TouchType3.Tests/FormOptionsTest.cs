/*
 * Tests the options dialog against a settings file made fresh in the temporary directory. It
 * clears two of the six boxes and confirms with OK, then checks the option properties, the file
 * text and a second dialog. The finally block points Config back at the IxneLia.ini beside the
 * program, even when an assert fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;

namespace IxneLia.TouchType3.UI.Forms.Tests
{
	/// <summary>
	/// The options set in FormOptions reach the settings file and come back in the next FormOptions.
	/// </summary>
	[TestFixture]
	public class FormOptionsTest : IxneLiaTest
	{
		[Test]
		public void OptionsAreSavedAndReadBack()
		{
			string ini = Path.Combine(TemporaryDirectory, "FormOptionsTest.ini");
			// Deleting the file first makes every option start from its default.
			File.Delete(ini);
			Config.setFilename(ini);
			try
			{
				FormOptions form = new FormOptions();
				form.Show();
				CheckBox[] boxes = form.Controls.OfType<CheckBox>().ToArray();
				Assert.AreEqual(6, boxes.Length);
				// Every option is on while the file holds none.
				Assert.IsTrue(boxes.All(b => b.Checked));
				boxes[0].Checked = false;
				boxes[3].Checked = false;
				((Button)form.Controls["bttnOK"]).PerformClick();
				Assert.AreEqual(DialogResult.OK, form.DialogResult);

				Assert.IsFalse(TouchType3Options.ShowWelcomeScreenOnStart);
				Assert.IsTrue(TouchType3Options.AllowQAReports);
				Assert.IsFalse(TouchType3Options.DisplayTransAccountReplaceWarning);
				StringAssert.Contains("ShowWelcomeScreenOnStart=No", File.ReadAllText(ini));

				form = new FormOptions();
				form.Show();
				// The first and fourth boxes, cleared above, stay off in a new dialog, so the
				// saved values come back.
				Assert.AreEqual(new bool[] { false, true, true, false, true, true }, form.Controls.OfType<CheckBox>().Select(b => b.Checked).ToArray());
				((Button)form.Controls["bttnCancel"]).PerformClick();
			}
			finally
			{
				Config.setFilename(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
			}
		}
	}
}
