using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.TouchType3.UI.Forms.Tests
{
	/// <summary>
	/// Sign-in through FormLogin's own Login button against the transcription server stand-in.
	/// </summary>
	[TestFixture]
	public class FormLoginTest : IxneLiaTest
	{
		private FormLogin login;
		private bool messageShown;

		[SetUp]
		public void SetUp()
		{
			string settings = Path.Combine(TemporaryDirectory, "FormLoginTest.ini");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"), settings, true);
			Config.setFilename(settings);
			login = new FormLogin();
			login.Show();
		}

		[TearDown]
		public void TearDown()
		{
			login.Dispose();
			Config.setFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
		}

		private Control Find(string name)
		{
			return login.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Types the user and password, clicks Login and runs the message loop until done is true;
		/// a message box that opens meanwhile is noted and closed.
		/// </summary>
		private void SignIn(string user, string password, Func<bool> done)
		{
			Find("txtUsername").Text = user;
			Find("txtPassword").Text = password;
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 100;
			closer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form != login && !(form is FormServerCommProgress))
					{
						messageShown = true;
						form.Close();
						break;
					}
				}
			};
			closer.Start();
			((Button)Find("bttnLogin")).PerformClick();
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			closer.Stop();
		}

		[Test]
		public void RightPasswordSignsIn()
		{
			SignIn(UserNameIxnelia, PasswordIxnelia, delegate { return login.IsDisposed; });

			Assert.IsTrue(login.AuthenticationSuccessfull);
			Assert.AreEqual(DialogResult.OK, login.DialogResult);
			Assert.AreEqual(UserNameIxnelia, Managers.Username);
			Assert.AreEqual(UserNameIxnelia, Config.getSetting("Login", "LastUserName"));
			Assert.IsFalse(messageShown);
		}

		/// <summary>
		/// autologon.txt beside the program fills in the user and the password.
		/// </summary>
		[Test]
		public void AutologonFillsTheFields()
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autologon.txt");
			File.WriteAllLines(file, new string[] { "[login]", "username=" + UserNameManager, "password=" + PasswordManager });
			try
			{
				FormLogin prefilled = new FormLogin();
				Assert.AreEqual(UserNameManager, prefilled.Username);
				Assert.AreEqual(PasswordManager, prefilled.Password);
				prefilled.Dispose();
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// A wrong password shows the error, clears the password and leaves the window open.
		/// </summary>
		[Test]
		public void WrongPasswordKeepsWindowOpen()
		{
			SignIn(UserNameIxnelia, "wrong", delegate { return messageShown && Find("bttnLogin").Enabled; });

			Assert.IsTrue(messageShown);
			Assert.IsFalse(login.AuthenticationSuccessfull);
			Assert.IsFalse(login.IsDisposed);
			Assert.AreEqual("", Find("txtPassword").Text);
			Assert.AreEqual(UserNameIxnelia, Find("txtUsername").Text);
		}
	}
}
