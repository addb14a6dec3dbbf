using System;

namespace IxneLia.SharedCodeUI.Preferences.SharedPreferences
{
	/// <summary>
	/// The user's choices the voice lists share while the program runs: auto-select of the next
	/// voice, and whether the lists show their statistics panel. Each list follows a change
	/// through the Changed events.
	/// </summary>
	public class Preferences
	{
		public delegate void ShowStatisticsForTranscriptionChangedEventHandler(object sender, EventArgs e);
		public delegate void ShowStatisticsForDictManagementChangedEventHandler(object sender, EventArgs e);

		public static event ShowStatisticsForTranscriptionChangedEventHandler ShowStatisticsForTranscriptionChanged;
		public static event ShowStatisticsForDictManagementChangedEventHandler ShowStatisticsForDictManagementChanged;

		private static bool _autoSelect = false;
		private static bool _showStatisticsForTranscription = true;
		private static bool _showStatisticsForDictManagement = true;

		public static bool AutoSelect
		{
			get { return _autoSelect; }
			set { _autoSelect = value; }
		}

		public static bool ShowStatisticsForTranscription
		{
			get { return _showStatisticsForTranscription; }
			set
			{
				_showStatisticsForTranscription = value;
				if (ShowStatisticsForTranscriptionChanged != null)
					ShowStatisticsForTranscriptionChanged(null, EventArgs.Empty);
			}
		}

		public static bool ShowStatisticsForDictManagement
		{
			get { return _showStatisticsForDictManagement; }
			set
			{
				_showStatisticsForDictManagement = value;
				if (ShowStatisticsForDictManagementChanged != null)
					ShowStatisticsForDictManagementChanged(null, EventArgs.Empty);
			}
		}
	}
}
