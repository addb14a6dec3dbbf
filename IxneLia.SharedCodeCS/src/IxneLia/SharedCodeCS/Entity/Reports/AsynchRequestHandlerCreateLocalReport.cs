/*
 * Builds a local Word report for a SuperReport and records it as unsubmitted. DoCall first
 * requires exactly one document source: an existing file, a template, or unsaved bytes held by the
 * report. It opens that source through the word controller, and every later step addresses the
 * document by SuperReport.WordDocumentFilename. When the report's trans account belongs to the
 * current QA reviewer, it may also fetch and persist a scorecard and download the report's voice
 * file. It then fills bookmarks, writes custom properties, saves, links the report to the voice
 * and to LocalReports, and either shows or closes the document, raising Update with progress text
 * along the way.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using Xceed.Grid;

using IxneLia.WordController2;
using IxneLia.WordController2.Enumerations;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Score;
namespace IxneLia.SharedCodeCS.Entity.Reports
{
    /// <summary>
    /// Creates a local report from either a report document or a template document
    /// and places information retrieved from the online record into editable
    /// bookmarks in Word.
    /// </summary>
    public class AsynchRequestHandlerCreateLocalReport : AsynchRequestHandler
    {
        public object Result;

        #region Input Parameters
        /// <summary>
        /// Existing report document to open in place; it also becomes the report's document
        /// filename. Exactly one of this, TemplateFilename and SuperReport.WordDocumentUnsavedBytes
        /// may be non-null, or DoCall throws before touching Word.
        /// </summary>
        public string DocumentFilename;
        /// <summary>
        /// Template to base a new document on; the new document gets a generated .doc name in
        /// LocalReports.ReportDirectory, and this path is stored as the trans account's last used
        /// template.
        /// </summary>
        public string TemplateFilename;
        /// <summary>
        /// Supplies the directory for generated document names and receives the report at the end
        /// unless it already contains it.
        /// </summary>
        public LocalReports LocalReports;
        /// <summary>
        /// Every Word operation in DoCall goes through this controller and names the target
        /// document by its file path.
        /// </summary>
        public WordController2.WordController2 wordController;
        public SuperReport SuperReport;
        /// <summary>
        /// Optional; when non-null the report is added to its local reports unless it is already
        /// there.
        /// </summary>
        public SuperVoice SuperVoice;
        /// <summary>
        /// True keeps the document open, runs the setDocumentStart macro and restores its window;
        /// false closes it after saving.
        /// </summary>
        public bool ReviewChanges;
        /// <summary>
        /// When true, the document's bookmarks are filled from ReportEx and the resulting bookmark
        /// catalog may be saved as custom properties.
        /// </summary>
        public bool ReplaceBookmarks;
        /// <summary>
        /// Read in the template branch and in the scoring check, so it must be set whenever a
        /// template is used or the report's trans account is one the QA reviewer handles.
        /// </summary>
        public SuperTransAccount SuperTransAccount;
        /// <summary>
        /// The value "QAINBOX" forces a fresh scorecard fetch even when a .score file already
        /// exists for the report.
        /// </summary>
        public string Caller = null;
        #endregion

        #region Event Handlers - Update
        public delegate void UpdateEventHandler(object sender, CreateLocalReportEventArgs e);

        /// <summary>
        /// Raised with a progress message before each major step of DoCall.
        /// </summary>
        public event UpdateEventHandler Update;

        /// <summary>
        /// Does nothing when no handler is attached, so the steps run the same with or without a
        /// listener.
        /// </summary>
        protected virtual void OnUpdate(CreateLocalReportEventArgs e)
        {
            if (Update != null)
            {
                Update(this, e);
            }
        }
        #endregion

        #region DoCall - Do
        /// <summary>
        /// Creates a local report and places information from the database into bookmarks within
        /// the Word document.
        /// </summary>
        public override void DoCall()
        {
            // validate parameters
            int documentOptions = 0;
            // Codes compared with ReportEx.voice.voiceFileStatus: status 3 makes DoCall download
            // the voice file, while status 2 only leads to the closing notice.
            int accessedFailed = 3;         //If no DRA file available(failed)
            int accessedNotAvailable = 2;   // If no DRA file is available yet
            // Each source that is set adds one. For example, DocumentFilename plus unsaved bytes
            // gives 2 and no source gives 0, and both throw. SuperReport itself must be non-null
            // because it is read here.
            if (DocumentFilename != null) documentOptions++;
            if (TemplateFilename != null) documentOptions++;
            if (SuperReport.WordDocumentUnsavedBytes != null) documentOptions++;

            if (documentOptions != 1)
            {
                throw new LoggedException("One and only one of the following is allowed:  documentFilename, templateFilename, or SR.WordDocumentUnsavedBytes");
            }

            #region Open the document
            if (DocumentFilename != null)
            {
                OnUpdate(new CreateLocalReportEventArgs("Opening Word document"));
                // The given path is opened as is and recorded on the report so that later steps
                // address the same document.
                wordController.openDocument(DocumentFilename);
                SuperReport.wordDocumentFilename = DocumentFilename;
            }
            else if (TemplateFilename != null)
            {
                OnUpdate(new CreateLocalReportEventArgs("Opening Word document from template"));
                //If there are any templates, open one as a new document.
                //Save the document to the file name of SuperReport.WordDocument.FileName.
                SuperReport.wordDocumentFilename
                    = FileUtil.GenerateTempFilename(LocalReports.ReportDirectory, null, "doc");

                wordController.newDocument(TemplateFilename, SuperReport.WordDocumentFilename);
                SuperTransAccount.Templates.lastUsedTemplateFilename = TemplateFilename;
            }
            else if (SuperReport.WordDocumentUnsavedBytes != null)
            {
                OnUpdate(new CreateLocalReportEventArgs("Opening Word document"));
                // The unsaved bytes are written to a generated .doc file in the report directory,
                // and Word then opens whatever SuperReport.WordDocumentFilename holds after that
                // write.
                SuperReport.WriteUnsavedBytes(
                    FileUtil.GenerateTempFilename(LocalReports.ReportDirectory, null, "doc"));
                wordController.openDocument(SuperReport.WordDocumentFilename);
            }
            else
            {
                throw new LoggedException("This should never happen, no report source");
            }
            #endregion

            Log.logEvent(" Word document filename is " + SuperReport.WordDocumentFilename);

            #region Checking For Active Scoring


            // Scoring and voice download happen only when the report's trans account is among
            // those of the current user's QA reviewer relationship; other reports go straight to
            // minimizing Word.
            if (Managers.TransAccountManager.UserRelationships.QAReviewer.TransAccounts.Contains(SuperReport.Report.transAccount))
            {
                if (SuperTransAccount.TransAccount.isScoringEnabled == 1)
                {
                    // A scorecard is prepared only for scoring-enabled accounts whose report is in
                    // reviewing status with scorecard status 0.
                    if (SuperReport.ReportEx.status == SuperReport.ReportStatusReviewing &&
                        SuperReport.ReportEx.scorecardStatus == 0)
                    {
                        // Derives the base name for the scorecard and report state files by
                        // dropping the directory and extension; for example, C:\Reports\ab12.doc
                        // gives ab12.
                        string oficialReportFileName = Path.GetFileName(SuperReport.wordDocumentFilename);
                        string extension = null;
                        string oficialPath = null;
                        string oficialDir = null;
                        if (!string.IsNullOrEmpty(oficialReportFileName))
                            extension = Path.GetExtension(oficialReportFileName);

                        if (!string.IsNullOrEmpty(extension))
                            oficialReportFileName = oficialReportFileName.Replace(extension, "");

                        // The base name is placed under the IxneLia\LocalReports folder of the
                        // common application data folder; the .score suffix is added only when
                        // checking for an existing scorecard.
                        oficialPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"IxneLia\LocalReports\" + oficialReportFileName);
                        oficialDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"IxneLia\LocalReports\");

                        // The folder is created if missing before the .score file is looked up.
                        if (!FileUtil.FolderExists(oficialDir))
                        {
                            Directory.CreateDirectory(oficialDir);
                        }
                        // When a .score file already exists and the caller is not "QAINBOX", no
                        // scorecard is fetched or saved here, but the report itself is still saved
                        // below.
                        if (Caller == "QAINBOX" || !File.Exists(oficialPath + ".score"))
                        {
                            // Intercept reports get the intercept scorecard and every other type
                            // gets the request scorecard; the transaction id is converted with
                            // Convert.ToInt32 before each service call.
                            if (SuperReport.ReportEx.QATypeIndicator == (int)SuperReport.QATypeIndicatorCode.Intercept)
                            {
                                Log.logEvent(" Calling Intercept Scorecard ...");
                                SuperReport.SuperScoreCard = new SuperScoreCard(transWrapper.getReportInterceptScorecard(Convert.ToInt32(SuperReport.ReportEx.globalTelsarixTransId)));
                                Log.logEvent(" Calling Intercept Scorecard Done!!!");
                            }
                            else
                            {
                                Log.logEvent(" Calling Request Scorecard ...");
                                // The request scorecard is fetched only when the report is not an
                                // intercept, and the reject call below may still replace it.
                                SuperReport.SuperScoreCard = new SuperScoreCard(transWrapper.getReportRequestScorecard(Convert.ToInt32(SuperReport.ReportEx.globalTelsarixTransId)));
                                Log.logEvent(" Calling Request Scorecard Done!!!");
                            }

                            if (SuperReport.ReportEx.QATypeIndicator == (int)SuperReport.QATypeIndicatorCode.Reject)
                            {
                                SuperReport.SuperScoreCard = new SuperScoreCard(transWrapper.getReportRejectScorecard(Convert.ToInt32(SuperReport.ReportEx.globalTelsarixTransId)));
                            }

                            // Before saving, the scorecard is stamped with the current local time
                            // (month/day/year, 12-hour clock with AM/PM designator), the current
                            // QA reviewer's id as editor, and validRequest FALSE.
                            SuperReport.SuperScoreCard.ScoreCard.currentScoringStartDate = DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt");
                            SuperReport.SuperScoreCard.ScoreCard.QAEditor = SuperReport.ReportEx.currentQAReviewer.id;
                            SuperReport.SuperScoreCard.ScoreCard.validRequest = (int)SuperScoreCard.ValidRequestCode.FALSE;
                            SuperScoreCard.Save(SuperReport.superScoreCard, oficialReportFileName);
                            Log.logEvent(" Saving Scorecard Done!!!");
                        }
                        // The report is saved under the same base name whether or not a scorecard
                        // was fetched in this pass.
                        SuperReport.Save(SuperReport, oficialReportFileName);

                    }
                }


                // Voice download applies only to existing SR-flagged reports whose voice has a
                // non-empty voiceId, and it is still inside the QA reviewer check above.
                if (!SuperReport.isNewReport && SuperReport.ReportEx.srFlag == (int)SuperReport.ReportType.SR)
                {
                    if (SuperReport.ReportEx.voice != null && !string.IsNullOrEmpty(SuperReport.ReportEx.voice.voiceId))
                    {

                        VoiceHelperSpeach helper = new VoiceHelperSpeach();
                        // The voice file sits next to the document and is named after the
                        // document's file name with dots turned into underscores. For example,
                        // C:\Reports\ab12.doc gives C:\Reports\ab12_doc.dra, or ab12_doc.d7z when
                        // the voice's file name contains .d7z.
                        string oficialSRFileName = Path.Combine(Path.GetDirectoryName(SuperReport.WordDocumentFilename), Path.GetFileName(SuperReport.WordDocumentFilename).Replace(".", "_") + ".dra");
                        if (SuperReport.ReportEx.voice.filename.Contains(".d7z"))
                        {
                            oficialSRFileName = Path.ChangeExtension(oficialSRFileName, ".d7z");
                        }
                        VoiceFiles voiceFiles = new VoiceFiles();
                        Voice voice = new Voice();
                        // Only the voiceId is set on the request object passed to GetVoiceFile.
                        voice.voiceId = SuperReport.ReportEx.voice.voiceId;

                        // Only status 3 triggers a download; any other status leaves the local
                        // voice file as it is.
                        if (SuperReport.ReportEx.voice.voiceFileStatus == accessedFailed)
                        {
                            Log.logEvent(" Calling GetVoicefile for Voice :" + voice.voiceId);
                            voiceFiles.TransWrapper = new TransWrapper();
                            VoiceFile voiceFile = (VoiceFile)voiceFiles.TransWrapper.GetVoiceFile(voice);
                            Log.logEvent(" Calling GetVoicefile Done!!!");
                            Byte[] voiceFileSr = voiceFile.file;


                            Log.logEvent(" writng  compresed speech voicefile: " + oficialSRFileName);
                            // The downloaded bytes are written to the .dra or .d7z path chosen
                            // above.
                            FileUtil.WriteFile(ref oficialSRFileName, ref voiceFileSr);
                            // A .d7z download is decompressed to the sibling .dra path and the
                            // compressed file is deleted, so only the .dra remains. The read
                            // stream is disposed before File.Delete because the file cannot be
                            // deleted while this read handle is open; the finally block still
                            // closes it if decompression throws.
                            if (SuperReport.ReportEx.voice.filename.Contains(".d7z"))
                            {
                                FileInfo d7zFile = new FileInfo(oficialSRFileName);
                                FileStream streamToread = d7zFile.OpenRead();
                                try
                                {
                                    string dra = Path.ChangeExtension(oficialSRFileName, ".dra");
                                    Log.logEvent(" Decompressing speech voicefile: " + dra);
                                    CompressionUtil.Decompress7Z(streamToread, dra);
                                    Log.logEvent(" Decompressed speech voicefile: " + dra);
                                    streamToread.Dispose();
                                    File.Delete(oficialSRFileName);
                                }
                                finally
                                {
                                    if (streamToread != null)
                                        streamToread.Dispose();
                                }
                            }
                            Log.logEvent(" writng  speech voicefile: " + oficialSRFileName + " Done !!!");
                        }
                    }
                }
            }
            #endregion

            #region Minimize Word
            OnUpdate(new CreateLocalReportEventArgs("Minimizing Word"));
            // Word stays minimized while bookmarks and properties are written.
            wordController.setDocumentWindowState(SuperReport.WordDocumentFilename, WordWindowState.Minimize);
            #endregion

            #region Fill Bookmarks
            if (ReplaceBookmarks)
            {
                OnUpdate(new CreateLocalReportEventArgs("Getting list of bookmarks to fill from Word document"));
                // Bookmark names are read from the document and PopulateBookmarks fills them from
                // ReportEx; the table returned by RemoveNullBookmarks is what gets written back.
                Hashtable bookmarks = wordController.getDocumentBookmarks(SuperReport.WordDocumentFilename);

                BookmarkCatalog bookmarkCatalog = new BookmarkCatalog();
                bookmarkCatalog.Report = SuperReport.ReportEx;
                bookmarkCatalog.PopulateBookmarks(bookmarks);
                bookmarks = bookmarkCatalog.RemoveNullBookmarks(bookmarks);

                OnUpdate(new CreateLocalReportEventArgs("Filling bookmarks in Word document"));
                wordController.setDocumentBookmarks(SuperReport.WordDocumentFilename, bookmarks);

                Hashtable customProps = wordController.getCustomProperties(SuperReport.WordDocumentFilename);
                // The filled bookmarks are compared with the document's existing custom
                // properties, and properties are written only when that comparison yields entries.
                Hashtable customPropsToSave = bookmarkCatalog.GetNewCustomPropertyBookmarkCatalog(bookmarks, customProps);

                if (customPropsToSave.Count > 0)
                {
                    OnUpdate(new CreateLocalReportEventArgs("Saving bookmark catalog"));
                    wordController.setCustomProperties(SuperReport.WordDocumentFilename, customPropsToSave);
                }
            }
            #endregion

            #region Set Custom Properties and Save Document As Temp File
            OnUpdate(new CreateLocalReportEventArgs("Saving report information to Word document"));
            // The report's own custom properties are written even when ReplaceBookmarks is false,
            // and the document is saved before the report is linked anywhere.
            Hashtable customReportFileProperties = SuperReport.GetCustomProperties();
            wordController.setCustomProperties(SuperReport.WordDocumentFilename, customReportFileProperties);
            wordController.saveDocument(SuperReport.WordDocumentFilename, false);
            #endregion

            #region Connect the SuperReport object to SuperVoice
            OnUpdate(new CreateLocalReportEventArgs("Linking Voice to Report"));
            if (SuperVoice != null)
            {
                // The Contains check keeps the same report from being listed twice on the voice.
                if (!SuperVoice.LocalSuperReports.Contains(SuperReport))
                    SuperVoice.AddLocalReport(SuperReport);
            }
            // This flag is set after linking, and because it is now true, the reopen check below
            // depends only on the SR flag.
            SuperReport.isNewReport = true;
            #endregion

            #region Unsubmitted Reports

            OnUpdate(new CreateLocalReportEventArgs("Adding report to Unsubmitted reports"));
            // Same guard as for the voice: the report is added to the unsubmitted list only once.
            if (!LocalReports.Contains(SuperReport))
            {
                LocalReports.Add(SuperReport);
            }

            #endregion

            #region Review Changes and open / close in view
            //Finally, if the document was opened through AutoCreate, prepare and view it.
            if (ReviewChanges)
            {
                // SR reports are closed and reopened in Word before the start macro runs.
                if (this.SuperReport.isNewReport && this.SuperReport.ReportEx.srFlag == (int)SuperReport.ReportType.SR)
                {
                    wordController.closeDocument(SuperReport.WordDocumentFilename);
                    wordController.openDocument(this.SuperReport.WordDocumentFilename);
                }
                OnUpdate(new CreateLocalReportEventArgs("Activating document_start bookmark"));
                // Runs the application macro setDocumentStart, then restores the window that was
                // minimized earlier.
                wordController.callApplicationMacro("setDocumentStart");

                OnUpdate(new CreateLocalReportEventArgs("Normalizing Word window"));
                wordController.setDocumentWindowState(SuperReport.WordDocumentFilename, WordWindowState.Normalize);
            }
            else
            {
                // Without review the document is closed; it has already been saved above.
                wordController.closeDocument(SuperReport.WordDocumentFilename);
            }
            #endregion

            #region Check If Dragon Voice File NOT Available
            // Shown when the voice's file status is 2, whether or not the document was left open.
            if (this.SuperReport.ReportEx.voice != null && this.SuperReport.ReportEx.voice.voiceFileStatus == accessedNotAvailable)
            {
                MessageBox.Show("The report was successfully downloaded to the Unsubmitted Reports folder." +
                                "\nHowever, the corresponding Dragon voice (.DRA) file is not available for download at this time.",
                                "DRA File Not Available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
        }

        #endregion
    }
}
