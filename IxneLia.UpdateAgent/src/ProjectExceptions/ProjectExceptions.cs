/*
 * Defines the errors the update agent raises. GeneralException writes its message to the shared
 * log file as soon as it is constructed. Each subclass only builds a fixed sentence around the
 * application title, patch file name or zip entry it is given.
 */
using System;

namespace IxneLia.UpdateAgent.ProjectExceptions
{
    public class GeneralException : ApplicationException
    {
        public GeneralException(string msg) : base(msg)
        {
            // Logging happens in the constructor, so creating any of these exceptions writes a log
            // line even if the exception is never thrown.
            LogFileWrapper.logEvent(Message);
        }
    }

    public class AppNotInstalled : GeneralException
    {
        public AppNotInstalled(string appTitle) : base("Update Agent did not find an installation for " + appTitle + ".") {

        }
    }
    public class UnknownApp : GeneralException
    {
        public UnknownApp(string appTitle) : base("The application " + appTitle + " is unknown.")
        {
        }
    }
    public class CorruptPatchFile : GeneralException
    {
        public CorruptPatchFile(string patchFilename) : base("The patch file " + patchFilename + " is corrupt.")
        {
        }
    }
    public class ZipEntryNotFound : GeneralException
    {
        public ZipEntryNotFound(string entry) : base("File " + entry + " was not found in the patch.")
        {
        }
    }
}
