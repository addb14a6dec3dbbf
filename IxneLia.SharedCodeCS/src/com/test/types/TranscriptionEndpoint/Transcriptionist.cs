/*
 * Transcriptionist record for SOAP. MTRate is a double, so it is always present, as 0 unless
 * assigned.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP transcriptionist record.
	/// </summary>
	[System.Xml.Serialization.SoapType("Transcriptionist", "http://com.test/types/TranscriptionEndpoint")]
	public class Transcriptionist{
		public double MTRate;
		public string firstName;
		public string id;
		public string lastName;
		public string middleName;
		public Transcriptionist(){
		}
	}

}
