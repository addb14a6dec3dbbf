using System;
using System.IO;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Fetches voices' sound files from the server into a local folder for the voice player;
	/// Stop deletes the files fetched.
	/// </summary>
	public class VoiceFiles
	{
		private TransWrapper transWrapper;
		private string directory = Path.Combine(Path.GetTempPath(), Path.Combine("IxneLia", "VoiceFiles"));

		public TransWrapper TransWrapper
		{
			get { return transWrapper; }
			set { transWrapper = value; }
		}

		public string Directory
		{
			get { return directory; }
			set { directory = value; }
		}

		/// <summary>
		/// A request, not yet begun, whose Result is the local path of the voice's file.
		/// </summary>
		public AsynchRequestHandlerFetchVoicefiles Fetch(string voiceId)
		{
			return new AsynchRequestHandlerFetchVoicefiles { TransWrapper = TransWrapper, voiceId = voiceId, directory = directory };
		}

		public void Start()
		{
			System.IO.Directory.CreateDirectory(directory);
		}

		public void Stop()
		{
			try
			{
				if (System.IO.Directory.Exists(directory))
					foreach (string file in System.IO.Directory.GetFiles(directory))
						File.Delete(file);
			}
			catch (IOException e)
			{
				Log.logEvent("VoiceFiles: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Fetches one voice's file; Result is its local path.
	/// </summary>
	public class AsynchRequestHandlerFetchVoicefiles : AsynchRequestHandler
	{
		public string voiceId;
		internal string directory;
		public string Result;

		public override void DoCall()
		{
			Voice voice = new Voice();
			voice.voiceId = voiceId;
			if (Managers.VoiceManager != null && Managers.VoiceManager.Voices.Contains(voiceId))
				voice = ((SuperVoice)Managers.VoiceManager.Voices[voiceId]).Voice;
			VoiceFile voiceFile = TransWrapper.GetVoiceFile(voice);
			string name = voice.filename == null || voice.filename == "" ? voiceId + ".wav" : Path.GetFileName(voice.filename.Replace('\\', '/'));
			System.IO.Directory.CreateDirectory(directory);
			string path = Path.Combine(directory, FileUtil.ScrubFileName(name));
			byte[] bytes = voiceFile.file;
			FileUtil.WriteFile(ref path, ref bytes);
			Result = path;
		}
	}
}
