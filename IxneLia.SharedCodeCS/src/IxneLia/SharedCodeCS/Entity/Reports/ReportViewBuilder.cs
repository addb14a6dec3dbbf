using System;
using System.Windows.Forms;
using System.Collections;

using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;


namespace IxneLia.SharedCodeCS.Entity.Reports
{	
	#region ReportViewBuilder
	/// <summary>
	/// A class for building dynamic and static ReportView objects.
	/// </summary>
	public class ReportViewBuilder
	{		
		internal ReportView rejectedReportsView;
		internal ReportQAPoolView qAPoolReportView;
		internal ReportView qAReviewerInBoxView; 
		internal ReportView qAReviewerOutBoxView;
		internal ReportView myQASubmissionsView;
		internal ReportView myQAReviewedReportView;
		internal ReportView qAManagementReportView;
		internal ReportView qAManagementReportReviewView;
		internal ReportView qAManagementReportReviewingView;
		internal ReportView qAManagementReportReviewedView;

		internal ReportView localReportsView;

		internal Util.DynamicViews dynamicViews;
		internal Util.DynamicViews qAdynamicViews;
		internal Util.DynamicViews qainboxDynamicViews;
		internal Util.DynamicViews qaoutboxDynamicViews;
		internal Util.DynamicViews qamanagementDynamicViews;
		#region Public Properties
		
		/// <summary>
		/// Rejected records view.
		/// </summary>
		public ReportView RejectedReportsView
		{
			get { return rejectedReportsView; }
			set { rejectedReportsView = value; }
		}

		/// <summary>
		/// QA Pool records view.
		/// </summary>
		public ReportQAPoolView QAPoolReportView
		{
			get { return qAPoolReportView; }
			set { qAPoolReportView = value; }
		}

		/// <summary>
		/// QA Reviewer in box view.
		/// </summary>
		public ReportView QAReviewerInBoxView
		{
			get { return qAReviewerInBoxView; }
			set { qAReviewerInBoxView = value; }
		}

        /// <summary>
		/// QA Reviewer Out box view.
		/// </summary>
		public ReportView QAReviewerOutBoxView
		{
			get { return qAReviewerOutBoxView; }
			set { qAReviewerOutBoxView = value; }
		}

		/// <summary>
		/// My QA submissions view
		/// </summary>
		public ReportView MyQASubmissionsView
		{
			get { return myQASubmissionsView; }
			set { myQASubmissionsView = value; }
		}

		/// <summary>
		/// My QA Reviewede report view
		/// </summary>
		public ReportView MyQAReviewedReportView
		{
			get { return myQAReviewedReportView; }
			set { myQAReviewedReportView = value; }
		}

		/// <summary>
		/// QA Management view
		/// </summary>
		public ReportView QAManagementReportView
		{
			get { return qAManagementReportView; }
			set { qAManagementReportView = value; }
		}

		/// <summary>
		/// QA Management  view Review Status
		/// </summary>
		public ReportView QAManagementReportReviewView
		{
			get { return qAManagementReportReviewView; }
			set { qAManagementReportReviewView = value; }
		}

		/// <summary>
		/// QA Management  view Reviewing Status
		/// </summary>
		public ReportView QAManagementReportReviewingView
		{
			get { return qAManagementReportReviewingView; }
			set { qAManagementReportReviewingView = value; }
		}

		/// <summary>
		/// QA Management  view Reviewed Status
		/// </summary>
		public ReportView QAManagementReportReviewedView
		{
			get { return qAManagementReportReviewedView; }
			set { qAManagementReportReviewedView = value; }
		}

		/// <summary>
		/// Local reports view.
		/// </summary>
		public ReportView LocalReportsView
		{
			get { return localReportsView; }
			set { localReportsView = value; }
		}
		
		/// <summary>
		/// Dynamic views.
		/// </summary>
		public Util.DynamicViews DynamicViews
		{
			get { return dynamicViews; }
			set { dynamicViews = value; }
		}

		/// <summary>
		/// QA pool Dynamic views.
		/// </summary>
		public Util.DynamicViews QADynamicViews
		{
			get { return qAdynamicViews; }
			set { qAdynamicViews = value; }
		}
		
