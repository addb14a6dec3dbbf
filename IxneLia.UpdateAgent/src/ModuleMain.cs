/*
 * Runs the update agent. It logs a start banner, calls UpdateClient.registerApp, and then opens
 * one of two dialogs. With a command-line argument it opens FormSingleApp for the named
 * application; with none it opens FormListApps. The public static flags are state shared across
 * the program, and Util.applyPatch sets patchesApplied.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace IxneLia.UpdateAgent
{
    // Visual Basic .NET is a modular language. Instead of the Java/C# approach
    // of creating a static class, this code needs to be included in a Module.
    // VS.NET will do this for us, but for the compilation step on the 
    // command line, we need to tell the compiler about our module. There
    // are two ways to handle this. We can put the attribute before 
    // ModuleMain here, or we can pass the /imports:Microsoft.VisualBasic
    // parameter to csc.
    [StandardModule()] internal sealed class ModuleMain 
    {
        /// <summary>
        /// These flags start false on every run and are never reset here. Once patchesApplied is
        /// set, it stays true for the rest of the process.
        /// </summary>
        public static bool serverContacted = false;
        public static bool appUpdatedSuccessfully = false;
        public static bool patchesApplied = false;
		[STAThread()] public static void Main() 
		{
            LogFileWrapper.logEvent("************************");
            LogFileWrapper.logEvent("Starting Update Agent...");
            LogFileWrapper.logEvent("************************");

			UpdateClient.registerApp();

			string[] argument_list;
			//GetCommandLineArgs must be called to obtain array of
			//valid arguments (command-line switches). 
			argument_list = Environment.GetCommandLineArgs();
			// Element 0 of GetCommandLineArgs is the program itself, so the first user argument is
			// at index 1. For example, running the agent with "Foo" sets appToUpdate to "Foo", and
			// any further arguments are ignored.
			if (argument_list.Length > 1)
			{
				FormSingleApp f = new FormSingleApp();
				f.appToUpdate = argument_list[1];
				f.ShowDialog();
			}
			else
			{
				FormListApps fla = new FormListApps();
				fla.ShowDialog();
			}
		}
	}
}
