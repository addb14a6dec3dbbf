using System;
using System.Collections;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Dictation management summary: the voices of the managed accounts
	/// (VoiceManager.DictationManagementView) grouped by account, dictating physician,
	/// transcriptionist, status or worktype, one line a group with its statistics. Opening a line
	/// asks the main form (ItemOpening) for the group's voices.
	/// </summary>
	public class UsrCtrlDictManagementSectionSummary : UsrCtrlUserControlFromTree
	{
		/// <summary>
		/// TouchType3 opens the page with the first five names and reads ByVoices...; TouchType5
		/// also reads WorkType, Dictation and MedTran. Each group has one value.
		/// </summary>
		public enum StatisticsType
		{
			Account, Physician, MT, Status, Worktype,
			ByVoicesAccount = Account, ByVoicesDictating = Physician, ByVoicesTranscriptionists = MT, ByVoicesStatus = Status, ByVoicesWorktype = Worktype,
			Dictation = Physician, MedTran = MT, WorkType = Worktype
		}

		public class ItemOpeningEventArgs : EventArgs
		{
			public StatisticsType StatsType;
			/// <summary>
			/// The group: account name, physician, transcriptionist or worktype id, or the status
			/// name (Available, InProgress...).
			/// </summary>
			public string id;
		}
		public delegate void ItemOpeningEventHandler(object sender, ItemOpeningEventArgs e);
		public event ItemOpeningEventHandler ItemOpening;

		private StatisticsType statsType = StatisticsType.Account;
		private ListView listView = new ListView();
		private static readonly string[] titles = { "Account", "Dictating Physician", "Transcriptionist", "Status", "Worktype" };

		public UsrCtrlDictManagementSectionSummary()
		{
			listView.View = System.Windows.Forms.View.Details;
			listView.FullRowSelect = true;
			listView.MultiSelect = false;
			listView.Dock = DockStyle.Fill;
			foreach (string column in new string[] { "", "Voices", "Available", "In Progress", "Reserved", "Suspended", "QA", "Completed", "Minutes", "Oldest" })
				listView.Columns.Add(column, column == "" ? 200 : column == "Oldest" ? 130 : 75, HorizontalAlignment.Left);
			listView.ItemActivate += new EventHandler(listView_ItemActivate);
			this.Controls.Add(listView);
		}

		/// <summary>
		/// Setting the grouping fills the page.
		/// </summary>
		public StatisticsType StatsType
		{
			get { return statsType; }
			set
			{
				statsType = value;
				PopulateStatistics();
			}
		}

		private string KeyOf(Voice v)
		{
			switch (statsType)
			{
				case StatisticsType.Account: return v.transAccount;
				case StatisticsType.Physician: return v.dictatingPhysician == null ? null : v.dictatingPhysician.id;
				case StatisticsType.MT: return v.transcriptionist == null ? null : v.transcriptionist.id;
				case StatisticsType.Status: return v.status.ToString();
				default: return v.worktype == null ? null : v.worktype.id;
			}
		}

		private string NameOf(Voice v)
		{
			switch (statsType)
			{
				case StatisticsType.Physician: return v.dictatingPhysician.lastName + ", " + v.dictatingPhysician.firstName;
				case StatisticsType.MT: return v.transcriptionist.lastName + ", " + v.transcriptionist.firstName;
				case StatisticsType.Status: return ((SuperVoice.Statuses)v.status).ToString();
				case StatisticsType.Worktype: return v.worktype.description == null ? v.worktype.id : v.worktype.id + " - " + v.worktype.description;
				default: return v.transAccount;
			}
		}

		/// <summary>
		/// One line a group of the managed voices; voices that have no value for the grouping
		/// (a pool voice has no transcriptionist) are in no group.
		/// </summary>
		public void PopulateStatistics()
		{
			listView.Items.Clear();
			listView.Columns[0].Text = titles[(int)statsType];
			VoiceView grouped = new VoiceView();
			Hashtable names = new Hashtable();
			Hashtable counts = new Hashtable();
			foreach (SuperVoice sv in Managers.VoiceManager.DictationManagementView)
			{
				string key = KeyOf(sv.Voice);
				if (key == null)
					continue;
				grouped.Add(sv.VoiceId, sv);
				names[key] = NameOf(sv.Voice);
				counts[key] = (counts[key] == null ? 0 : (int)counts[key]) + 1;
			}
			VoiceStatisticsBuilder.GroupBy[] groupBy = { VoiceStatisticsBuilder.GroupBy.Account, VoiceStatisticsBuilder.GroupBy.DictatingPhysician,
				VoiceStatisticsBuilder.GroupBy.Transcriptionist, VoiceStatisticsBuilder.GroupBy.Status, VoiceStatisticsBuilder.GroupBy.Worktype };
			foreach (VoiceStatistics vs in Managers.VoiceManager.CalculateStatistics(grouped, groupBy[(int)statsType]))
			{
				ListViewItem item = new ListViewItem(new string[] { (string)names[vs.Id], counts[vs.Id].ToString(), vs.UnassignedCount.ToString(),
					vs.InProgressCount.ToString(), vs.ReservedCount.ToString(), vs.SuspendedCount.ToString(), vs.QACount.ToString(), vs.CompletedCount.ToString(), vs.TotalMinutes.ToString(), vs.Oldest.ToString("g") });
				item.Tag = statsType == StatisticsType.Status ? names[vs.Id] : vs.Id;
				listView.Items.Add(item);
			}
		}

		private void listView_ItemActivate(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count == 0)
				return;
			ItemOpeningEventArgs args = new ItemOpeningEventArgs();
			args.StatsType = statsType;
			args.id = (string)listView.SelectedItems[0].Tag;
			if (ItemOpening != null)
				ItemOpening(this, args);
		}

		public override void FocusControl()
		{
			listView.Focus();
		}
	}
}
