/*
 * Plain SOAP-encoded record holding an account, fax settings and trans account fields, with no
 * behavior.
 */
namespace IxneLia{

	[System.Xml.Serialization.SoapType("AccountRouting", "http://com.test/types/TranscriptionEndpoint")]
	public class AccountRouting{
		public Account account;
		public string faxNumber;
		public bool faxingEnabled;
		public string transAccount;
		public int transAccountId;
		public AccountRouting(){
		}
	}

}
