/*
 * Builds a personal worktype list for GENHOSP in FormManagePersonalWorktypes, driving the dialog
 * from UserAnswers.OnShown, then switches the account off the remote list and checks
 * FormSelectWorktype offers just the chosen worktype. The preferences are saved to a temporary
 * directory and loaded into a new SuperTransAccount to show both the flag and the list survive.
 * The finally block puts the account back on the remote list with an empty local list for the
 * tests that follow.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Tests;
using IxneLia.SharedCodeUI.Reports;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// The dialogs of the transcription account preferences: a personal worktype list made from
	/// the server's worktypes is what the worktype picker offers once the account uses it, and
	/// it is saved with the account's preferences.
	/// </summary>
	[TestFixture]
	public class PersonalListsTest : EntityServerTest
	{
		[Test]
		public void PersonalWorktypeListIsOfferedAndSaved()
		{
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount("GENHOSP");
			string chosen = null;
			FormManagePersonalWorktypes manage = new FormManagePersonalWorktypes();
			manage.superTransAccount = sta;
			// The handler drives the dialog after it appears, because ShowDialog below does not
			// return until the dialog closes.
			UserAnswers.OnShown<FormManagePersonalWorktypes>(delegate(FormManagePersonalWorktypes f)
			{
				ListBox available = (ListBox)f.Controls.Find("listBoxAvailable", true)[0];
				Assert.IsTrue(available.Items.Count > 1);
				// Index 1 picks the second available worktype, which is why more than one item is
				// required.
				available.SelectedIndex = 1;
				chosen = ((SuperReportWorktype)available.SelectedItem).ReportWorktype.name;
				((Button)f.Controls.Find("bttnAdd", true)[0]).PerformClick();
				f.AcceptButton.PerformClick();
			});
			Assert.AreEqual(DialogResult.OK, manage.ShowDialog());
			// Only with the remote list off does the picker offer the personal list.
			sta.ReportWorktypes.UseRemoteList = false;
			try
			{
				FormSelectWorktype select = new FormSelectWorktype();
				select.TransAccount = "GENHOSP";
				int offered = 0;
				UserAnswers.OnShown<FormSelectWorktype>(delegate(FormSelectWorktype f)
				{
					offered = ((ListBox)f.Controls.Find("listBoxItems", true)[0]).Items.Count;
					f.AcceptButton.PerformClick();
				});
				Assert.AreEqual(DialogResult.OK, select.ShowDialog());
				// Exactly one worktype is offered: the one added to the personal list.
				Assert.AreEqual(1, offered);
				Assert.AreEqual(chosen, select.SelectedReportWorktype.ReportWorktype.name);

				string directory = Path.Combine(TemporaryDirectory, "Preferences");
				sta.SaveToPersistence(directory);
				SuperTransAccount loaded = new SuperTransAccount(sta.TransAccount);
				loaded.LoadFromPersistence(directory);
				// The loaded copy must keep both the remote-list flag and the chosen worktype.
				Assert.IsFalse(loaded.ReportWorktypes.UseRemoteList);
				Assert.IsTrue(loaded.ReportWorktypes.LocalWorktypes.Contains(chosen));
			}
			finally
			{
				sta.ReportWorktypes.UseRemoteList = true;
				sta.ReportWorktypes.LocalWorktypes.Clear();
			}
		}
	}
}
