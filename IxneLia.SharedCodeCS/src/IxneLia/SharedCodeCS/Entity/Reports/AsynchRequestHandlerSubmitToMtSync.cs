/*
 * Each local report document is uploaded with submitReporttoMT after the lock and 175 KB checks,
 * and its bare file name is recorded in origWordDocFileName before the upload. Once the upload
 * succeeds, the local document is deleted and the report is removed from
 * ReportManager.LocalReports. A failure adds to the report's failure count, sets FailedToSubmit
 * when the count reaches five, and rethrows, which stops the loop. The finally block always
 * fetches the QA list again and passes it to Managers.ReportManager.GrindPartial.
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
	
	public class AsynchRequestHandlerSubmitToMtSync : GrindingARH
	{
		/// <summary>
		/// This is 179200 bytes, compared against the uncompressed file size; anything larger
		/// throws before the file is read.
		/// </summary>
		public const int MaxSubmitSizeBytes = 175 * 1024; // according to the protocol, we need to reduce report size to 175K
		public const int MaxSubmissionRetries = 5;

		public ArrayList superReportsToSubmit;
		public int Result = 0;
		/// <summary>
		/// This field must be set before the call, because successful reports are removed from its
		/// LocalReports.
		/// </summary>
		public ReportManager ReportManager;
	
		public override void GrindingDoCall()
		{
			try
			{
				foreach (SuperReport sr in superReportsToSubmit)
				{
					try
					{
						Log.logEvent("Submitting document Async: " + sr.WordDocumentFilename + " - " + sr.SubmissionState);
						sr.SubmissionMessage = "Submitting";

						if(FileUtil.IsLocked(sr.WordDocumentFilename))
						{
							throw new Exception("Document is locked " + sr.WordDocumentFilename);
						}
						else if (FileUtil.GetFileSize(sr.WordDocumentFilename) > MaxSubmitSizeBytes)
						{
							throw new Exception("Document is larger than maximum size of " + MaxSubmitSizeBytes/1024 + " KB");
						}
						// submit report to database
						sr.ReportEx.origWordDocFileName = Path.GetFileName(sr.WordDocumentFilename);
						// origWordDocFileName was set just above to the name without its folder,
						// for example C:\work\rep1.doc gives rep1.doc; the whole file is then
						// read, compressed and sent.
						TransWrapper.submitReporttoMT(sr.ReportEx, ZipUtil.compress(FileUtil.ReadFile(sr.WordDocumentFilename)));
				
						// Deleting only after the upload returns keeps the document on disk
						// whenever the upload throws.
						sr.SubmissionMessage = "Removing from PC";
						// remove local report
						File.Delete(sr.WordDocumentFilename);
						this.ReportManager.LocalReports.Remove(sr);

												
						Log.logEvent("Submission complete: " + sr.WordDocumentFilename + " - " + sr.SubmissionState);
						sr.SubmissionMessage = "Submission complete";
					}
					catch(Exception ex)
					{
						sr.submissionFailureCount++;
						Log.logEvent("Attempt " + sr.SubmissionFailureCount + ":  Error submitting report " + sr.WordDocumentFilename + " - " + ex.ToString());
						// Five failures (count 5) mark the report FailedToSubmit. The rethrow
						// stops the loop, but the finally block still refreshes the QA list.
						if (sr.SubmissionFailureCount >= MaxSubmissionRetries )
							sr.SubmissionState = SuperReport.SubmissionStates.FailedToSubmit;
						sr.SubmissionMessage = "Error: " + ex.Message;
						throw ex;
					}
				}
			}
			finally
			{
				KeyedList qaResults= new KeyedList();
			
				qaResults = TransWrapper.getQAReports();
			
				Managers.ReportManager.GrindPartial(qaResults);
			}

			
		}
	}
}
