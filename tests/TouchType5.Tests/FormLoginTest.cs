using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.TouchType5.UI.Forms.Tests
{
	/// <summary>
	/// Sign-in of a user who must change the password first, through FormLogin's own Login button
	/// and then FormChangePassword, against the transcription server stand-in.
	/// </summary>
	[TestFixture]
	public class FormLoginTest : IxneLiaTest
	{
		private string settings;

		[SetUp]
		public void SetUp()
		{
			settings = Path.Combine(TemporaryDirectory, "TouchType5FormLoginTest.ini");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"), settings, true);
			Config.setFilename(settings);
		}

		[TearDown]
		public void TearDown()
		{
			Config.setFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
		}

		/// <summary>
		/// A user of its own, flagged to change the password, so the seed's users stay as they are.
		/// </summary>
		private Account CreateUserWhoMustChangePassword(string password)
		{
			TransWrapper tw = new TransWrapper();
			Assert.Greater(tw.Authenticate(UserNameIxnelia, PasswordIxnelia, null), 0);
			Account account = new Account();
			account.username = "tt5new" + DateTime.Now.Ticks;
			account.password = password;
			account.lastName = "Newcomer";
			account.changePasswordNextLogon = true;
			return tw.CreateAccount(account);
		}

		private static void Type(Form form, string name, string text)
		{
			form.Controls.Find(name, true)[0].Text = text;
		}

		private static void Click(Form form, string name, Func<bool> done)
		{
			((Button)form.Controls.Find(name, true)[0]).PerformClick();
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		[Test]
		public void ForcedPasswordChangeThenSignedIn()
		{
			using (MessageBoxAnswer messages = new MessageBoxAnswer(DialogResult.OK))
			{
				ForcedPasswordChange();
				Assert.AreEqual(0, messages.Count);
			}
		}

		private void ForcedPasswordChange()
		{
			Account account = CreateUserWhoMustChangePassword("start1");

			FormLogin login = new FormLogin();
			login.Show();
			Type(login, "txtUsername", account.username);
			Type(login, "txtPassword", "start1");
			Click(login, "bttnLogin", delegate { return login.IsDisposed; });

			Assert.IsTrue(login.AuthenticationSuccessfull);
			Assert.AreEqual(-101, login.AuthenticationResult);
			Assert.AreNotEqual(account.username, Managers.Username);

			FormChangePassword change = new FormChangePassword();
			change.Show();
			Type(change, "txtUsername", account.username);
			Type(change, "txtOldPassword", "start1");
			Type(change, "txtNewPassword", "better2");
			Type(change, "txtConfirmPassword", "better2");
			Click(change, "bttnOK", delegate { return change.IsDisposed; });

			Assert.AreEqual(DialogResult.OK, change.DialogResult);
			Assert.AreEqual(account.accountId, Managers.UserId);
			Assert.AreEqual(account.username, Managers.Username);

			// The next sign-in with the new password goes straight through.
			login = new FormLogin();
			login.Show();
			Type(login, "txtUsername", account.username);
			Type(login, "txtPassword", "better2");
			Click(login, "bttnLogin", delegate { return login.IsDisposed; });

			Assert.IsTrue(login.AuthenticationSuccessfull);
			Assert.AreEqual(account.accountId, login.AuthenticationResult);
		}
	}
}
