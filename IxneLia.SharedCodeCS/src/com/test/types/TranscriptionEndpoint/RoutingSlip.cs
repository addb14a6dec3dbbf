namespace IxneLia{

	/// <summary>
	/// Routes a report or order to a physician.
	/// </summary>
	[System.Xml.Serialization.SoapType("RoutingSlip", "http://com.test/types/TranscriptionEndpoint")]
	public class RoutingSlip{
		public Physician physician;
		public int physicianType;
		public string transAccount;
		public RoutingSlip(){
		}
	}

}
