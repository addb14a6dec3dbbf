// Stand-in for the transcription web service (see Host.cs): the data, held in memory for the life of the
// server, loaded from seed/, and the helpers every operation shares (session user, faults, dates, history).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using IxneLia;

namespace TranscriptionServer
{
	public class Store
	{
		public const int Available = 1, Reserved = 2, Locked = 3, Suspended = 4, InProgress = 5, QA = 6, Completed = 7;
		public const int IdDoesNotExist = 200, IdAlreadyExists = 201, NotEnoughInformation = 202, InvalidPermissions = 203, Unauthenticated = 301;
		public const string OracleDateFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>Every operation runs under this lock.</summary>
		public static readonly object Sync = new object();
		public static string Dir;
		public static Seed Data;
		public static ArrayList Users, Clients, Doctors, Patients, Voices, Reports, Orders, Intercepts;
		/// <summary>Routing slips per order id.</summary>
		public static Hashtable OrderSlips = new Hashtable();
		private static int nextId = 10000;

		public static void Load(string dir)
		{
			Dir = dir;
			Data = Seed.Read(Path.Combine(dir, "seed.xml"));
			Users = new ArrayList(Data.users);
			Clients = new ArrayList(Data.transAccounts);
			Doctors = new ArrayList(Data.physicians);
			Patients = new ArrayList(Data.patients);
			Voices = new ArrayList(Data.voices);
			Reports = new ArrayList(Data.reports);
			Orders = new ArrayList(Data.orders);
			foreach (Dictation d in Voices)
			{
				Link(d.voice);
				d.voice.priority = d.priority;
			}
			foreach (Document r in Reports)
			{
				r.bytes = File.ReadAllBytes(Path.Combine(dir, "reports/" + r.file));
				Link(r.report);
			}
			foreach (Order o in Orders)
				LinkOrder(o);
			Intercepts = new ArrayList(Data.intercepts);
			foreach (Intercept i in Intercepts)
			{
				i.transcriptionist = Transcriptionist(FindUser(i.transcriptionist.id));
				if (i.dictating != null) i.dictating = Physician(i.dictating.id);
			}
			foreach (User u in Users)
				Fill(u);
		}

		/// <summary>Replaces the ids that the seed and the clients send by the full records.</summary>
		public static void Link(Voice v)
		{
			if (v.worktype != null) v.worktype = Worktype(v.worktype.id) ?? v.worktype;
			if (v.dictatingPhysician != null) v.dictatingPhysician = Physician(v.dictatingPhysician.id) ?? v.dictatingPhysician;
			v.transcriptionist = v.transcriptionist != null && v.transcriptionist.id != null ? Transcriptionist(FindUser(v.transcriptionist.id)) : Unassigned();
		}

		public static void Link(ReportEx r)
		{
			if (r.voice != null && r.voice.voiceId != null) { Dictation d = FindVoice(r.voice.voiceId); if (d != null) r.voice = d.voice; }
			if (r.dictating != null) r.dictating = Physician(r.dictating.id) ?? r.dictating;
			if (r.transcriptionist != null && r.transcriptionist.id != null) r.transcriptionist = Transcriptionist(FindUser(r.transcriptionist.id)) ?? r.transcriptionist;
			if (r.currentQAReviewer != null && r.currentQAReviewer.id != null) r.currentQAReviewer = Reviewer(FindUser(r.currentQAReviewer.id)) ?? r.currentQAReviewer;
			if (r.patient != null) r.patient = FindPatient(r.patient.mrn, r.transAccount) ?? r.patient;
			if (r.routingSlips != null)
				foreach (RoutingSlip s in r.routingSlips)
					if (s.physician != null) s.physician = Physician(s.physician.id) ?? s.physician;
		}

		public static void LinkOrder(Order o)
		{
			if (o.patient != null) o.patient = FindPatient(o.patient.mrn, o.transAccount) ?? o.patient;
			if (o.orderingPhysician != null) o.orderingPhysician = Physician(o.orderingPhysician.id) ?? o.orderingPhysician;
		}

		public static string NewId()
		{
			return (++nextId).ToString();
		}

		public static string Now()
		{
			return DateTime.Now.ToString(OracleDateFormat, CultureInfo.InvariantCulture);
		}

