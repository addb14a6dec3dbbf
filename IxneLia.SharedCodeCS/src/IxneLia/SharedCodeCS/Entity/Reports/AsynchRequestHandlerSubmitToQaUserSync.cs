/*
 * Each local report document is uploaded for QA with submitReportforQA and QaUser, after checks
 * that the file is unlocked and at most 175 KB. After the upload, the handler deletes the document
 * and removes the report from the VoiceView voices and from ReportManager.LocalReports. It also
 * deletes any matching .score and .report files in the shared LocalReports folder and, for srFlag
 * 1, the voice file. A failure raises the failure count, marks the report FailedToSubmit at five
 * and rethrows, stopping the loop. The finally block always fetches the QA list again for
 * Managers.ReportManager.GrindPartial.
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
	using IxneLia.SharedCodeCS.Entity.Voices;
	using IxneLia.SharedCodeCS.Entity.Score;

	using IxneLia.SharedCodeCS.WebService;
	
	public class AsynchRequestHandlerSubmitToQaUserSync : GrindingARH
	{
		/// <summary>
		/// This is 179200 bytes, checked against the uncompressed document; larger files throw
		/// before being read.
		/// </summary>
		public const int MaxSubmitSizeBytes = 175 * 1024; // according to the protocol, we need to reduce report size to 175K
		public const int MaxSubmissionRetries = 5;

		public ArrayList superReportsToSubmit;
		public int Result = 0;
		/// <summary>
		/// This field must be set before the call, since successful reports are removed from its
		/// LocalReports.
		/// </summary>
		public ReportManager ReportManager;
		/// <summary>
		/// When VoiceView is left null, no voice list is touched.
		/// </summary>
		public VoiceView VoiceView
		{
			get{return this.voiceView;}
			set{this.voiceView = value;}
		}
		internal VoiceView voiceView = null;
		public int QaUser = 0;

		/// <summary>
		/// This method walks all voices, so a report that appears under more than one voice is
		/// removed from each; OnChanged is raised only for the voices that changed.
		/// </summary>
		internal void RemoveReportFromVoiceLocalReports(SuperReport sr)
		{
			
			if (voiceView == null)
				return;

			foreach (SuperVoice sv in voiceView)
			{
				
				if (sv.LocalSuperReports.Contains(sr)) 
				{
					sv.LocalSuperReports.Remove(sr);
					sv.OnChanged(EventArgs.Empty);
				}
			}

		}
	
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
						// QaUser is the user the report is submitted to; if it is never set, 0 is
						// sent.
						TransWrapper.submitReportforQA(sr.ReportEx, ZipUtil.compress(FileUtil.ReadFile(sr.WordDocumentFilename)),this.QaUser);
				
						// Cleanup starts only after the upload returns, so an upload exception
						// keeps every local file.
						sr.SubmissionMessage = "Removing from PC";
						// remove local report
						File.Delete(sr.WordDocumentFilename);
						RemoveReportFromVoiceLocalReports(sr);
						this.ReportManager.LocalReports.Remove(sr);
                        // remove score card
						string scoreCard = sr.ReportEx.origWordDocFileName.Remove(sr.ReportEx.origWordDocFileName.LastIndexOf(".")); 
						// The line above cuts origWordDocFileName at its last dot, so rep1.doc
						// gives rep1. That stem is placed under
						// CommonApplicationData\IxneLia\LocalReports, giving the base for
						// rep1.score and rep1.report. A name with no dot makes LastIndexOf return
						// -1, and Remove then throws into the catch below.
						scoreCard = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"IxneLia\LocalReports\" + scoreCard);
						// Each file is deleted only if it exists, so a missing .score or .report
						// file does not count as a failure.
						if (File.Exists(scoreCard + ".score"))
						{
							File.Delete(scoreCard+".score");
						}

						// remove local report
						if(File.Exists(scoreCard + ".report"))
						{
							File.Delete(scoreCard+".report");
						}

						

						// remove local voice file
						if(sr.ReportEx.srFlag == 1)
						{
							// Only reports with srFlag 1 have a voice file removed.
							// VoiceHelperSpeach derives that file's name from the report, and the
							// name is computed again for the delete.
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
						// Five failures set FailedToSubmit. Because of the rethrow, the reports
						// after this one wait for another call.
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
