using System;
using System.Windows.Forms;

namespace IxneLia.SharedCode.ErrorHandling
{
	/// <summary>
	/// Shows an error to the user and logs it with the program, its version and the logged-in user.
	/// </summary>
	public class DisplayError
	{
		private static string loggedInUser = "";

		public static string LoggedInUser
		{
			get { return loggedInUser; }
			set { loggedInUser = value; }
		}

		public static void ShowError(string appName, string appVersion, string title, string message, Exception exception, IWin32Window owner)
		{
			Log.logEvent(appName + " " + appVersion + " (user " + loggedInUser + ") " + title + ": " + message + Environment.NewLine + exception);
			MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
