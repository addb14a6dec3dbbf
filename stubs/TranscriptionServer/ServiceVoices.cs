// Stand-in for the transcription web service (see Host.cs): sign-in, user relationships, the download and the voice actions.
using System;
using System.Collections;
using System.IO;
using System.Web.Services;
using System.Web.Services.Protocols;
using IxneLia;

namespace TranscriptionServer
{
	public partial class TranscriptionService
	{
		#region Sign-in and relationships
		/// <summary>
		/// The user's account id; -101 when signed in but the password must be changed; -1 for a wrong username or password.
		/// A newPassword (not null) replaces the password after a good check and ends the forced change.
		/// A refused sign-in leaves the session's user as it was.
		/// </summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public int Authenticate(string username, string password, string newPassword)
		{
			lock (Store.Sync)
			{
				User u = Store.UserByName(username);
				if (u == null || !u.account.active || u.account.password != password)
				{
					if (u != null) { u.account.loginFailures++; u.account.lastLoginAttemptDate = Store.Now(); }
					return -1;
				}
				if (newPassword != null)
				{
					u.account.password = newPassword;
					u.account.setPasswordDate = Store.Now();
					u.account.changePasswordNextLogon = false;
				}
				Session["userId"] = u.Id;
				u.account.loginFailures = 0;
				u.account.lastLoginDate = Store.Now();
				return u.account.changePasswordNextLogon ? -101 : u.Id;
			}
		}

		/// <summary>The node's name; the client asks it when it picks a node (no sign-in needed).</summary>
		[WebMethod][SoapRpcMethod]
		public string getServerFQDN()
		{
			return Context.Request.Url.Host + ":" + Context.Request.Url.Port;
		}

		/// <summary>Answers after the given time.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void wait(int milliseconds)
		{
			System.Threading.Thread.Sleep(milliseconds);
		}

