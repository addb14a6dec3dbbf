using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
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

		/// <summary>
		/// Another account whose template download fails lists none of the first account's templates.
		/// </summary>
		[Test]
		public void FailedDownloadKeepsNoOtherAccountsTemplates()
		{
			FormTransAccPreferences form = new FormTransAccPreferences();
			form.Show();
			ComboBox templates = (ComboBox)form.Controls.Find("cmbTemplate", true)[0];
			Assert.Greater(templates.Items.Count, 0);
			ListBox accounts = (ListBox)form.Controls.Find("listBoxAccounts", true)[0];
			Templates other = Managers.TransAccountManager.GetTransAccount((string)accounts.Items[1]).Templates;
			string directory = other.TemplateDirectory;
			// A file where the template folder should be: the download fails.
			other.TemplateDirectory = Path.GetTempFileName();
			try
			{
				using (new MessageBoxAnswer(DialogResult.OK))
					accounts.SelectedIndex = 1;
				Assert.AreEqual(0, templates.Items.Count);
			}
			finally
			{
				File.Delete(other.TemplateDirectory);
				other.TemplateDirectory = directory;
				form.Close();
			}
		}
	}
}
