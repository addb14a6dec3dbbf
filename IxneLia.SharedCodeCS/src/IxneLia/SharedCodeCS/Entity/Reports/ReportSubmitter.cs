using System;
using System.IO;
using System.Collections;
using Xceed.Grid;

using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCode2;

using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// Runs as a thread and processes any report which are
	/// in the reports folder on disk and which have been
	/// flagged as ready for submission.
	/// </summary>
	public class ReportSubmitter : Util.LoopingThread
	{
		/// <summary>
		/// 175 * 1024 = 179,200 bytes; the error message divides by 1024 to show 175 KB.
		/// </summary>
		public const int MaxSubmitSizeBytes = 175 * 1024;
		public const int MaxSubmissionRetries = 5;

		/// <summary>
		/// The transwrapper used by the ReportSubmitter to process the
		/// submission.
		/// </summary>
		private TransWrapper transWrapper;
		internal LocalReports localReports;
		internal VoiceView voiceView = null; 

		/// <summary>
		/// Accesses the VoiceView to update its LocalReports collection.
		/// </summary>
		public VoiceView VoiceView
		{
			get { return voiceView; }
			set { voiceView = value; }
		}

		/// <summary>
		/// Gets the TransWrapper.
		/// </summary>
		public TransWrapper TransWrapper
		{
			get { return transWrapper; }
		}

		/// <summary>
		/// The collection of local reports to loop through and submit
		/// if able.
		/// </summary>
		public LocalReports LocalReports
		{
			get { return localReports; }
		}

		/// <summary>
		/// Fails before the loop runs if LocalReports or VoiceView is not set. The TransWrapper is
		/// created first, so it exists even when one of these checks throws.
		/// </summary>
		public override void Start()
		{
			transWrapper = new TransWrapper();
			if (localReports == null)
			{
				throw new Util.LoggedException ("ReportSubmitter.LocalReports property cannot be null");
			}
			if (VoiceView == null)
			{
				throw new Util.LoggedException ("ReportSubmitter.VoiceView property cannot be null");
			}
			Name = "Report Submitter";
			base.Start();
		}

		/// <summary> Builds the list of reports ready to submit. </summary>
		/// <param name="lr"></param>
		public ArrayList GetReadyList(LocalReports lr)
		{
			Managers.ReportManager.LogDetailed("Local reports has " + lr.Count + " reports");
			ArrayList readyList		= new ArrayList();
			
			foreach (SuperReport sr in lr)
			{
				if (sr.SubmissionState == SuperReport.SubmissionStates.ReadyForSubmit)
				{
					Managers.ReportManager.LogDetailed("Report added to ready queue: " + sr.WordDocumentFilename + 
						" - " + sr.SubmissionState.ToString());
					readyList.Add(sr);
				}
				else
				{
					Managers.ReportManager.LogDetailed("Report not ready to be submitted: " + sr.WordDocumentFilename +
						" - " + sr.SubmissionState.ToString());
				}
			}
			
			Managers.ReportManager.LogDetailed("Submitter has identified " + readyList.Count + 
				" from localreports to try to submit");
			return readyList;
		}

		/// <summary>
		/// Removes the report from the VoiceView's LocalReports collection if reference exists.
		/// </summary>
		/// <param name="sr">The SuperReport to remove.</param>
		internal void RemoveReportFromVoiceLocalReports (SuperReport sr)
		{
			if (voiceView == null)
			{
				return;
			}
			/// See if the VoiceView contains this SuperReport in its voices' LocalReports collections.
			foreach (SuperVoice sv in voiceView)
			{
				if (sv.LocalSuperReports.Contains(sr))
				{
					sv.LocalSuperReports.Remove(sr);
					sv.OnChanged (EventArgs.Empty);
				}
			}			
		}

		public override bool DoLoop()
		{	
			ArrayList readyList = null;
			try
			{
				readyList = GetReadyList(this.LocalReports);
			}
			catch (Exception e)
			{
				Log.logEvent("Error building list of reports that are ready to submit: " + e.ToString());
				return false;
			}

			foreach (SuperReport r in readyList)
			{
				try 
				{
					// The state is checked again here because it may have changed since the ready
					// list was built.
					if (r.SubmissionState == SuperReport.SubmissionStates.ReadyForSubmit)
					{
						Log.logEvent("Submitting document: " + r.WordDocumentFilename + " - " + r.SubmissionState.ToString());
						r.SubmissionMessage = "Submitting";
						// A locked or oversized file throws, so it goes through the failure count
						// below and is never deleted.
						if (FileUtil.IsLocked(r.WordDocumentFilename))
						{
							throw new Exception ("Document is locked " + r.WordDocumentFilename);
						}
						else if (FileUtil.GetFileSize (r.WordDocumentFilename) > MaxSubmitSizeBytes)
						{
							throw new Exception ("Document is larger than maximum size of " + (ReportSubmitter.MaxSubmitSizeBytes / 1024) + " KB");
						}

						// The report goes to the server before its local file is deleted.
						r.ReportEx.origWordDocFileName = Path.GetFileName(r.WordDocumentFilename);
						byte[] document = ZipUtil.compress(FileUtil.ReadFile(r.WordDocumentFilename));
						if (r.SubmissionStatus == SuperReport.SubmissionStatuses.Complete)
							TransWrapper.submitReportComplete(r.ReportEx, document);
						else
							TransWrapper.submitReportInComplete(r.ReportEx, document);
						// The file is deleted from disk before the report leaves the voice and
						// local collections. If the delete throws, the report stays listed and is
						// retried on a later pass.
						r.SubmissionMessage = "Removing from PC";						
						File.Delete (r.WordDocumentFilename);
						RemoveReportFromVoiceLocalReports (r);
						this.LocalReports.Remove (r);
						Log.logEvent("Submission complete: " + r.WordDocumentFilename + " - " + r.SubmissionState.ToString());
                        r.SubmissionMessage = "Submission complete";
					}
					else
					{
						Managers.ReportManager.LogDetailed("Report identified as ReadyForSubmit but not really ReadyForSubmit: " +
							r.WordDocumentFilename);
					}
				}
				catch (Exception e)
				{
					// After MaxSubmissionRetries failures (5) the state becomes FailedToSubmit, so
					// GetReadyList no longer picks the report up. Until then it is retried on each
					// loop.
					r.submissionFailureCount ++;
					Log.logEvent("Attempt " + r.SubmissionFailureCount + ":  Error submitting report " + 
						r.WordDocumentFilename + " - " + e.ToString());
                    if (r.SubmissionFailureCount >= MaxSubmissionRetries)
					{
						r.SubmissionState = SuperReport.SubmissionStates.FailedToSubmit;
					}

					r.SubmissionMessage = "Error: " + e.Message;
				}
			}

			return true;
		}
	}
}
