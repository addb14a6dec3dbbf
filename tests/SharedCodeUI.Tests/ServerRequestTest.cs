using System;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// ServerRequest runs a request behind its progress window, FormServerCommProgress.
	/// </summary>
	[TestFixture]
	public class ServerRequestTest
	{
		/// <summary>
		/// A request that ends when it is let go.
		/// </summary>
		private class HeldRequest : AsynchRequestHandler
		{
			public ManualResetEvent Go = new ManualResetEvent(false);

			public override void DoCall()
			{
				Go.WaitOne();
			}
		}

		/// <summary>
		/// The request ends while a message box is open over the progress window (which the box
		/// disables): the window closes all the same once the box is gone, and Run returns.
		/// </summary>
		[Test]
		public void ProgressClosesWhenRequestEndsUnderMessageBox()
		{
			HeldRequest arh = new HeldRequest();
			bool leftOpen = false;
			System.Windows.Forms.Timer opener = new System.Windows.Forms.Timer();
			opener.Interval = 100;
			opener.Tick += delegate
			{
				opener.Stop();
				MessageBox.Show("Another job's message");
			};
			// The box is closed after the request's end has reached the progress window.
			UserAnswers.When(delegate(Form f) { return f.GetType().Name == "MessageBoxForm"; }, delegate(Form box)
			{
				arh.Go.Set();
				arh.WaitForRequestToComplete();
				box.BeginInvoke((MethodInvoker)delegate { box.DialogResult = DialogResult.OK; });
			});
			System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer();
			guard.Interval = 5000;
			guard.Tick += delegate
			{
				guard.Stop();
				foreach (Form f in Application.OpenForms)
				{
					if (f is FormServerCommProgress)
					{
						leftOpen = true;
						f.Hide();
						break;
					}
				}
			};
			opener.Start();
			guard.Start();

			Assert.IsTrue(ServerRequest.Run(arh, "Searching..."));
			guard.Stop();
			Assert.IsFalse(leftOpen);
		}
	}
}
