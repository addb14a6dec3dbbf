/*
 * Fetches the managed transcriptionists from the server and replaces ManagedTranscriptionists'
 * remote list with them, each wrapped in a SuperTranscriptionist and keyed by id.
 */
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Fills the managed transcriptionists list (SuperTranscriptionist by id) from the server.
	/// </summary>
	public class ManagedTranscriptionistsAsynch : AsynchRequestHandler
	{
		public ManagedTranscriptionists ManagedTranscriptionists;

		public override void DoCall()
		{
			KeyedList list = new KeyedList();
			Transcriptionist[] transcriptionists = TransWrapper.GetManagedTranscriptionists();
			if (transcriptionists != null)
				foreach (Transcriptionist t in transcriptionists)
					list[t.id] = new SuperTranscriptionist(t);
			// The list is filled before it is assigned, so it replaces the old one in a single
			// step; a null server answer still sets an empty list.
			ManagedTranscriptionists.remoteList = list;
		}
	}
}
