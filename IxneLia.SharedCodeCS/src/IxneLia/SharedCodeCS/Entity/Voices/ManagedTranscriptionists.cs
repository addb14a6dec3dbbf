/*
 * Gives a lazily loaded list its fetch request: GetList builds a ManagedTranscriptionistsAsynch
 * tied to the voice manager's TransWrapper and back to this list, and ResetRemoteList drops the
 * cached remote list.
 */
using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;


namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Gets a list of managed trans for the selected manager.
	/// </summary>
	public class ManagedTranscriptionists : LazyLoadedList
	{
		public override void ResetRemoteList()
		{
			this.remoteList = null;
		}

		public override AsynchRequestHandler GetList()
		{
			ManagedTranscriptionistsAsynch result = new ManagedTranscriptionistsAsynch();
			result.TransWrapper = Managers.VoiceManager.transWrapper;
			result.ManagedTranscriptionists = this;
			return result;
		}
		
	}
}
