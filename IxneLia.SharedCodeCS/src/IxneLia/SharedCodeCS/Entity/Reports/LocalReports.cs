using System;
using System.IO;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// The reports typed on this PC and not yet submitted: their Word documents in
	/// ReportDirectory, keyed by document file name.
	/// </summary>
	public class LocalReports : ReportView
	{
		public WordController2.WordController2 wordController;
		private string reportDirectory = SuperReport.LocalReportsDirectory;

		public string ReportDirectory
		{
			get
			{
				Directory.CreateDirectory(reportDirectory);
				return reportDirectory;
			}
			set { reportDirectory = value; }
		}

		public void Add(SuperReport superReport)
		{
			Add(superReport.WordDocumentFilename, superReport);
			OnRowInserted(new ViewEventArgs(superReport));
		}

		public void Remove(SuperReport superReport)
		{
			if (Contains(superReport))
			{
				Remove((object)superReport.WordDocumentFilename);
				OnRowDeleted(new ViewEventArgs(superReport));
			}
		}

		public bool Contains(SuperReport superReport)
		{
			return superReport.WordDocumentFilename != null && this[(object)superReport.WordDocumentFilename] == superReport;
		}

		/// <summary>
		/// A request, not yet begun, that loads the reports of ReportDirectory.
		/// </summary>
		public AsynchRequestHandlerLoad Load()
		{
			return new AsynchRequestHandlerLoad { LocalReports = this, RootDirectory = ReportDirectory, WordController = wordController };
		}

		/// <summary>
		/// Saves and closes the report's document, so it can be read and sent now.
		/// </summary>
		public void FlagForSubmitSync(SuperReport superReport)
		{
			if (wordController != null && wordController.documentOpen(superReport.WordDocumentFilename))
				wordController.saveDocument(superReport.WordDocumentFilename, true);
			superReport.SubmissionMessage = "Ready for submit";
		}

		/// <summary>
		/// Forgets the reports; their documents stay on disk for the next Load.
		/// </summary>
		public void Destroy()
		{
			Clear();
		}
	}
}
