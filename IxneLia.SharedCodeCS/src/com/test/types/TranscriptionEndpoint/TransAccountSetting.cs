namespace IxneLia{

	/// <summary>
	/// One named setting of a trans account.
	/// </summary>
	[System.Xml.Serialization.SoapType("TransAccountSetting", "http://com.test/types/TranscriptionEndpoint")]
	public class TransAccountSetting{
		public string name;
		public string settingValue;
		public TransAccountSetting(){
		}
	}

}