		/// <summary>
		/// QA Reviewer In Box Dynamic views.
		/// </summary>
		public Util.DynamicViews QAinboxDynamicViews
		{
			get { return qainboxDynamicViews; }
			set { qainboxDynamicViews = value; }
		}

		/// <summary>
		/// QA Reviewer Out Box Dynamic views.
		/// </summary>
		public Util.DynamicViews QAOutboxDynamicViews
		{
			get { return qaoutboxDynamicViews; }
			set { qaoutboxDynamicViews = value; }
		}
		/// <summary>
		/// QA Management Dynamic Views
		/// </summary>
		public Util.DynamicViews QAManagementDynamicViews
		{
		    get { return qamanagementDynamicViews; }
			set { qamanagementDynamicViews = value; }
		}

		#endregion
		
		#region Internal Builder Methods
        
		/// <summary>
		/// Rejected view is built before the dynamic views; both are filled from the same report
		/// list, and each dynamic view gets a fresh clone of its old filter.
		/// </summary>
		internal void BuildTempViews (KeyedList oldRejectedReports, ArrayList oldDynamicViews)
		{
			BuildRejectedView (oldRejectedReports);
			BuildDynamicViews (oldRejectedReports, oldDynamicViews);
		}

		/// <summary>
		/// Rebuilds every QA view from scratch. The pool, inbox, outbox and submission views are
		/// filled from the QA download, while the four management views use the separate management
		/// download and manager accounts.
		/// </summary>
		internal void BuildQATempViews(KeyedList qAReportsFromDownLoad, KeyedList qaManagementReportsFromDownload, ArrayList oldDynamicViews, ArrayList oldQaInboxDynamicViews, ArrayList oldQaOutboxDynamicViews, ArrayList oldQaManagementDynamicViews, KeyedList qaReviewerAccounts, KeyedList transcriptionistAccounts, KeyedList qaManagementAccounts,int userId)
		{
			BuildQAPoolReportView (qAReportsFromDownLoad,userId,qaReviewerAccounts);
			BuildReviewerInBoxView(qAReportsFromDownLoad,userId,qaReviewerAccounts);
			BuildReviewerOutBoxView(qAReportsFromDownLoad, userId, qaReviewerAccounts);
			BuildMyQASubmissionsView(qAReportsFromDownLoad, userId, transcriptionistAccounts);
			BuildMyReviewedReportView(qAReportsFromDownLoad, userId, transcriptionistAccounts);
			BuildQAManagementReportView(qaManagementReportsFromDownload, userId, qaManagementAccounts);
			BuildQAManagementReportReviewView(qaManagementReportsFromDownload, userId, qaManagementAccounts);
			BuildQAManagementReportReviewingView(qaManagementReportsFromDownload, userId, qaManagementAccounts);
			BuildQAManagementReportReviewedView(qaManagementReportsFromDownload, userId, qaManagementAccounts);
			// These four calls must follow the builders above. Each dynamic view set is populated
			// from an already built base view rather than from the raw download, so it only ever
			// holds reports that passed that base view's filter.
			BuildQADynamicViews (QAPoolReportView, oldDynamicViews);
			BuildQAInboxDynamicViews(qAReviewerInBoxView, oldQaInboxDynamicViews);
			BuildQAOutboxDynamicViews(qAReviewerOutBoxView, oldQaOutboxDynamicViews);
			BuildQAManagementDynamicViews(qAManagementReportView, oldQaManagementDynamicViews);
		}

		internal void BuildRejectedView (KeyedList reports)
		{
			rejectedReportsView = new ReportView();
			PopulateView (reports, rejectedReportsView);
		}

		internal void BuildQAPoolReportView (KeyedList reports,int userId, KeyedList qaReviewerAccounts)
		{
			qAPoolReportView = new ReportQAPoolView(userId,qaReviewerAccounts);
			PopulateView (reports, qAPoolReportView);
		}

		internal void BuildReviewerInBoxView (KeyedList reports,int userId, KeyedList qaReviewerAccounts)
		{
			qAReviewerInBoxView = new ReportReviewerInboxView (userId, qaReviewerAccounts);
			PopulateView (reports,qAReviewerInBoxView);
		}

		internal void BuildReviewerOutBoxView (KeyedList reports,int userId, KeyedList qaReviewerAccounts)
		{
			qAReviewerOutBoxView = new ReportReviewerOutboxView (userId, qaReviewerAccounts);
			PopulateView (reports,qAReviewerOutBoxView);
		}

