/*
 * Patches an installed application from files on the server. patchApplication checks the title
 * against the server's applications.txt and reads the installed version and directory.
 * applyNeededPatches then fetches the patch list, and applyPatch handles each version. For each
 * needed patch, applyPatch downloads "<title>-<version>.zip" and runs the COPY and REGISTER lines
 * of its patch.sc. It then records the new version. Progress goes to a caller-supplied Label
 * through updateLabel, and static events fire around each download and each patch run.
 */
using System;
using Microsoft.VisualBasic;
using System.IO;
using System.Windows.Forms;
using IxneLia.SharedCode;
using System.Runtime.CompilerServices;

namespace IxneLia.UpdateAgent
{
    public class Util
    {
        /// <summary>
        /// Static, so messages are shared by all callers for the whole process.
        /// </summary>
        private static Collection messages = new Collection();

        public delegate void downloadingPatchFinishEventHandler();
        public static event downloadingPatchFinishEventHandler downloadingPatchFinish;

        public delegate void applyingPatchBeginEventHandler();
        public static event applyingPatchBeginEventHandler applyingPatchBegin;

        public delegate void downloadingPatchBeginEventHandler();
        public static event downloadingPatchBeginEventHandler downloadingPatchBegin;

        public delegate void applyingPatchFinishEventHandler();
        public static event applyingPatchFinishEventHandler applyingPatchFinish;

        public Util()
        {
            
        }

        /// <summary>
        /// The default 200 ms pause runs after each status update, so every message stays visible
        /// briefly.
        /// </summary>
        private static void sleep(int milliseconds = 200)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        public static void patchApplication(string appTitle)
        {
            Interaction.MsgBox("in patchApplication(ByVal appTitle As String)");
        }

        /// <summary>
        /// The patch work runs on the calling UI thread. DoEvents lets the label repaint before the
        /// next blocking step.
        /// </summary>
        private static void updateLabel(ref Label theLabel, string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
            theLabel.Text = message;
            SharedCode.Log.logEvent(message);            
            System.Windows.Forms.Application.DoEvents();
            sleep();
        }
        public static void patchApplication(string appTitle, ref Label theLabel)
        {
            // applications.txt is downloaded again on every call. ArrayList.Contains uses string
            // equality, which is case-sensitive.
            System.Collections.ArrayList appCollection = getAvailableServerApplications();
            if(appCollection.Contains(appTitle) == true)
            {
                updateLabel(ref theLabel, "Checking for " + appTitle + " installation ...");
                string installationVersion = SharedCode.UpdateAgentUtil.getInstallationVersion(appTitle);
                // Strings.Len gives 0 for both null and empty strings. Either result therefore
                // means the application is not installed, and AppNotInstalled is raised.
                if(Strings.Len(installationVersion) > 0)
                {
                    updateLabel(ref theLabel, "Found version " + installationVersion + " of " + appTitle + " ...");
                    // The title is boxed because applyNeededPatches and applyPatch take it by
                    // reference as object.
                    object title = appTitle;
                    string location = SharedCode.UpdateAgentUtil.getInstallationDirectory(appTitle);
                    applyNeededPatches(ref title, ref location, ref installationVersion, ref theLabel);
                }
                else
                {
                    throw new ProjectExceptions.AppNotInstalled(appTitle);
                }
            }
            else
            {
                throw new ProjectExceptions.UnknownApp(appTitle);
            }
        }
        public static void patchApplications()
        {
            Interaction.MsgBox("in patchApplications()");
        }
        private static byte[] getPatch(string filename)
        {
	        return SharedCode.UpdateAgentUtil.getFile(filename, UpdateClient.JezebelClusterURL);
        }

        internal static Collection getAvailableApplications()
        {
            // getAvailableApplications and getAvailableServerApplications read the same downloaded
            // list. They differ only in the collection type they return.
            return SharedCode.UpdateAgentUtil.getCollection(new MemoryStream(SharedCode.UpdateAgentUtil.getFile("applications.txt", UpdateClient.JezebelClusterURL)));
        }

        private static System.Collections.ArrayList getAvailableServerApplications()
        {
            return SharedCode.UpdateAgentUtil.getArrayList(new MemoryStream(SharedCode.UpdateAgentUtil.getFile("applications.txt", UpdateClient.JezebelClusterURL)));
        }

