// Stand-in for the transcription web service (see Host.cs): the records it keeps, read from seed/seed.xml.
// The records hold the SOAP data types of the client (linked from 004) plus what only the server knows.
using System;
using System.IO;
using System.Xml.Serialization;
using IxneLia;

namespace TranscriptionServer
{
	[XmlRoot("Seed")]
	public class Seed
	{
		public User[] users;
		public Client[] transAccounts;
		public VoiceWorktype[] voiceWorktypes;
		public Doctor[] physicians;
		public Patient[] patients;
		public Dictation[] voices;
		public Document[] reports;
		public Order[] orders;
		public Announcement[] announcements;
		public Intercept[] intercepts;

		public static Seed Read(string file)
		{
			using (Stream s = File.OpenRead(file))
				return (Seed)new XmlSerializer(typeof(Seed)).Deserialize(s);
		}
	}

	/// <summary>A user: the account (with password), the roles per trans account and whom the user manages.</summary>
	public class User
	{
		public Account account;
		public UserRelationships relationships;
		/// <summary>Account ids of the transcriptionists and QA reviewers this user manages.</summary>
		public int[] manages;
		public PreferredRule[] preferredRules;
		[XmlIgnore] public int Id { get { return account.accountId; } }
		[XmlIgnore] public string Name { get { return account.firstName + " " + account.lastName; } }
	}

	/// <summary>A trans account with its settings, its Word template (a file under seed/templates) and report worktypes.</summary>
	public class Client
	{
		public TransAccount account;
		public TransAccountSetting[] settings;
		public string template;
		public ReportWorktype[] reportWorktypes;
		/// <summary>Referring accounts associated to this trans account.</summary>
		[XmlIgnore] public System.Collections.ArrayList routings = new System.Collections.ArrayList();
	}

	/// <summary>A physician and the trans accounts that he dictates or refers for.</summary>
	public class Doctor
	{
		public Physician physician;
		public string[] transAccounts;
	}

	/// <summary>A voice (dictation), its priority (1 = high) and its sound file under seed/voices.</summary>
	public class Dictation
	{
		public Voice voice;
		public int priority = 2;
		public string file;
		/// <summary>When the voice last changed, for GetVoices(since) and GetRevokedVoices(since).</summary>
		[XmlIgnore] public DateTime modified = DateTime.Now;
	}

	/// <summary>A report, its stored document (zipped .doc bytes, or a file under seed/reports), notes, routing and scorecards.</summary>
	public class Document
	{
		public ReportEx report;
		public string file;
		[XmlIgnore] public byte[] bytes;
		[XmlIgnore] public string qaReason;
		[XmlIgnore] public ScoreCard requestCard, interceptCard, rejectCard;
		[XmlIgnore] public System.Collections.ArrayList notes = new System.Collections.ArrayList();
	}
}
