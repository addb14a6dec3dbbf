/*
 * Keeps the client's list of transcription accounts, and a per-role view of which of those
 * accounts and voice worktypes the user holds. Grind takes a downloaded batch and runs four steps
 * in order: it rebuilds the role tables, adds accounts it does not yet hold (fetching their remote
 * settings), removes held accounts missing from the batch, and then links each role to the held
 * account objects by name. Linking comes last because it only finds accounts that are already in
 * the list. The query methods read the shared transAccounts list and userRelationships object, and
 * the account operations only build request handler objects that carry TransWrapper and the
 * arguments. Start loads, and Destroy saves, every held account from a folder named after it under
 * PersistenceDirectory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	/// <summary>
	/// Summary description for TransAccountManager.
	/// </summary>
	public class TransAccountManager : Manager, IPersistableByDirectory
	{
		/// <summary>
		/// Held accounts, each a SuperTransAccount. Lookups scan the list in order and compare
		/// TransAccount.name with string.Equals, which is ordinal and case-sensitive. Names stay
		/// unique because AddTransAccount refuses a name that is already present.
		/// </summary>
		internal ArrayList									transAccounts					= new ArrayList();
		/// <summary>
		/// Filled lazily by the UserTemplateDirectory getter.
		/// </summary>
		private string										userTemplateDirectory			= null;
		/// <summary>
		/// Assigned through PersistenceDirectory so that the folder exists before any account path
		/// is built from it.
		/// </summary>
		private string										persistenceDirectory			= null;
		/// <summary>
		/// Per-role account and worktype tables. CreateUserRelationships replaces the whole object,
		/// so a caller holding an earlier reference from UserRelationships keeps the earlier
		/// tables.
		/// </summary>
		internal SuperUserRelationships						userRelationships				= new SuperUserRelationships();
	
		public TransAccountManager()
		{
			// The default is IxneLia\<AppPathName>\Accounts under the common application data
			// folder; going through the setter creates that folder.
			PersistenceDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IxneLia\\" + IxneLiaApplication.AppPathName + "\\Accounts");		
		}

		#region Properties

		public string PersistenceDirectory
		{
			get
			{
				return persistenceDirectory;
			}
			set
			{
				// CreateDirectory creates any missing parent folders and does nothing if the
				// folder exists. It runs before the assignment, so if it throws, the old value is
				// kept.
				Directory.CreateDirectory(value);

				persistenceDirectory = value;
			}
		}

		/// <summary>
		/// Built on first read under the local application data folder, and built again whenever
		/// the stored value is null or only whitespace; the folder is created if it is missing.
		/// </summary>
		private string UserTemplateDirectory
		{
			get
			{
				if (userTemplateDirectory == null || userTemplateDirectory.Trim().Length == 0)
				{
					userTemplateDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IxneLia\\" + IxneLiaApplication.AppPathName + "\\");				

					if (!FileUtil.FolderExists(userTemplateDirectory))
					{
						Directory.CreateDirectory(userTemplateDirectory);
					}
				}

				return userTemplateDirectory;
			}
		}

		public SuperUserRelationships UserRelationships
		{
			get
			{
				return userRelationships;
			}
		}
		
		#endregion Properties

		#region Public Members
		/// <summary>
		/// This method returns a specific account from the list. 
		/// Matches the account by its name.
		/// </summary>
		/// <param name="accountName">accountName to return</param>
		/// <returns></returns>
		public SuperTransAccount GetTransAccount(string accountName)
		{
			// Linear scan that returns the first account whose name matches. A missing name throws
			// instead of returning null, which is why AddMissingTransAccounts uses the exception
			// as its "not found" test.
			foreach (SuperTransAccount acct in transAccounts)
				if (acct.TransAccount.name.Equals(accountName))
					return acct;

			throw new ApplicationException("SuperTransAccount: " + accountName + " does not exist.");
		}

		/// <summary>
		/// Finds the interception entry for this account, transcriptionist id and dictating id,
		/// comparing with ordinal ==. It returns true when that entry's threshold is 1, false for
		/// any other threshold, and true when no entry matches. Example: a matching entry with
		/// threshold 0.5 gives false, and no matching entry gives true.
		/// </summary>
		public bool isFullInterception(
			string transAccount,
			string physicianId, 
			string mt)
		{			
			// Starts as true, so a triple with no interception entry returns true.
			bool partial = true;

			foreach(Intercept inter in this.UserRelationships.InterceptionDetails.interceptionDetails)
			{
				if (inter.transAccount == transAccount && inter.transcriptionist.id == mt && inter.dictating.id == physicianId)
				{
					if (inter.interceptThreshold == 1)
					{
						return true;
					}
					else
					{
						partial = false;
						
						// Only the first matching entry decides the result; later entries for the
						// same triple are never read.
						break;
					}
				}
			}
			
			return partial;
		}

		/// <summary>
		/// Merges the voice worktypes of the six roles read below into one list, keyed by worktype
		/// id. The first role to hold an id wins, and worktypes that are null or have a null id are
		/// skipped. The result is sorted with SuperVoiceWorktypeComparer. Example: if Clinical and
		/// Transcriptionist both hold id A, only Clinical's object is returned.
		/// </summary>
		public VoiceWorktype[] GetVoiceWorktypes()
		{
			// Keyed by worktype id; the ContainsKey checks keep Hashtable.Add from throwing on an
			// id that is already present.
			Hashtable	worktypes	= new Hashtable();
			ICollection	bucket		= userRelationships.Clinical.voiceWorktypes.Values;
			foreach (SuperVoiceWorktype vw in bucket)
			{
				if(vw.VoiceWorktype!=null && vw.VoiceWorktype.id != null)
				{
					if (!worktypes.ContainsKey(vw.VoiceWorktype.id))
						worktypes.Add(vw.VoiceWorktype.id, vw.VoiceWorktype);
				}
				else
				{
					Log.logEvent("");
				}
			}

			bucket = userRelationships.DictatingPhysician.voiceWorktypes.Values;
			foreach (SuperVoiceWorktype vw in bucket)
			{
				if(vw.VoiceWorktype!=null && vw.VoiceWorktype.id != null)
				{
					if(!worktypes.ContainsKey(vw.VoiceWorktype.id))
						worktypes.Add(vw.VoiceWorktype.id, vw.VoiceWorktype);
				}
			}

			bucket = userRelationships.MedicalRecordsManager.voiceWorktypes.Values;
			foreach(SuperVoiceWorktype vw in bucket)
			{
				if(vw.VoiceWorktype!=null && vw.VoiceWorktype.id != null)
				{
					if(!worktypes.ContainsKey(vw.VoiceWorktype.id))
						worktypes.Add(vw.VoiceWorktype.id, vw.VoiceWorktype);
				}
			}

			bucket = userRelationships.Transcriptionist.voiceWorktypes.Values;
			foreach (SuperVoiceWorktype vw in bucket)
			{
				if(vw.VoiceWorktype!=null && vw.VoiceWorktype.id != null)
				{
					if(!worktypes.ContainsKey(vw.VoiceWorktype.id))
						worktypes.Add(vw.VoiceWorktype.id, vw.VoiceWorktype);
				}
			}

			bucket = userRelationships.QAReviewer.voiceWorktypes.Values;
			foreach (SuperVoiceWorktype vw in bucket)
			{
				if(vw.VoiceWorktype!=null && vw.VoiceWorktype.id != null)
				{
					if(!worktypes.ContainsKey(vw.VoiceWorktype.id))
						worktypes.Add(vw.VoiceWorktype.id, vw.VoiceWorktype);
				}
			}

			bucket = userRelationships.TranscriptionistManager.voiceWorktypes.Values;
			foreach(SuperVoiceWorktype vw in bucket)
			{
				if(vw.VoiceWorktype!=null && vw.VoiceWorktype.id != null)
				{
					if(!worktypes.ContainsKey(vw.VoiceWorktype.id))
						worktypes.Add(vw.VoiceWorktype.id, vw.VoiceWorktype);
				}
			}


			// Hashtable order is unspecified, so the values are copied into an array and then
			// sorted.
			VoiceWorktype[] retVW = new VoiceWorktype[worktypes.Count];

			bucket = worktypes.Values;

			/* Populate array. */
			int Counter = 0;
			foreach (VoiceWorktype vw in bucket)
			{
				retVW[Counter] = vw;
				Counter++;
			}

			/* Sorting */
			ArrayList lstvw = new ArrayList();
			// The comparer works on SuperVoiceWorktype, so each worktype is wrapped again in a new
			// wrapper before sorting and unwrapped afterwards.
			foreach (VoiceWorktype vw in retVW)
			{
				lstvw.Add(new SuperVoiceWorktype(vw));
			}

			lstvw.Sort(new SuperVoiceWorktypeComparer());
			ArrayList lstsorted = new ArrayList();
			foreach (SuperVoiceWorktype vw in lstvw)
			{
				lstsorted.Add(vw.VoiceWorktype);
			}

			// Gives an empty array when no role holds a usable worktype.
			return (VoiceWorktype[]) lstsorted.ToArray(typeof(VoiceWorktype));
		}

		/// <summary>
		/// Builds a new name-to-SuperTransAccount list for the given filter. Each role table is
		/// keyed by account name (see LinkUserRelationshipsToTransAccounts), so a single role never
		/// yields the same name twice. The entries are the same SuperTransAccount objects this
		/// manager holds.
		/// </summary>
		public KeyedList GetTransAccounts(RoleFilter roleFilter)
		{
			// This local hides the transAccounts field; the field is never touched here.
			KeyedList	transAccounts			= new KeyedList();
			ICollection temp;
			// Set only by the multi-role cases and merged after the switch.
			SuperUserRelationship[] roles = null;

			switch (roleFilter)
			{
				case RoleFilter.Manager:
					temp = userRelationships.TranscriptionistManager.transAccounts.Values;
					
					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
							transAccounts.Add(sta.TransAccount.name, sta);
					}

					break;
				case RoleFilter.Transcriptionist:
				case RoleFilter.AuthorRoles:
				case RoleFilter.SpecificSimultaneousTranscriptionist:
					temp = userRelationships.Transcriptionist.transAccounts.Values;

					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
							transAccounts.Add(sta.TransAccount.name, sta);
					}

					break;
				// The accounts the user works in (New Report, searches, the dictating lists of the
				// preferences) are those of the transcriptionist and manager roles.
				case RoleFilter.Normal:
				case RoleFilter.FilterByDictatingRole:
				case RoleFilter.TranscriptionistAndManager:
					// The manager role is read first, so on a shared name its entry is the one
					// kept.
					temp = userRelationships.TranscriptionistManager.transAccounts.Values;
					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
							transAccounts.Add(sta.TransAccount.name, sta);
					}

					temp = userRelationships.Transcriptionist.transAccounts.Values;
					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
						{
							// Transcriptionist accounts are added only under names the manager
							// role did not already supply.
							if (!transAccounts.Contains(sta.TransAccount.name))
								transAccounts.Add(sta.TransAccount.name, sta);
						}
					}

					break;

				case RoleFilter.QAReviewer:
				case RoleFilter.QAReviewersOnly:
				case RoleFilter.ReviewerRoles:
					temp = userRelationships.QAReviewer.transAccounts.Values;
					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
						{
							if (!transAccounts.Contains(sta.TransAccount.name))
								transAccounts.Add(sta.TransAccount.name, sta);
						}
					}

					break;

				case RoleFilter.Trainee:
					temp = userRelationships.Trainee.transAccounts.Values;
					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
						{
							if (!transAccounts.Contains(sta.TransAccount.name))
								transAccounts.Add(sta.TransAccount.name, sta);
						}
					}
					break;

				case RoleFilter.QAAdminOnly:
				case RoleFilter.ManagedRoles:
				case RoleFilter.QAManagement:
					temp = userRelationships.QAManagement.transAccounts.Values;
					foreach (SuperTransAccount sta in temp)
					{
						if(sta.TransAccount!=null && sta.TransAccount.name != null)
						{
							if (!transAccounts.Contains(sta.TransAccount.name))
								transAccounts.Add(sta.TransAccount.name, sta);
						}
					}
					break;

				// The accounts the dictation-management view covers (VoiceManager.Grind).
				case RoleFilter.SpecificEditorTranscriptionist:
					// These cases only pick the roles and their order; the loop after the switch
					// does the adding.
					roles = new SuperUserRelationship[] {userRelationships.TranscriptionistManager, userRelationships.QAReviewer};
					break;

				case RoleFilter.QAReviewerAcctsTranscriptionists:
					roles = new SuperUserRelationship[] {userRelationships.QAReviewer, userRelationships.Transcriptionist};
					break;

				case RoleFilter.AnyTransAccount:
					roles = new SuperUserRelationship[] {userRelationships.Transcriptionist, userRelationships.TranscriptionistManager, userRelationships.QAReviewer, userRelationships.Clinical,
						userRelationships.DictatingPhysician, userRelationships.MedicalRecordsManager, userRelationships.Trainee, userRelationships.QAManagement};
					break;
			}
			// The filters of several roles take each account name once, from the first role that holds it.
			if (roles != null)
				foreach (SuperUserRelationship role in roles)
					foreach (SuperTransAccount sta in role.transAccounts.Values)
						if (sta.TransAccount != null && sta.TransAccount.name != null && !transAccounts.Contains(sta.TransAccount.name))
							transAccounts.Add(sta.TransAccount.name, sta);
			// Every filter value has a case above; the list is returned sorted.
			transAccounts.Sort(new SuperTransAccountComparer());
			// The list is built fresh on each call, so the caller may change it without changing
			// the role tables.
			return transAccounts;
		}

		/// <summary>
		/// Returns a list of ReportWorktype objects for the passed transAccounts.
		/// </summary>
		/// <param name="transAccounts">An array of transaccounts to search for worktypes.</param>
		/// <returns>An ArrayList of ReportWorktype objects.</returns>
		public ArrayList GetReportWorktypes(TransAccount[] transAccounts)
		{
			// A null or empty array throws before any server call is made.
			if (transAccounts == null || transAccounts.Length == 0)
				throw new ApplicationException("transAccounts cannot be null.");
			
			ArrayList reportWorktypes = new ArrayList();
			ReportWorktypeSearchCriteria reportWorktypeSearchCriteria = new ReportWorktypeSearchCriteria();

			// Account names are copied in array order into the search criteria; a null element
			// throws NullReferenceException.
			reportWorktypeSearchCriteria.transAccounts = new string[transAccounts.Length];
			int count = 0;
			foreach(TransAccount transAccount in transAccounts)
			{
				reportWorktypeSearchCriteria.transAccounts[count] = transAccount.name;
				count++;
			}

			// The list returned by TransWrapper.SearchReportWorktypes is passed back unchanged.
			reportWorktypes = TransWrapper.SearchReportWorktypes(reportWorktypeSearchCriteria);
			
			return reportWorktypes;
		}

		public AsynchRequestHandlerCreateReferringAccountAssociation CreateReferringAccountAssociation(Account account, AccountRouting[] accountRouting)
		{
			// Returns a new handler holding this manager's TransWrapper and the given arguments;
			// the three methods below follow the same pattern.
			return new AsynchRequestHandlerCreateReferringAccountAssociation() 
			{
				TransWrapper				= TransWrapper, 
				account					= account, 
				accountRouting			= accountRouting
			};
		}

		public AsynchRequestHandlerCreateAccount CreateAccount(Account account)
		{
			return new AsynchRequestHandlerCreateAccount() 
			{
				TransWrapper				= TransWrapper, 
				account						= account
			};
		}

		public AsynchRequestHandlerSearchAccounts SearchAccounts(AccountSearchCriteria accountSearchCriteria)
		{
			return new AsynchRequestHandlerSearchAccounts() 
			{
				TransWrapper				= TransWrapper, 
				accountSearchCriteria		= accountSearchCriteria
			};
		}

		public AsynchRequestHandlerGetDictatingPhysicians GetDictatingPhysicians(
			TransAccount[] transAccounts,
			bool includeDuplicates)
		{
			// includeDuplicates is passed to the handler as given.
			return new AsynchRequestHandlerGetDictatingPhysicians() 
			{
				TransWrapper				= TransWrapper,
				transAccounts			= transAccounts,
				includeDuplicates		= includeDuplicates
			};
		}

		/// <summary>
		/// Has no body, so calling it has no effect.
		/// </summary>
		public void RefreshTemplates()
		{
		}

		/// <summary>
		/// Has no body, so calling it has no effect.
		/// </summary>
		public void RefreshServerDictatingLists(TransAccount[] transAccountFilter)
		{
		}
		#endregion Public Members

		#region Internal Members

		/// <summary>
		/// The order of these steps matters. Adding comes before pruning, and both compare against
		/// the same batch, so newly added accounts survive the prune. Pruning comes before linking,
		/// so removed accounts are not linked. Linking runs last so that every account in the batch
		/// is already in the list. An exception from the settings fetch inside
		/// AddMissingTransAccounts is not caught, so the steps after it do not run.
		/// </summary>
		public void Grind(DownloadBatch downloadBatch)
		{
			Log.logEvent("Grinder:: Creating user relationships...");
			CreateUserRelationships(downloadBatch.UserRelationships);

			Log.logEvent("Grinder:: Adding missing trans accounts...");
			AddMissingTransAccounts(downloadBatch.UserRelationships);
			
			Log.logEvent("Grinder:: Pruning deleted trans accounts...");
			PruneDeletedTransAccounts(downloadBatch.UserRelationships);

			Log.logEvent("Grinder:: Linking user relationships to trans accounts...");
			LinkUserRelationshipsToTransAccounts(downloadBatch.UserRelationships);
		}

		internal void CreateUserRelationships(UserRelationships userRelationships)
		{
			// Replaces the whole object, so the earlier role-to-account links are gone until
			// LinkUserRelationshipsToTransAccounts fills the new tables.
			this.userRelationships = BuildSuperUserRelationships(userRelationships);
		}

		internal void AddMissingTransAccounts(UserRelationships userRelationships)
		{
			// One TransAccount per distinct name across all roles in the batch.
			KeyedList						newTransAccounts	= BuildDistinctTransAccountList(userRelationships);
			SuperTransAccount				existingTransAccount;


			foreach(TransAccount transAccount in newTransAccounts)
			{
				try
				{
					// Used only as an existence test; an ApplicationException means the account is
					// not held yet.
					existingTransAccount = GetTransAccount(transAccount.name);
				}
				catch(ApplicationException)
				// If TransAccount not found then add it
				{
					// The new entry gets a new TransAccount with the name and the two flags copied
					// from it, so the batch object itself is not kept.
					AddTransAccount(transAccount);

					// Must come after AddTransAccount, because it looks the account up by name.
					loadTransAccountsetting(transAccount);
					
				}
			}
		}

		/// <summary>
		/// Fetches the account's settings from the server by name and stores each name and value in
		/// a new remoteList, replacing the previous one. GetTransAccount is called again for each
		/// setting, and each call is a linear scan.
		/// </summary>
		private void loadTransAccountsetting(TransAccount transAccount)
		{
			ArrayList transAccountsetting;
			transAccountsetting = TransWrapper.getTransAccountSettings(transAccount.name);
			GetTransAccount(transAccount.name).Settings.remoteList = new KeyedList();

			foreach(TransAccountSetting setting in transAccountsetting)
				GetTransAccount(transAccount.name).Settings.remoteList.Add(setting.name, setting.settingValue);
		}

		/// <summary>
		/// Removes every held account whose name is absent from the batch. Example: holding A, B
		/// and C with a batch of A and C removes B.
		/// </summary>
		internal void PruneDeletedTransAccounts(UserRelationships userRelationships)
		{
			KeyedList						newTransAccounts			= BuildDistinctTransAccountList(userRelationships);
			// Names are collected first and removed afterwards, because removing from the
			// ArrayList while enumerating it would throw InvalidOperationException.
			ArrayList						purgeTransAccounts			= new ArrayList();
			bool							isPresent;

			foreach(SuperTransAccount existingTransAccount in transAccounts)
			{
				isPresent = false;
				
				foreach(TransAccount newTransAccount in newTransAccounts)
					if(existingTransAccount.TransAccount.name.Equals(newTransAccount.name))
						isPresent = true;

				if(!isPresent)
					purgeTransAccounts.Add(existingTransAccount.TransAccount.name);
			}

			foreach(string accountName in purgeTransAccounts)
				RemoveTransAccount(accountName);
		}

		internal void LinkUserRelationshipsToTransAccounts(UserRelationships userRelationships)
		{
			// All eight role tables are emptied first, so an account that left a role in the batch
			// does not stay linked to it.
			ClearSuperUserRelationshipsSuperTransAccounts();

			Log.logEvent("Grinder:: Linking user relationships to trans accounts (clinical)...");
			TransAccount				userRelationshipTransAccount;
			SuperTransAccount			existingTransAccount;

			try
			{
				// For each account the role lists in the batch, the held account with the same
				// name is stored in the role table under that name. Each role has its own try. A
				// failure, such as a name listed twice in one role (Hashtable.Add throws
				// ArgumentException), is logged and ends only that role, keeping the entries it
				// added before the failure.
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.clinicalUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;

					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						// Only accounts already in the list are linked; a batch account that was
						// never added is skipped without a log entry.
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.Clinical.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			Log.logEvent("Grinder:: Linking user relationships to trans accounts (dictating)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.dictatingUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.DictatingPhysician.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}
			
			Log.logEvent("Grinder:: Linking user relationships to trans accounts (medical records manager)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.medicalRecordManagerUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.MedicalRecordsManager.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			Log.logEvent("Grinder:: Linking user relationships to trans accounts (MT)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.transcriptionistUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.Transcriptionist.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}
			
			Log.logEvent("Grinder:: Linking user relationships to trans accounts (manager)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.transcriptionManagerUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.TranscriptionistManager.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}
			
			Log.logEvent("Grinder:: Linking user relationships to trans accounts (qa reviewer)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.QAReviewerUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.QAReviewer.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			Log.logEvent("Grinder:: Linking user relationships to trans accounts (trainee)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.traineeUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.Trainee.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			Log.logEvent("Grinder:: Linking user relationships to trans accounts (QA Management)...");
			try
			{
				foreach(TransAccount userRelationshipsTransAccount in userRelationships.QAManagementUR.transAccounts)
				{
					userRelationshipTransAccount = userRelationshipsTransAccount;
				
					foreach(object bucket in transAccounts)
					{
						existingTransAccount = (SuperTransAccount)bucket;
			
						if(existingTransAccount.TransAccount.name.Equals(userRelationshipTransAccount.name))
							this.userRelationships.QAManagement.transAccounts.Add(userRelationshipTransAccount.name, existingTransAccount);
					}
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}


		}

		/// <summary>
		/// Gives the eight roles new empty tables; the role objects themselves are kept.
		/// </summary>
		internal void ClearSuperUserRelationshipsSuperTransAccounts()
		{
			userRelationships.Clinical.transAccounts					= new Hashtable();
			userRelationships.DictatingPhysician.transAccounts			= new Hashtable();
			userRelationships.MedicalRecordsManager.transAccounts		= new Hashtable();
			userRelationships.Transcriptionist.transAccounts			= new Hashtable();
			userRelationships.TranscriptionistManager.transAccounts		= new Hashtable();
			userRelationships.QAReviewer.transAccounts					= new Hashtable();
			userRelationships.Trainee.transAccounts						= new Hashtable();
			userRelationships.QAManagement.transAccounts				= new Hashtable();


		}

		/// <summary>
		/// Collects the first TransAccount seen for each name. Roles are read in this order:
		/// transcriptionist, manager, QA reviewer, trainee, clinical, dictating, medical records
		/// manager, QA management. The order matters because AddTransAccount copies the
		/// interception and scoring flags from this first-seen object. Each role has its own try,
		/// so a null list or a null entry is logged and the remaining roles still run.
		/// </summary>
		internal KeyedList BuildDistinctTransAccountList(UserRelationships userRelationships)
		{
			KeyedList				distinctTransAccounts			= new KeyedList();

			TransAccount			transAccount;	

		
			
			try
			{
				foreach(TransAccount transAcc in userRelationships.transcriptionistUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent("Grinder Error:: While BuildDistinctTransAccountList userRelationships.transcriptionistUR " + e.ToString());
			}
			
			try
			{
				foreach(TransAccount transAcc in userRelationships.transcriptionManagerUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			try
			{
				foreach(TransAccount transAcc in userRelationships.QAReviewerUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			try
			{
				foreach(TransAccount transAcc in userRelationships.traineeUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			try
			{
				foreach(TransAccount transAcc in userRelationships.clinicalUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}
			try
			{
				foreach(TransAccount transAcc in userRelationships.dictatingUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}
			try
			{
				foreach(TransAccount transAcc in userRelationships.medicalRecordManagerUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			try
			{
				foreach(TransAccount transAcc in userRelationships.QAManagementUR.transAccounts)
				{
					transAccount = transAcc;
					if(!distinctTransAccounts.Contains(transAccount.name))
						distinctTransAccounts.Add(transAccount.name, transAccount);
				}
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			return distinctTransAccounts;
		}

		/// <summary>
		/// This method returns true if a specific account is in the list. 
		/// Matches the account by its name.
		/// </summary>
		/// <param name="accountName">accountName to check</param>
		internal bool TransAccountExists(string accountName)
		{
			// Ordinal, case-sensitive match; an account whose name differs only in case counts as
			// a different account.
			foreach (SuperTransAccount acct in transAccounts)
				if (acct.TransAccount.name.Equals(accountName))
					return true;
			return false;
		}

		/// <summary>
		/// This method creates a SuperTransAccount with the given name and adds it to the list.
		/// </summary>
		/// <param name="accountName">Name of the account to add.</param>
		internal SuperTransAccount AddTransAccount(string accountName)
		{
			// Creates an account that has only a name, with its flags left at their defaults. A
			// name that is already held throws before anything is built.
			if (TransAccountExists(accountName))
				throw new ApplicationException("SuperTransAccount: " + accountName + " already exists.");
			
			SuperTransAccount transAccount									= new SuperTransAccount();
			transAccount.TransAccount										= new TransAccount();
			transAccount.TransAccount.name									= accountName;

			// These back-links let the templates, dictating physicians and report worktypes reach
			// the account that owns them.
			transAccount.Templates.TransAccount								= transAccount;
			transAccount.DictatingPhysicians.TransAccount					= transAccount;
			transAccount.ReportWorktypes.TransAccount						= transAccount;
			
			// Uses persistenceDirectory as it is at this moment; changing PersistenceDirectory
			// later does not move the template folders of existing accounts.
			transAccount.Templates.TemplateDirectory						= Path.Combine(persistenceDirectory, accountName + "\\Templates");

			transAccounts.Add(transAccount);
			
			return transAccount;
		}

		/// <summary>
		/// This method creates a SuperTransAccount from the given TransAccount and adds it to the list.
		/// </summary>
		/// <param name="account">TransAccount to add. 
		/// The name is taken from the TransAccount.name property.</param>
		internal SuperTransAccount AddTransAccount(TransAccount account)
		{
			// Same as the name overload, but also copies isInterceptionEnabled and
			// isScoringEnabled; a null account throws NullReferenceException.
			if (TransAccountExists(account.name))
				throw new ApplicationException("SuperTransAccount: " + account.name + " already exists.");
			
			SuperTransAccount transAccount									= new SuperTransAccount();
			transAccount.TransAccount										= new TransAccount();
			transAccount.TransAccount.name									= account.name;
			transAccount.TransAccount.isInterceptionEnabled					= account.isInterceptionEnabled;
			transAccount.TransAccount.isScoringEnabled						= account.isScoringEnabled;

			transAccount.Templates.TransAccount								= transAccount;
			transAccount.DictatingPhysicians.TransAccount					= transAccount;
			transAccount.ReportWorktypes.TransAccount						= transAccount;
			
			transAccount.Templates.TemplateDirectory						= Path.Combine(persistenceDirectory, account.name + "\\Templates");

			transAccounts.Add(transAccount);
			
			return transAccount;
		}

		/// <summary>
		/// This method removes the account with the given name from the list.
		/// </summary>
		/// <param name="accountName">name of the account to remove</param>
		internal SuperTransAccount RemoveTransAccount(string accountName)
		{
			foreach (SuperTransAccount acct in transAccounts)
			{
				// The return follows straight after Remove, so the enumerator never moves on over
				// the changed list.
				if (acct.TransAccount.name.Equals(accountName))
				{
					transAccounts.Remove(acct);
					return acct;
				}
			}

			// Throws when no account has the name. PruneDeletedTransAccounts passes only names it
			// took from this list, so it never reaches this throw.
			throw new ApplicationException("SuperTransAccount: " + accountName + " does not exist.");
		}

		/// <summary>
		/// This method builds the SuperUserRelationships from the UserRelationships. It wraps the
		/// voice worktypes of each role and copies the interception details.
		/// </summary>
		/// <param name="userRelationships">user relationships</param>
		/// <returns>super user relationships</returns>
		internal SuperUserRelationships BuildSuperUserRelationships(UserRelationships userRelationships)
		{
			// The voice worktypes of the seven roles read below are wrapped and keyed by worktype
			// id. Each role has its own try, so an exception, for example from a null role list,
			// is logged and ends only that role's loop, keeping the worktypes added before it.
			SuperUserRelationships	superUserRelationships		= new SuperUserRelationships();
			
			// Clinical VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (clinical worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.clinicalUR.voiceWorktypes)
					superUserRelationships.Clinical.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent("Grinder Error:: Building user relationships (clinical worktypes)..." + e.ToString());
			}
			// DictatingPhysician VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (dictating worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.dictatingUR.voiceWorktypes)
					superUserRelationships.DictatingPhysician.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			// MedicalRecordsManager VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (MRM worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.medicalRecordManagerUR.voiceWorktypes)
					superUserRelationships.MedicalRecordsManager.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			// Transcriptionist VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (MT worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.transcriptionistUR.voiceWorktypes)
					superUserRelationships.Transcriptionist.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			// QAReviewer VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (QA User worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.QAReviewerUR.voiceWorktypes)
					superUserRelationships.QAReviewer.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			// TranscriptionistManager VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (MT manager worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.transcriptionManagerUR.voiceWorktypes)
					superUserRelationships.TranscriptionistManager.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			// Trainee VoiceWorktypes
			Log.logEvent("Grinder:: Building user relationships (trainee worktypes)...");
			try
			{
				foreach(VoiceWorktype voiceWorktype in userRelationships.traineeUR.voiceWorktypes)
					superUserRelationships.Trainee.voiceWorktypes.Add(voiceWorktype.id, new SuperVoiceWorktype(voiceWorktype));
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}


			// Grind Interception Details 
			Log.logEvent("Grinder:: Building user relationships (Interception Details)...");
			try
			{
				// Entries are appended in batch order, and that order matters because
				// isFullInterception uses only the first match.
				foreach(Intercept inter in userRelationships.interceptionDetails)
				{
					superUserRelationships.InterceptionDetails.interceptionDetails.Add(inter);
				}
					
			}
			catch (Exception e)
			{
				Log.logEvent(e.ToString());
			}

			return superUserRelationships;
		}

		#endregion Internal Members

		#region Manager Members

		public override void Initialize()
		{
			Log.logEvent("Initializing TransAccountMananger");
			// Logs, then defers to the base Manager.
			base.Initialize();
		}

		public override void Start()
		{
			Log.logEvent("Starting TransAccountMananger");
			// base.Start runs first; the load then visits only accounts already in the list, each
			// from a subfolder named after the account.
			base.Start();

			LoadFromPersistence(PersistenceDirectory);
		}

		public override void Destroy()
		{
			Log.logEvent("Destroying TransAccountMananger");
			// The save runs after base.Destroy and writes each held account to its own subfolder.
			base.Destroy();

			SaveToPersistence(PersistenceDirectory);
		}

		#endregion Manager Members

		#region IPersisteable Interface Members

		public void SaveToPersistence(string directory)
		{
			Log.logEvent("Saving TransAccountMananger to persistence");

			foreach (SuperTransAccount sta in transAccounts)
			{
				// Uses the same directory and account-name path as LoadFromPersistence, so a save
				// and a later load with the same directory reach the same folders.
				sta.SaveToPersistence(Path.Combine(directory, sta.TransAccount.name));
			}
		}

		public void LoadFromPersistence(string directory)
		{
			Log.logEvent("Loading TransAccountMananger from persistence");

			foreach (SuperTransAccount sta in transAccounts)
			{
				sta.LoadFromPersistence(Path.Combine(directory, sta.TransAccount.name));
			}
		}

		#endregion IPersisteable Interface Members
	}
}
