using System;
using System.Collections;
using System.Windows.Forms;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Answers the message boxes that the code under test shows while it is in use: a timer on
	/// the test's thread finds each open message box and closes it with the given answer.
	/// </summary>
	public class MessageBoxAnswer : IDisposable
	{
		private Timer timer = new Timer();
		private DialogResult answer;
		public int Count = 0;

		public MessageBoxAnswer(DialogResult answer)
		{
			this.answer = answer;
			timer.Interval = 100;
			timer.Tick += new EventHandler(timer_Tick);
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				if (form.GetType().Name == "MessageBoxForm" && form.Visible)
				{
					Count++;
					form.DialogResult = answer;
				}
			}
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
