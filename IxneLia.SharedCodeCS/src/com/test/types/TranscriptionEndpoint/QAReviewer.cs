/*
 * QA reviewer record for SOAP. QARate is a double, so it is always sent, as 0 when unset.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP QA reviewer record.
	/// </summary>
	[System.Xml.Serialization.SoapType("QAReviewer", "http://com.test/types/TranscriptionEndpoint")]
	public class QAReviewer{
		public double QARate;
		public string firstName;
		public string id;
		public string lastName;
		public string middleName;
		public QAReviewer(){
		}
	}

}
