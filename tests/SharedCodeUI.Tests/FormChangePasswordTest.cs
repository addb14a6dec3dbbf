/*
 * Each test fills FormChangePassword for the seed user through Change, clicks OK while a
 * MessageBoxAnswer answers and counts the message boxes, and checks the form's DialogResult, the
 * message count and which password then signs in. A successful change is always reverted in a
 * finally block, so the seed password holds for later tests.
 */
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeUI.Util.Tests
{
	/// <summary>
	/// Password changes through FormChangePassword against the transcription server stand-in,
	/// with a seed user (qa2 / qa456) whose password the test puts back.
	/// </summary>
	[TestFixture]
	public class FormChangePasswordTest : IxneLiaTest
	{
		/// <summary>
		/// Returns the form still open so the caller can inspect and close it; messages is the
		/// number of message boxes shown during the click.
		/// </summary>
		private Form Change(string oldPassword, string newPassword, string confirmPassword, out int messages)
		{
			FormChangePassword form = new FormChangePassword();
			form.Show();
			form.Controls["txtUsername"].Text = "qa2";
			form.Controls["txtOldPassword"].Text = oldPassword;
			form.Controls["txtNewPassword"].Text = newPassword;
			form.Controls["txtConfirmPassword"].Text = confirmPassword;
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
			{
				((Button)form.Controls["bttnOK"]).PerformClick();
				// The count is read inside the using block, before the answer object is disposed.
				messages = answer.Count;
			}
			return form;
		}

		[Test]
		public void RightOldPasswordChangesIt()
		{
			int messages;
			Form form = Change("qa456", "qa789", "qa789", out messages);
			try
			{
				Assert.AreEqual(DialogResult.OK, form.DialogResult);
				Assert.AreEqual(0, messages);
				Assert.IsFalse(Managers.Authenticate("qa2", "qa456"));
				Assert.IsTrue(Managers.Authenticate("qa2", "qa789"));
			}
			finally
			{
				// Restores the seed password even when an assertion above failed; a failed restore
				// fails the test here.
				Assert.AreEqual(DialogResult.OK, Change("qa789", "qa456", "qa456", out messages).DialogResult);
			}
		}

		[Test]
		public void WrongOldPasswordOrDifferentConfirmationIsRefused()
		{
			int messages;
			Form form = Change("wrong", "qa789", "qa789", out messages);
			Assert.AreEqual(DialogResult.None, form.DialogResult);
			Assert.IsTrue(form.Visible);
			Assert.AreEqual(1, messages);
			// A refused old password clears its box for another try.
			Assert.AreEqual("", form.Controls["txtOldPassword"].Text);
			form.Close();

			// A right old password with a differing confirmation is also refused with one message,
			// and the seed password still works afterwards.
			form = Change("qa456", "qa789", "qa798", out messages);
			Assert.AreEqual(DialogResult.None, form.DialogResult);
			Assert.AreEqual(1, messages);
			form.Close();
			Assert.IsTrue(Managers.Authenticate("qa2", "qa456"));
		}

		/// <summary>
		/// A wrong old password leaves the signed-in user's session as it was.
		/// </summary>
		[Test]
		public void WrongOldPasswordLeavesTheUserSignedIn()
		{
			// Signs in as another user first; the refused change must leave that session in place,
			// checked by asking the server for the current account.
			Assert.IsTrue(Managers.Authenticate("mt", "mt123"));
			int messages;
			Change("wrong", "qa789", "qa789", out messages).Close();
			Assert.AreEqual("mt", new TransWrapper().GetUserAccount().username);
		}
	}
}
