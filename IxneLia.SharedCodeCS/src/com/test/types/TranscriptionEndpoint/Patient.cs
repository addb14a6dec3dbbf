/*
 * Patient record sent to and returned by the transcription service. Every public field becomes an
 * element named after it, so renaming a field changes what goes over the wire.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP patient record; dob is an Oracle-format date string.
	/// </summary>
	[System.Xml.Serialization.SoapType("Patient", "http://com.test/types/TranscriptionEndpoint")]
	public class Patient{
		public string address1;
		public string address2;
		public string city;
		public string dob;
		public string externalId;
		public string firstName;
		public string gender;
		public string lastName;
		public string middleName;
		public string mothersId;
		public string mothersMaidenName;
		public string mrn;
		public string nationality;
		public string religion;
		public string ssn;
		public string state;
		public string telsarixGlobalPatientId;
		public string transAccount;
		public string zip;
		/// <summary>
		/// The serializer needs this parameterless constructor to build patients from replies.
		/// </summary>
		public Patient(){
		}
	}

}
