/*
 * Locates and reads the voice file stored next to a report's Word document, and loads local
 * reports from a directory. The voice file path comes from the document filename.
 * AsynchRequestHandlerLoad reads each .doc file's custom properties into a SuperReport, closes the
 * document, and adds valid reports to LocalReports. It collects the paths of invalid ones and
 * passes them to CorruptReports subscribers in a single event.
 */
using System;
using System.Collections;
using System.IO;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	internal class VoiceHelperSpeach
	{
        internal byte[] buildVoiceBytesFromFile(SuperReport srp)
        {
            string FullPath = getVoiceFileNameFromReportDoumentName(srp);

            string fileName = Path.GetFileNameWithoutExtension(srp.WordDocumentFilename);
            FileStream fs = null;
            BinaryReader r = null;
            try
            {
                using (fs = File.OpenRead(FullPath))
                {
                    using (r = new BinaryReader(fs))
                    {
                        // Reads the whole file in one call; Convert.ToInt32 throws
                        // OverflowException for files over int.MaxValue bytes.
                        return r.ReadBytes(Convert.ToInt32(fs.Length));
                    }
                }
            }
            finally
            {
                r = null;
                fs = null;
            }
        }

        internal string getVoiceFileNameFromReportDoumentName(SuperReport sr)
        {
            // Every dot in the document's file name becomes an underscore before ".dra" is
            // appended, in the same directory. For example, reports/a.b.doc maps to
            // reports/a_b_doc.dra.
            string FullPath = Path.Combine(Path.GetDirectoryName(sr.WordDocumentFilename),
                            Path.GetFileName(sr.WordDocumentFilename).Replace(".", "_") + ".dra");
            return FullPath;
        }

		public VoiceHelperSpeach()
		{
			
		}


        internal bool IsVoiceFieExistLocally(string fullPath)
        {
            // The existence check is left to FileUtil.FileExists.
            return IxneLia.SharedCode2.FileUtil.FileExists(fullPath);
        }
    }

    /// <summary>
    /// For receiving a list of corrupt reports from the AsynchRequestHandlerLoad class.
    /// </summary>
    public class CorruptReportsEventArgs : EventArgs
    {
        /// <summary>
        /// Full paths of .doc files whose SuperReport failed IsValid.
        /// </summary>
        public ArrayList Filenames = new ArrayList();
    }

    public class AsynchRequestHandlerLoad : IxneLia.SharedCodeCS.WebService.AsynchRequestHandler
    {
        public LocalReports LocalReports;
        public string RootDirectory;
        public IxneLia.WordController2.WordController2 WordController;

        /// <summary>
        /// Event for receiving a list of corrupt reports from this class.
        /// </summary>
        public event CorruptReportsEventHandler CorruptReports;
        public delegate void CorruptReportsEventHandler(object sender, CorruptReportsEventArgs e);
        /// <summary>
        /// Raised only when at least one handler is subscribed.
        /// </summary>
        protected virtual void OnCorruptReports(CorruptReportsEventArgs e)
        {
            if (CorruptReports != null)
                CorruptReports(this, e);
        }
        /// <summary>
        /// Bubbles up the list of corrupt reports to a client that has registered
        /// on the event "CorruptReports."
        /// </summary>

        public override void DoCall()
        {
            // Scans only the top level of RootDirectory for *.doc files.
            CorruptReportsEventArgs e = new CorruptReportsEventArgs();
            //Get all report files
            foreach (string s in System.IO.Directory.GetFiles(this.RootDirectory, "*.doc"))
            {
                // Files whose name starts with "~" are skipped and never opened.
                if (System.IO.Path.GetFileName(s).StartsWith("~"))
                    continue; //don't load temp word documents...

                //load the report
                System.Collections.Hashtable ht = this.WordController.getCustomProperties(s);
                // The report is built from the document's custom properties; its filename is set
                // afterwards, so CreateInstance does not see it.
                SuperReport superReport = SuperReport.CreateInstance(ht);
                superReport.wordDocumentFilename = s;
                // The document is closed right after its properties are read, before validity is
                // checked, so valid and corrupt files alike are closed.
                this.WordController.closeDocument(s);

                // Valid reports go into LocalReports, and corrupt files are only reported, not
                // removed.
                if (superReport.IsValid())
                    this.LocalReports.Add(superReport);
                else
                    e.Filenames.Add(s);
            }

            // Subscribers get one event with every corrupt path after the scan, and no event when
            // none was found.
            if (e.Filenames.Count > 0)
                this.OnCorruptReports(e);
        }
    }

}
