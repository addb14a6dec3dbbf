/*
 * SOAP-encoded search record; the dates and charsPerLine travel as strings, so callers format and
 * parse them themselves.
 */
namespace IxneLia{

	[System.Xml.Serialization.SoapType("ProductivitySearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class ProductivitySearchCriteria{
		public string beginSearchDate;
		public string charsPerLine;
		public string endSearchDate;
		public int groupingType;
		public TransAccount[] transAccounts;
		public ProductivitySearchCriteria(){
		}
	}

}
