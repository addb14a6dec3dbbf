/*
 * Submits reports to the web service as complete or incomplete according to each report's
 * SubmissionStatus, then removes them locally. Reports are processed in list order: lock and size
 * checks, upload of the compressed document, then deletion of the document, removal from voices
 * and LocalReports, and for SR reports deletion of the voice file. Unlike the scorecard variant,
 * no scorecard is sent and no .score or .report files are touched. Any exception is counted on the
 * report, shown as a warning and rethrown, which ends the loop.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.Voices;
namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class AsynchRequestHandlerSubmitReportsSync : AsynchRequestHandler
    {
        #region constant
        // These values are evaluated against, so they should never be changed.
        public const int MaxSubmitSizeBytes = 175 * 1024;

        /// <summary>
        /// Failure count at which a report is marked FailedToSubmit; the count lives on the
        /// SuperReport, so it grows across separate DoCall runs.
        /// </summary>
        public const int MaxSubmissionRetries = 5;
        #endregion

        #region Input Parameters
        /// <summary>
        /// SuperReport items submitted one at a time in list order; the first failure rethrows and
        /// leaves the rest unsent.
        /// </summary>
        public ArrayList superReportsToSubmit;
        /// <summary>
        /// Optional; when null, reports are not unlinked from any voice.
        /// </summary>
        internal VoiceView voiceView = null;
        public VoiceView VoiceView
        {
            get { return this.voiceView; }
            set { this.voiceView = value; }
        }
        public int Result;
        public ReportManager ReportManager;
        #endregion

        #region append public method
        /// <summary>
        /// Takes the report out of every voice in the view that lists it and raises OnChanged on
        /// each voice it changed; returns at once when no view is set.
        /// </summary>
        internal void RemoveReportFromVoiceLocalReports(SuperReport sr)
        {
            if (this.voiceView == null)
                return; // no data        

            foreach (SuperVoice v in this.VoiceView)
            {
                if (v.LocalSuperReports.Contains(sr))
                {
                    v.LocalSuperReports.Remove(sr);
                    v.OnChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #region append Async method
        public override void DoCall()
        {
            foreach (SuperReport superReport in superReportsToSubmit)
            {
                try
                {
                    Log.logEvent("Submitting document Async: " + superReport.WordDocumentFilename 
                        + " - " + superReport.SubmissionState.ToString());

                    superReport.SubmissionMessage = "Submitting";

                    // Lock and size are checked before the document is read, and both failures go
                    // through the general handler below. The limit is 175 × 1024 = 179200 bytes,
                    // reported as 175 KB.
                    if (FileUtil.IsLocked(superReport.WordDocumentFilename))
                    {
                        throw new Exception("Document is locked " +superReport.WordDocumentFilename);
                    }

                    if (FileUtil.GetFileSize(superReport.WordDocumentFilename) > MaxSubmitSizeBytes)
                    {
                        throw new Exception("Document is larger than maximum size of "
                            + (MaxSubmitSizeBytes / 1024) + " KB");
                    }

                    // The bare file name, for example ab12.doc, is sent with the report as its
                    // original document name.
                    superReport.ReportEx.origWordDocFileName 
                        = Path.GetFileName(superReport.WordDocumentFilename);

                    // Only SubmissionStatus Complete uses submitReportComplete, and any other
                    // status submits as incomplete. Either way the document is read whole and
                    // compressed with ZipUtil before sending.
                    bool isSubmitAsComplete
                        = (superReport.SubmissionStatus == SuperReport.SubmissionStatuses.Complete);

                    #region mditws.submitReportComplete/mditws.submitReportInComplete

                    if (isSubmitAsComplete)
                    {
                        TransWrapper.submitReportComplete(
                            superReport.ReportEx,
                            ZipUtil.compress(FileUtil.ReadFile(superReport.WordDocumentFilename)));
                    }
                    else
                    {
                        TransWrapper.submitReportInComplete(
                            superReport.ReportEx,
                            ZipUtil.compress(FileUtil.ReadFile(superReport.WordDocumentFilename)));
                    }

                    #endregion

                    #region append remove report

                    // Local cleanup runs only after the submit call returned without throwing.
                    superReport.SubmissionMessage = "Removing from PC";

                    File.Delete(superReport.WordDocumentFilename);
                    RemoveReportFromVoiceLocalReports(superReport);
                    ReportManager.LocalReports.Remove(superReport);
                    if (superReport.ReportEx.srFlag == (int)SuperReport.ReportType.SR)
                    {
                        VoiceHelperSpeach helper = new VoiceHelperSpeach();
                        if (File.Exists(helper.getVoiceFileNameFromReportDoumentName(superReport)))
                            File.Delete(helper.getVoiceFileNameFromReportDoumentName(superReport));
                    }
                    #endregion
                    Log.logEvent("Submission complete: " + superReport.WordDocumentFilename
                        + " - " + superReport.SubmissionState.ToString());

                    superReport.SubmissionMessage = "Submission complete";
                }
                catch (Exception e)
                {
                    // Any failure lands here, including one during local cleanup after the server
                    // accepted the document, which is why the warning says the report might
                    // already be submitted. For example, the fifth failure raises the count to 5
                    // and marks the report FailedToSubmit; the rethrow then stops the loop.
                    superReport.submissionFailureCount++;
                    Log.logEvent("Attempt " + superReport.SubmissionFailureCount + ":  " + "Error submitting report "
                        + superReport.WordDocumentFilename + " - " + e.ToString());
                    if (superReport.SubmissionFailureCount >= MaxSubmissionRetries)
                    {
                        superReport.SubmissionState = SuperReport.SubmissionStates.FailedToSubmit;
                    }
                    superReport.SubmissionMessage = "Error: " + e.Message;

                    MessageBox.Show("Report might be submitted. Please do a search and continue", "Warning",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw e;
                }

            }
        }
        #endregion
    }
}
