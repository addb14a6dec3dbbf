<%@ WebService Language="C#" Class="TranscriptionServer.TranscriptionService, TranscriptionServer" %>
