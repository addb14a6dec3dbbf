using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Summary description for MultipleIdsExistException.
	/// </summary>
	public class MultipleIdsExistException : DataException
	{
		/// <summary>
		/// Initializes a new instance of the MultipleIdsExistException class.
		/// </summary>
        public MultipleIdsExistException() : base ("Duplicate records were found.")
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the MultipleIdsExistException class.
		/// </summary>
		public MultipleIdsExistException(string message) : base (message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MultipleIdsExistException class.
        /// </summary>
        public MultipleIdsExistException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
	}
}
