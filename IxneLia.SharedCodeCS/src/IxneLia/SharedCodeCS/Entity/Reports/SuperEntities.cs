using System;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// A patient, shown as "Last, First (MRN)".
	/// </summary>
	public class SuperPatient
	{
		private Patient patient;

		public SuperPatient()
		{
			patient = new Patient();
		}

		public SuperPatient(Patient patient)
		{
			this.patient = patient;
		}

		public Patient Patient
		{
			get { return patient; }
		}

		public override string ToString()
		{
			return patient.lastName + ", " + patient.firstName + " (" + patient.mrn + ")";
		}
	}

	/// <summary>
	/// An order, shown by its id and date of service.
	/// </summary>
	public class SuperOrder
	{
		public Order order;

		public SuperOrder()
		{
			order = new Order();
		}

		public SuperOrder(Order order)
		{
			this.order = order;
		}

		public Order Order
		{
			get { return order; }
		}

		public override string ToString()
		{
			return order.id + " " + order.dateOfService;
		}
	}

	/// <summary>
	/// A routing slip: where a report goes (physician and type).
	/// </summary>
	public class SuperRoutingSlip
	{
		private RoutingSlip routingSlip;

		public SuperRoutingSlip(RoutingSlip routingSlip)
		{
			this.routingSlip = routingSlip;
		}

		public RoutingSlip RoutingSlip
		{
			get { return routingSlip; }
		}

		public override string ToString()
		{
			return routingSlip.physician == null ? "" : routingSlip.physician.lastName + ", " + routingSlip.physician.firstName;
		}
	}

	/// <summary>
	/// A report worktype, shown by its description.
	/// </summary>
	public class SuperReportWorktype
	{
		private ReportWorktype reportWorktype;

		public SuperReportWorktype()
		{
			reportWorktype = new ReportWorktype();
		}

		public SuperReportWorktype(ReportWorktype reportWorktype)
		{
			this.reportWorktype = reportWorktype;
		}

		public ReportWorktype ReportWorktype
		{
			get { return reportWorktype; }
		}

		public override string ToString()
		{
			return reportWorktype.description == null || reportWorktype.description == "" ? reportWorktype.name : reportWorktype.description;
		}
	}

	/// <summary>
	/// A QA reviewer, shown as "Last, First".
	/// </summary>
	public class SuperQAReviewer
	{
		private QAReviewer qaReviewer;

		public SuperQAReviewer(QAReviewer qaReviewer)
		{
			this.qaReviewer = qaReviewer;
		}

		public QAReviewer QAReviewer
		{
			get { return qaReviewer; }
		}

		public override string ToString()
		{
			return qaReviewer.lastName + ", " + qaReviewer.firstName;
		}
	}

	/// <summary>
	/// Report search criteria as a line of text for the results' title.
	/// </summary>
	public class SuperReportSearchCriteria
	{
		private ReportSearchCriteria reportSearchCriteria;

		public SuperReportSearchCriteria(ReportSearchCriteria reportSearchCriteria)
		{
			this.reportSearchCriteria = reportSearchCriteria;
		}

		public ReportSearchCriteria ReportSearchCriteria
		{
			get { return reportSearchCriteria; }
		}

		public override string ToString()
		{
			string text = "";
			if (reportSearchCriteria.searchAccounts != null && reportSearchCriteria.searchAccounts.Length > 0)
				text += "Accounts: " + String.Join(", ", Array.ConvertAll(reportSearchCriteria.searchAccounts, a => a == null ? "" : a.ToString())) + " ";
			if (reportSearchCriteria.searchPatients != null)
				foreach (Patient p in reportSearchCriteria.searchPatients)
					text += "Patient: " + new SuperPatient(p).ToString() + " ";
			return text.Trim();
		}
	}
}
