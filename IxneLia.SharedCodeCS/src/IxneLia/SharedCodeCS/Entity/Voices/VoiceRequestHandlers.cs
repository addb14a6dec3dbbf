using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Base of the voice actions: the server answers one VoiceRequestStatus per voice (Result),
	/// the voices it changed are ground into VoiceManager, so each moves to the view of its new
	/// status, and VoiceManager raises ActionCompleted.
	/// </summary>
	public abstract class AsynchRequestHandlerVoiceAction : GrindingARH
	{
		public ArrayList Result;

		protected void GrindResult(VoiceRequestStatus[] statuses)
		{
			Result = statuses == null ? new ArrayList() : new ArrayList(statuses);
			KeyedList modified = new KeyedList();
			foreach (VoiceRequestStatus vrs in Result)
				if (vrs.voice != null && vrs.voice.voiceId != null)
					modified[vrs.voice.voiceId] = vrs.voice;
			if (Managers.VoiceManager != null)
			{
				Managers.VoiceManager.GrindPartial(modified);
				Managers.VoiceManager.OnActionCompleted(EventArgs.Empty);
			}
		}
	}

	public class AsynchRequestHandlerComplete : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.CompleteVoices(voices));
		}
	}

	public class AsynchRequestHandlerSendQA : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.SendVoicesToQA(voices));
		}
	}

	public class AsynchRequestHandlerSuspend : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.SuspendVoices(voices));
		}
	}

	public class AsynchRequestHandlerReturnToPool : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.ReturnVoicesToPool(voices));
		}
	}

	/// <summary>
	/// Sends the voices back to the upstream dictation system.
	/// </summary>
	public class AsynchRequestHandlerReturnToTelsarix : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.ReturnVoicesToTelsarix(voices));
		}
	}

	/// <summary>
	/// Marks the voices incomplete with a note, sending them to incompleteDestination.
	/// </summary>
	public class AsynchRequestHandlerIncomplete : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;
		public VoiceNote note;
		public int incompleteDestination;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.IncompleteVoices(voices, note, incompleteDestination));
		}
	}

	public class AsynchRequestHandlerSelect : AsynchRequestHandlerVoiceAction
	{
		public SuperVoice voice;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.SelectVoices(new Voice[] {voice.Voice}));
		}
	}

	/// <summary>
	/// Reserves the voices for the user destinationId.
	/// </summary>
	public class AsynchRequestHandlerReserve : AsynchRequestHandlerVoiceAction
	{
		public Voice[] voices;
		public int destinationId;

		public override void GrindingDoCall()
		{
			GrindResult(TransWrapper.ReserveVoices(voices, destinationId));
		}
	}

	/// <summary>
	/// The server picks the next voice for the user (a reserved one first, then by preferred
	/// rules and worktypes); a failed pick is tried again up to MaxRetries times. The last
	/// status in Result holds the voice picked. No voice left ends in IdDoesNotExistException,
	/// a DataException.
	/// </summary>
	public class AsynchRequestHandlerAutoSelect : AsynchRequestHandlerVoiceAction
	{
		public VoiceSelectedView SelectedView;
		public VoiceReservedView ReservedView;
		public VoicePreferredView PreferredView;
		public VoicePoolView PoolView;
		public int MaxRetries;

		public override void GrindingDoCall()
		{
			ArrayList all = new ArrayList();
			for (int attempt = 0; ; attempt++)
			{
				if (IsCancelled)
					throw new RequestCancelledException();
				VoiceRequestStatus[] statuses = TransWrapper.AutoSelectVoice();
				all.AddRange(statuses);
				VoiceRequestStatus last = statuses[statuses.Length - 1];
				if (last.status == last.SUCCESS || attempt >= MaxRetries)
					break;
			}
			GrindResult((VoiceRequestStatus[])all.ToArray(typeof(VoiceRequestStatus)));
		}
	}

	/// <summary>
	/// Changes worktype, dictating physician, priority and MRN of the voices; null or empty
	/// keeps a value.
	/// </summary>
	public class AsynchRequestHandlerUpdate : AsynchRequestHandlerVoiceAction
	{
		public VoiceManager vm;
		public SuperVoice[] superVoices;
		public string newVoiceWorkType;
		public string newPhysicianId;
		public string newPriority;
		public string newMRN;

		public override void GrindingDoCall()
		{
			Voice[] voices = new Voice[superVoices.Length];
			for (int i = 0; i < superVoices.Length; i++)
				voices[i] = superVoices[i].Voice;
			VoiceRequestStatus[] statuses = TransWrapper.UpdateVoices(voices, newVoiceWorkType, newPhysicianId, newPriority, newMRN);
			if (newPriority != null && newPriority != "")
			{
				foreach (SuperVoice sv in superVoices)
					sv.Priority = (SuperVoice.Priorities)Convert.ToInt32(newPriority);
			}
			GrindResult(statuses);
		}
	}

	/// <summary>
	/// Result: the voices found (SuperVoice by voiceId), the ones VoiceManager holds reused.
	/// </summary>
	public class AsynchRequestHandlerSearchVoices : AsynchRequestHandler
	{
		public bool IncludeCompleted;
		public VoiceSearchCriteria VoiceSearchCriteria;
		public KeyedList Voices;
		public int UserId;
		public SuperUserRelationships UserRelationships;
		public KeyedList Result;

		public override void DoCall()
		{
			KeyedList result = new KeyedList();
			Voice[] found = TransWrapper.SearchVoices(VoiceSearchCriteria, IncludeCompleted);
			if (found != null)
			{
				foreach (Voice v in found)
				{
					SuperVoice sv = (SuperVoice)Voices[v.voiceId];
					result[v.voiceId] = sv != null ? sv : new SuperVoice(v);
				}
			}
			Result = result;
		}
	}

	public class AsynchRequestHandlerGetVoice : AsynchRequestHandler
	{
		public int voiceId;
		public SuperVoice Result;

		public override void DoCall()
		{
			Result = new SuperVoice(TransWrapper.GetVoice(voiceId));
		}
	}

	/// <summary>
	/// Adds the note; the voice VoiceManager holds takes the server's copy with the note.
	/// </summary>
	public class AsynchRequestHandlerAddVoiceNote : AsynchRequestHandler
	{
		public Voice voice;
		public VoiceNote voiceNote;
		public Voice Result;

		public override void DoCall()
		{
			Result = TransWrapper.AddVoiceNote(voice, voiceNote);
			if (Managers.VoiceManager != null)
			{
				SuperVoice sv = (SuperVoice)Managers.VoiceManager.Voices[Result.voiceId];
				if (sv != null)
				{
					sv.Voice = Result;
					sv.OnChanged(EventArgs.Empty);
				}
			}
		}
	}

	/// <summary>
	/// Result: the voice with its notes and history.
	/// </summary>
	public class AsynchRequestHandlerGetNotesAndHistory : AsynchRequestHandler
	{
		public Voice voice;
		public int UserId;
		public SuperUserRelationships UserRelationships;
		public SuperVoice Result;

		public override void DoCall()
		{
			Result = new SuperVoice(TransWrapper.GetVoiceNotesAndHistory(voice));
		}
	}
}