		/// <summary>The signed-in user's account, without the password.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Account GetUserAccount()
		{
			lock (Store.Sync)
			{
				return Public(Store.Me().account);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public UserRelationships GetUserRelationships()
		{
			lock (Store.Sync)
			{
				return Store.Me().relationships;
			}
		}

		/// <summary>Fills the relationships again from the current account, worktype and intercept records.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void RefreshUserRelationships()
		{
			lock (Store.Sync)
			{
				Store.Fill(Store.Me());
			}
		}
		#endregion

		#region Download
		private Voice[] VisibleVoices(User me, DateTime since, bool visible, VoiceWorktype[] worktypes)
		{
			ArrayList a = new ArrayList();
			foreach (Dictation d in Store.Voices)
			{
				if (d.modified < since || Store.Visible(d, me) != visible) continue;
				if (worktypes != null && Array.Find(worktypes, w => d.voice.worktype != null && w.id == d.voice.worktype.id) == null) continue;
				a.Add(d.voice);
			}
			return (Voice[])a.ToArray(typeof(Voice));
		}

		/// <summary>The user's voices; with a since date only those changed since then.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice[] GetVoices(string since)
		{
			lock (Store.Sync)
			{
				return VisibleVoices(Store.Me(), since == null ? DateTime.MinValue : Store.ParseDate(since), true, null);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public int GetVoicesCount(string since)
		{
			return GetVoices(since).Length;
		}

		/// <summary>Voices changed since the date that the user no longer sees (taken by another, completed, returned upstream).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice[] GetRevokedVoices(string since)
		{
			lock (Store.Sync)
			{
				return VisibleVoices(Store.Me(), since == null ? DateTime.MinValue : Store.ParseDate(since), false, null);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice[] GetVoicesForVoiceWorktypes(VoiceWorktype[] voiceWorktypes)
		{
			lock (Store.Sync)
			{
				return VisibleVoices(Store.Me(), DateTime.MinValue, true, voiceWorktypes ?? new VoiceWorktype[0]);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public PreferredRule[] GetUserPreferredRules()
		{
			lock (Store.Sync)
			{
				return Store.Me().preferredRules ?? new PreferredRule[0];
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Announcement[] getAnnouncements()
		{
			lock (Store.Sync)
			{
				Store.Me();
				return Array.FindAll(Store.Data.announcements, a => a.enabled);
			}
		}
		#endregion

		#region Voices
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceFile GetVoiceFile(Voice voice)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Dictation d = Store.Voice(voice);
				VoiceFile f = new VoiceFile();
				f.file = File.ReadAllBytes(Path.Combine(Store.Dir, "voices/" + d.file));
				return f;
			}
		}

		/// <summary>The transcriptionists whose relationships cover the worktype.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Transcriptionist[] GetTranscriptionistsThatCanTranscribe(VoiceWorktype voiceWorktype)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(voiceWorktype, "Voice worktype");
				ArrayList a = new ArrayList();
				foreach (User u in Store.Users)
					if (Store.Worktypes(u.relationships.transcriptionistUR).Contains(voiceWorktype.id))
						a.Add(Store.Transcriptionist(u));
				return (Transcriptionist[])a.ToArray(typeof(Transcriptionist));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice GetVoice(int voiceId)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Dictation d = Store.FindVoice(voiceId.ToString());
				if (d == null)
					throw Store.Fault(Store.IdDoesNotExist, "Voice " + voiceId + " does not exist");
				return d.voice;
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice GetVoiceNotesAndHistory(Voice voice)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Dictation d = Store.Voice(voice);
				if (d.voice.voiceNote == null) d.voice.voiceNote = new VoiceNote[0];
				if (d.voice.voiceHistory == null) d.voice.voiceHistory = new VoiceHistoryEntry[0];
				return d.voice;
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice AddVoiceNote(Voice voice, VoiceNote note)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Dictation d = Store.Voice(voice);
				Store.Required(note == null ? null : note.noteText, "Note text");
				AddNote(d, note);
				Store.Act(d, d.voice.status, "Note added", me);
				return d.voice;
			}
		}

		private static void AddNote(Dictation d, VoiceNote note)
		{
			ArrayList notes = d.voice.voiceNote == null ? new ArrayList() : new ArrayList(d.voice.voiceNote);
			VoiceNote n = new VoiceNote();
			n.noteText = note.noteText;
			notes.Add(n);
			d.voice.voiceNote = (VoiceNote[])notes.ToArray(typeof(VoiceNote));
			d.voice.noteCount = notes.Count;
		}

		private delegate bool VoiceAction(Dictation d, User me);

		/// <summary>Runs an action on each voice; a voice that the action refuses is reported as a failure and left as it was.</summary>
		private VoiceRequestStatus[] EachVoice(Voice[] voices, VoiceAction action)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Store.Required(voices, "Voices");
				ArrayList a = new ArrayList();
				foreach (Voice v in voices)
				{
					Dictation d = Store.Voice(v);
					VoiceRequestStatus s = new VoiceRequestStatus();
					s.status = action(d, me) ? s.SUCCESS : s.FAILURE;
					s.voice = d.voice;
					a.Add(s);
				}
				return (VoiceRequestStatus[])a.ToArray(typeof(VoiceRequestStatus));
			}
		}

		private static bool Manager(Dictation d, User me)
		{
			return Store.Has(me.relationships.transcriptionManagerUR, d.voice.transAccount, d.voice.worktype);
		}

		/// <summary>Only the assigned transcriptionist or a manager of the account acts on a taken voice.</summary>
		private static bool Holder(Dictation d, User me)
		{
			return Store.Mine(d, me) || Manager(d, me);
		}

		private static bool Select(Dictation d, User me)
		{
			bool free = d.voice.status == Store.Available && Store.Has(me.relationships.transcriptionistUR, d.voice.transAccount, d.voice.worktype);
			bool mine = Store.Mine(d, me) && (d.voice.status == Store.Reserved || d.voice.status == Store.Suspended || d.voice.status == Store.InProgress);
			if (!free && !mine) return false;
			d.voice.transcriptionist = Store.Transcriptionist(me);
			d.voice.startDate = Store.Now();
			Store.Act(d, Store.InProgress, "Selected", me);
			return true;
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] SelectVoices(Voice[] voices)
		{
			return EachVoice(voices, Select);
		}

		/// <summary>
		/// Picks the next voice for the user: one reserved to him first, then the pool of his accounts and worktypes,
		/// high priority and oldest first. Fault 200 when there is none.
		/// </summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] AutoSelectVoice()
		{
			Dictation pick = null;
			lock (Store.Sync)
			{
				User me = Store.Me();
				foreach (Dictation d in Store.Voices)
				{
					bool candidate = (d.voice.status == Store.Reserved && Store.Mine(d, me))
						|| (d.voice.status == Store.Available && Store.Has(me.relationships.transcriptionistUR, d.voice.transAccount, d.voice.worktype));
					if (candidate && (pick == null || String.CompareOrdinal(Rank(d), Rank(pick)) < 0))
						pick = d;
				}
				if (pick == null)
					throw Store.Fault(Store.IdDoesNotExist, "No voice is available");
			}
			return EachVoice(new Voice[] { pick.voice }, Select);
		}

		private static string Rank(Dictation d)
		{
			return (d.voice.status == Store.Reserved ? "0" : "1") + d.priority + d.voice.creationDate;
		}

		/// <summary>Reserves the voices to a transcriptionist (the destination's account id).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] ReserveVoices(Voice[] voices, int destinationId)
		{
			User to = Store.FindUser(destinationId.ToString());
			if (to == null)
				throw Store.Fault(Store.IdDoesNotExist, "User " + destinationId + " does not exist");
			return EachVoice(voices, delegate (Dictation d, User me)
			{
				if (!Manager(d, me) && !(Store.Mine(d, me) || d.voice.status == Store.Available)) return false;
				if (d.voice.status == Store.Completed || d.voice.status == Store.QA) return false;
				d.voice.transcriptionist = Store.Transcriptionist(to);
				Store.Act(d, Store.Reserved, "Reserved to " + to.account.username, me);
				return true;
			});
		}

		private VoiceRequestStatus[] Move(Voice[] voices, int from, int to, string action)
		{
			return EachVoice(voices, delegate (Dictation d, User me)
			{
				// A voice its report already took along (completed or sent to QA) counts as moved.
				if (Holder(d, me) && d.voice.status == to) return true;
				if (!Holder(d, me) || (from != 0 && d.voice.status != from)) return false;
				if (to == Store.Completed || to == Store.QA) d.voice.endDate = Store.Now();
				if (to == Store.Available) d.voice.transcriptionist = Store.Unassigned();
				Store.Act(d, to, action, me);
				return true;
			});
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] SuspendVoices(Voice[] voices)
		{
			return Move(voices, Store.InProgress, Store.Suspended, "Suspended");
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] CompleteVoices(Voice[] voices)
		{
			return Move(voices, Store.InProgress, Store.Completed, "Completed");
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] SendVoicesToQA(Voice[] voices)
		{
			return Move(voices, Store.InProgress, Store.QA, "Sent to QA");
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] ReturnVoicesToPool(Voice[] voices)
		{
			return Move(voices, 0, Store.Available, "Returned to pool");
		}

		/// <summary>Sends the voices back to the upstream dictation system: they leave every download.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] ReturnVoicesToTelsarix(Voice[] voices)
		{
			return Move(voices, 0, Store.Locked, "Returned upstream");
		}

		/// <summary>Marks the voices incomplete with a note; the destination is a transcriptionist's id, 0 = back to the pool.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] IncompleteVoices(Voice[] voices, VoiceNote note, int incompleteDestination)
		{
			Store.Required(note == null ? null : note.noteText, "Note text");
			User to = incompleteDestination == 0 ? null : Store.FindUser(incompleteDestination.ToString());
			if (incompleteDestination != 0 && to == null)
				throw Store.Fault(Store.IdDoesNotExist, "User " + incompleteDestination + " does not exist");
			return EachVoice(voices, delegate (Dictation d, User me)
			{
				if (!Holder(d, me)) return false;
				d.voice.incompleted = true;
				AddNote(d, note);
				d.voice.transcriptionist = to == null ? Store.Unassigned() : Store.Transcriptionist(to);
				Store.Act(d, to == null ? Store.Available : Store.Reserved, "Marked incomplete", me);
				return true;
			});
		}

		/// <summary>Changes worktype, dictating physician, priority (1 = high) and MRN; a null or empty value keeps the old one.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public VoiceRequestStatus[] UpdateVoices(Voice[] voices, string newVoiceWorktype, string newPhysicianId, string newPriority, string newMRN)
		{
			if (!String.IsNullOrEmpty(newVoiceWorktype) && Store.Worktype(newVoiceWorktype) == null)
				throw Store.Fault(Store.IdDoesNotExist, "Voice worktype " + newVoiceWorktype + " does not exist");
			if (!String.IsNullOrEmpty(newPhysicianId) && Store.Physician(newPhysicianId) == null)
				throw Store.Fault(Store.IdDoesNotExist, "Physician " + newPhysicianId + " does not exist");
			return EachVoice(voices, delegate (Dictation d, User me)
			{
				if (!Holder(d, me) && !(d.voice.status == Store.Available && Store.Has(me.relationships.transcriptionistUR, d.voice.transAccount, d.voice.worktype)))
					return false;
				if (!String.IsNullOrEmpty(newVoiceWorktype)) d.voice.worktype = Store.Worktype(newVoiceWorktype);
				if (!String.IsNullOrEmpty(newPhysicianId)) d.voice.dictatingPhysician = Store.Physician(newPhysicianId);
				if (!String.IsNullOrEmpty(newPriority)) d.voice.priority = d.priority = Convert.ToInt32(newPriority);
				if (!String.IsNullOrEmpty(newMRN)) d.voice.mrn = newMRN;
				Store.Act(d, d.voice.status, "Updated", me);
				return true;
			});
		}

		/// <summary>Voices matching every given criterion among those the user may see (all of his accounts when he manages them).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Voice[] SearchVoices(VoiceSearchCriteria criteria, bool includeCompleted)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				VoiceSearchCriteria c = (VoiceSearchCriteria)Store.Required(criteria, "Search criteria");
				ArrayList a = new ArrayList();
				bool anyStatus = !(c.searchAvailable || c.searchReserved || c.searchInProgress || c.searchSuspended || c.searchCompleted);
				foreach (Dictation d in Store.Voices)
				{
					Voice v = d.voice;
					if (!Store.Visible(d, me) && !(includeCompleted && Store.Mine(d, me))) continue;
					if (v.status == Store.Completed && !includeCompleted) continue;
					if (!anyStatus && !((c.searchAvailable && v.status == Store.Available) || (c.searchReserved && v.status == Store.Reserved)
						|| (c.searchInProgress && v.status == Store.InProgress) || (c.searchSuspended && v.status == Store.Suspended)
						|| (c.searchCompleted && v.status == Store.Completed))) continue;
					if (c.searchHighPriority != c.searchNormalPriority && (d.priority == 1) != c.searchHighPriority) continue;
					if (!Match(c.voiceId, v.voiceId) || !Match(c.externalVoiceId, v.extJobId) || !Match(c.transAccount, v.transAccount)
						|| !Match(c.voiceWorktype, v.worktype == null ? null : v.worktype.id) || !Match(c.mrn, v.mrn)
						|| !Match(c.physicianLastName, v.dictatingPhysician == null ? null : v.dictatingPhysician.lastName)
						|| !Match(c.transcriptionistLastName, v.transcriptionist == null ? null : v.transcriptionist.lastName)
						|| !Match(c.transcriptionId, v.transcriptionist == null ? null : v.transcriptionist.id)) continue;
					if (!Between(v.creationDate, c.receivedDateFrom, c.receivedDateTo) || !Between(v.extCreationDate, c.externalCreationDateFrom, c.externalCreationDateTo)) continue;
					if (c.findIncompletedJobs && !v.incompleted) continue;
					if (c.findJobsWithNotes && v.noteCount == 0) continue;
					a.Add(v);
				}
				return (Voice[])a.ToArray(typeof(Voice));
			}
		}

		/// <summary>An empty criterion matches all; otherwise the value must start with it (case-insensitive).</summary>
		public static bool Match(string criterion, string value)
		{
			return String.IsNullOrEmpty(criterion) || (value != null && value.StartsWith(criterion, StringComparison.OrdinalIgnoreCase));
		}

		public static bool Between(string date, string from, string to)
		{
			if (String.IsNullOrEmpty(from) && String.IsNullOrEmpty(to)) return true;
			if (String.IsNullOrEmpty(date)) return false;
			DateTime d = Store.ParseDate(date);
			return (String.IsNullOrEmpty(from) || d >= Store.ParseDate(from)) && (String.IsNullOrEmpty(to) || d <= Store.ParseDate(to));
		}
		#endregion
	}
}
