using System;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// A server request of a dialog or list, run behind FormServerCommProgress.
	/// </summary>
	public class ServerRequest
	{
		/// <summary>
		/// Runs the request behind a progress window; false (after telling the user) when it
		/// failed or was cancelled.
		/// </summary>
		public static bool Run(AsynchRequestHandler arh, string progressText)
		{
			FormServerCommProgress progress = new FormServerCommProgress();
			progress.AsyncRequestHdlr = arh;
			progress.ProgressText = progressText;
			progress.EnableCancelBttn = true;
			progress.SubscribeToArhEvents();
			progress.Load += delegate { arh.Begin(); };
			progress.ShowDialog();
			progress.Dispose();
			if (arh.IsCancelled)
				return false;
			if (arh.Exception != null)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
					"Unexpected Error", arh.Exception.Message, arh.Exception, null);
				return false;
			}
			return true;
		}
	}
}
