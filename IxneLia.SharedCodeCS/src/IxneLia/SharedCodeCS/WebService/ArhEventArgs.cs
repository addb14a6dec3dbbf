using System;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.WebService
{
	/// <summary>
	/// Arguments of a handler's Failed event: the failure's message, and ExType "scorecard" when a
	/// score card was incomplete (null for any other failure).
	/// </summary>
	public class ArhEventArgs : EventArgs
	{
		public string ExType;
		public string message;

		public ArhEventArgs(Exception exception)
		{
			if (exception is ScoreCardException)
				ExType = "scorecard";
			message = exception.Message;
		}
	}
}
