/*
 * Runs the client wrapper against the transcription server from end to end. Every test signs in
 * fresh through signIn, which fails the test at once if the sign-in result is not positive. A test
 * that takes a shared voice gives it back in a finally block. Tests that add reports, patients or
 * orders create new records or tag them with a new GUID, so each test finds only its own records
 * among the seeded ones.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.WebService.Tests
{
	/// <summary>
	/// The jobs of the transcription server stand-in (stubs/TranscriptionServer, seed.xml) through TransWrapper:
	/// sign-in, download, voices, reports, QA, accounts, patients, orders, billing, and the faults the client translates.
	/// Each test leaves the server's data as it found it where it changes shared records.
	/// </summary>
	[TestFixture]
	public class TranscriptionServerTest
	{
		/// <summary>Other fixtures point Config at their own files; these tests need the shipped settings.</summary>
		[TestFixtureSetUp]
		public void UseShippedSettings()
		{
			Config.setFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneLia.ini"));
		}

		private TransWrapper signIn(string user, string password)
		{
			TransWrapper tw = new TransWrapper();
			Assert.Greater(tw.Authenticate(user, password, null), 0);
			return tw;
		}

		/// <summary>The report of a download list (SuperReports keyed by global report id), or null.</summary>
		private static ReportEx find(KeyedList reports, string id)
		{
			SuperReport sr = (SuperReport)reports[id];
			return sr == null ? null : sr.ReportEx;
		}

		[Test]
		public void SignIn()
		{
			TransWrapper tw = new TransWrapper();
			Assert.AreEqual(101, tw.Authenticate("mt", "mt123", null));
			UserRelationships ur = tw.GetUserRelationships();
			Assert.AreEqual("GENHOSP", ur.transcriptionistUR.transAccounts[0].name);
			Assert.AreEqual(1, ur.transcriptionistUR.transAccounts[0].isScoringEnabled);
			Assert.AreEqual(-101, tw.Authenticate("newmt", "welcome", null));
		}

		[Test]
		public void WrongPasswordLeavesTheSession()
		{
			TransWrapper tw = signIn("mt", "mt123");
			// A failed sign-in on a wrapper that is already signed in gives -1 and must keep the
			// session. The download after it is expected to work without throwing.
			Assert.AreEqual(-1, tw.Authenticate("mt", "wrong", null));
			tw.GetVoices(null);
		}

		[Test]
		public void DownloadHoldsThePoolOfTheUsersWorktypes()
		{
			TransWrapper tw = signIn("mt", "mt123");
			KeyedList voices = tw.GetVoices(null);
			// The count call must agree with the number of voices the list call returns for the
			// same argument.
			Assert.AreEqual(voices.Count, tw.GetVoicesCount(null));
			foreach (Voice v in voices)
				Assert.IsTrue(v.status == 1 || v.transcriptionist.id == "101", "the pool or mt's own voices");
			Assert.IsFalse(voices.Contains("8"), "worktype OP is not granted to mt");
			// Voice 8 appears in the manager's download, so it does exist. Its absence from the
			// first list therefore comes from the user's worktype filter, not from the seed.
			Assert.IsTrue(signIn("manager", "tm123").GetVoices(null).Contains("8"));
		}

		/// <summary>
		/// Voices come with their priority: the high-priority ones that a search finds (the seed
		/// has one) read high as the client's voices.
		/// </summary>
		[Test]
		public void VoicesComeWithTheirPriority()
		{
			Voice[] high = signIn("mt", "mt123").SearchVoices(new VoiceSearchCriteria { searchHighPriority = true }, true);
			Assert.Greater(high.Length, 0);
			foreach (Voice v in high)
				Assert.AreEqual(SuperVoice.Priorities.Priority1, new SuperVoice(v).Priority);
		}

		[Test]
		public void SelectedVoiceIsInProgressOnTheNextDownload()
		{
			TransWrapper tw = signIn("mt", "mt123");
			// The time mark is set a second before the selection, so the later download of changes
			// since then still includes the voice that the selection changed.
			string since = DateUtil.MakeOracleDateString(DateTime.Now.AddSeconds(-1));
			Voice v = null;
			// The loop keeps the last voice with status 1 that it finds.
			foreach (Voice pool in tw.GetVoices(null))
				if (pool.status == 1)
					v = pool;
			VoiceRequestStatus[] s = tw.SelectVoices(new Voice[] { v });
			try
			{
				Assert.AreEqual(s[0].SUCCESS, s[0].status);
				Voice after = (Voice)tw.GetVoices(since)[v.voiceId];
				Assert.AreEqual(5, after.status);
				Assert.AreEqual("101", after.transcriptionist.id);
				Assert.AreEqual("Selected", after.voiceHistory[after.voiceHistory.Length - 1].action);
				Voice notGranted = new Voice();
				notGranted.voiceId = "8";
				// A selection the server refuses comes back as a FAILURE status in the result
				// array, not as an exception.
				Assert.AreEqual(s[0].FAILURE, tw.SelectVoices(new Voice[] { notGranted })[0].status);
			}
			finally
			{
				// Returning the voice in finally puts it back in the pool even when an assertion
				// fails, so later tests see the pool as the seed left it.
				tw.ReturnVoicesToPool(new Voice[] { v });
			}
			Assert.AreEqual(1, ((Voice)tw.GetVoices(null)[v.voiceId]).status);
		}

		[Test]
		public void SubmittedReportKeepsItsDocument()
		{
			TransWrapper tw = signIn("mt", "mt123");
			// A new GUID in the document body keeps its bytes from matching any report left by
			// another run.
			byte[] doc = Encoding.ASCII.GetBytes("{\\rtf1 Report of " + Guid.NewGuid() + "}");
			ReportEx r = new ReportEx();
			r.transAccount = "CITYCLINIC";
			r.tag = Guid.NewGuid().ToString();
			r.voice = new Voice();
			r.voice.voiceId = "6";
			r.patient = new Patient();
			r.patient.mrn = "200001";
			tw.submitReportComplete(r, ZipUtil.compress(doc));
			ReportEx stored = null;
			// The new report is found among the voice's reports by its GUID tag, which no other
			// report of that voice carries.
			foreach (ReportEx x in tw.getReportsExVoiceIdWithAllStatus("6"))
				if (x.tag == r.tag)
					stored = x;
			Assert.AreEqual("Complete", stored.status);
			// The test never set the patient's first name; it only gave an MRN. The server is
			// therefore expected to fill in the patient from the MRN.
			Assert.AreEqual("Peter", stored.patient.firstName);
			// The document was sent compressed, and getReportFile must give back the original,
			// uncompressed bytes.
			Assert.AreEqual(doc, tw.getReportFile(Convert.ToInt32(stored.id), "CITYCLINIC", 0));
		}

		[Test]
		public void QAReviewerTakesAReportFromThePool()
		{
			TransWrapper mt = signIn("mt", "mt123");
			ReportEx r = new ReportEx();
			r.transAccount = "CITYCLINIC";
			r.tag = Guid.NewGuid().ToString();
			r.voice = new Voice();
			r.voice.voiceId = "6";
			mt.submitReportforQA(r, ZipUtil.compress(Encoding.ASCII.GetBytes("{\\rtf1 QA}")), 0);
			ReportEx sent = null;
			foreach (ReportEx x in mt.getReportsExVoiceIdWithAllStatus("6"))
				if (x.tag == r.tag)
					sent = x;
			Assert.AreEqual("Review", find(mt.getQAReports(), sent.id).status, "in the transcriptionist's QA submissions");

			TransWrapper qa = signIn("qa", "qa123");
			Assert.AreEqual("Review", find(qa.getQAReports(), sent.id).status);
			// The reviewer id passed here, 103, must come back as the current reviewer's id in the
			// QA list.
			qa.selectReportForQA(sent, 103);
			ReportEx taken = find(qa.getQAReports(), sent.id);
			Assert.AreEqual("Reviewing", taken.status);
			Assert.AreEqual("103", taken.currentQAReviewer.id);
			qa.ReturnToQAPool(taken);
			Assert.AreEqual("Review", find(qa.getQAReports(), sent.id).status);
			qa.sendReportComplete(taken);
			// After sendReportComplete the report leaves the QA list, and find gives null for an
			// id the list no longer holds.
			Assert.IsNull(find(qa.getQAReports(), sent.id));
			Assert.AreEqual(7, qa.getReportInformationEx(taken).voice.status);
		}

		[Test]
		public void TemplateComesWithItsHash()
		{
			TransWrapper tw = signIn("mt", "mt123");
			Assert.AreEqual("1000", ((TransAccountSetting)tw.getTransAccountSettings("GENHOSP")[0]).settingValue);
			Template listed = tw.getTemplates("GENHOSP", false)[0];
			Assert.IsNull(listed.bytes);
			Template t = tw.getTemplate("GENHOSP", listed.filename, true);
			// The listing leaves the bytes out. The full fetch returns them, and their MD5,
			// written as lowercase hex without dashes, must equal the hash given in the listing.
			Assert.AreEqual(listed.hashCode, BitConverter.ToString(MD5.Create().ComputeHash(t.bytes)).Replace("-", "").ToLower());
		}

		[Test]
		public void CreatedPatientIsFoundByItsGeneratedMrn()
		{
			TransWrapper tw = signIn("mt", "mt123");
			Patient p = new Patient();
			p.transAccount = "GENHOSP";
			p.lastName = "Created";
			Patient created = tw.createPatient(p, true);
			// createPatient fills in an MRN when none is given, and getPatient finds the new
			// record by that MRN.
			Assert.IsNotNull(created.mrn);
			Assert.AreEqual("Created", tw.getPatient(created).lastName);
		}

		[Test][ExpectedException(typeof(IdDoesNotExistException))]
		public void UnknownMrnIsAnUnknownId()
		{
			Patient p = new Patient();
			p.mrn = "no-such-mrn";
			signIn("mt", "mt123").getPatient(p);
		}

		[Test][ExpectedException(typeof(NotEnoughInformationException))]
		public void PatientWithoutNameIsMissingInformation()
		{
			Patient p = new Patient();
			p.transAccount = "GENHOSP";
			// A patient that has an account but no name is refused with this exception, not
			// created.
			signIn("mt", "mt123").createPatient(p, true);
		}

		[Test][ExpectedException(typeof(InvalidPermissionsException))]
		public void TranscriptionistMayNotRejectReports()
		{
			Report r = new Report();
			r.id = "5003";
			signIn("mt", "mt123").RejectReport(r, "wrong patient");
		}

		[Test]
		public void CancelOrderMatchTellsWhetherAReportUsesTheOrder()
		{
			TransWrapper tw = signIn("manager", "tm123");
			Patient p = new Patient();
			p.transAccount = "GENHOSP";
			p.lastName = "Ordered";
			Order o = new Order();
			o.transAccount = "GENHOSP";
			o.patient = tw.createPatient(p, true);
			o.orderingPhysician = new Physician();
			o.orderingPhysician.id = "D1002";
			o.dateOfService = "2026-12-05 00:00:00";
			o = tw.createOrder(o);
			RoutingSlip slip = new RoutingSlip();
			slip.physician = new Physician();
			slip.physician.id = "R2001";
			tw.createOrderRoutingSlips(new RoutingSlip[] { slip }, o);
			// The routing slip was given only a physician id; the server fills in the physician's
			// name when the slips are read back.
			Assert.AreEqual("Hammond", ((RoutingSlip)tw.getOrderRoutingSlips(o)[0]).physician.lastName);

			OrderEx request = new OrderEx();
			request.patient = new Patient();
			request.patient.mrn = o.patient.mrn;
			request.physicianFirstName = "Ellie";
			request.physicianLastName = "Sattler";
			// The cancel request gives the date of service as month/day/year, while the order was
			// created with a full timestamp, so matching has to work across the two forms.
			request.dateOfService = "12/05/2026";
			request.requestAction = "MATCH";
			OrderEx[] match = tw.ProcessCancelOrder(request);
			Assert.AreEqual("Success", match[0].responseStatus);
			Assert.AreEqual(o.id, match[0].telsarixGlobalOrderId);

			// The second request points at a seeded patient, physician and date whose order a
			// report already uses, so the answer changes from Success to Associated.
			request.patient.mrn = "100001";
			request.physicianFirstName = "Alan";
			request.physicianLastName = "Grant";
			request.dateOfService = "12/01/2026";
			Assert.AreEqual("Associated", tw.ProcessCancelOrder(request)[0].responseStatus);
		}

		[Test]
		public void ManagerSeesThePayRatesOfHisTranscriptionists()
		{
			TransWrapper tw = signIn("manager", "tm123");
			Transcriptionist[] all = tw.GetManagedTranscriptionistsPayRates();
			Assert.AreEqual(2, all.Length);
			// The plain call lists both managed transcriptionists; the Ex call, filtered to one
			// account, must return only one of them.
			Transcriptionist[] cityClinic = tw.GetManagedTranscriptionistsPayRatesEx("N", "CITYCLINIC", "N", "N");
			Assert.AreEqual(1, cityClinic.Length);
			Assert.AreEqual("Thompson", cityClinic[0].lastName);
		}
	}
}
