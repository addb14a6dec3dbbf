/*
 * Runs one download pass as an asynchronous request and publishes the collected data in Result. It
 * first claims the DownloadManager's executingDownload slot. It then pulls user relationships,
 * voices, rejected and QA reports, preferred rules and announcements from the server through
 * static TransWrapper calls into a new DownloadBatch. A StatusChanged event with a text label is
 * raised before most server calls. Voices are downloaded in full when ModifiedLastModified is
 * DateTime.MinValue; otherwise only voices for newly granted worktypes, revoked voices and
 * modified voices since the stored timestamps are fetched. Callers must set DownloadManager,
 * CurrentWorktypes and the timestamps before DoCall runs.
 */
using System;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2;
using IxneLia.WordController2;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.Downloads
{
    /// <summary>
    /// Carries a free-text progress label for StatusChanged; the parameterless constructor leaves
    /// Status null.
    /// </summary>
    public class DownloadStatusChangedEventArgs : EventArgs
    {
        public string Status;

        public DownloadStatusChangedEventArgs()
        { }

        public DownloadStatusChangedEventArgs(string status)
        {
            this.Status = status;
        }
    }

    /// <summary>
    /// Particpates in the download of files
    /// </summary>
    public class AsynchRequestHandlerDownload : AsynchRequestHandler
    {
        /// <summary>
        /// Represents the delegate for the StatusChanged event
        /// </summary>
        public delegate void StatusChangedEventHandler(object sender, DownloadStatusChangedEventArgs e);

        /// <summary>
        /// When true, DoCall asks the server to rebuild user relationships before downloading them.
        /// </summary>
        public bool RefreshUserRelationships;
        /// <summary>
        /// Cutoff for the revoked-voices query; if left at DateTime.MinValue, DoCall sets it to
        /// ModifiedLastModified.
        /// </summary>
        public DateTime RevokedLastModified;
        /// <summary>
        /// Cutoff for the modified-voices query; DateTime.MinValue switches DoCall to a full voice
        /// download.
        /// </summary>
        public DateTime ModifiedLastModified;
        /// <summary>
        /// Worktypes the client holds now; they are compared with the server's allowed worktypes to
        /// work out granted and revoked ones.
        /// </summary>
        public VoiceWorktype[] CurrentWorktypes;
        /// <summary>
        /// Must be non-null before DoCall; its executingDownload field lets only one download run
        /// through this class at a time.
        /// </summary>
        public DownloadManager DownloadManager;
        /// <summary>
        /// Assigned only when every step of DoCall succeeds, so it is not set by a failed or
        /// cancelled run.
        /// </summary>
        public DownloadBatch Result;

        /// <summary>
        /// Raised when the download status changes
        /// </summary>
        public event StatusChangedEventHandler StatusChanged;

        /// <summary>
        /// Raises the StatusChanged event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected virtual void OnStatusChanged(DownloadStatusChangedEventArgs e)
        {
            // With no subscribers the event is null and nothing is raised.
            if (StatusChanged != null) StatusChanged(this, e);
        }


        /// <summary>
        /// Does the heavy lifting for the download
        /// </summary>
        public override void DoCall()
        {


            // The check sits outside the try so that the finally block cannot clear the slot of a
            // download that is already running.
            if (this.DownloadManager.executingDownload != null)
            {
                throw new Exception("Cannot perform download, another download is already running");
            }
            try
            {
                // Claimed inside the try so that the finally block releases it on success, on any
                // exception and on cancellation.
                this.DownloadManager.executingDownload = this;
                Log.logEvent("Download started");

                DownloadBatch downloadBatch = new DownloadBatch();

                // initial status
                OnStatusChanged(new DownloadStatusChangedEventArgs("Refreshing user relationships"));
                if (RefreshUserRelationships)
                {
                    //put in new worktypes for users who have a new job role
                    TransWrapper.RefreshUserRelationships();
                }

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading user relationships"));
                downloadBatch.userRelationships = TransWrapper.GetUserRelationships();

                // determine which voice worktypes have been granted or revoked
                VoiceWorktype[] allowedWorktypes = downloadBatch.Add(downloadBatch.UserRelationships.transcriptionistUR.voiceWorktypes, downloadBatch.UserRelationships.transcriptionManagerUR.voiceWorktypes, downloadBatch.UserRelationships.QAReviewerUR.voiceWorktypes);
                // allowedWorktypes merges the transcriptionist, transcription manager and QA
                // reviewer lists; the comparison fills GrantedVoiceWorktypes, which drives the
                // incremental branch below.
                downloadBatch.CalculateGrantedAndRevokedVoiceWorktypes(CurrentWorktypes, allowedWorktypes);


                // determine what to download
                bool downloadAll = this.ModifiedLastModified == DateTime.MinValue;
                // First cancellation point, reached before any voice data is downloaded.
                if (this.IsCancelled) throw new RequestCancelledException();


                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading Pool voices count"));
                downloadBatch.VoiceCount = TransWrapper.GetVoicesCount(null);
                Log.logEvent("Downloaded Pool voice count" + downloadBatch.VoiceCount + " voices");

                // A full download leaves the new-worktype and revoked lists empty because the
                // unfiltered modified list already holds every voice.
                if (downloadAll)
                {
                    OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading voices"));
                    downloadBatch.newWorktypesVoices = new KeyedList();
                    downloadBatch.revokedVoices = new KeyedList();
                    downloadBatch.modifiedVoices = TransWrapper.GetVoices(null);
                }
                else
                {
                    // new worktypes were granted, download voices of that worktype
                    if (downloadBatch.GrantedVoiceWorktypes.Length > 0)
                    {
                        OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading voices for new worktypes"));
                        downloadBatch.newWorktypesVoices = TransWrapper.GetVoicesForVoiceWorktypes(downloadBatch.GrantedVoiceWorktypes);
                        Log.logEvent("Downloaded " + downloadBatch.newWorktypesVoices.Count + " new worktypes voices");
                    }
                    else
                    {
                        downloadBatch.newWorktypesVoices = new KeyedList();
                    }

                    // A client with no revoked timestamp reuses the modified timestamp, so
                    // revocations are fetched over the same window as modifications.
                    if (RevokedLastModified == DateTime.MinValue) RevokedLastModified = ModifiedLastModified;
                    OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading revoked voices"));
                    downloadBatch.revokedVoices = TransWrapper.GetRevokedVoices(DateUtil.MakeOracleDateString(RevokedLastModified));
                    Log.logEvent("Downloaded " + downloadBatch.revokedVoices.Count + " revoked voices");

                    OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading voices"));
                    downloadBatch.modifiedVoices = TransWrapper.GetVoices(DateUtil.MakeOracleDateString(ModifiedLastModified));
                    Log.logEvent("Downloaded " + downloadBatch.ModifiedVoices.Count + " modified voices");
                }

                // Second and last cancellation point; once past it, the report, rule and
                // announcement downloads always run to the end or fail.
                if ((this.IsCancelled)) throw new RequestCancelledException();

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading rejected reports count"));
                downloadBatch.RejectedReportCount = TransWrapper.getRejectedReportsCount();


                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading rejected reports"));
                downloadBatch.rejectedReports = TransWrapper.getRejectedReports();

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading QA reports Count"));
                downloadBatch.QAReportCount = TransWrapper.getQAReportsCount();


                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading QA reports"));
                downloadBatch.qAReports = TransWrapper.getQAReports();

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading QA Management reports Count"));
                downloadBatch.QaManagementReportCount = TransWrapper.getQAManagementReportsCount();

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading QA Management reports"));
                downloadBatch.qAManagementReports = TransWrapper.getQAManagementReports();

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading preferred rules"));
                downloadBatch.preferredRules = TransWrapper.GetUserPreferredRules();

                OnStatusChanged(new DownloadStatusChangedEventArgs("Downloading announcements"));
                downloadBatch.announcements = TransWrapper.getAnnouncements();
                Log.logEvent("Download Complete");
                // The batch becomes visible only here, after every download step has returned.
                this.Result = downloadBatch;
            }
            finally
            {
                // Frees the slot so that a later DoCall on any handler that shares this
                // DownloadManager can start.
                this.DownloadManager.executingDownload = null;
            }
        }
    }
}
