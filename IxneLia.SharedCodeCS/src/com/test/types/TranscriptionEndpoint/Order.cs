/*
 * Order record exchanged with the transcription service. The SOAP serializer writes each public
 * field as an element of the same name, and it writes the nested Physician and Patient as their
 * own encoded types.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP order record; dates are Oracle-format strings.
	/// </summary>
	[System.Xml.Serialization.SoapType("Order", "http://com.test/types/TranscriptionEndpoint")]
	public class Order{
		public string admitDate;
		public string assignedBed;
		public string assignedBuilding;
		public string assignedFloor;
		public string assignedLocDesc;
		public string assignedPoc;
		public string assignedRoom;
		public string dateOfService;
		public string description;
		public string enteredBy;
		public string enteringOrganization;
		public string entryLocation;
		public string id;
		public Physician orderingPhysician;
		public Patient patient;
		public string transAccount;
		/// <summary>
		/// The public parameterless constructor lets the serializer create orders when it reads
		/// replies.
		/// </summary>
		public Order(){
		}
	}

}
