using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Reports;
using Node = Xceed.SmartUI.Controls.TreeView.Node;

namespace IxneLia.TouchType3.UI.Forms.Tests
{
	/// <summary>
	/// TouchType3 started as its Main starts it, signed in as the transcriptionist: the first
	/// download fills the navigation tree, and the window's size comes back on the next start.
	/// </summary>
	[TestFixture]
	public class FormMainTest : IxneLiaTest
	{
		/// <summary>
		/// TouchType3 signed in as the transcriptionist; once the first download has filled the
		/// tree, Step runs on each tick of the user's timer until it says done (or time is up),
		/// and the window closes.
		/// </summary>
		private class Session : TouchType3Client
		{
			public Func<FormMain, bool> Step;
			public string UserName = "mt", Password = "mt123";

			public override Form getMainForm()
			{
				Managers.Authenticate(UserName, Password);
				FormMain main = new FormMain();
				Timer poll = new Timer();
				poll.Interval = 200;
				DateTime end = DateTime.Now.AddSeconds(90);
				bool started = false;
				poll.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form != main && form.Modal)
						{
							// The welcome screen ends the program's start (local reports, workspace).
							started |= form is IxneLia.SharedCodeUI.Util.FormWelcomeScreen;
							form.Close();
							return;
						}
					}
					if (started && ((Node)Field(main, "nodePoolRoot")).Text.StartsWith("Pool (") && (Step(main) || DateTime.Now > end))
					{
						poll.Stop();
						main.Close();
					}
				};
				main.Shown += delegate { poll.Start(); };
				return main;
			}
		}

		/// <summary>
		/// Another user (the manager) reserves a pool voice to the transcriptionist: the next
		/// auto-download brings it, and the tree shows it out of the pool without File, Download.
		/// </summary>
		[Test]
		public void AutoDownloadShowsVoiceChangedByAnotherUser()
		{
			TransWrapper manager = null;
			Voice voice = null;
			string poolText = null;
			Session session = new Session();
			session.Step = delegate(FormMain main)
			{
				if (voice == null)
				{
					voice = ((SuperVoice)Managers.VoiceManager.PoolView[0]).Voice;
					TransWrapper.UseSharedAuthentication = false;
					manager = new TransWrapper();
					TransWrapper.UseSharedAuthentication = true;
					manager.Authenticate(UserNameManager, PasswordManager, null);
					manager.ReserveVoices(new Voice[] { voice }, Managers.UserId);
				}
				poolText = ((Node)Field(main, "nodePoolRoot")).Text;
				// The auto-download is due at once; while one runs, FormMain starts no other.
				Managers.DownloadManager.AutoDownloader.SetNextDownload(TimeSpan.Zero);
				return !Managers.VoiceManager.PoolView.Contains(voice.voiceId);
			};
			IxneLiaApplication.InitializeApplication(session);
			manager.ReturnVoicesToPool(new Voice[] { voice });

			Assert.IsFalse(Managers.VoiceManager.PoolView.Contains(voice.voiceId), "the auto-download was not ground");
			Assert.AreEqual("Pool (" + Managers.VoiceManager.PoolView.Count + ")", poolText);
		}

		/// <summary>
		/// With Tools, Options' Submit in the background (the shipped setting), Submit in the
		/// Unsubmitted Reports list flags the report for the background submitter, which sends it.
		/// </summary>
		[Test]
		public void UnsubmittedReportsSubmitInTheBackground()
		{
			Assert.IsTrue(TouchType3Options.SubmitInTheBackgound);
			SuperReport sr = null;
			SuperReport.SubmissionStates state = SuperReport.SubmissionStates.NotReady;
			Session session = new Session();
			session.Step = delegate(FormMain main)
			{
				if (sr == null)
				{
					SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount("GENHOSP");
					AsynchRequestHandlerGetTemplates templates = (AsynchRequestHandlerGetTemplates)sta.Templates.GetList();
					templates.DoCall();
					sr = new SuperReport(new ReportEx { transAccount = sta.TransAccount.name, dictating = ((SuperVoice)Managers.VoiceManager.PoolView[0]).Voice.dictatingPhysician,
						patient = new Patient { mrn = "TT3-BACKGROUND" }, order = new Order { dateOfService = DateUtil.MakeOracleDateString(DateTime.Now) } });
					Managers.ReportManager.CreateLocalReport(null, Path.Combine(sta.Templates.TemplateDirectory, ((Template)templates.Result[0]).filename), sr, null, false, true, true).DoCall();
					UsrCtrlReportsGrid list = (UsrCtrlReportsGrid)main.ActivateUnsubmittedReportsNode().MainControl;
					list.HighlightRow(sr);
					list.Submit();
					state = sr.SubmissionState;
				}
				return !Managers.ReportManager.LocalReports.Contains(sr);
			};
			IxneLiaApplication.InitializeApplication(session);

			Assert.AreEqual(SuperReport.SubmissionStates.ReadyForSubmit, state);
			Assert.IsFalse(File.Exists(sr.WordDocumentFilename), "the report was not sent");
		}

		/// <summary>
		/// A transcriptionist who is also a QA reviewer sees My QA Submissions and My Reviewed
		/// Reports, each with his report: the one waiting for QA and the reviewed one.
		/// </summary>
		[Test]
		public void MyQASubmissionsAndReviewedReportsOfATranscriptionistWhoReviews()
		{
			Node submissions = null, reviewed = null;
			Session session = new Session();
			session.UserName = "qamt";
			session.Password = "qamt123";
			session.Step = delegate(FormMain main)
			{
				submissions = (Node)Field(main, "nodeQAMyQASubmissionsRoot");
				reviewed = (Node)Field(main, "nodeQAMyReviewedReportsroot");
				return true;
			};
			IxneLiaApplication.InitializeApplication(session);

			Assert.IsTrue(submissions.Visible && reviewed.Visible);
			Assert.AreEqual("My QA Submissions (1)", submissions.Text);
			Assert.AreEqual("My Reviewed Reports (1)", reviewed.Text);
		}

		/// <summary>
		/// The search dialog, which owns its progress window and message boxes while it is open, is
		/// disposed once it closes, so that no finalizer lays the main window out at the end.
		/// </summary>
		[Test]
		public void SearchDialogIsDisposedOnceClosed()
		{
			Form search = null;
			Session session = new Session();
			session.Step = delegate(FormMain main)
			{
				Timer cancel = new Timer();
				cancel.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
						if (form is IxneLia.SharedCodeUI.Voices.FormSearchVoices && form.Visible)
						{
							cancel.Stop();
							search = form;
							form.Close();
							return;
						}
				};
				cancel.Start();
				main.ShowSearchVoicesDialog();
				return true;
			};
			IxneLiaApplication.InitializeApplication(session);

			Assert.IsTrue(search.IsDisposed);
		}

		private static object Field(object target, string name)
		{
			return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		[Test]
		public void DownloadFillsTreeAndWindowSizeComesBack()
		{
			string poolText = null;
			int poolAccounts = 0;
			Session first = new Session();
			first.Step = delegate(FormMain main)
			{
				poolText = ((Node)Field(main, "nodePoolRoot")).Text;
				poolAccounts = ((Node)Field(main, "nodePoolByAccount")).Items.Count;
				main.ClientSize = new Size(820, 610);
				return true;
			};
			IxneLiaApplication.InitializeApplication(first);

			Assert.AreEqual("Pool (" + Managers.VoiceManager.PoolView.Count + ")", poolText);
			Assert.Greater(Managers.VoiceManager.PoolView.Count, 0);
			Assert.Greater(poolAccounts, 0);

			Size restored = Size.Empty;
			Session second = new Session();
			second.Step = delegate(FormMain main)
			{
				restored = main.ClientSize;
				main.ClientSize = new Size(800, 600);
				return true;
			};
			IxneLiaApplication.InitializeApplication(second);

			Assert.AreEqual(new Size(820, 610), restored);
		}
	}
}
