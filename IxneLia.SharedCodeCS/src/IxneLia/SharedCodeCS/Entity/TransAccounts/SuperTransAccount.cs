/*
 * Holds one account's client-side state around a TransAccount and round-trips the user's part of
 * it through Preferences.xml with XmlSerializer. SaveToPersistence copies values out of the
 * templates, physicians and worktypes objects into a PersistedPreferences and writes it.
 * LoadFromPersistence reads one back, copies the same values in and replaces the personal
 * physician and worktype lists. SuperTransAccountComparer sorts accounts by the name ToString
 * gives, and TransAccountPreferences takes a snapshot of the editable values.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.Reports;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	/// <summary>
	/// A trans account with what the client keeps of it: its templates, settings, dictating
	/// physicians and report worktypes (lists fetched from the server when first needed) and
	/// the user's preferences, saved to and loaded from the account's persistence folder.
	/// </summary>
	public class SuperTransAccount : IPersistableByDirectory
	{
		private TransAccount transAccount;
		private Templates templates = new Templates();
		private TransAccountSettings settings = new TransAccountSettings();
		private Physicians.Physicians dictatingPhysicians = new Physicians.Physicians();
		private ReportWorktypes reportWorktypes = new ReportWorktypes();
		private bool alwaysSubmitAsIncomplete = false;
		private bool allowsQASubmissionsOnly = false;

		public SuperTransAccount()
		{
			// Settings keeps a link back to its account; the other constructor chains through this
			// one, so every instance sets it.
			settings.TransAccount = this;
		}

		public SuperTransAccount(TransAccount transAccount) : this()
		{
			this.transAccount = transAccount;
		}

		public TransAccount TransAccount
		{
			get { return transAccount; }
			set { transAccount = value; }
		}

		public Templates Templates
		{
			get { return templates; }
		}

		public TransAccountSettings Settings
		{
			get { return settings; }
		}

		public Physicians.Physicians DictatingPhysicians
		{
			get { return dictatingPhysicians; }
		}

		public ReportWorktypes ReportWorktypes
		{
			get { return reportWorktypes; }
		}

		public bool AlwaysSubmitAsIncomplete
		{
			get { return alwaysSubmitAsIncomplete; }
			set { alwaysSubmitAsIncomplete = value; }
		}

		public bool AllowsQASubmissionsOnly
		{
			get { return allowsQASubmissionsOnly; }
			set { allowsQASubmissionsOnly = value; }
		}

		public override string ToString()
		{
			// An account without a TransAccount gives the empty string, which the comparer puts
			// before every named account when ascending.
			return transAccount == null ? "" : transAccount.name;
		}

		/// <summary>
		/// What is saved of an account: the user's preferences.
		/// </summary>
		public class PersistedPreferences
		{
			/// <summary>
			/// XmlSerializer writes and reads these public fields through the implicit
			/// parameterless constructor, and each field becomes one element of Preferences.xml.
			/// </summary>
			public bool AlwaysSubmitAsIncomplete;
			public bool AllowsQASubmissionsOnly;
			public string DefaultTemplateFilename;
			public string LastUsedTemplateFilename;
			/// <summary>
			/// When a file lacks this element, XmlSerializer leaves the initializer's true in
			/// place.
			/// </summary>
			public bool UseRemoteDictatingList = true;
			public bool UseRemoteWorktypeList = true;
			public Physician DefaultDictatingPhysician;
			public ReportWorktype DefaultWorktype;
			public Physician[] PersonalDictatingPhysicians;
			public ReportWorktype[] PersonalWorktypes;
		}

		private const string PersistenceFilename = "Preferences.xml";

		public void SaveToPersistence(string directory)
		{
			// Creates the folder, and any missing parents, when it is absent, so that the writer
			// below can create the file.
			Directory.CreateDirectory(directory);
			PersistedPreferences p = new PersistedPreferences();
			p.AlwaysSubmitAsIncomplete = AlwaysSubmitAsIncomplete;
			p.AllowsQASubmissionsOnly = AllowsQASubmissionsOnly;
			p.DefaultTemplateFilename = Templates.DefaultTemplateFilename;
			p.LastUsedTemplateFilename = Templates.lastUsedTemplateFilename;
			p.UseRemoteDictatingList = DictatingPhysicians.UseRemoteList;
			p.UseRemoteWorktypeList = ReportWorktypes.UseRemoteList;
			p.DefaultDictatingPhysician = DictatingPhysicians.DefaultDictatingPhysician;
			p.DefaultWorktype = ReportWorktypes.DefaultWorktype;
			ArrayList physicians = new ArrayList();
			// Only the wrapped Physician of each local entry is written, and LoadFromPersistence
			// builds new SuperPhysician wrappers from it.
			foreach (SuperPhysician sp in DictatingPhysicians.LocalPhysicians)
				physicians.Add(sp.Physician);
			// ToArray with the element type returns an array that the cast accepts; with no local
			// physicians the result is an empty array, not null.
			p.PersonalDictatingPhysicians = (Physician[])physicians.ToArray(typeof(Physician));
			ArrayList worktypes = new ArrayList();
			foreach (SuperReportWorktype srw in ReportWorktypes.LocalWorktypes)
				worktypes.Add(srw.ReportWorktype);
			p.PersonalWorktypes = (ReportWorktype[])worktypes.ToArray(typeof(ReportWorktype));
			// The whole file is overwritten, and the using block closes it even if Serialize
			// throws.
			using (StreamWriter writer = new StreamWriter(Path.Combine(directory, PersistenceFilename)))
			{
				new XmlSerializer(typeof(PersistedPreferences)).Serialize(writer, p);
			}
		}

		/// <summary>
		/// An account never saved keeps its defaults.
		/// </summary>
		public void LoadFromPersistence(string directory)
		{
			string filename = Path.Combine(directory, PersistenceFilename);
			if (!File.Exists(filename))
				return;
			PersistedPreferences p;
			using (StreamReader reader = new StreamReader(filename))
			{
				// The file is deserialized before anything is assigned, so a file that
				// XmlSerializer cannot read throws and leaves the account untouched.
				p = (PersistedPreferences)new XmlSerializer(typeof(PersistedPreferences)).Deserialize(reader);
			}
			AlwaysSubmitAsIncomplete = p.AlwaysSubmitAsIncomplete;
			AllowsQASubmissionsOnly = p.AllowsQASubmissionsOnly;
			Templates.DefaultTemplateFilename = p.DefaultTemplateFilename;
			Templates.lastUsedTemplateFilename = p.LastUsedTemplateFilename;
			DictatingPhysicians.UseRemoteList = p.UseRemoteDictatingList;
			ReportWorktypes.UseRemoteList = p.UseRemoteWorktypeList;
			DictatingPhysicians.DefaultDictatingPhysician = p.DefaultDictatingPhysician;
			ReportWorktypes.DefaultWorktype = p.DefaultWorktype;
			// The list is cleared first so that the saved entries replace what the account held
			// instead of adding to it.
			DictatingPhysicians.LocalPhysicians.Clear();
			// A null array, as when the file has no such element, leaves the list empty.
			if (p.PersonalDictatingPhysicians != null)
				foreach (Physician physician in p.PersonalDictatingPhysicians)
					DictatingPhysicians.LocalPhysicians.Add(physician.id, new SuperPhysician(physician));
			ReportWorktypes.LocalWorktypes.Clear();
			if (p.PersonalWorktypes != null)
				foreach (ReportWorktype worktype in p.PersonalWorktypes)
					ReportWorktypes.LocalWorktypes.Add(worktype.name, new SuperReportWorktype(worktype));
		}
	}

	/// <summary>
	/// Orders accounts by name.
	/// </summary>
	public class SuperTransAccountComparer : System.Collections.IComparer
	{
		public IxneLia.SharedCodeCS.Entity.Voices.SortCriteria.SortDirections SortDirection = IxneLia.SharedCodeCS.Entity.Voices.SortCriteria.SortDirections.Ascending;

		public int Compare(object x, object y)
		{
			// Names compare without regard to case using the current culture; both arguments must
			// be SuperTransAccount or the casts throw.
			int result = new System.Collections.CaseInsensitiveComparer().Compare(((SuperTransAccount)x).ToString(), ((SuperTransAccount)y).ToString());
			// Descending negates the result: "alpha" against "Beta" gives a negative value, which
			// becomes positive, so Beta sorts first.
			return SortDirection == IxneLia.SharedCodeCS.Entity.Voices.SortCriteria.SortDirections.Ascending ? result : -result;
		}
	}

	/// <summary>
	/// The preferences of one account while the user edits them; the form copies them back to
	/// the account when the user accepts.
	/// </summary>
	public class TransAccountPreferences
	{
		public string DefaultTemplate;
		public Physician DefaultDictatingPhysician;
		public ReportWorktype DefaultReportWorktype;
		public bool UseRemoteDictatingList;
		public bool UseRemoteWorktypeList;
		public bool AlwaysSubmitAsIncomplete;
		public bool AllowsQASubmissionsOnly;

		/// <summary>
		/// Values are copied once here, and later changes to the account are not seen. The last
		/// used template filename is not carried.
		/// </summary>
		public TransAccountPreferences(SuperTransAccount sta)
		{
			DefaultTemplate = sta.Templates.DefaultTemplateFilename;
			DefaultDictatingPhysician = sta.DictatingPhysicians.DefaultDictatingPhysician;
			DefaultReportWorktype = sta.ReportWorktypes.DefaultWorktype;
			UseRemoteDictatingList = sta.DictatingPhysicians.UseRemoteList;
			UseRemoteWorktypeList = sta.ReportWorktypes.UseRemoteList;
			AlwaysSubmitAsIncomplete = sta.AlwaysSubmitAsIncomplete;
			AllowsQASubmissionsOnly = sta.AllowsQASubmissionsOnly;
		}
	}
}
