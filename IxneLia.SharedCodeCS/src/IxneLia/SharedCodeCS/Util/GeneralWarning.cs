using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Summary description for GeneralWarning.
	/// </summary>
	public class GeneralWarning : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance of the GeneralWarning class.
		/// </summary>
        public GeneralWarning(string message, Exception innerException) : base(message, innerException)
        {
        }
	}
}
