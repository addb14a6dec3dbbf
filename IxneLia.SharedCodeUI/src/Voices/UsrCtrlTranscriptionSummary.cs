using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The Transcription area's first page: a link to each voice list with the number of its
	/// voices. The main form opens the list a link names.
	/// </summary>
	public class UsrCtrlTranscriptionSummary : UsrCtrlUserControlFromTree
	{
		/// <summary>
		/// TouchType5 names the selected list MyVoices and the pool VoicePool.
		/// </summary>
		public enum LinkType { Selected, Reserved, Preferred, Pool, MyVoices = Selected, VoicePool = Pool }

		public class LinkClickedArgs : EventArgs
		{
			public LinkType linkClicked;
		}
		public delegate void LinkClickedHandler(object sender, LinkClickedArgs e);
		public event LinkClickedHandler LinkClicked;

		public UsrCtrlTranscriptionSummary()
		{
			SummaryPage.Title(this, "Transcription");
			SummaryPage.AddLink(this, "Selected (" + Managers.VoiceManager.SelectedView.Count + ")", "The voice files you are transcribing now.", LinkType.Selected, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "Reserved (" + Managers.VoiceManager.ReservedView.Count + ")", "Voice files reserved for you.", LinkType.Reserved, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "Preferred (" + Managers.VoiceManager.PreferredView.Count + ")", "Pool voice files that match your preferred rules.", LinkType.Preferred, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "Pool (" + Managers.VoiceManager.PoolView.Count + ")", "Every voice file waiting for a transcriptionist.", LinkType.Pool, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkClickedArgs args = new LinkClickedArgs();
			args.linkClicked = (LinkType)((Control)sender).Tag;
			if (LinkClicked != null)
				LinkClicked(this, args);
		}
	}

	/// <summary>
	/// The Dictation Management area's first page: links to the summaries by account, dictating
	/// physician, status, transcriptionist and worktype.
	/// </summary>
	public class UsrCtrlDictManagementFrontDoor : UsrCtrlUserControlFromTree
	{
		/// <summary>
		/// TouchType5 names the values By...; both name the same links.
		/// </summary>
		public enum LinkType { Account, Dictating, Status, MT, Worktype, ByAccount = Account, ByDictating = Dictating, ByStatus = Status, ByMT = MT, ByWorkType = Worktype }

		public class LinkClickedArgs : EventArgs
		{
			public LinkType linkClicked;
		}
		public delegate void LinkClickedHandler(object sender, LinkClickedArgs e);
		public event LinkClickedHandler LinkClicked;

		public UsrCtrlDictManagementFrontDoor()
		{
			SummaryPage.Title(this, "Dictation Management (" + Managers.VoiceManager.DictationManagementView.Count + " voice files)");
			SummaryPage.AddLink(this, "By Account", "The voice files of each account you manage.", LinkType.Account, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "By Dictating Physician", "The voice files of each dictating physician.", LinkType.Dictating, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "By Status", "Available, in progress, reserved and suspended voice files.", LinkType.Status, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "By Transcriptionist", "The voice files each transcriptionist holds.", LinkType.MT, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "By Worktype", "The voice files of each worktype.", LinkType.Worktype, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkClickedArgs args = new LinkClickedArgs();
			args.linkClicked = (LinkType)((Control)sender).Tag;
			if (LinkClicked != null)
				LinkClicked(this, args);
		}
	}

	/// <summary>
	/// The voice files of one account, physician, transcriptionist or worktype of dictation
	/// management (a child node of a section summary), with their statistics.
	/// </summary>
	public class UsrCtrlDictManagementVoices : UsrCtrlDictManagementVoicesForStatus
	{
	}
}
