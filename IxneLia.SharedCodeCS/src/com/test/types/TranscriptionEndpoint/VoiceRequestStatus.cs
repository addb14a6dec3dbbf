/*
 * Adds a Voice field to RequestStatus for SOAP-encoded serialization.
 */
namespace IxneLia{

	[System.Xml.Serialization.SoapType("VoiceRequestStatus", "http://com.test/types/TranscriptionEndpoint")]
	public class VoiceRequestStatus : RequestStatus{
		public Voice voice;
		public VoiceRequestStatus(){
		}
	}

}
