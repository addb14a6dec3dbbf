namespace IxneLia{

	/// <summary>
	/// Outcome of one request; status is compared with the SUCCESS, WARNING and FAILURE codes the record carries.
	/// </summary>
	[System.Xml.Serialization.SoapType("RequestStatus", "http://com.test/types/TranscriptionEndpoint")]
	public class RequestStatus{
		public int FAILURE = 2;
		public int SUCCESS = 0;
		public int WARNING = 1;
		public int status;
		public RequestStatus(){
		}
	}

}
