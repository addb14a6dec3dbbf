using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Summary description for ScoreCardException.
	/// </summary>
	public class ScoreCardException : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance of the ScoreCardException class.
		/// </summary>
		public ScoreCardException(string message, Exception innerException) : base(message, innerException)
        {
        }

		/// <summary>
		/// Initializes a new instance of the ScoreCardException class.
		/// </summary>
		public ScoreCardException(string message) : base(message)
        {
        }
	}
}
