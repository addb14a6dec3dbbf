/*
 * Each local report document is uploaded as incomplete with submitReportInComplete. Before
 * reading, the file must not be locked and must not exceed the size limit; the bytes are then
 * compressed and sent. A successful upload deletes the local document, removes the report from
 * ReportManager.LocalReports and, for srFlag 1, deletes its voice file if that file exists. On
 * failure the report's failure count rises, the state becomes FailedToSubmit at five failures, and
 * the exception is rethrown, ending the loop. This handler overrides DoCall and does not refresh
 * the QA list.
 */
namespace IxneLia.SharedCodeCS.Entity.Reports
{
	using System;
	using System.IO;
	using System.Collections;

	using IxneLia.SharedCode2;
	using IxneLia.SharedCodeCS.Util;
	using static IxneLia.SharedCodeCS.Entity.Managers;
	using IxneLia.SharedCodeCS.Entity.Downloads;
	using IxneLia.SharedCodeCS.WebService;
	
	public class AsynchRequestHandlerSubmitAsInCompleteSync : WebService.AsynchRequestHandler
	{
		/// <summary>
		/// The limit is 179200 bytes, applied to the uncompressed file; a file of 179201 bytes is
		/// rejected, and one of 179200 is accepted.
		/// </summary>
		public const int MaxSubmitSizeBytes = 175 * 1024; // according to the protocol, we need to reduce report size to 175K
		public const int MaxSubmissionRetries = 5;

		public ArrayList superReportsToSubmit;
		public int Result = 0;
		/// <summary>
		/// This field must be assigned before DoCall, since successful reports are removed from its
		/// LocalReports.
		/// </summary>
		public ReportManager ReportManager;

		public override void DoCall()
		{
			foreach (SuperReport sr in superReportsToSubmit)
			{
				try
				{
					Log.logEvent("Submitting document Async: " + sr.WordDocumentFilename + " - " + sr.SubmissionState);
					sr.SubmissionMessage = "Submitting";

					// A locked document is rejected before its size is checked or its contents are
					// read.
					if(FileUtil.IsLocked(sr.WordDocumentFilename))
					{
						throw new Exception("Document is locked " + sr.WordDocumentFilename);
					}
					else if (FileUtil.GetFileSize(sr.WordDocumentFilename) > MaxSubmitSizeBytes)
					{
						throw new Exception("Document is larger than maximum size of " + MaxSubmitSizeBytes/1024 + " KB");
					}
					// submit report to database
					TransWrapper.submitReportInComplete(sr.ReportEx, ZipUtil.compress(FileUtil.ReadFile(sr.WordDocumentFilename)));
				
					// The local file is removed only after the upload call returns, so any
					// exception from the upload keeps the document for a retry.
					sr.SubmissionMessage = "Removing from PC";
					// remove local report
					File.Delete(sr.WordDocumentFilename);
					this.ReportManager.LocalReports.Remove(sr);
					// remove local voice file
					if(sr.ReportEx.srFlag == 1)
					{
						VoiceHelperSpeach voiceHelperSpeach;	
						voiceHelperSpeach = new VoiceHelperSpeach();
					
						if(File.Exists(voiceHelperSpeach.getVoiceFileNameFromReportDoumentName(sr)))
							File.Delete(voiceHelperSpeach.getVoiceFileNameFromReportDoumentName(sr));

					}
					
					Log.logEvent("Submission complete: " + sr.WordDocumentFilename + " - " + sr.SubmissionState);
					sr.SubmissionMessage = "Submission complete";
				}
				catch(Exception ex)
				{
					sr.submissionFailureCount++;
					Log.logEvent("Attempt " + sr.SubmissionFailureCount + ":  Error submitting report " + sr.WordDocumentFilename + " - " + ex.ToString());
					// The report is marked FailedToSubmit once its count reaches 5, that is on the
					// fifth failure. Because of the rethrow, any reports after this one are
					// skipped.
					if (sr.SubmissionFailureCount >= MaxSubmissionRetries )
						sr.SubmissionState = SuperReport.SubmissionStates.FailedToSubmit;
					sr.SubmissionMessage = "Error: " + ex.Message;
					throw ex;
				}
			}
			
		}
	}
}
