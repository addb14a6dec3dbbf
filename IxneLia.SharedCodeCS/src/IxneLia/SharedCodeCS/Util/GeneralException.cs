using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Summary description for GeneralException.
	/// </summary>
	public class GeneralException : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance of the GeneralException class.
		/// </summary>
        public GeneralException(string message, Exception innerException) : base(message, innerException)
        {
        }

		/// <summary>
		/// Initializes a new instance of the GeneralException class.
		/// </summary>
		public GeneralException(string message) : base(message)
		{
		}
	}
}
