using System;
using System.Collections;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// Answers the next modal dialog as a user would, from a timer of the test's own thread
	/// (the dialog's message loop runs it).
	/// </summary>
	public static class UserAnswers
	{
		public static void OnShown<T>(Action<T> answer) where T : Form
		{
			When(delegate(Form f) { return f is T; }, delegate(Form f) { answer((T)f); });
		}

		/// <summary>
		/// The next message boxes are closed with the given buttons, one each.
		/// </summary>
		public static void MessageBox(params DialogResult[] results)
		{
			When(delegate(Form f) { return f.GetType().Name == "MessageBoxForm"; }, delegate(Form f)
			{
				f.DialogResult = results[0];
				if (results.Length > 1)
					MessageBox((DialogResult[])new ArrayList(results).GetRange(1, results.Length - 1).ToArray(typeof(DialogResult)));
			});
		}

		/// <summary>
		/// Only a dialog that opens after the call is answered.
		/// </summary>
		public static void When(Predicate<Form> match, Action<Form> answer)
		{
			ArrayList before = new ArrayList(Application.OpenForms);
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.Visible && !before.Contains(f) && match(f))
					{
						timer.Stop();
						// Answered from the dialog's queue, not from inside the timer's tick.
						Form dialog = f;
						dialog.BeginInvoke((MethodInvoker)delegate { answer(dialog); });
						return;
					}
				}
			};
			timer.Start();
		}
	}
}
