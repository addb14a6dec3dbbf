// Stand-in for the transcription web service (see Host.cs): trans accounts and templates, accounts, physicians,
// patients, orders, pay rates, productivity and intercept thresholds.
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using IxneLia;

namespace TranscriptionServer
{
	public partial class TranscriptionService
	{
		#region Trans accounts and templates
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public TransAccountSetting[] getTransAccountSettings(string transAccount)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return Store.Client(transAccount).settings ?? new TransAccountSetting[0];
			}
		}

		private static Template MakeTemplate(Client c, bool withBytes)
		{
			byte[] bytes = File.ReadAllBytes(Path.Combine(Store.Dir, "templates/" + c.template));
			Template t = new Template();
			t.filename = c.template;
			t.hashCode = BitConverter.ToString(MD5.Create().ComputeHash(bytes)).Replace("-", "").ToLower();
			if (withBytes) t.bytes = bytes;
			return t;
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Template[] getTemplates(string transAccount, bool withBytes)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Client c = Store.Client(transAccount);
				return c.template == null ? new Template[0] : new Template[] { MakeTemplate(c, withBytes) };
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Template getTemplate(string transAccount, string filename, bool withBytes)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Client c = Store.Client(transAccount);
				if (c.template == null || c.template != filename)
					throw Store.Fault(Store.IdDoesNotExist, "Template " + filename + " does not exist in " + transAccount);
				return MakeTemplate(c, withBytes);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportWorktype[] SearchReportWorktypes(ReportWorktypeSearchCriteria criteria)
		{
			lock (Store.Sync)
			{
				Store.Me();
				ArrayList a = new ArrayList();
				foreach (Client c in Store.Clients)
					if (criteria == null || criteria.transAccounts == null || Array.IndexOf(criteria.transAccounts, c.account.name) >= 0)
						a.AddRange(c.reportWorktypes ?? new ReportWorktype[0]);
				return (ReportWorktype[])a.ToArray(typeof(ReportWorktype));
			}
		}

		/// <summary>Physicians who dictate for the accounts; without duplicates each physician once.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Physician[] GetDictatingPhysicians(TransAccount[] transAccounts, bool includeDuplicates)
		{
			lock (Store.Sync)
			{
				Store.Me();
				ArrayList a = new ArrayList();
				foreach (TransAccount t in (TransAccount[])Store.Required(transAccounts, "Trans accounts"))
					foreach (Doctor d in Store.Doctors)
						if (d.physician.physicianType == 1 && Array.IndexOf(d.transAccounts, Store.Client(t.name).account.name) >= 0
							&& (includeDuplicates || !a.Contains(d.physician)))
							a.Add(d.physician);
				return (Physician[])a.ToArray(typeof(Physician));
			}
		}
		#endregion

		#region Accounts
		/// <summary>A copy of a user's account without the password.</summary>
		private static Account Public(Account a)
		{
			Account c = new Account();
			c.accountId = a.accountId; c.username = a.username; c.title = a.title; c.firstName = a.firstName; c.middleName = a.middleName;
			c.lastName = a.lastName; c.comment = a.comment; c.fax = a.fax; c.pager = a.pager; c.email = a.email; c.active = a.active;
			c.changePasswordNextLogon = a.changePasswordNextLogon; c.lastLoginDate = a.lastLoginDate;
			return c;
		}

		/// <summary>Creates a person account (for example a referring physician's); the username must be new.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Account CreateAccount(Account account)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(account, "Account");
				Store.Required(account.lastName, "Last name");
				if (!String.IsNullOrEmpty(account.username) && Store.UserByName(account.username) != null)
					throw Store.Fault(Store.IdAlreadyExists, "Username " + account.username + " already exists");
				User u = new User();
				u.account = account;
				u.account.accountId = Convert.ToInt32(Store.NewId());
				u.account.creationDate = Store.Now();
				u.account.active = true;
				u.relationships = new UserRelationships();
				Store.Users.Add(u);
				Store.Fill(u);
				return Public(u.account);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void CreateReferringAccountAssociation(Account account, AccountRouting[] routings)
		{
			lock (Store.Sync)
			{
				Store.Me();
				User u = Store.FindUser(((Account)Store.Required(account, "Account")).accountId.ToString());
				if (u == null)
					throw Store.Fault(Store.IdDoesNotExist, "Account " + account.accountId + " does not exist");
				foreach (AccountRouting r in (AccountRouting[])Store.Required(routings, "Routings"))
				{
					Client c = Store.Client(r.transAccount);
					r.account = Public(u.account);
					r.transAccountId = Store.Clients.IndexOf(c) + 1;
					c.routings.Add(r);
				}
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Account[] SearchAccounts(AccountSearchCriteria criteria)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(criteria, "Search criteria");
				ArrayList a = new ArrayList();
				foreach (User u in Store.Users)
					if (Match(criteria.firstName, u.account.firstName) && Match(criteria.middleName, u.account.middleName) && Match(criteria.lastName, u.account.lastName))
						a.Add(Public(u.account));
				return (Account[])a.ToArray(typeof(Account));
			}
		}
		#endregion

		#region Physicians and patients
		/// <summary>Physicians of the given accounts and type (0 = any) whose names start with the criteria, at most maxRows (1000 when 0).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Physician[] SearchPhysicians(PhysicianSearchCriteria criteria)
		{
			lock (Store.Sync)
			{
				Store.Me();
				PhysicianSearchCriteria c = (PhysicianSearchCriteria)Store.Required(criteria, "Search criteria");
				ArrayList a = new ArrayList();
				foreach (Doctor d in Store.Doctors)
				{
					Physician p = d.physician;
					if (c.transAccounts != null && c.transAccounts.Length > 0 && !Array.Exists(c.transAccounts, t => Array.IndexOf(d.transAccounts, t) >= 0)) continue;
					if (c.physicianType != 0 && p.physicianType != c.physicianType) continue;
					if (Match(c.firstName, p.firstName) && Match(c.middleName, p.middleName) && Match(c.lastName, p.lastName) && a.Count < (c.maxRows > 0 ? c.maxRows : 1000))
						a.Add(p);
				}
				return (Physician[])a.ToArray(typeof(Physician));
			}
		}

		/// <summary>The physicians on the routing slips of the patient's reports, newest report first.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Physician[] GetRecentRefPhysiciansforPatient(Patient patient)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(patient, "Patient");
				ArrayList reports = new ArrayList(List(d => ForPatients(d, new Patient[] { patient })));
				reports.Reverse();
				ArrayList a = new ArrayList();
				foreach (ReportEx r in reports)
					foreach (RoutingSlip s in r.routingSlips ?? new RoutingSlip[0])
						if (s.physician != null && !a.Contains(s.physician))
							a.Add(s.physician);
				return (Physician[])a.ToArray(typeof(Physician));
			}
		}

		private static Patient FindPatient(Patient p)
		{
			Store.Required(p, "Patient");
			foreach (Patient x in Store.Patients)
				if ((p.mrn != null && x.mrn == p.mrn && (p.transAccount == null || x.transAccount == p.transAccount))
					|| (p.mrn == null && p.telsarixGlobalPatientId != null && x.telsarixGlobalPatientId == p.telsarixGlobalPatientId))
					return x;
			throw Store.Fault(Store.IdDoesNotExist, "Patient " + (p.mrn ?? p.telsarixGlobalPatientId) + " does not exist");
		}

		private static void CopyPatient(Patient from, Patient to)
		{
			foreach (System.Reflection.FieldInfo f in typeof(Patient).GetFields())
				if (f.Name != "mrn" && f.Name != "telsarixGlobalPatientId" && f.Name != "transAccount" && f.GetValue(from) != null)
					f.SetValue(to, f.GetValue(from));
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Patient getPatient(Patient patient)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return FindPatient(patient);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Patient updatePatient(Patient patient)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Patient p = FindPatient(patient);
				CopyPatient(patient, p);
				return p;
			}
		}

		/// <summary>Creates a patient of a trans account; autoGeneratePatientId gives it a new MRN, else the MRN must be new.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Patient createPatient(Patient patient, bool autoGeneratePatientId)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(patient, "Patient");
				Store.Client(patient.transAccount);
				Store.Required(patient.lastName, "Last name");
				if (autoGeneratePatientId)
					patient.mrn = Store.NewId();
				else if (Store.FindPatient((string)Store.Required(patient.mrn, "MRN"), patient.transAccount) != null)
					throw Store.Fault(Store.IdAlreadyExists, "MRN " + patient.mrn + " already exists");
				Patient p = new Patient();
				p.mrn = patient.mrn; p.transAccount = patient.transAccount; p.telsarixGlobalPatientId = Store.NewId();
				CopyPatient(patient, p);
				Store.Patients.Add(p);
				return p;
			}
		}

		private Patient[] FindPatients(PatientSearchCriteria c, bool withReports)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(c, "Search criteria");
				ArrayList a = new ArrayList();
				foreach (Patient p in Store.Patients)
				{
					if (c.transAccounts != null && c.transAccounts.Length > 0 && Array.IndexOf(c.transAccounts, p.transAccount) < 0) continue;
					if (!Match(c.mrn, p.mrn) || !Match(c.firstName, p.firstName) || !Match(c.middleName, p.middleName) || !Match(c.lastName, p.lastName) || !Match(c.dob, p.dob)) continue;
					if (withReports && List(d => ForPatients(d, new Patient[] { p })).Length == 0) continue;
					if (a.Count < (c.maxRows > 0 ? c.maxRows : 300))
						a.Add(p);
				}
				return (Patient[])a.ToArray(typeof(Patient));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Patient[] SearchPatients(PatientSearchCriteria criteria) { return FindPatients(criteria, false); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Patient[] SearchPatientsWithReports(PatientSearchCriteria criteria) { return FindPatients(criteria, true); }

		/// <summary>Moves the reports, voices and orders of one MRN to another of the same account and drops the first patient.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void mergePatientMrn(string fromMrn, string toMrn, string transAccount)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Store.Client(transAccount);
				Patient from = Store.FindPatient((string)Store.Required(fromMrn, "MRN"), transAccount);
				Patient to = Store.FindPatient((string)Store.Required(toMrn, "MRN"), transAccount);
				if (from == null || to == null)
					throw Store.Fault(Store.IdDoesNotExist, "MRN " + (from == null ? fromMrn : toMrn) + " does not exist in " + transAccount);
				if (!Store.Accounts(me.relationships.medicalRecordManagerUR).Contains(transAccount) && !Store.Accounts(me.relationships.transcriptionManagerUR).Contains(transAccount))
					throw Store.Fault(Store.InvalidPermissions, "No permission to merge patients of " + transAccount);
				foreach (Document d in Store.Reports)
					if (d.report.patient == from) d.report.patient = to;
				foreach (Dictation v in Store.Voices)
					if (v.voice.transAccount == transAccount && v.voice.mrn == fromMrn) { v.voice.mrn = toMrn; v.modified = DateTime.Now; }
				foreach (Order o in Store.Orders)
					if (o.patient == from) o.patient = to;
				Store.Patients.Remove(from);
			}
		}
		#endregion

		#region Orders
		private static Order FindOrder(Order o)
		{
			Store.Required(o, "Order");
			foreach (Order x in Store.Orders)
				if (x.id == o.id)
					return x;
			throw Store.Fault(Store.IdDoesNotExist, "Order " + o.id + " does not exist");
		}

		private static void CopyOrder(Order from, Order to)
		{
			foreach (System.Reflection.FieldInfo f in typeof(Order).GetFields())
				if (f.Name != "id" && f.GetValue(from) != null)
					f.SetValue(to, f.GetValue(from));
			Store.LinkOrder(to);
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Order createOrder(Order order)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Store.Required(order, "Order");
				Store.Client(order.transAccount);
				Store.Required(order.patient, "Patient");
				FindPatient(order.patient);
				Order o = new Order();
				o.id = Store.NewId();
				CopyOrder(order, o);
				Store.Orders.Add(o);
				return o;
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Order updateOrder(Order order)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Order o = FindOrder(order);
				CopyOrder(order, o);
				return o;
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Order getOrder(Order order)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return FindOrder(order);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Order[] searchOrders(OrderSearchCriteria criteria)
		{
			lock (Store.Sync)
			{
				Store.Me();
				int max = criteria != null && criteria.maxRows > 0 ? criteria.maxRows : 300;
				return (Order[])Store.Orders.GetRange(0, Math.Min(max, Store.Orders.Count)).ToArray(typeof(Order));
			}
		}

		/// <summary>Sets the order's routing slips (replacing those it had).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void createOrderRoutingSlips(RoutingSlip[] routingSlips, Order order)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Order o = FindOrder(order);
				foreach (RoutingSlip s in (RoutingSlip[])Store.Required(routingSlips, "Routing slips"))
					if (s.physician == null || Store.Physician(s.physician.id) == null)
						throw Store.Fault(Store.IdDoesNotExist, "Physician " + (s.physician == null ? "" : s.physician.id) + " does not exist");
					else
						s.physician = Store.Physician(s.physician.id);
				Store.OrderSlips[o.id] = routingSlips;
			}
		}

		/// <summary>The order's routing slips, null when it has none.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public RoutingSlip[] getOrderRoutingSlips(Order order)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return (RoutingSlip[])Store.OrderSlips[FindOrder(order).id];
			}
		}

		/// <summary>
		/// Matches the orders of a cancel request (MRN, ordering physician's names, date of service): each match answers
		/// Success, or Associated when a report uses it; several matches answer Duplicate (or Duplicate&amp;Associated). None: empty.
		/// </summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public OrderEx[] ProcessCancelOrder(OrderEx order)
		{
			lock (Store.Sync)
			{
				Store.Me();
				OrderEx request = (OrderEx)Store.Required(order, "Order");
				Store.Required(request.patient, "Patient");
				ArrayList matches = new ArrayList();
				foreach (Order o in Store.Orders)
				{
					if (o.patient == null || (o.patient.mrn != request.patient.mrn && o.patient.telsarixGlobalPatientId != request.patient.telsarixGlobalPatientId)) continue;
					Physician p = o.orderingPhysician;
					if (p == null || String.Compare(p.lastName, request.physicianLastName, true) != 0 || String.Compare(p.firstName, request.physicianFirstName, true) != 0) continue;
					if (!String.IsNullOrEmpty(request.dateOfService) && (o.dateOfService == null || Store.ParseDate(o.dateOfService).Date != Store.ParseDate(request.dateOfService).Date)) continue;
					matches.Add(o);
				}
				ArrayList a = new ArrayList();
				foreach (Order o in matches)
				{
					Document used = null;
					foreach (Document d in Store.Reports)
						if (d.report.order != null && d.report.order.id == o.id) used = d;
					OrderEx x = new OrderEx();
					x.patient = o.patient; x.dateOfService = request.dateOfService; x.requestAction = request.requestAction;
					x.physicianFirstName = o.orderingPhysician.firstName; x.physicianLastName = o.orderingPhysician.lastName;
					x.telsarixGlobalOrderId = o.id;
					x.transId = used == null ? null : used.report.globalTelsarixTransId;
					x.responseStatus = (matches.Count > 1 ? "Duplicate" : "") + (matches.Count > 1 && used != null ? "&" : "") + (used != null ? "Associated" : "");
					if (x.responseStatus == "") x.responseStatus = "Success";
					a.Add(x);
				}
				return (OrderEx[])a.ToArray(typeof(OrderEx));
			}
		}
		#endregion

		#region Pay rates, productivity, intercepts
		private static ArrayList ManagedWith(User me, Predicate<User> role)
		{
			ArrayList a = new ArrayList();
			foreach (User u in Store.Managed(me))
				if (role(u))
					a.Add(u);
			return a;
		}

		private static bool IsMT(User u) { return u.relationships.transcriptionistUR != null; }
		private static bool IsQA(User u) { return u.relationships.QAReviewerUR != null; }

		private static Transcriptionist[] MTs(ArrayList users)
		{
			ArrayList a = new ArrayList();
			foreach (User u in users)
				a.Add(Store.Transcriptionist(u));
			return (Transcriptionist[])a.ToArray(typeof(Transcriptionist));
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Transcriptionist[] GetManagedTranscriptionists()
		{
			lock (Store.Sync)
			{
				return MTs(ManagedWith(Store.Me(), IsMT));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Transcriptionist[] GetManagedTranscriptionistsPayRates() { return GetManagedTranscriptionists(); }

		/// <summary>Managed transcriptionists by id or last name and by trans account; "N" (or empty) leaves a criterion open.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Transcriptionist[] GetManagedTranscriptionistsPayRatesEx(string transcriptionist, string transAccount, string from, string to)
		{
			lock (Store.Sync)
			{
				string mt = transcriptionist;
				bool anyMt = String.IsNullOrEmpty(mt) || mt == "N", anyAccount = String.IsNullOrEmpty(transAccount) || transAccount == "N";
				return MTs(ManagedWith(Store.Me(), u => IsMT(u) && (anyMt || u.Id.ToString() == mt || Match(mt, u.account.lastName))
					&& (anyAccount || Store.Accounts(u.relationships.transcriptionistUR).Contains(transAccount))));
			}
		}

		private static User ManagedUser(string id, Predicate<User> role)
		{
			User me = Store.Me();
			User u = Store.FindUser((string)Store.Required(id, "User id"));
			if (u == null)
				throw Store.Fault(Store.IdDoesNotExist, "User " + id + " does not exist");
			if (!Store.Managed(me).Contains(u) || !role(u))
				throw Store.Fault(Store.InvalidPermissions, "User " + id + " is not managed by " + me.account.username);
			return u;
		}

		/// <summary>Stores the pay rate the client sends for a managed transcriptionist.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void UpdateManagedTranscriptionistsPayRates(Transcriptionist transcriptionist)
		{
			lock (Store.Sync)
			{
				User u = ManagedUser(((Transcriptionist)Store.Required(transcriptionist, "Transcriptionist")).id, IsMT);
				u.account.MTRate = transcriptionist.MTRate;
				u.account.lastUpdateDate = Store.Now();
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public QAReviewer[] GetManagedQAReviewersPayRates() { return GetManagedQAReviewers(); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void UpdateManagedQAReviewerPayRates(QAReviewer qaReviewer)
		{
			lock (Store.Sync)
			{
				User u = ManagedUser(((QAReviewer)Store.Required(qaReviewer, "QA reviewer")).id, IsQA);
				u.account.QARate = qaReviewer.QARate;
				u.account.lastUpdateDate = Store.Now();
			}
		}

		/// <summary>
		/// The user's finished reports in the date range and accounts: per account (groupingType 0) or per day (1), the
		/// report count, characters and lines (characters / charsPerLine, default 65) and the pay at the user's MT rate per line.
		/// </summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public string getMyProductivity(ProductivitySearchCriteria criteria)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				ProductivitySearchCriteria c = (ProductivitySearchCriteria)Store.Required(criteria, "Search criteria");
				int perLine = String.IsNullOrEmpty(c.charsPerLine) ? 65 : Convert.ToInt32(c.charsPerLine);
				SortedList groups = new SortedList();
				foreach (Document d in Store.Reports)
				{
					ReportEx r = d.report;
					if (!Is(r.originalTranscriptionist ?? r.transcriptionist, me) || r.reportCompletionDate == null && r.reportCreationDate == null) continue;
					if (c.transAccounts != null && c.transAccounts.Length > 0 && !Array.Exists(c.transAccounts, t => t.name == r.transAccount)) continue;
					string date = r.reportCompletionDate ?? r.reportCreationDate;
					if (!Between(date, c.beginSearchDate, c.endSearchDate)) continue;
					string key = c.groupingType == 1 ? Store.ParseDate(date).ToString("yyyy-MM-dd") : r.transAccount;
					int[] g = (int[])groups[key] ?? new int[2];
					g[0]++;
					g[1] += d.bytes == null ? 0 : Encoding.UTF8.GetString(d.bytes).Length;
					groups[key] = g;
				}
				StringBuilder s = new StringBuilder((c.groupingType == 1 ? "Date" : "Account") + "\tReports\tCharacters\tLines\tPay\r\n");
				foreach (DictionaryEntry e in groups)
				{
					int[] g = (int[])e.Value;
					int lines = (g[1] + perLine - 1) / perLine;
					s.Append(e.Key + "\t" + g[0] + "\t" + g[1] + "\t" + lines + "\t" + (lines * me.account.MTRate).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "\r\n");
				}
				return s.ToString();
			}
		}

		/// <summary>The intercept rows of the transcriptionists the user manages.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Intercept[] GetInterceptThresholds()
		{
			lock (Store.Sync)
			{
				ArrayList managed = Store.Managed(Store.Me()), a = new ArrayList();
				foreach (Intercept i in Store.Intercepts)
					if (managed.Contains(Store.FindUser(i.transcriptionist.id)))
						a.Add(i);
				return (Intercept[])a.ToArray(typeof(Intercept));
			}
		}

		/// <summary>Sets a managed transcriptionist's threshold per account and dictating physician (0 removes the row).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void SetInterceptThresholds(Intercept[] intercepts)
		{
			lock (Store.Sync)
			{
				foreach (Intercept i in (Intercept[])Store.Required(intercepts, "Intercepts"))
				{
					User u = ManagedUser(i.transcriptionist == null ? null : i.transcriptionist.id, IsMT);
					Store.Client(i.transAccount);
					string doctor = i.dictating == null ? null : i.dictating.id;
					if (doctor != null && Store.Physician(doctor) == null)
						throw Store.Fault(Store.IdDoesNotExist, "Physician " + doctor + " does not exist");
					foreach (Intercept old in (ArrayList)Store.Intercepts.Clone())
						if (old.transAccount == i.transAccount && old.transcriptionist.id == u.Id.ToString() && (old.dictating == null ? null : old.dictating.id) == doctor)
							Store.Intercepts.Remove(old);
					if (i.interceptThreshold > 0)
					{
						i.transcriptionist = Store.Transcriptionist(u);
						i.dictating = doctor == null ? null : Store.Physician(doctor);
						Store.Intercepts.Add(i);
					}
				}
				foreach (User u in Store.Users)
					Store.Fill(u);
			}
		}
		#endregion
	}
}
