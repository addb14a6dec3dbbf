/*
 * SOAP-encoded report record that only carries data. The SoapType attribute gives the type name
 * and namespace the serializer writes. Each public field is serialized under its own name,
 * including nested objects such as Order, Physician, Patient and Voice, and arrays of notes,
 * orders and routing slips. Dates are plain strings, so any parsing or formatting happens outside
 * this type.
 */
namespace IxneLia{

	[System.Xml.Serialization.SoapType("ReportFeedback", "http://com.test/types/TranscriptionEndpoint")]
	public class ReportFeedback{
		/// <summary>
		/// With no renaming attribute, capitalized names such as MTScoreCardNotes and
		/// QATypeIndicator are written exactly as spelled.
		/// </summary>
		public string MTScoreCardNotes;
		public int QATypeIndicator;
		public Order[] additionalOrders;
		public string comments;
		public QAReviewer currentQAReviewer;
		public Physician dictating;
		public string displayId;
		public string documentType;
		public bool downloaded;
		public string firstReportInTrans;
		public string globalTelsarixReportId;
		public string globalTelsarixTransId;
		public string id;
		public int interceptCount;
		public string lastModifiedDate;
		public string lastNoteDate;
		public Order order;
		public string origWordDocFileName;
		public QAReviewer originalQAReviewer;
		public Transcriptionist originalTranscriptionist;
		public Patient patient;
		public string releaseMT;
		public string reportCompletionDate;
		public string reportCreationDate;
		public ReportHistory reportHistory;
		public ReportNote[] reportNotes;
		public int reportPriority;
		public ReportWorktype reportWorktype;
		public RoutingSlip[] routingSlips;
		public int scorecardStatus;
		/// <summary>
		/// Each begin and end pair is stored as two independent strings; nothing here checks that
		/// one precedes the other.
		/// </summary>
		public string searchBeginCreationDate;
		public string searchBeginDateOfService;
		public string searchBeginLastModifiedDate;
		public string searchEndCreationDate;
		public string searchEndDateOfService;
		public string searchEndLastModifiedDate;
		public int searchIncomplete;
		public int searchRejected;
		public int searchSigned;
		public int searchUnsigned;
		public string secondSignDate;
		public string signDate;
		public string signoffPhysicianId;
		public string signoffSecondPhysicianId;
		public int speechRecognizationIndicator;
		public int srFlag;
		public string status;
		public string tag;
		public string templateName;
		public string transAccount;
		public string transId;
		public string transThreadCurrentReportId;
		public Transcriptionist transcriptionist;
		public Voice voice;
		public string voiceId;
		/// <summary>
		/// The public parameterless constructor lets the XML serializer create instances before
		/// filling the fields.
		/// </summary>
		public ReportFeedback(){
		}
	}

}
