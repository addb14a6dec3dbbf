/*
 * Event arguments carrying one description string, set by the constructor and read through
 * Description.
 */
using System;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class CreateLocalReportEventArgs:EventArgs
    {
        /// <summary>
        /// Internal, so same-assembly code can still change it later.
        /// </summary>
        internal string description = "";
        public CreateLocalReportEventArgs(string description)
        {
            this.description = description;
        }

        public string Description
        {
            get { return description; }
        }
    }
}
