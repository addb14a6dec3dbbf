/*
 * Synchronizes a local template folder with the server's template list for one account, then lists
 * the local .dot files. While Templates.IsRemoteListInitialized is false, DoCall fetches the
 * server records, downloads files missing locally, asks Update subscribers whether to replace
 * files whose MD5 differs, and caches the records in Templates.remoteList. Templates must be set
 * before DoCall runs.
 */
using System;
using System.Collections;
using System.IO;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	public class AsynchRequestHandlerGetTemplates : AsynchRequestHandler
	{
		public delegate void UpdateEventHandler(object sender, TemplateEventArgs e);
		public event UpdateEventHandler Update = null;
		/// <summary>
		/// Raises Update synchronously, so a handler can set ConfirmReplaceResponse on the same
		/// args object and DoCall reads it once the call returns.
		/// </summary>
		protected virtual void OnUpdate(TemplateEventArgs e)
		{
			if(Update != null)
			{
				Update(this,e);
			}
		}
		public ArrayList Result = null;
		public Templates Templates = null;

		/// <summary>
		/// Each Template gets only its filename, which holds the full path returned by
		/// Directory.GetFiles.
		/// </summary>
		private ArrayList GetTemplateFileNames(string templateFolder)
		{
			ArrayList templateFileNames = new ArrayList();

			Template tmpTemplate;
			string tmpFilename;

			string[] templateFolderEntries = Directory.GetFiles(templateFolder, "*.dot");

			for(int i=0; i < templateFolderEntries.Length; i++)
			{
				tmpFilename = templateFolderEntries[i];

				// omit generated word files
				if(Path.GetFileName(tmpFilename).StartsWith("~")==false)
				{
					tmpTemplate = new Template();
					tmpTemplate.filename = tmpFilename;
					templateFileNames.Add(tmpTemplate);
				}
			}

			return templateFileNames;
		}

		/// <summary>
		/// Compares full paths case-insensitively; the appended separator keeps a sibling such as
		/// C:\T2\a.dot from matching folder C:\T, and a record name like ..\x.dot resolves outside
		/// and fails.
		/// </summary>
		private static bool IsInsideFolder(string folder, string path)
		{
			string folderFull = Path.GetFullPath(folder);
			if(!folderFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
				folderFull += Path.DirectorySeparatorChar;
			string pathFull = Path.GetFullPath(path);
			return pathFull.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase);
		}

		public override void DoCall()
		{
			if (!Templates.IsRemoteListInitialized)
			{
				ArrayList templatesRecordsFromServer = new ArrayList();
				TemplateEventArgs updateArgs;
				int count = 0;

				if(Templates.TemplateDirectory==null || Templates.TemplateDirectory=="")
					throw new ApplicationException("Templates.TemplateDirectory cannot be blank.");
			
				if(Directory.Exists(Templates.TemplateDirectory)==false)
				{
					Directory.CreateDirectory(Templates.TemplateDirectory);
				}

				Template[] templates = TransWrapper.getTemplates(Templates.TransAccount.TransAccount.name, false);

				string localFilepath = "";
				Template template;
				byte[] filebytes;
				foreach(Template record in templates)
				{
					// Cancellation is checked once per record, so a download already in progress
					// finishes first.
					if(IsCancelled)
					{
						throw new RequestCancelledException();
					}

					localFilepath = Path.Combine(Templates.TemplateDirectory, record.filename);
					if(!IsInsideFolder(Templates.TemplateDirectory, localFilepath))
					{
						Log.logEvent("Template file name is outside the template directory: " + record.filename);
						continue;
					}
        
					// count advances only for records inside the folder, while quantityOfTemplates
					// is the full server count, so skipped records leave count short of the total.
					updateArgs = new TemplateEventArgs();
					count++;
					updateArgs.currentTemplate = count;
					updateArgs.quantityOfTemplates = templates.Length;
					updateArgs.ConfirmReplace = false;
					updateArgs.filename = record.filename;
					if(File.Exists(localFilepath)==false) // remote file doesn't exist locally - always download
					{
						OnUpdate(updateArgs);
						template = TransWrapper.getTemplate(Templates.TransAccount.TransAccount.name, record.filename, true);
						filebytes = template.bytes;
						FileUtil.WriteFile(ref localFilepath, ref filebytes);
					}
					else // remote file exists - download if different
					{
						try
						{
							string hashFromLocalfile = FileUtil.GetFileHashMD5(localFilepath);
							// Both hashes are upper-cased, so the comparison ignores letter case.
							if(hashFromLocalfile.ToUpper()!=record.hashCode.ToUpper())
							{
								updateArgs.ConfirmReplace = true;
								OnUpdate(updateArgs); // only need to notify of files that could be different
								if(updateArgs.ConfirmReplaceResponse)
								{
									updateArgs.ConfirmReplace = false;

									template = TransWrapper.getTemplate(Templates.TransAccount.TransAccount.name, record.filename, true);
									filebytes = template.bytes;
									FileUtil.WriteFile(ref localFilepath, ref filebytes);
								}
							}
						}
						catch(IOException e)
						{
							Log.logEvent(e.ToString());
						}
						finally
						{
							// A changed file that was replaced is announced a second time here
							// with ConfirmReplace back to false; an unchanged file gets only this
							// one notification.
							OnUpdate(updateArgs);
						}
					}

					// Records are cached even when replacement was declined or an IOException
					// occurred; only names outside the folder are left out.
					templatesRecordsFromServer.Add(record);
				}
				
				// cache it for subsequent calls
				Templates.remoteList = new KeyedList();
				foreach(Template r in templatesRecordsFromServer)
					Templates.remoteList.Add(r.filename,r);
			}

			// Result reflects the local folder rather than the server list, so local files with no
			// server record are included too.
			Result = GetTemplateFileNames(Templates.TemplateDirectory);
		}

	}
}
