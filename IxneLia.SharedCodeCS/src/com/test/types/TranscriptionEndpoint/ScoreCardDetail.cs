/*
 * SOAP-encoded score card detail record with plain public fields; EPV and totalEPV are
 * single-precision floats, and the dates are strings.
 */
namespace IxneLia{

	[System.Xml.Serialization.SoapType("ScoreCardDetail", "http://com.test/types/TranscriptionEndpoint")]
	public class ScoreCardDetail{
		public float EPV;
		public int count;
		public string creationDate;
		public int errorCategory;
		public int errorType;
		public string errorTypeName;
		public string lastModifiedDate;
		public int scoreCardDetailsID;
		public int scoreCardID;
		public float totalEPV;
		public int transID;
		public ScoreCardDetail(){
		}
	}

}
