using System;
using System.Windows.Forms;

namespace IxneLia.SharedCode2.ErrorHandling
{
	/// <summary>
	/// Shows an error to the user and writes it to the log.
	/// </summary>
	public class DisplayError
	{
		private static string loggedInUser = "";

		/// <summary>
		/// The user named in error messages, set after login.
		/// </summary>
		public static string LoggedInUser
		{
			get { return loggedInUser; }
			set { loggedInUser = value; }
		}

		/// <summary>
		/// Shows the message in a box titled with the program's name and version; the exception's
		/// details go to the log.
		/// </summary>
		public static void ShowError(string appName, string appVersion, string title, string message, Exception ex, IWin32Window owner)
		{
			Log.logEvent(title + ": " + message + " (user " + loggedInUser + ") " + (ex == null ? "" : ex.ToString()));
			MessageBox.Show(owner, message, appName + " " + appVersion + " - " + title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
