using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Downloads
{
	/// <summary>
	/// What one download brought from the server: the user's relationships, the voices that
	/// changed, were revoked or came with newly granted worktypes, the report lists and the
	/// preferred rules. Managers.Grind hands it to each manager.
	/// </summary>
	public class DownloadBatch
	{
		public UserRelationships userRelationships;
		public KeyedList modifiedVoices = new KeyedList();
		public KeyedList revokedVoices = new KeyedList();
		public KeyedList newWorktypesVoices = new KeyedList();
		public KeyedList rejectedReports = new KeyedList();
		public KeyedList qAReports = new KeyedList();
		public KeyedList qAManagementReports = new KeyedList();
		public PreferredRule[] preferredRules = new PreferredRule[0];
		public Announcement[] announcements = new Announcement[0];
		public int VoiceCount;
		public int RejectedReportCount;
		public int QAReportCount;
		public int QaManagementReportCount;
		private VoiceWorktype[] grantedVoiceWorktypes = new VoiceWorktype[0];
		private VoiceWorktype[] revokedVoiceWorktypes = new VoiceWorktype[0];

		public UserRelationships UserRelationships
		{
			get { return userRelationships; }
		}

		public KeyedList ModifiedVoices
		{
			get { return modifiedVoices; }
		}

		public KeyedList RevokedVoices
		{
			get { return revokedVoices; }
		}

		public KeyedList NewWorktypesVoices
		{
			get { return newWorktypesVoices; }
		}

		public KeyedList RejectedReports
		{
			get { return rejectedReports; }
		}

		public KeyedList QAReports
		{
			get { return qAReports; }
		}

		public KeyedList QAManagementReports
		{
			get { return qAManagementReports; }
		}

		public PreferredRule[] PreferredRules
		{
			get { return preferredRules; }
		}

		/// <summary>
		/// Worktypes the user has now and did not have at the last download.
		/// </summary>
		public VoiceWorktype[] GrantedVoiceWorktypes
		{
			get { return grantedVoiceWorktypes; }
		}

		/// <summary>
		/// Worktypes the user had at the last download and has no more.
		/// </summary>
		public VoiceWorktype[] RevokedVoiceWorktypes
		{
			get { return revokedVoiceWorktypes; }
		}

		/// <summary>
		/// The worktypes of the three lists, each id once, in the order first met.
		/// </summary>
		public VoiceWorktype[] Add(VoiceWorktype[] a, VoiceWorktype[] b, VoiceWorktype[] c)
		{
			KeyedList worktypes = new KeyedList();
			foreach (VoiceWorktype[] list in new VoiceWorktype[][] {a, b, c})
			{
				if (list == null)
					continue;
				foreach (VoiceWorktype vw in list)
				{
					if (vw != null && vw.id != null && !worktypes.Contains(vw.id))
						worktypes.Add(vw.id, vw);
				}
			}
			return (VoiceWorktype[])worktypes.GetArrayList().ToArray(typeof(VoiceWorktype));
		}

		public void CalculateGrantedAndRevokedVoiceWorktypes(VoiceWorktype[] current, VoiceWorktype[] allowed)
		{
			grantedVoiceWorktypes = Difference(allowed, current);
			revokedVoiceWorktypes = Difference(current, allowed);
		}

		/// <summary>
		/// The worktypes of a whose id is not in b.
		/// </summary>
		private static VoiceWorktype[] Difference(VoiceWorktype[] a, VoiceWorktype[] b)
		{
			Hashtable ids = new Hashtable();
			if (b != null)
				foreach (VoiceWorktype vw in b)
					ids[vw.id] = vw;
			ArrayList result = new ArrayList();
			if (a != null)
				foreach (VoiceWorktype vw in a)
					if (!ids.ContainsKey(vw.id))
						result.Add(vw);
			return (VoiceWorktype[])result.ToArray(typeof(VoiceWorktype));
		}
	}
}
