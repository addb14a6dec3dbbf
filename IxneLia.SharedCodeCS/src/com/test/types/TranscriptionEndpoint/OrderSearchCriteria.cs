namespace IxneLia{

	/// <summary>
	/// SOAP criteria for an order search.
	/// </summary>
	[System.Xml.Serialization.SoapType("OrderSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class OrderSearchCriteria{
		public int maxRows;
		public OrderSearchCriteria(){
		}
	}

}
