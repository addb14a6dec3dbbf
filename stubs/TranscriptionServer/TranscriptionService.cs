// Stand-in for the transcription web service (see Host.cs): the SOAP operations that the client's TransWrapper calls.
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace TranscriptionServer
{
	[WebService(Namespace = TranscriptionService.Namespace)]
	public partial class TranscriptionService : WebService
	{
		public const string Namespace = "http://com.test/TranscriptionEndpoint";
	}
}
