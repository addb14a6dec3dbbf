/*
 * SOAP-mapped physician data that RoutingSlip, Intercept, Voice and ReportEx carry.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP physician record; physicianType is a service code.
	/// </summary>
	[System.Xml.Serialization.SoapType("Physician", "http://com.test/types/TranscriptionEndpoint")]
	public class Physician{
		public string city;
		public string faxNumber;
		public string firstName;
		/// <summary>
		/// Physician lists in the selection dialogs are keyed by this string id, so a physician
		/// found in several accounts is listed once.
		/// </summary>
		public string id;
		public string lastName;
		public string middleName;
		public string pager;
		public string phone;
		public int physicianType;
		public string state;
		public string title;
		public string zip;
		public Physician(){
		}
	}

}
