using System;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Util
{

	#region NotEnoughInformationException

	/// <summary>
	/// Exception raised when not enough information is passed to a method
	/// </summary>
	public class NotEnoughInformationException : DataException
	{
		/// <summary>
		/// Constructor with a message and an inner exception
		/// </summary>
        public NotEnoughInformationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	#endregion

}
