using System;

namespace IxneLia.SharedCodeCS.Entity.VoicePlayer
{
	/// <summary>
	/// The voice player program set in the options is not there.
	/// </summary>
	public class VoicePlayerNotFoundException : ApplicationException
	{
		public VoicePlayerNotFoundException(string playerFileName) : base("Voice player not found: " + playerFileName)
		{
		}
	}

	/// <summary>
	/// No voice player is set in the options and none is installed.
	/// </summary>
	public class VoicePlayerNotConfigured : ApplicationException
	{
		public VoicePlayerNotConfigured() : base("No voice player is configured.")
		{
		}
	}

	/// <summary>
	/// The voice file to play is not there.
	/// </summary>
	public class VoiceFileNotFoundException : ApplicationException
	{
		public VoiceFileNotFoundException(string voiceFileName) : base("Voice file not found: " + voiceFileName)
		{
		}
	}
}
