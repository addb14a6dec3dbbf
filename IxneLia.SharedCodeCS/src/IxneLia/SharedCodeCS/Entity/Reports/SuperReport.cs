using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// A report as the client holds it: the server's ReportEx (and the Report view of it that
	/// the report views key on), its local Word document, its scorecard and its submission
	/// state. The report information travels with the document in its custom properties.
	/// </summary>
	public class SuperReport
	{
		public const string ReportStatusReview = "Review";
		public const string ReportStatusReviewing = "Reviewing";
		public const string ReportStatusReviewed = "Reviewed";

		public enum SubmissionStates
		{
			NotReady,
			ReadyForSubmit,
			FailedToSubmit
		}

		public enum SubmissionStatuses
		{
			Complete,
			Incomplete
		}

		/// <summary>
		/// ReportEx.srFlag: SR is a report made by speech recognition.
		/// </summary>
		public enum ReportType
		{
			Normal = 0,
			SR = 1
		}

		/// <summary>
		/// ReportEx.QATypeIndicator: why the report is in QA.
		/// </summary>
		public enum QATypeIndicatorCode
		{
			Request = 0,
			Intercept = 1,
			Reject = 2,
			QAManagement = 3
		}

		internal ReportEx reportEx;
		internal Report report;
		internal string wordDocumentFilename;
		internal byte[] wordDocumentUnsavedBytes;
		internal SuperScoreCard superScoreCard;
		internal int submissionFailureCount = 0;
		internal bool isNewReport = false;
		internal int userId = -1;
		internal SuperUserRelationships userRelationships;
		private SubmissionStates submissionState = SubmissionStates.NotReady;
		private SubmissionStatuses submissionStatus = SubmissionStatuses.Complete;
		private string submissionMessage = "";

		public SuperReport() : this(new ReportEx())
		{
		}

		public SuperReport(ReportEx reportEx)
		{
			report = new Report();
			ReportEx = reportEx;
		}

		/// <summary>
		/// A report of a list that carries Report records; the ReportEx holds the same values.
		/// </summary>
		public SuperReport(Report report)
		{
			ReportEx reportEx = new ReportEx();
			reportEx.globalTelsarixReportId = report.globalTelsarixReportId;
			reportEx.id = report.id;
			reportEx.patient = report.patient;
			reportEx.status = report.status;
			reportEx.transAccount = report.transAccount;
			reportEx.transcriptionist = report.transcriptionist;
			reportEx.voice = report.voice;
			this.report = report;
			ReportEx = reportEx;
		}

		/// <summary>
		/// Setting it (the server's newer copy) brings the Report's fields up to date.
		/// </summary>
		public ReportEx ReportEx
		{
			get { return reportEx; }
			set
			{
				reportEx = value;
				report.globalTelsarixReportId = reportEx.globalTelsarixReportId;
				report.id = reportEx.id;
				report.patient = reportEx.patient;
				report.status = reportEx.status;
				report.transAccount = reportEx.transAccount;
				if (reportEx.transcriptionist == null)
					reportEx.transcriptionist = new Transcriptionist();
				report.transcriptionist = reportEx.transcriptionist;
				report.voice = reportEx.voice;
			}
		}

		public Report Report
		{
			get { return report; }
		}

		public string WordDocumentFilename
		{
			get { return wordDocumentFilename; }
		}

		/// <summary>
		/// The document as the server sent it, not yet written to a file.
		/// </summary>
		public byte[] WordDocumentUnsavedBytes
		{
			get { return wordDocumentUnsavedBytes; }
		}

		public SuperScoreCard SuperScoreCard
		{
			get { return superScoreCard; }
			set { superScoreCard = value; }
		}

		public SubmissionStates SubmissionState
		{
			get { return submissionState; }
			set { submissionState = value; }
		}

		public SubmissionStatuses SubmissionStatus
		{
			get { return submissionStatus; }
			set { submissionStatus = value; }
		}

		public string SubmissionMessage
		{
			get { return submissionMessage; }
			set { submissionMessage = value; }
		}

		public int SubmissionFailureCount
		{
			get { return submissionFailureCount; }
		}

		public int UserId
		{
			get { return userId; }
		}

		public SuperUserRelationships UserRelationships
		{
			get { return userRelationships; }
		}

		/// <summary>
		/// Writes the unsaved document to the file, which becomes the report's document.
		/// </summary>
		public void WriteUnsavedBytes(string filename)
		{
			byte[] bytes = wordDocumentUnsavedBytes;
			FileUtil.WriteFile(ref filename, ref bytes);
			wordDocumentFilename = filename;
			wordDocumentUnsavedBytes = null;
		}

		private const int PropertyLength = 255;
		private const string ReportProperty = "IxneLia.ReportEx.";
		private const string StatusProperty = "IxneLia.SubmissionStatus";

		/// <summary>
		/// The report information as Word custom properties: the ReportEx as XML in pieces of
		/// at most 255 characters, and the submission status.
		/// </summary>
		public Hashtable GetCustomProperties()
		{
			StringWriter writer = new StringWriter();
			new XmlSerializer(typeof(ReportEx)).Serialize(writer, reportEx);
			string xml = writer.ToString();
			Hashtable properties = new Hashtable();
			for (int i = 0; i * PropertyLength < xml.Length; i++)
				properties[ReportProperty + i] = xml.Substring(i * PropertyLength, Math.Min(PropertyLength, xml.Length - i * PropertyLength));
			properties[StatusProperty] = submissionStatus.ToString();
			return properties;
		}

		/// <summary>
		/// The report that GetCustomProperties stored in a document; a document without them
		/// gives a report that is not valid.
		/// </summary>
		public static SuperReport CreateInstance(Hashtable customProperties)
		{
			StringBuilder xml = new StringBuilder();
			for (int i = 0; customProperties.ContainsKey(ReportProperty + i); i++)
				xml.Append(Convert.ToString(customProperties[ReportProperty + i]));
			if (xml.Length == 0)
				return new SuperReport(new ReportEx());
			try
			{
				SuperReport sr = new SuperReport((ReportEx)new XmlSerializer(typeof(ReportEx)).Deserialize(new StringReader(xml.ToString())));
				if (customProperties.ContainsKey(StatusProperty))
					sr.submissionStatus = (SubmissionStatuses)Enum.Parse(typeof(SubmissionStatuses), Convert.ToString(customProperties[StatusProperty]));
				return sr;
			}
			catch (InvalidOperationException e)
			{
				Log.logEvent("SuperReport: the report information of a document is corrupt: " + e.Message);
				return new SuperReport(new ReportEx());
			}
		}

		/// <summary>
		/// A report needs its account, and its server id or, while it is new, its voice or (made
		/// without a voice, as FormCreateReport makes it) its dictating physician.
		/// </summary>
		public bool IsValid()
		{
			return reportEx.transAccount != null && reportEx.transAccount != ""
				&& ((reportEx.globalTelsarixReportId != null && reportEx.globalTelsarixReportId != "")
					|| (reportEx.voice != null && reportEx.voice.voiceId != null && reportEx.voice.voiceId != "")
					|| reportEx.dictating != null);
		}

		/// <summary>
		/// The local reports folder, where a report's information and scorecard are kept beside
		/// its document.
		/// </summary>
		internal static string LocalReportsDirectory
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"IxneLia\LocalReports\"); }
		}

		/// <summary>
		/// Keeps the report information as &lt;name&gt;.report in the local reports folder (name
		/// without extension, or a full path).
		/// </summary>
		public static void Save(SuperReport superReport, string name)
		{
			string filename = Path.Combine(LocalReportsDirectory, name) + ".report";
			using (StreamWriter writer = new StreamWriter(filename))
			{
				new XmlSerializer(typeof(ReportEx)).Serialize(writer, superReport.reportEx);
			}
		}

		public override string ToString()
		{
			return reportEx.globalTelsarixReportId;
		}
	}

	/// <summary>
	/// A QA scorecard and whether the reviewer filled it in, kept as &lt;name&gt;.score.
	/// </summary>
	public class SuperScoreCard
	{
		public enum IsDirtyCode
		{
			FALSE = 1,
			TRUE = 2
		}

		public enum ValidRequestCode
		{
			FALSE = 0,
			TRUE = 1
		}

		public ScoreCard ScoreCard;
		public int IsDirty = (int)IsDirtyCode.FALSE;

		public SuperScoreCard()
		{
			ScoreCard = new ScoreCard();
		}

		public SuperScoreCard(ScoreCard scoreCard)
		{
			ScoreCard = scoreCard;
		}

		private static string Filename(string name)
		{
			return Path.Combine(SuperReport.LocalReportsDirectory, name) + ".score";
		}

		/// <summary>
		/// Saves under the name (without extension, or a full path without it).
		/// </summary>
		public static void Save(SuperScoreCard superScoreCard, string name)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Filename(name)));
			using (StreamWriter writer = new StreamWriter(Filename(name)))
			{
				new XmlSerializer(typeof(SuperScoreCard)).Serialize(writer, superScoreCard);
			}
		}

		/// <summary>
		/// The scorecard saved under the name, or null.
		/// </summary>
		public static SuperScoreCard Load(string name)
		{
			if (!File.Exists(Filename(name)))
				return null;
			using (StreamReader reader = new StreamReader(Filename(name)))
			{
				return (SuperScoreCard)new XmlSerializer(typeof(SuperScoreCard)).Deserialize(reader);
			}
		}
	}
}
