/*
 * Holds one account record as public fields for SOAP-encoded XML serialization, with no logic of
 * its own; dates such as creationDate and dob stay strings, and the empty constructor lets the
 * serializer create instances.
 */
namespace IxneLia{

	/// <summary>
	/// SOAP account record; password travels as a plain string field in this type.
	/// </summary>
	[System.Xml.Serialization.SoapType("Account", "http://com.test/types/TranscriptionEndpoint")]
	public class Account{
		/// <summary>
		/// MTRate and QARate are doubles; this type records no unit for them.
		/// </summary>
		public double MTRate;
		public double QARate;
		public int accountId;
		public bool active;
		public string cellPhone;
		public bool changePasswordNextLogon;
		public string city;
		public string comment;
		public string country;
		public string createdBy;
		public string creationDate;
		public string defaultComponent;
		public string dob;
		public string email;
		public string fax;
		public string firstName;
		public string gender;
		public string homePhone;
		public string jobFinderSearchResults;
		public string lastLoginAttemptDate;
		public string lastLoginDate;
		public string lastName;
		public string lastUpdateBy;
		public string lastUpdateComment;
		public string lastUpdateDate;
		/// <summary>
		/// loginFailures, sessionTimeout and accountId are ints, so a freshly constructed instance
		/// starts them at 0 and active at false, not null.
		/// </summary>
		public int loginFailures;
		public string middleName;
		public string officePhone;
		public string pager;
		public string password;
		public string poolNumberJobs;
		public string preferredNumberJobs;
		public string preferredRules;
		public string routingCode;
		public int sessionTimeout;
		public string setPasswordDate;
		public string state;
		public string title;
		public string username;
		public string zip;
		public Account(){
		}
	}

}
