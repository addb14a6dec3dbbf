using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCodeCS.Entity.Tests;

namespace IxneLia.TouchType3.UI.Forms.Tests
{
	/// <summary>
	/// Tools, Transcription Account Preferences: its OK button lies inside the dialog, and a
	/// choice made with OK is there when the dialog opens again.
	/// </summary>
	[TestFixture]
	public class FormTransAccPreferencesTest : EntityServerTest
	{
		[Test]
		public void OKIsShownAndChoicesAreKept()
		{
			FormTransAccPreferences form = new FormTransAccPreferences();
			form.Show();
			Button ok = (Button)form.Controls["bttnOK"];
			Assert.LessOrEqual(ok.Bottom, form.ClientSize.Height);
			CheckBox incomplete = (CheckBox)form.Controls.Find("checkSubmitIncomplete", true)[0];
			bool chosen = !incomplete.Checked;
			incomplete.Checked = chosen;
			ok.PerformClick();

			form = new FormTransAccPreferences();
			form.Show();
			Assert.AreEqual(chosen, ((CheckBox)form.Controls.Find("checkSubmitIncomplete", true)[0]).Checked);
			form.Close();
		}
	}
}
