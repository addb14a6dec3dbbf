using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.QAReviewedReports;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.Util;
using IxneLia.TouchType5.UI.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.TreeView;

namespace IxneLia.TouchType5.Tests
{
	/// <summary>
	/// TouchType5 as Main starts it, against the transcription server stand-in: the sign-in (and
	/// the password change it may ask for first), then the main window's tree filled from the
	/// first download.
	/// </summary>
	[TestFixture]
	public class TouchType5StartTest : IxneLiaTest
	{
		private string user;
		private string password;
		private string newPassword;
		private FormMain mainForm;
		private Hashtable nodeTexts;
		private ArrayList poolAccountNodes;
		private DateTime deadline;
		private bool waitForUpdatePanel;
		private Bitmap updatePanelImage;
		/// <summary>What a test does in the filled main window, until it answers true.</summary>
		private Func<FormMain, bool> step;

		private static Node Find(IEnumerable nodes, string key)
		{
			foreach (Node node in nodes)
			{
				if (node.Key == key)
					return node;
				Node found = Find(node.Items, key);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Plays the user: signs in, changes the password when asked, closes the welcome screen,
		/// and once the tree is filled notes the tree and closes the main window.
		/// </summary>
		private void Drive(object sender, EventArgs e)
		{
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				FormLogin login = form as FormLogin;
				if (login != null && login.Controls.Find("bttnLogin", true)[0].Enabled && login.Visible)
				{
					login.Controls.Find("txtUsername", true)[0].Text = user;
					login.Controls.Find("txtPassword", true)[0].Text = password;
					((Button)login.Controls.Find("bttnLogin", true)[0]).PerformClick();
				}
				else if (form is FormChangePassword && form.Visible)
				{
					form.Controls.Find("txtUsername", true)[0].Text = user;
					form.Controls.Find("txtOldPassword", true)[0].Text = password;
					form.Controls.Find("txtNewPassword", true)[0].Text = newPassword;
					form.Controls.Find("txtConfirmPassword", true)[0].Text = newPassword;
					((Button)form.Controls.Find("bttnOK", true)[0]).PerformClick();
				}
				else if (form.GetType().Name == "FormWelcomeScreen")
				{
					form.Close();
				}
				else if (form is FormMain && form.Visible && mainForm == null && Application.OpenForms.Count == 1 + form.MdiChildren.Length)
				{
					SmartTreeView tree = (SmartTreeView)form.Controls.Find("smartTreeViewMain", true)[0];
					Node byAccount = Find(tree.Items, "pool.account");
					SmartItem updatePanel = null;
					foreach (SmartItem panel in ((SmartStatusBar)form.Controls.Find("smartStatusBarMain", true)[0]).Items)
						if (panel.Name == "statusBarPanelUpdateAvailable")
							updatePanel = panel;
					// PopulateTree writes the counts last.
					if (Find(tree.Items, "pool.root").Text.StartsWith("Pool (") && (!waitForUpdatePanel || updatePanel.Visible) && (step == null || step((FormMain)form)))
					{
						mainForm = (FormMain)form;
						updatePanelImage = (Bitmap)updatePanel.Image;
						nodeTexts = new Hashtable();
						foreach (string key in new string[] { "selected.root", "reserved.root", "preferred.root", "pool.root" })
							nodeTexts[key] = Find(tree.Items, key).Text;
						poolAccountNodes = new ArrayList();
						foreach (Node node in byAccount.Items)
							poolAccountNodes.Add(node.Text);
						form.Close();
					}
				}
			}
			if (DateTime.Now > deadline)
				Application.Exit();
		}

		private void Start()
		{
			mainForm = null;
			deadline = DateTime.Now.AddSeconds(90);
			Timer driver = new Timer();
			driver.Interval = 200;
			driver.Tick += new EventHandler(Drive);
			driver.Start();
			using (MessageBoxAnswer messages = new MessageBoxAnswer(DialogResult.OK))
			{
				IxneLiaApplication.InitializeApplication(new TouchType5Client());
				Assert.AreEqual(0, messages.Count);
			}
			driver.Stop();
		}

		[Test]
		public void SignInThenTreeFilledFromDownload()
		{
			user = UserNameIxnelia;
			password = PasswordIxnelia;
			Start();

			Assert.IsNotNull(mainForm, "the tree was not filled");
			Assert.AreEqual(UserNameIxnelia, Managers.Username);
			Assert.AreEqual("Selected (" + Managers.VoiceManager.SelectedView.Count + ")", nodeTexts["selected.root"]);
			Assert.AreEqual("Reserved (" + Managers.VoiceManager.ReservedView.Count + ")", nodeTexts["reserved.root"]);
			Assert.AreEqual("Preferred (" + Managers.VoiceManager.PreferredView.Count + ")", nodeTexts["preferred.root"]);
			Assert.AreEqual("Pool (" + Managers.VoiceManager.PoolView.Count + ")", nodeTexts["pool.root"]);
			Assert.Greater(Managers.VoiceManager.PoolView.Count, 0);
			ArrayList accounts = new ArrayList();
			foreach (SuperTransAccount account in ((VoiceView)Managers.VoiceManager.PoolView).GetAccounts())
				accounts.Add(account.ToString());
			accounts.Sort();
			poolAccountNodes.Sort();
			Assert.AreEqual(accounts, poolAccountNodes);
		}
	
		/// <summary>
		/// The update server stand-in offers TouchType5 1.0.1: the update agent that the main window
		/// starts shows the status bar's update panel, whose image can be seen.
		/// </summary>
		[Test]
		public void UpdatePanelShownWhenAnUpdateIsOffered()
		{
			user = UserNameIxnelia;
			password = PasswordIxnelia;
			waitForUpdatePanel = true;
			Start();
			waitForUpdatePanel = false;

			Assert.IsNotNull(mainForm, "the update panel was not shown");
			Assert.AreEqual(255, updatePanelImage.GetPixel(8, 8).A);
		}

		/// <summary>
		/// A transcriptionist who also reviews for QA opens My Reports in QA: its page counts his
		/// reviewed reports and his QA submissions, and its first link opens My Reviewed Reports.
		/// </summary>
		[Test]
		public void MyReportsInQAPageOpensTheTranscriptionistsQALists()
		{
			ArrayList links = new ArrayList();
			Control opened = null;
			user = "qamt";
			password = "qamt123";
			step = delegate(FormMain main)
			{
				SmartTreeView tree = (SmartTreeView)main.Controls.Find("smartTreeViewMain", true)[0];
				FormMDIDocument document = (FormMDIDocument)main.ActiveMdiChild;
				opened = document == null ? null : document.MainControl;
				if (links.Count == 0 && opened is UsrCtrlMyQAReportsSectionSummary)
				{
					foreach (Control c in opened.Controls)
						if (c is LinkLabel)
							links.Add(c.Text);
					LinkLabel reviewed = (LinkLabel)opened.Controls[1];
					typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(reviewed, new object[] { new LinkLabelLinkClickedEventArgs(reviewed.Links[0]) });
				}
				else if (links.Count == 0 && tree.SelectedItem != Find(tree.Items, "qaMyReportinQA.root"))
					tree.SelectedItem = Find(tree.Items, "qaMyReportinQA.root");
				return links.Count > 0 && !(opened is UsrCtrlMyQAReportsSectionSummary);
			};
			Start();
			step = null;

			Assert.AreEqual(new string[] { "My Reviewed Reports (1)", "My QA Submissions (1)" }, links.ToArray());
			Assert.IsInstanceOf(typeof(UsrCtrlQAReportsReviewedReports), opened);
		}

		/// <summary>
		/// The search dialog, which owns its progress window and message boxes while it is open, is
		/// disposed once it closes, so that no finalizer lays the main window out at the end.
		/// </summary>
		[Test]
		public void SearchDialogIsDisposedOnceClosed()
		{
			Form search = null;
			user = UserNameIxnelia;
			password = PasswordIxnelia;
			step = delegate(FormMain main)
			{
				Timer cancel = new Timer();
				cancel.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
						if (form is FormSearchReports && form.Visible)
						{
							cancel.Stop();
							search = form;
							form.Close();
							return;
						}
				};
				cancel.Start();
				main.ShowSearchReportsDialog();
				return true;
			};
			Start();
			step = null;

			Assert.IsTrue(search.IsDisposed);
		}

		/// <summary>
		/// A user who must change the password first goes from the sign-in through the password
		/// change to the main window, signed in under the new password.
		/// </summary>
		[Test]
		public void ForcedPasswordChangeBeforeMainWindow()
		{
			TransWrapper tw = new TransWrapper();
			Assert.Greater(tw.Authenticate(UserNameIxnelia, PasswordIxnelia, null), 0);
			Account account = new Account();
			account.username = "tt5new" + DateTime.Now.Ticks;
			account.password = "start1";
			account.lastName = "Newcomer";
			account.changePasswordNextLogon = true;
			account = tw.CreateAccount(account);
			user = account.username;
			password = "start1";
			newPassword = "better2";
			Start();

			Assert.IsNotNull(mainForm, "the main window did not open");
			Assert.AreEqual(account.accountId, Managers.UserId);
			Assert.AreEqual(-1, new TransWrapper().Authenticate(user, "start1", null));
			Assert.AreEqual(account.accountId, new TransWrapper().Authenticate(user, "better2", null));
		}
	}
}
