/*
 * Sorts voice request statuses into success, warning and failure lists by comparing each item's
 * status with that item's own SUCCESS, WARNING and FAILURE values. It then reports whether any
 * warnings or failures were found.
 */
using System.Collections;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
    public class VoiceRequestStatusUtil
    {
        #region Data members

        private VoiceRequestStatus[] _requestStatusList;

        public ArrayList Sucess;
        public ArrayList Failure;
        public ArrayList Warning; 

        #endregion

        #region Constructors 

        /// <summary>
        /// Leaves all three lists empty, so HasWarnings and HasErrors return false unless items are
        /// added to the public lists directly.
        /// </summary>
        public VoiceRequestStatusUtil()
        {
            Init();
        }

        public VoiceRequestStatusUtil(VoiceRequestStatus[] requestStatusList)
        {
            Init();
            _requestStatusList = requestStatusList;
            PopulateArrays();
        }

        /// <summary>
        /// Sorts items without storing them. Every element must be a VoiceRequestStatus or the
        /// foreach cast throws, and items matching none of the three values are dropped.
        /// </summary>
        public VoiceRequestStatusUtil(ArrayList requestStatusList)
        {
            Init();
            foreach (VoiceRequestStatus vrs in requestStatusList)
            {
                if (vrs.status == vrs.SUCCESS)
                    Sucess.Add(vrs);
                if (vrs.status == vrs.WARNING)
                    Warning.Add(vrs);
                if (vrs.status == vrs.FAILURE)
                    Failure.Add(vrs); 
            }
        }
        #endregion 

        #region Private methods
        private void Init()
        {           
            Sucess = new ArrayList();
            Warning = new ArrayList();
            Failure = new ArrayList();
        }
        #endregion 

        #region setter methods
        /// <summary>
        /// Only stores the array and does not rebuild the lists, so setting it after construction
        /// leaves the counts unchanged.
        /// </summary>
        public VoiceRequestStatus[] RequestStatusList
        {
            set { _requestStatusList = value; }
        }
        #endregion

        #region Init arraylists
        private void PopulateArrays()
        {            
            foreach (VoiceRequestStatus vrs in _requestStatusList)
            {
                if (vrs.status == vrs.SUCCESS)
                    Sucess.Add(vrs);
                if (vrs.status == vrs.WARNING)
                    Warning.Add(vrs);
                if (vrs.status == vrs.FAILURE)
                    Failure.Add(vrs);
            }
        }
        #endregion 

        public bool HasWarnings() 
        {
            return Warning.Count > 0;
        }

        public bool HasErrors() 
        {
            return Failure.Count > 0;
        }
    }
}
