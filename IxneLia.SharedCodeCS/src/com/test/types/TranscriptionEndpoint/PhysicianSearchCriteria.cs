/*
 * Filters sent with a physician search.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP criteria for a physician search.
	/// </summary>
	[System.Xml.Serialization.SoapType("PhysicianSearchCriteria", "http://com.test/types/TranscriptionEndpoint")]
	public class PhysicianSearchCriteria{
		public string firstName;
		public string lastName;
		public int maxRows;
		public string middleName;
		public int physicianType;
		/// <summary>
		/// The enhanced physician grid sends one account per search, then reads element 0 back to
		/// tag matching rows.
		/// </summary>
		public string[] transAccounts;
		public PhysicianSearchCriteria(){
		}
	}

}
