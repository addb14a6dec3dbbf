using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Summary description for FatalException.
	/// </summary>
	public class FatalException : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance of the FatalException class.
		/// </summary>
		public FatalException(string message, Exception innerException) : base(message, innerException)
        {
        }

		/// <summary>
		/// Initializes a new instance of the FatalException class.
		/// </summary>
		public FatalException(string message) : base(message)
        {
        }
    }
}
