/*
 * The search fields are serialized as elements. maxRows is an int with no null, so it goes out as
 * 0 when it is never set.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP criteria for a patient search.
	/// </summary>
	[System.Xml.Serialization.SoapType("PatientSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class PatientSearchCriteria{
		public string dob;
		public string firstName;
		public string lastName;
		public int maxRows;
		public string middleName;
		public string mrn;
		public string[] transAccounts;
		public PatientSearchCriteria(){
		}
	}

}