		internal void BuildMyQASubmissionsView (KeyedList reports,int userId, KeyedList transcriptionistAccounts)
		{
			myQASubmissionsView = new ReportQASubmissionsView (userId, transcriptionistAccounts);
			PopulateView (reports,myQASubmissionsView);
		}

		internal void BuildMyReviewedReportView (KeyedList reports,int userId, KeyedList transcriptionistAccounts)
		{
			myQAReviewedReportView = new ReportMyReviewedReportsView (userId, transcriptionistAccounts);
			PopulateView (reports,myQAReviewedReportView);
		}

		internal void BuildQAManagementReportView (KeyedList reports,int userId, KeyedList managerAccounts)
		{
			qAManagementReportView = new ReportQAManagementView (userId, managerAccounts);
			PopulateView (reports,qAManagementReportView);
		}

		internal void BuildQAManagementReportReviewView (KeyedList reports,int userId, KeyedList managerAccounts)
		{
			qAManagementReportReviewView = new ReportByStatusReviewView (userId, managerAccounts);
			PopulateView (reports,qAManagementReportReviewView);
		}

		internal void BuildQAManagementReportReviewingView (KeyedList reports,int userId, KeyedList managerAccounts)
		{
			qAManagementReportReviewingView = new ReportByStatusReviewingView (userId, managerAccounts);
			PopulateView (reports,qAManagementReportReviewingView);
		}


		internal void BuildQAManagementReportReviewedView (KeyedList reports,int userId, KeyedList managerAccounts)
		{
			qAManagementReportReviewedView = new ReportByStatusReviewedView (userId, managerAccounts);
			PopulateView (reports,qAManagementReportReviewedView);
		}

		/// <summary>
		/// Each stored view's filter is cloned, so editing a rebuilt view's filter leaves the old
		/// view unchanged. The new list keeps the same order as oldDynamicViews, and DeltaViews
		/// depends on that when it pairs views by index.
		/// </summary>
		internal void BuildDynamicViews (KeyedList oldRejectedReports, ArrayList oldDynamicViews)
		{
			// Create deep copies of the stored filters and their corresp. views
			dynamicViews = new Util.DynamicViews();
			foreach (ReportView view in oldDynamicViews)
			{
				ReportViewFilter filt	= (ReportViewFilter) view.Filter.Clone();
				ReportView v				= new ReportView (filt);
				PopulateView (oldRejectedReports, v);
				dynamicViews.Views.Add (v);
			}
		}

		/// <summary>
		/// The view passed in here is used as a KeyedList of reports, so only reports already in
		/// the pool view can match the cloned filters.
		/// </summary>
		internal void BuildQADynamicViews (KeyedList qAReportsFromDownLoad, ArrayList oldDynamicViews)
		{
			// Create deep copies of the stored filters and their corresp. views
			qAdynamicViews = new Util.DynamicViews();
			foreach (ReportView view in oldDynamicViews)
			{
				ReportViewFilter filt	= (ReportViewFilter) view.Filter.Clone();
				ReportView v				= new ReportView (filt);
				PopulateView (qAReportsFromDownLoad, v);
				qAdynamicViews.Views.Add (v);
			}
		}

		internal void BuildQAInboxDynamicViews (KeyedList qAReportsFromDownLoad, ArrayList oldDynamicViews)
		{
			// Create deep copies of the stored filters and their corresp. views
			qainboxDynamicViews = new Util.DynamicViews();
			foreach (ReportView view in oldDynamicViews)
			{
				ReportViewFilter filt	= (ReportViewFilter) view.Filter.Clone();
				ReportView v				= new ReportView (filt);
				PopulateView (qAReportsFromDownLoad, v);
				qainboxDynamicViews.Views.Add (v);
			}
		}

		internal void BuildQAOutboxDynamicViews (KeyedList qAReportsFromDownLoad, ArrayList oldDynamicViews)
		{
			// Create deep copies of the stored filters and their corresp. views
			qaoutboxDynamicViews = new Util.DynamicViews();
			foreach (ReportView view in oldDynamicViews)
			{
				ReportViewFilter filt	= (ReportViewFilter) view.Filter.Clone();
				ReportView v				= new ReportView (filt);
				PopulateView (qAReportsFromDownLoad, v);
				qaoutboxDynamicViews.Views.Add (v);
			}
		}

