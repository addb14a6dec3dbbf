namespace IxneLia{

	/// <summary>
	/// Order match request and reply: the client sets requestAction, the service answers in responseStatus.
	/// </summary>
	[System.Xml.Serialization.SoapType("OrderEx", "http://com.test/types/TranscriptionEndpoint")]
	public class OrderEx{
		public string dateOfService;
		public Patient patient;
		public string physicianFirstName;
		public string physicianLastName;
		public string requestAction;
		public string responseStatus;
		public string telsarixGlobalOrderId;
		public string transId;
		public OrderEx(){
		}
	}

}
