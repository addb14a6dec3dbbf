using System;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The voice files a search found, under the search's criteria and count; the voice menu
	/// works on them as on any voice list.
	/// </summary>
	public class UsrCtrlVoiceGridSearchResults : UsrCtrlVoiceGrid
	{
		private Label lblSearchCriteria = new Label();
		private Label lblResultsCount = new Label();
		private VoiceSearchCriteria voiceSearchCriteria = null;
		private FormSearchVoices.SearchType typeOfSearch = FormSearchVoices.SearchType.Other;

		public UsrCtrlVoiceGridSearchResults()
		{
			Panel panelTop = new Panel();
			panelTop.Dock = DockStyle.Top;
			panelTop.Height = 42;
			panelTop.BackColor = SystemColors.Info;
			lblSearchCriteria.SetBounds(8, 2, 900, 18);
			lblResultsCount.SetBounds(8, 21, 400, 18);
			lblResultsCount.Font = new Font("Arial", 8.25F, FontStyle.Bold);
			panelTop.Controls.Add(lblSearchCriteria);
			panelTop.Controls.Add(lblResultsCount);
			this.Controls.Add(panelTop);
			grid.BringToFront();
		}

		/// <summary>
		/// The voice files found (SuperVoice by voice id) fill the list.
		/// </summary>
		public KeyedList KeyedList
		{
			set
			{
				VoiceView view = new VoiceView();
				foreach (SuperVoice sv in value)
					view.Add(sv.VoiceId, sv);
				this.VoiceView = view;
			}
		}

		/// <summary>
		/// The criteria as text (SuperVoiceSearchCriteria).
		/// </summary>
		public string SearchCriteria
		{
			get { return lblSearchCriteria.Text; }
			set { lblSearchCriteria.Text = "Search: " + value; }
		}

		public VoiceSearchCriteria VoiceSearchCriteria
		{
			get { return voiceSearchCriteria; }
			set { voiceSearchCriteria = value; }
		}

		public FormSearchVoices.SearchType TypeOfSearch
		{
			get { return typeOfSearch; }
			set { typeOfSearch = value; }
		}

		public void PopulateResultsCount()
		{
			lblResultsCount.Text = (_voiceView == null ? 0 : _voiceView.Count) + " voice file(s) found";
		}
	}
}