		public static DateTime ParseDate(string s)
		{
			return DateTime.ParseExact(s.Trim(), new string[] { OracleDateFormat, "yyyy-MM-dd", "MM/dd/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}

		/// <summary>A SOAP fault whose detail carries assInfo/ass/code, the form the client's ExceptionUtil translates.</summary>
		public static SoapException Fault(int code, string description)
		{
			XmlDocument doc = new XmlDocument();
			XmlNode detail = doc.CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace);
			XmlNode assInfo = doc.CreateElement("assInfo", "http://tempuri.org/");
			XmlNode ass = doc.CreateElement("ass", "http://tempuri.org/");
			XmlNode c = doc.CreateElement("code", "http://tempuri.org/");
			c.InnerText = code.ToString();
			XmlNode d = doc.CreateElement("description", "http://tempuri.org/");
			d.InnerText = description;
			ass.AppendChild(c); ass.AppendChild(d); assInfo.AppendChild(ass); detail.AppendChild(assInfo);
			return new SoapException(description, SoapException.ServerFaultCode, "", detail);
		}

		public static object Required(object o, string what)
		{
			if (o == null || (o is string && ((string)o).Length == 0))
				throw Fault(NotEnoughInformation, what + " is missing");
			return o;
		}

		#region Users and roles
		/// <summary>The signed-in user of this session, or the Unauthenticated fault.</summary>
		public static User Me()
		{
			object id = HttpContext.Current.Session["userId"];
			if (id == null)
				throw Fault(Unauthenticated, "Not signed in");
			return FindUser(id.ToString());
		}

		public static User FindUser(string id)
		{
			foreach (User u in Users)
				if (u.Id.ToString() == id)
					return u;
			return null;
		}

		public static User UserByName(string name)
		{
			foreach (User u in Users)
				if (String.Compare(u.account.username, name, true) == 0)
					return u;
			return null;
		}

		/// <summary>Fills a user's relationships from the account and worktype records, and his intercept rows.</summary>
		public static void Fill(User u)
		{
			UserRelationships r = u.relationships;
			foreach (UserRelationship ur in new UserRelationship[] { r.transcriptionistUR, r.transcriptionManagerUR, r.QAReviewerUR, r.traineeUR,
				r.clinicalUR, r.dictatingUR, r.medicalRecordManagerUR, r.QAManagementUR })
			{
				if (ur == null) continue;
				ArrayList accounts = new ArrayList(), worktypes = new ArrayList();
				foreach (string name in Accounts(ur))
					if (FindClient(name) != null)
						accounts.Add(FindClient(name).account);
				foreach (string id in Worktypes(ur))
					if (Worktype(id) != null)
						worktypes.Add(Worktype(id));
				ur.transAccounts = (TransAccount[])accounts.ToArray(typeof(TransAccount));
				ur.voiceWorktypes = (VoiceWorktype[])worktypes.ToArray(typeof(VoiceWorktype));
			}
			ArrayList mine = new ArrayList(), managed = Managed(u);
			foreach (Intercept i in Intercepts)
				if (i.transcriptionist.id == u.Id.ToString() || managed.Contains(FindUser(i.transcriptionist.id)))
					mine.Add(i);
			r.interceptionDetails = (Intercept[])mine.ToArray(typeof(Intercept));
		}

		public static Transcriptionist Transcriptionist(User u)
		{
			if (u == null) return null;
			Transcriptionist t = new Transcriptionist();
			t.id = u.Id.ToString(); t.firstName = u.account.firstName; t.lastName = u.account.lastName; t.middleName = u.account.middleName; t.MTRate = u.account.MTRate;
			return t;
		}

		/// <summary>The transcriptionist of a voice that nobody holds: no id and empty names (the client shows "&lt;Unassigned&gt;").</summary>
		public static Transcriptionist Unassigned()
		{
			Transcriptionist t = new Transcriptionist();
			t.firstName = t.lastName = "";
			return t;
		}

		public static QAReviewer Reviewer(User u)
		{
			if (u == null) return null;
			QAReviewer t = new QAReviewer();
			t.id = u.Id.ToString(); t.firstName = u.account.firstName; t.lastName = u.account.lastName; t.middleName = u.account.middleName; t.QARate = u.account.QARate;
			return t;
		}

		/// <summary>The trans account names of one role relationship.</summary>
		public static ArrayList Accounts(UserRelationship ur)
		{
			ArrayList a = new ArrayList();
			if (ur != null && ur.transAccounts != null)
				foreach (TransAccount t in ur.transAccounts)
					a.Add(t.name);
			return a;
		}

		public static ArrayList Worktypes(UserRelationship ur)
		{
			ArrayList a = new ArrayList();
			if (ur != null && ur.voiceWorktypes != null)
				foreach (VoiceWorktype w in ur.voiceWorktypes)
					a.Add(w.id);
			return a;
		}

		public static bool Has(UserRelationship ur, string account, VoiceWorktype worktype)
		{
			return Accounts(ur).Contains(account) && (worktype == null || Worktypes(ur).Count == 0 || Worktypes(ur).Contains(worktype.id));
		}

		/// <summary>The users this user manages (as transcription manager or QA administrator).</summary>
		public static ArrayList Managed(User me)
		{
			ArrayList a = new ArrayList();
			if (me.manages != null)
				foreach (int id in me.manages)
					a.Add(FindUser(id.ToString()));
			return a;
		}
		#endregion

		#region Accounts, physicians, patients
		public static Client FindClient(string name)
		{
			foreach (Client c in Clients)
				if (c.account.name == name)
					return c;
			return null;
		}

		public static Client Client(string name)
		{
			Client c = FindClient((string)Required(name, "Trans account"));
			if (c == null)
				throw Fault(IdDoesNotExist, "Trans account " + name + " does not exist");
			return c;
		}

		public static VoiceWorktype Worktype(string id)
		{
			foreach (VoiceWorktype w in Data.voiceWorktypes)
				if (w.id == id)
					return w;
			return null;
		}

		public static Doctor FindDoctor(string id)
		{
			foreach (Doctor d in Doctors)
				if (d.physician.id == id)
					return d;
			return null;
		}

		public static Physician Physician(string id)
		{
			Doctor d = FindDoctor(id);
			return d == null ? null : d.physician;
		}

		public static Patient FindPatient(string mrn, string account)
		{
			foreach (Patient p in Patients)
				if (p.mrn == mrn && (account == null || p.transAccount == account))
					return p;
			return null;
		}
		#endregion

		#region Voices
		public static Dictation FindVoice(string id)
		{
			foreach (Dictation d in Voices)
				if (d.voice.voiceId == id)
					return d;
			return null;
		}

		public static Dictation Voice(Voice v)
		{
			Dictation d = FindVoice(((Voice)Required(v, "Voice")).voiceId);
			if (d == null)
				throw Fault(IdDoesNotExist, "Voice " + v.voiceId + " does not exist");
			return d;
		}

		/// <summary>Records one action on a voice: its new status, the change stamp and a history line.</summary>
		public static void Act(Dictation d, int status, string action, User by)
		{
			d.voice.status = status;
			d.modified = DateTime.Now;
			ArrayList h = d.voice.voiceHistory == null ? new ArrayList() : new ArrayList(d.voice.voiceHistory);
			VoiceHistoryEntry e = new VoiceHistoryEntry();
			e.creationDate = Now(); e.action = action; e.principal = by.account.username;
			h.Add(e);
			d.voice.voiceHistory = (VoiceHistoryEntry[])h.ToArray(typeof(VoiceHistoryEntry));
		}

		public static bool Mine(Dictation d, User me)
		{
			return d.voice.transcriptionist != null && d.voice.transcriptionist.id == me.Id.ToString();
		}

		/// <summary>
		/// What a user's download holds: a transcriptionist sees the pool of his accounts and worktypes and the
		/// voices assigned to him; a manager every voice of his accounts and worktypes; a QA reviewer the voices in QA.
		/// A voice returned upstream (Locked) is seen by no one.
		/// </summary>
		public static bool Visible(Dictation d, User me)
		{
			Voice v = d.voice;
			if (v.status == Locked) return false;
			UserRelationships r = me.relationships;
			if (Has(r.transcriptionManagerUR, v.transAccount, v.worktype)) return true;
			if (Has(r.transcriptionistUR, v.transAccount, v.worktype) && (v.status == Available || Mine(d, me))) return true;
			if (v.status == QA && Has(r.QAReviewerUR, v.transAccount, v.worktype)) return true;
			return false;
		}
		#endregion

		#region Reports
		public static Document FindReport(string id)
		{
			foreach (Document r in Reports)
				if (r.report.id == id || r.report.globalTelsarixReportId == id)
					return r;
			return null;
		}

		public static Document Report(string id)
		{
			Document r = FindReport((string)Required(id, "Report id"));
			if (r == null)
				throw Fault(IdDoesNotExist, "Report " + id + " does not exist");
			return r;
		}

		public static Document ReportByTrans(int transId)
		{
			foreach (Document r in Reports)
				if (r.report.globalTelsarixTransId == transId.ToString())
					return r;
			throw Fault(IdDoesNotExist, "Transcription " + transId + " does not exist");
		}

		/// <summary>Uploads come gzip-compressed (the client's ZipUtil.compress); the document is kept unpacked.</summary>
		public static byte[] Unzip(byte[] bytes)
		{
			if (bytes == null || bytes.Length < 2 || bytes[0] != 0x1f || bytes[1] != 0x8b)
				return bytes;
			using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
			using (MemoryStream ms = new MemoryStream())
			{
				zip.CopyTo(ms);
				return ms.ToArray();
			}
		}
		#endregion
	}
}
