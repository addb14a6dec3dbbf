/*
 * Plain SOAP-encoded announcement record; its fields serialize under their own names and carry no
 * logic.
 */
namespace IxneLia{

	[System.Xml.Serialization.SoapType("Announcement", "http://com.test/types/TranscriptionEndpoint")]
	public class Announcement{
		public int announcementId;
		public bool enabled;
		public string lastModifiedDate;
		public string text;
		public string textSvSe;
		public string title;
		public Announcement(){
		}
	}

}