		internal void BuildQAManagementDynamicViews (KeyedList qAReportsFromDownLoad, ArrayList oldDynamicViews)
		{
			// Create deep copies of the stored filters and their corresp. views
			qamanagementDynamicViews = new Util.DynamicViews();
			foreach (ReportView view in oldDynamicViews)
			{
				ReportViewFilter filt	= (ReportViewFilter) view.Filter.Clone();
				ReportView v				= new ReportView (filt);
				PopulateView (qAReportsFromDownLoad, v);
				qamanagementDynamicViews.Views.Add (v);
			}
		}
		#endregion
		
		#region Main Methods

		/// <summary>
		/// Populates the given view with the passed reports.
		/// </summary>
		/// <param name="reports">The reports to add to the view.</param>
		/// <param name="view">The view who's filter determines which subset of 
		/// reports to add.</param>
		public void PopulateView (KeyedList reports, ReportView view)
		{
			foreach (SuperReport sr in reports)
			{
				try
				{
					if (view.Filter.IsMatch(sr))
					{
						view.Add (sr.Report.globalTelsarixReportId, sr);
					}
				}
				catch (Exception e)
				{
					Log.logEvent ("Populate View:: Additions. " + e.ToString() );
				}
			}
		}

		/// <summary>
		/// Equalizes the target to this dynamic view collection and the target rejected view
		/// to this RejectedReportsView property.
		/// </summary>
		public void DeltaViews (ReportView targetRejectedView, DynamicReportViews targetDynamicViews)
		{
			/// Compare and update rejected reports view
			DeltaView(RejectedReportsView, targetRejectedView);
			/// Compare and update the dynamic views.
			for (int i=0; i<DynamicViews.Views.Count; i++)
			{
				DeltaView ((ReportView) DynamicViews.Views[i], (ReportView) targetDynamicViews.Views[i]);
			}
		}

		/// <summary>
		/// The main management view uses the status-aware delta, because its rows can change status
		/// without leaving the view. The by-status views use the plain delta, since a status change
		/// moves a report into or out of their filter.
		/// </summary>
		public void QADeltaViews (ReportView targetQAPoolReportView, ReportView targetQAReviewerInBoxView, ReportView targetQAPoolReviewerOutBoxView, ReportView targetQAReviewedReportsView, ReportView targetQAMySubmissionsView, ReportView targetQAManagementView, ReportView targetQAByStatusReviewView, ReportView targetQAByStatusReviewingView, ReportView targetQAByStatusReviewedView, QADynamicReportViews targetDynamicViews, QADynamicReportViews targetQAInboxDynamicViews, QADynamicReportViews targetQAOutboxDynamicViews, QADynamicReportViews targetQAManagementDynamicViews) 
		{
			/// Compare and update the QA report views
			DeltaView(QAPoolReportView, targetQAPoolReportView);
			DeltaView(QAReviewerInBoxView, targetQAReviewerInBoxView);
			DeltaView(QAReviewerOutBoxView, targetQAPoolReviewerOutBoxView);
			DeltaView(MyQAReviewedReportView, targetQAReviewedReportsView);
			DeltaView(MyQASubmissionsView, targetQAMySubmissionsView);
			DeltaViewForQAManagement(QAManagementReportView, targetQAManagementView);
			DeltaView(QAManagementReportReviewView, targetQAByStatusReviewView);
			DeltaView(qAManagementReportReviewingView, targetQAByStatusReviewingView);
			DeltaView(QAManagementReportReviewedView, targetQAByStatusReviewedView);
			/// Compare and update the dynamic views.
			for (int i=0; i<QADynamicViews.Views.Count; i++)
			{
				DeltaView ((ReportView) QADynamicViews.Views[i], (ReportView) targetDynamicViews.Views[i]);
			}
			for (int i=0; i<QAinboxDynamicViews.Views.Count; i++)
			{
				DeltaView ((ReportView) qainboxDynamicViews.Views[i], (ReportView) targetQAInboxDynamicViews.Views[i]);
			}
			for (int i=0; i<QAOutboxDynamicViews.Views.Count; i++)
			{
				DeltaView ((ReportView) qaoutboxDynamicViews.Views[i], (ReportView) targetQAOutboxDynamicViews.Views[i]);
			}
			for (int i=0; i<QAManagementDynamicViews.Views.Count; i++)
			{
				DeltaView ((ReportView) qamanagementDynamicViews.Views[i], (ReportView) targetQAManagementDynamicViews.Views[i]);
			}
		}

