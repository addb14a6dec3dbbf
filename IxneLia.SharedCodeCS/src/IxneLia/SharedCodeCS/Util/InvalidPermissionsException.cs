using System;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Util
{

	#region InvalidPermissionsException

	/// <summary>
	/// Exception which is thrown when a user does not have enough permission
	/// </summary>
	public class InvalidPermissionsException : SecurityException
	{
		/// <summary>
		/// Constructor with no arguments
		/// </summary>
		public InvalidPermissionsException() : base()
		{
		}

		/// <summary>
		/// Constructor with a message
		/// </summary>
		/// <param name="message"></param>
		public InvalidPermissionsException(string message) : base(message)
		{
		}

		/// <summary>
		/// Constructor with a system message and an inner exception
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
        public InvalidPermissionsException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	#endregion
}
