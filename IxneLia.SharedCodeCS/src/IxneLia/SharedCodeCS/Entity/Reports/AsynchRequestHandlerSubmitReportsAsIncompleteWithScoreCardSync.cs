/*
 * Submits reports as incomplete together with their scorecards, then removes their local traces.
 * For each report in list order it checks that the document is unlocked and within the size limit,
 * loads the scorecard by the document's path without its extension, and requires it to be marked
 * dirty. It then sets the report's status to Incomplete and uploads the compressed document with
 * the scorecard. After a successful upload it deletes the document, the .score and .report files
 * under the common application data LocalReports folder and, for SR reports, the voice file, and
 * it unlinks the report from voices and LocalReports. Any exception stops the loop: scorecard
 * problems are rethrown as they are, and other failures are counted and shown first.
 */
using System;
using System.Collections;
using IxneLia.SharedCodeCS.WebService;
using System.IO;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Score;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2;
using System.Windows.Forms;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class AsynchRequestHandlerSubmitReportsAsIncompleteWithScoreCardSync : AsynchRequestHandler
    {
        #region constant
        // These values are evaluated against, so they should never be changed.
        public const int MaxSubmitSizeBytes = 175 * 1024;

        /// <summary>
        /// Failure count at which a report is marked FailedToSubmit; the count is kept on the
        /// SuperReport, so failures from earlier DoCall runs add up.
        /// </summary>
        public const int MaxSubmissionRetries = 5;
        #endregion

        #region Input Parameters
        /// <summary>
        /// SuperReport items handled in list order; the first exception ends the loop, so later
        /// reports are not attempted in that run.
        /// </summary>
        public ArrayList superReportsToSubmit;

        /// <summary>
        /// Optional; when null, submitted reports are not removed from any voice.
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
        /// Removes the report from every voice in the view that lists it and raises OnChanged with
        /// empty arguments on each voice it changed; voices that don't list it are left alone.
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

                    if (FileUtil.IsLocked(superReport.WordDocumentFilename))
                    {
                        throw new Exception("Document is locked " + superReport.WordDocumentFilename);
                    }

                    // The limit is 175 × 1024 = 179200 bytes; a larger document fails with a
                    // message giving it as 175 KB.
                    if (FileUtil.GetFileSize(superReport.WordDocumentFilename) > MaxSubmitSizeBytes)
                    {
                        throw new Exception("Document is larger than maximum size of "
                            + (MaxSubmitSizeBytes / 1024) + " KB");
                    }

                    superReport.ReportEx.origWordDocFileName
                        = Path.GetFileName(superReport.WordDocumentFilename);

                    #region ScoreCard
                    // Cuts the path at its last dot to get the key the scorecard is loaded by; for
                    // example, C:\Reports\ab12.doc gives C:\Reports\ab12.
                    string oficialReportFileNameScorecard = superReport.WordDocumentFilename.Remove(superReport.WordDocumentFilename.LastIndexOf("."));
                    SuperScoreCard superScorecard = SuperScoreCard.Load(oficialReportFileNameScorecard);
                    if (superScorecard == null)
                    {
                        superReport.SubmissionMessage = "Error: Score Card is incomplete";
                        throw new ScoreCardException("Score Card is incomplete. Please complete Score Card before you submit.");
                    }
                    // A missing scorecard and one whose IsDirty is not TRUE fail with the same
                    // message, and as ScoreCardException both skip the failure count and the
                    // warning box.
                    if (superScorecard.IsDirty != (int)SuperScoreCard.IsDirtyCode.TRUE)
                    {
                        superReport.SubmissionMessage = "Error: Score Card is incomplete";
                        throw new ScoreCardException("Score Card is incomplete. Please complete Score Card before you submit.");
                    }
                    // Set before the upload, so the report stays marked Incomplete even if the
                    // upload throws.
                    superReport.SubmissionStatus = SuperReport.SubmissionStatuses.Incomplete;
                    #endregion
                    #region mditws.submitReportComplete/mditws.submitReportInComplete

                    // The whole document is read, compressed with ZipUtil and sent together with
                    // the loaded ScoreCard.
                    TransWrapper.submitReportInCompleteWithScorecard(
                        superReport.ReportEx,
                        ZipUtil.compress(FileUtil.ReadFile(superReport.WordDocumentFilename)),
                        superScorecard.ScoreCard);
                    #endregion

                    #region append remove report

                    // Cleanup runs only after the upload returned without throwing.
                    superReport.SubmissionMessage = "Removing from PC";

                    File.Delete(superReport.WordDocumentFilename);
                    // The .score and .report names come from the original file name without its
                    // extension (ab12.doc gives ab12) under the common application data
                    // IxneLia\LocalReports folder, and each is deleted only if it exists.
                    string tempServerFileName = superReport.ReportEx.origWordDocFileName.Remove(superReport.ReportEx.origWordDocFileName.LastIndexOf("."));
                    string oficialReportFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"IxneLia\LocalReports\" + tempServerFileName);
                    if (File.Exists(oficialReportFileName + ".score"))
                    {
                        File.Delete(oficialReportFileName + ".score");
                    }
                    if (File.Exists(oficialReportFileName + ".report"))
                    {
                        File.Delete(oficialReportFileName + ".report");
                    }

                    RemoveReportFromVoiceLocalReports(superReport);
                    ReportManager.LocalReports.Remove(superReport);


                    // For SR reports the voice file path comes from the helper, and the file is
                    // deleted only if present.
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
                catch (ScoreCardException ss)
                {
                    throw ss;
                }
                catch (Exception e)
                {
                    // Every other failure comes here, including one during local cleanup after the
                    // server accepted the upload, which is why the warning says the report might
                    // already be submitted. For example, a report with 4 earlier failures reaches
                    // 5 and is marked FailedToSubmit.
                    superReport.submissionFailureCount++;
                    Log.logEvent("Attempt " + superReport.SubmissionFailureCount + ":  " + "Error submitting report "
                        + superReport.WordDocumentFilename + " - " + e.ToString());
                    if (superReport.SubmissionFailureCount >= MaxSubmissionRetries)
                    {
                        superReport.SubmissionState = SuperReport.SubmissionStates.FailedToSubmit;
                    }
                    superReport.SubmissionMessage = "Error: " + e.Message;
                    MessageBox.Show("Report might be submitted. Please do a search and continue", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    throw e;
                }

            }
        }
        #endregion

    }
}