		/// <summary>
		/// Brings the target view up to date with the specified
		/// source view. The target view gets updated with modified, new, and 
		/// removed reports.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		/// 
		public void DeltaView(ReportView source, ReportView target)
		{
			///Remove from target any undesired reports
			ArrayList toRemove	= new ArrayList();
			foreach (SuperReport trg in target)
			{
				try
				{
					if (!source.Contains(trg.Report.globalTelsarixReportId))
						toRemove.Add (trg.Report.globalTelsarixReportId);
				}
				catch (Exception e)
				{
					Log.logEvent("Delta View:: Deletions. " + e.ToString());
				}
			}
			foreach (string id in toRemove)
			{
				// The report is fetched before Remove so the row-deleted event can still carry it.
				SuperReport sr = (SuperReport) target[id];
				target.Remove (id);
				target.OnRowDeleted (new ViewEventArgs (sr));
			}

			///Add to target any new or modified reports.
			foreach (SuperReport src in source)
			{
				try
				{
					if (!target.Contains (src.Report.globalTelsarixReportId))
					{
						target.Add (src.Report.globalTelsarixReportId, src);
						target.OnRowInserted (new ViewEventArgs (src));
					}
					else if (target[src.Report.globalTelsarixReportId] != src)
					{
						SuperReport old = (SuperReport) target[src.Report.globalTelsarixReportId];
						target.Remove (src.Report.globalTelsarixReportId);
						target.OnRowDeleted (new ViewEventArgs (old));
						target.Add (src.Report.globalTelsarixReportId, src);
						target.OnRowInserted (new ViewEventArgs (src));
					}
				}
				catch (Exception e)
				{
					Log.logEvent ("Delta View:: Additions. " + e.ToString() );
				}
			}
		}




		/// <summary>
		/// Brings the target QAManagement view up to date with the specified
		/// source view. The target view gets updated with modified, new, and 
		/// removed reports based on status.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="target"></param>
		/// 
		public void DeltaViewForQAManagement(ReportView source, ReportView target)
		{
			///Remove from target any undesired reports
			ArrayList toRemove	= new ArrayList();
			SuperReport srTemp;
			foreach (SuperReport trg in target)
			{
				srTemp = trg;
				if (!source.Contains(srTemp.Report.globalTelsarixReportId)) 
				       toRemove.Add(srTemp.Report.globalTelsarixReportId);  
			}
			foreach (string id in toRemove)
			{
				SuperReport sr = (SuperReport) target[id];
				target.Remove (id);
				target.OnRowDeleted (new ViewEventArgs (sr));
			}

			///Add to target any new or modified reports.
			toRemove.Clear();     //clearing for nullifying previous items
			ArrayList modifiedReports = new ArrayList();
			SuperReport targetSR;

			foreach (SuperReport src in source)
			{
				srTemp = (SuperReport)src;

				if (!target.Contains (srTemp.Report.globalTelsarixReportId))
				{
					target.Add (srTemp.Report.globalTelsarixReportId, srTemp);
					target.OnRowInserted (new ViewEventArgs (srTemp));
				}

				else
				{
					targetSR = (SuperReport)target[srTemp.Report.globalTelsarixReportId];
					if(targetSR.Report.status != srTemp.Report.status)
					{
						toRemove.Add(targetSR.Report.globalTelsarixReportId);
						modifiedReports.Add(srTemp);
					}
				}
			}

			// All status-changed rows are removed before any of them is added back, so Add never
			// finds an id that is still present.
			foreach (string id in toRemove)
			{
				SuperReport sr = (SuperReport) target[id];
				target.Remove (id);
				target.OnRowDeleted (new ViewEventArgs (sr));
			}
			foreach (SuperReport sr in modifiedReports)
			{
				target.Add (sr.Report.globalTelsarixReportId, sr);
				target.OnRowInserted (new ViewEventArgs (sr));
			}
		}
		#endregion
	}
	#endregion			
}