        private static void applyPatch(ref object appTitle, ref string appPath, ref string appVersion, ref object patchversion, ref Label theLabel)
        {
            // isPatchNeeded takes the version as a ref string. The converted text is passed in and
            // then written back, so the caller's object afterwards holds the string.
            string patchVersionText = Convert.ToString(patchversion);
            bool patchNeeded = SharedCode.UpdateAgentUtil.isPatchNeeded(ref appVersion, ref patchVersionText);
            patchversion = patchVersionText;
            if (patchNeeded)
            {
                // The flag is set before the download, so it stays true even if this patch later
                // fails.
                ModuleMain.patchesApplied = true;
                updateLabel(ref theLabel, ("Applying patch " + patchversion + "..."));
                object patchCommandFile = new string("patch.sc".ToCharArray());
                updateLabel(ref theLabel, ("Downloading patch " + patchversion + "..."));
                
                if (!(downloadingPatchBegin == null)) { downloadingPatchBegin(); }
                
                // The archive name is built from title and version. For example, title "Foo" and
                // version "1.2" give "Foo-1.2.zip".
                byte[] patchData = getPatch(appTitle + "-" + patchversion + ".zip");

                if (!(downloadingPatchFinish == null)) { downloadingPatchFinish(); }
                
                byte[] commandFile = SharedCode.ZipUtil.getZipEntry(ref patchData ,  (string ) patchCommandFile);
                // A patch archive without patch.sc is rejected before any file is written.
                if(commandFile == null)
                    throw new ProjectExceptions.ZipEntryNotFound((string)patchCommandFile);

                MemoryStream inputStream = new MemoryStream(commandFile);
                StreamReader sr = new StreamReader(inputStream, System.Text.Encoding.ASCII);

                // The command lines are read as ASCII, one per iteration. Every line is echoed to
                // the console. Lines that start with neither COPY nor REGISTER do nothing.
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                string curLine;

                if (!(applyingPatchBegin == null)) { applyingPatchBegin(); }

                while (sr.Peek() > -1)
                {
                    curLine = sr.ReadLine();
                    System.Console.WriteLine(curLine);
                    if(curLine.StartsWith("COPY"))
                    {
                        // Substring(5) skips "COPY" and the one separator after it. For example,
                        // "COPY bin\a.dll" names the entry "bin\a.dll", which is written to
                        // appPath\bin\a.dll.
                        byte[] input = SharedCode.ZipUtil.getZipEntry(ref patchData, curLine.Substring(5));
                        if(input == null)
                            throw new System.Exception("File " + curLine.Substring(5) + " was not found in patch.");
                        string filename = appPath + "\\" + curLine.Substring(5);
                        // Entry names that resolve outside appPath, such as ones containing "..",
                        // stop the whole patch. Files copied by earlier lines stay written.
                        if (!isInsideFolder(appPath, filename))
                            throw new ProjectExceptions.CorruptPatchFile(appTitle + "-" + patchversion + ".zip");

                        updateLabel(ref theLabel, "Copying " + appPath + "\\" + curLine.Substring(5) + " ...");
                        SharedCode.FileUtil.WriteFile(ref filename, ref input);
                    }
                    else if(curLine.StartsWith("REGISTER"))
                    {
                        // REGISTER paths are resolved against the installation directory looked up
                        // by title, not against appPath. Substring(9) skips "REGISTER" and one
                        // separator.
                        string installDir = SharedCode.UpdateAgentUtil.getInstallationDirectory((string) appTitle);
                        if (!isInsideFolder(installDir, installDir + "\\" + curLine.Substring(9)))
                            throw new ProjectExceptions.CorruptPatchFile(appTitle + "-" + patchversion + ".zip");
                        updateLabel(ref theLabel, "Registering  " + SharedCode.UpdateAgentUtil.getInstallationDirectory((string) appTitle) + "\\" + curLine.Substring(9) + " ...");
                        string packedCommand = "/s \"" + SharedCode.UpdateAgentUtil.getInstallationDirectory((string) appTitle) + @"\" + curLine.Substring(9) + "\"";
                        // regsvr32 runs silently (/s) on the quoted path. The process is started
                        // and not awaited, so later lines run while it is still working.
                        System.Diagnostics.Process p = System.Diagnostics.Process.Start("regsvr32.exe", packedCommand);
                    }
                }
                sr.Close();
                // The version is recorded only after every command line has run without an
                // exception.
                SharedCode.UpdateAgentUtil.registerVersion((string)appTitle, (string)patchversion);

                if (!(applyingPatchFinish == null)) { applyingPatchFinish(); }

            }
            else
            {
                updateLabel(ref theLabel, "Skipping patch " + patchversion + "..");
            }
        }

        /// <summary>
        /// Returns true only when candidate, after full-path resolution, lies under folder. The
        /// trailing separator keeps "C:\App" from matching "C:\AppOld\x". Example: folder "C:\App"
        /// and candidate "C:\App\..\Win\x.dll" resolve to "C:\Win\x.dll", so the result is false.
        /// The comparison ignores case.
        /// </summary>
        private static bool isInsideFolder(string folder, string candidate)
        {
            // The paths are built with Windows backslashes; they are compared with the local separator.
            string basePath = Path.GetFullPath((folder + "\\").Replace('\\', Path.DirectorySeparatorChar));
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(candidate.Replace('\\', Path.DirectorySeparatorChar));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private static void applyNeededPatches(ref object appTitle, ref string appPath,
                                               ref string appVersion, ref Label theLabel) {
            string aTitle = (string) appTitle;
            // The title goes through a string local because getPatchList takes a ref string. The
            // possibly changed value is then copied back into appTitle.
            Collection patchList = SharedCode.UpdateAgentUtil.getPatchList(ref aTitle, UpdateClient.JezebelClusterURL);
            appTitle = aTitle;
            // Patches are tried in the order the list returns them, and each is compared against
            // the same installed appVersion. The loop variable is copied into a local because
            // foreach variables cannot be passed by ref.
            foreach(object patchversion in patchList)
            {
                object version = patchversion;
                applyPatch(ref appTitle, ref appPath, ref appVersion, ref version, ref theLabel);
            }
        }
        
        private static object addMessage(ref string newMessage)
        {
            messages.Add(newMessage, null, null, null);
            return null;
        }

        public static Collection getMessages()
        {
            return messages;
        }

        public static object clearMessages()
        {
            // A new collection replaces the old one. Callers that kept the result of an earlier
            // getMessages still see the old messages.
            messages = new Collection();
            return null;
        }

        public static bool FileExists(string FileFullPath)
        {
            // Null or empty paths return false before FileInfo is constructed.
            if (string.IsNullOrEmpty(FileFullPath))
                return false;
            FileInfo Fil = new FileInfo(FileFullPath);
            return Fil.Exists;
        }
    }
}
