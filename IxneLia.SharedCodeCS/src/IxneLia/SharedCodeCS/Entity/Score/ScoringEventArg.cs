/*
 * EventArgs subclass carrying one mutable string field to handlers.
 */
using System;
namespace IxneLia.SharedCodeCS.Entity.Score
{
    public class ScoringEventArg : System.EventArgs
    {
        /// <summary>
        /// Stays null unless the sender assigns it.
        /// </summary>
        public String keyName = null;

        public ScoringEventArg()
        {
        }
    }
}
