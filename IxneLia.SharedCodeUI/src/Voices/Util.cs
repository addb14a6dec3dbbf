using System;
using System.Windows.Forms;
using System.Security;
using Xceed.SmartUI.Controls;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Utility class
	/// </summary>
	/// <remarks>
	/// Documented by Dev08, 2008-12-17
	/// </remarks>
	public class Util
	{
		public Util()
		{

		}

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Returns creation date of this voice
        /// </summary>
        /// <returns>creation date of this voice</returns>
        public static DateTime GetCreationDate(IxneLia.SharedCodeCS.Entity.Voices.SuperVoice sv)
        {
            // new DateTime() equals DateTime.MinValue, which is what the caller gets when
            // creationDate is empty.
            DateTime ret = new DateTime();
            if (sv.Voice.creationDate != "")
            {
                // Parsed with the current culture's rules. Text that is not a date throws
                // FormatException to the caller.
                ret = Convert.ToDateTime(sv.Voice.creationDate);
            }


            return ret;
        }
	}
}
