using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeUI.Voices
{
	using Preferences = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences;

	/// <summary>
	/// A voice list with the statistics strip of the transcription lists: the number of voices
	/// and their minutes, shown while the preference says so.
	/// </summary>
	public class UsrCtrlVoiceGridWithMinStats : UsrCtrlVoiceGrid
	{
		private Panel panelBottom = new Panel();
		private Label lblTotal = new Label();
		private Label lblTotalMins = new Label();

		public UsrCtrlVoiceGridWithMinStats()
		{
			Label label5 = new Label();
			Label label11 = new Label();
			label5.Text = "Total:";
			label11.Text = "Total Mins:";
			label5.Font = label11.Font = new Font("Arial", 8.25F, FontStyle.Bold);
			label5.TextAlign = label11.TextAlign = ContentAlignment.MiddleRight;
			label5.SetBounds(8, 0, 72, 20);
			lblTotal.SetBounds(80, 0, 68, 20);
			label11.SetBounds(168, 0, 72, 20);
			lblTotalMins.SetBounds(240, 0, 68, 20);
			panelBottom.BackColor = SystemColors.Info;
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Height = 21;
			panelBottom.Controls.AddRange(new Control[] { label5, lblTotal, label11, lblTotalMins });
			this.Controls.Add(panelBottom);
			Preferences.ShowStatisticsForTranscriptionChanged += new Preferences.ShowStatisticsForTranscriptionChangedEventHandler(Preferences_ShowStatisticsForTranscriptionChanged);
		}

		public int TotalVoices
		{
			set { lblTotal.Text = value.ToString(); }
		}

		public double TotalMins
		{
			set { lblTotalMins.Text = value.ToString(); }
		}

		public void PopulateStatistics()
		{
			TotalVoices = 0;
			TotalMins = 0.0;
			if (_voiceView != null && _voiceView.Count > 0)
			{
				ArrayList statsCollection = Managers.VoiceManager.CalculateStatistics(_voiceView, VoiceStatisticsBuilder.GroupBy.None);
				if (statsCollection.Count > 0)
				{
					TotalVoices = _voiceView.Count;
					TotalMins = ((VoiceStatistics)statsCollection[0]).TotalMinutes;
				}
			}
			panelBottom.Visible = Preferences.ShowStatisticsForTranscription;
		}

		public override void Refresh()
		{
			base.Refresh();
			PopulateStatistics();
		}

		private void Preferences_ShowStatisticsForTranscriptionChanged(object sender, EventArgs e)
		{
			panelBottom.Visible = Preferences.ShowStatisticsForTranscription;
		}

		protected override void Dispose(bool disposing)
		{
			Preferences.ShowStatisticsForTranscriptionChanged -= new Preferences.ShowStatisticsForTranscriptionChangedEventHandler(Preferences_ShowStatisticsForTranscriptionChanged);
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The voices reserved for the user.
	/// </summary>
	public class UsrCtrlReservedVoices : UsrCtrlVoiceGridWithMinStats
	{
	}

	/// <summary>
	/// The pool voices the user's preferred rules pick.
	/// </summary>
	public class UsrCtrlPreferredVoices : UsrCtrlVoiceGridWithMinStats
	{
	}

	/// <summary>
	/// The pool voices of one account or physician (a child node of the pool).
	/// </summary>
	public class UsrCtrlVoicePoolSubGrid : UsrCtrlVoiceGridWithMinStats
	{
	}

	/// <summary>
	/// The user's voices sent to QA.
	/// </summary>
	public class UsrCtrlQAVoices : UsrCtrlVoiceGridWithMinStats
	{
	}
}
