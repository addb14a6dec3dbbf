using System;
using IxneLia.SharedCodeCS.Entity;

namespace IxneLia.SharedCodeCS.Util
{
	#region IdDoesNotExistException
	/// -----------------------------------------------------------------------------
	/// <summary>
	///     Thrown when an object's ID does 
	///     not exist.
	/// </summary>
	/// -----------------------------------------------------------------------------
	public class IdDoesNotExistException : DataException
	{

		/// -----------------------------------------------------------------------------
		/// <summary>
		///     Constructor
		/// </summary>
		/// -----------------------------------------------------------------------------
		public IdDoesNotExistException() : base("The ID specified does not exist.")
		{
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///     Constructor
		/// </summary>
		/// <param name="message">Exception Message</param>
		/// -----------------------------------------------------------------------------
		public IdDoesNotExistException(string message) : base(message)
		{
		}

	}
	#endregion

	#region IdAlreadyExistsException
	/// -----------------------------------------------------------------------------
	/// <summary>
	///     Throws an exception when an object's ID 
	///     already exists.
	/// </summary>
	/// -----------------------------------------------------------------------------
	public class IdAlreadyExistsException : DataException
	{

		/// -----------------------------------------------------------------------------
		/// <summary>
		///     Constructor
		/// </summary>
		/// -----------------------------------------------------------------------------
		public IdAlreadyExistsException() :	base("The ID specified already exists.")
		{
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		///     Constructor
		/// </summary>
		/// <param name="message">Exception Message</param>
		/// -----------------------------------------------------------------------------
		public IdAlreadyExistsException(string message) : base(message)
		{
		}

	}
	#endregion

	// A custom exception to be fired when a trans account list could not be found
	public class TransAccountListUnavailableException : System.ApplicationException
	{
		// Constructor
		public TransAccountListUnavailableException() 
			: base("Unable to retrive Transcription Account List.")
		{
		}
	}
}
