namespace IxneLia{

	/// <summary>
	/// SOAP criteria for an account search.
	/// </summary>
	[System.Xml.Serialization.SoapType("AccountSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class AccountSearchCriteria{
		public string firstName;
		public string lastName;
		public string middleName;
		public AccountSearchCriteria(){
		}
	}

}
