/*
 * Builds a column of links, one per distinct account, physician, transcriptionist, worktype,
 * reviewer or status found in the voice or report view it is given. The caller sets VoiceView or
 * ReportView and ItemType before Load, which calls PopulateItems, or calls PopulateItems again
 * later. GetItems pairs each object with the id from IdOf. The link shows the object's text, keeps
 * the id in its Tag, and a click raises ItemOpening with the type and that id.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeUI
{
	/// <summary>
	/// The page of a "by account", "by physician"... node: one link for each account (physician,
	/// transcriptionist, worktype, reviewer or status) found in the voices or reports of its view.
	/// A link asks the tree to open that item's node (ItemOpening, with the id the tree keys the
	/// node by).
	/// </summary>
	public class UsrCtrlSectionSummary : UsrCtrlUserControlFromTree
	{
		public enum TypeOfItem { Account, Physician, Transcriptionist, WorkType, Reviewer, Status }

		public class ItemOpeningEventArgs : EventArgs
		{
			private TypeOfItem _itemType;
			private string _id;

			public ItemOpeningEventArgs(TypeOfItem itemType, string id)
			{
				_itemType = itemType;
				_id = id;
			}

			public TypeOfItem ItemType
			{
				get { return _itemType; }
			}

			public string Id
			{
				get { return _id; }
			}
		}
		public delegate void ItemOpeningEventHandler(object sender, ItemOpeningEventArgs e);
		public event ItemOpeningEventHandler ItemOpening;

		/// <summary>
		/// When both views are set, the voice view takes precedence everywhere except Reviewer,
		/// which reads only the report view.
		/// </summary>
		private VoiceView _voiceView = null;
		private ReportView _reportView = null;
		private TypeOfItem _itemType = TypeOfItem.Account;
		private Label lblTitle = new Label();
		private FlowLayoutPanel panelItems = new FlowLayoutPanel();

		public UsrCtrlSectionSummary()
		{
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Height = 30;
			lblTitle.Font = new Font("Arial", 12F, FontStyle.Bold);
			panelItems.Dock = DockStyle.Fill;
			panelItems.FlowDirection = FlowDirection.TopDown;
			panelItems.AutoScroll = true;
			panelItems.BackColor = SystemColors.Window;
			this.Controls.Add(panelItems);
			this.Controls.Add(lblTitle);
			this.Load += new EventHandler(UsrCtrlSectionSummary_Load);
		}

		public VoiceView VoiceView
		{
			set { _voiceView = value; }
		}

		public ReportView ReportView
		{
			set { _reportView = value; }
		}

		public TypeOfItem ItemType
		{
			get { return _itemType; }
			set { _itemType = value; }
		}

		private void UsrCtrlSectionSummary_Load(object sender, EventArgs e)
		{
			PopulateItems();
		}

		/// <summary>
		/// One link for each item of the view, with the id its tree node is keyed by.
		/// </summary>
		public void PopulateItems()
		{
			// The enum name forms the title, for example "By WorkType".
			lblTitle.Text = "By " + _itemType;
			panelItems.Controls.Clear();
			foreach (DictionaryEntry item in GetItems())
			{
				LinkLabel link = new LinkLabel();
				link.AutoSize = true;
				link.Text = item.Value.ToString();
				// The Tag holds the id string that link_LinkClicked passes on.
				link.Tag = item.Key;
				link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);
				panelItems.Controls.Add(link);
			}
		}

		private ArrayList GetItems()
		{
			ArrayList items = new ArrayList();
			IEnumerable list = null;
			switch (_itemType)
			{
				case TypeOfItem.Account:
					// With neither view set, the list is null and no links are created.
					list = _voiceView != null ? _voiceView.GetAccounts() : (_reportView != null ? _reportView.GetAccounts() : null);
					break;
				case TypeOfItem.Physician:
					list = _voiceView != null ? _voiceView.GetDictatingPhysicians() : (_reportView != null ? _reportView.GetDictatingPhysicians() : null);
					break;
				case TypeOfItem.Transcriptionist:
					list = _voiceView != null ? _voiceView.GetTranscriptionists() : (_reportView != null ? _reportView.GetTranscriptionists() : null);
					break;
				case TypeOfItem.WorkType:
					// Voice and report views have different worktype lists; IdOf keys them
					// differently too.
					list = _voiceView != null ? _voiceView.GetWorktypes() : (_reportView != null ? _reportView.GetReportWorkTypes() : null);
					break;
				case TypeOfItem.Reviewer:
					list = _reportView != null ? _reportView.GetQAReviewers() : null;
					break;
				case TypeOfItem.Status:
					list = Statuses();
					break;
			}
			if (list != null)
			{
				foreach (object o in list)
					items.Add(new DictionaryEntry(IdOf(o), o));
			}
			return items;
		}

		private ArrayList Statuses()
		{
			ArrayList statuses = new ArrayList();
			// The view itself is enumerated; each row must be a SuperVoice or, failing that, a
			// SuperReport, or the cast throws.
			IEnumerable rows = _voiceView != null ? (IEnumerable)_voiceView : _reportView;
			if (rows != null)
			{
				foreach (object row in rows)
				{
					string status = row is SuperVoice ? ((SuperVoice)row).Status.ToString() : ((SuperReport)row).Report.status;
					// Keeps the first occurrence only, so statuses appear once each in the order
					// they are first seen.
					if (!statuses.Contains(status))
						statuses.Add(status);
				}
			}
			return statuses;
		}

		private static string IdOf(object item)
		{
			if (item is SuperPhysician)
				return ((SuperPhysician)item).Physician.id;
			if (item is SuperTranscriptionist)
				return ((SuperTranscriptionist)item).Transcriptionist.id;
			if (item is SuperVoiceWorktype)
				return ((SuperVoiceWorktype)item).VoiceWorktype.id;
			// Report worktypes are keyed by telsarixGlobalId, not by an id field.
			if (item is SuperReportWorktype)
				return ((SuperReportWorktype)item).ReportWorktype.telsarixGlobalId;
			if (item is SuperQAReviewer)
				return ((SuperQAReviewer)item).QAReviewer.id;
			// Accounts and status strings fall back to their text, so a status link's id equals
			// its label.
			return item.ToString();
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// IdOf always returns a string, so the Tag cast holds for every link built here.
			if (ItemOpening != null)
				ItemOpening(this, new ItemOpeningEventArgs(_itemType, (string)((LinkLabel)sender).Tag));
		}
	}
}
