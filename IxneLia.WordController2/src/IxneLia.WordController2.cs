/*
 * Drives Microsoft Word through late-bound COM calls, using per-version subclasses of
 * WordController2 and a factory that picks one from the installed Word version.
 * WordControllerFactory starts a temporary Word instance once, reads its Version and default file
 * path into static fields, and caches them. officeVersion maps the major number to an enumeration
 * that both getWordController and wordInstalled switch on. The 2003 and 2007 controllers override
 * how documents are opened, which save formats are listed, and how a format number becomes a file
 * extension, falling back to Word's own file converters for numbers outside the fixed table. The
 * 2007 controller saves a document back as format 0, while the 2003 one leaves it unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using IxneLia.SharedCode2;
using System.Collections;

namespace IxneLia.WordController2
{
    // Word 2003 specific functions/methods.
    public class WordController2003 : WordController2
    {
        /// <summary>
        /// Does nothing, so a downgrade request under Word 2003 leaves the file as it is.
        /// </summary>
        public override void downgradeDocument(string documentName)
        {
        }

        protected override void openCall( string reportName )
        {
            // The single argument name labels the first element, so true goes in as OpenAndRepair
            // and reportName follows as the positional first parameter of Documents.Open.
            object[] arguments = new object[] { true, reportName };
            // copyBack asks the late binder to write back only the second argument; when it
            // reports a write-back, the local reportName takes the returned value.
            bool[] copyBack = new bool[] { false, true };
            NewLateBinding.LateCall(NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null), null, "Open", arguments, new string[] {"OpenAndRepair"}, null, copyBack, true);
            if (copyBack[1])
                reportName = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[1]), typeof(string));
        }

        protected override void appendStandardFileFormats( ref Hashtable fileFormats )
        {
            // Adds the twelve fixed format numbers 0 to 11 with display names; Hashtable.Add
            // throws ArgumentException if any of these keys is already present, so the table
            // passed in must not hold them yet.
            fileFormats.Add((object) 0, (object) "Word Document (doc)");
            fileFormats.Add((object) 1, (object) "Document Template (dot)");
            fileFormats.Add((object) 2, (object) "Plain Text (txt)");
            fileFormats.Add((object) 3, (object) "Text with layout (ans)");
            fileFormats.Add((object) 4, (object) "DOS Text (txt)");
            fileFormats.Add((object) 5, (object) "DOS Text with layout (ans)");
            fileFormats.Add((object) 6, (object) "Rich Text Format (rtf)");
            fileFormats.Add((object) 7, (object) "Encoded Text (txt)");
            fileFormats.Add((object) 8, (object) "Web Page (html)");
            fileFormats.Add((object) 9, (object) "Web Archive (html)");
            fileFormats.Add((object) 10, (object) "Web Page Filtered (html)");
            fileFormats.Add((object) 11, (object) "XML Document (xml)");
        }

        protected internal override string getFileFormatExt( int fileFormat )
        {
            // An empty string marks "not resolved yet" for both checks after the switch.
            string extension = "";
            // Maps the twelve fixed format numbers to extensions, several sharing one: 2, 4 and 7
            // all give "txt", and 8, 9 and 10 all give "html".
            switch(fileFormat)
            {
                case 0:
                    extension = "doc";
                    break;

                case 1:
                    extension = "dot";
                    break;

                case 2:
                    extension = "txt";
                    break;

                case 3:
                    extension = "ans";
                    break;

                case 4:
                    extension = "txt";
                    break;

                case 5:
                    extension = "ans";
                    break;

                case 6:
                    extension = "rtf";
                    break;

                case 7:
                    extension = "txt";
                    break;

                case 8:
                    extension = "html";
                    break;

                case 9:
                    extension = "html";
                    break;

                case 10:
                    extension = "html";
                    break;

                case 11:
                    extension = "xml";
                    break;
            }
            if (extension.Equals(""))
            {
                // For any other number, scans Word's FileConverters for one that can save and
                // whose SaveFormat equals fileFormat. The loop does not stop at the first match,
                // so the Extensions string of the last matching converter is returned unchanged.
                foreach (object converter in (IEnumerable) NewLateBinding.LateGet(_wordApplication, null, "FileConverters", new object[0], null, null, null))
                {
                    if ((Conversions.ToBoolean(NewLateBinding.LateGet(converter, null, "CanSave", new object[0], null, null, null)) && Conversions.ToBoolean(RuntimeHelpers.GetObjectValue(Operators.ConditionalCompareObjectEqual(fileFormat, NewLateBinding.LateGet(converter, null, "SaveFormat", new object[0], null, null, null), false)))))
                        extension = Conversions.ToString(NewLateBinding.LateGet(converter, null, "Extensions", new object[0], null, null, null));
                }
            }
            // Neither the table nor any converter matched, e.g. fileFormat -1, so the caller gets
            // an exception instead of an empty extension.
            if (extension.Equals(""))
                throw new Exception("No extension exists for reportFormat (" + Conversions.ToString(fileFormat) + ")");
            return extension;
        }
    }

    // Word 2007 specific functions/methods.
    public class WordController2007 : WordController2
    {
        public override void downgradeDocument( string documentName )
        {
            // Saves the document over itself as format 0, the "Word Document (doc)" entry in
            // appendStandardFileFormats, and logs before and after.
            Log.logEvent("Begin Word 2007 downconversion...");

            // A document that was already open stays open afterwards; one opened here is closed
            // again at the end.
            bool wasOpen = documentOpen(documentName);
            object document;
            object[] arguments;
            bool[] copyBack;
            if (wasOpen)
            {

                // Documents.Item is looked up by the scrubbed file name, so that name must match
                // how Word lists the open document.
                document = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null), null, "Item", new object[1] {FileUtil.ScrubFileName(documentName)}, null, null, null));
    
                // FileName and FileFormat are both passed by name; only FileName is marked for
                // write-back.
                arguments = new object[2] {documentName, 0};
                copyBack = new bool[2] {true, false};
                NewLateBinding.LateCall(document, null, "SaveAs", arguments, new string[2] {"FileName", "FileFormat"}, null, copyBack, true);
                if (copyBack[0])
                    documentName = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string));
            }
            else
            {
                openDocument(documentName);
                document = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null), null, "Item", new object[1] {FileUtil.ScrubFileName(documentName)}, null, null, null));
                arguments = new object[2] {documentName, 0};
                copyBack = new bool[2] {true, false};
                NewLateBinding.LateCall(document, null, "SaveAs", arguments, new string[2] {"FileName", "FileFormat"}, null, copyBack, true);
                if (copyBack[0])
                    documentName = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string));
                // Closes with documentName, which may have been replaced by the value written back
                // from SaveAs.
                closeDocument(documentName);
            }

            Log.logEvent("End Word 2007 downconversion.");
        }

        protected override void openCall( string reportName )
        {
            // Word 2007 opens with a single named FileName argument, without the OpenAndRepair
            // flag the 2003 controller passes.
            object[] arguments = new object[] { reportName };
            bool[] copyBack = new bool[] { true };
            NewLateBinding.LateCall(NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null), null, "Open", arguments, new string[] {
                    "FileName"
                }, null, copyBack, true);
            if (copyBack[0])
                reportName = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string));
        }

        protected override void appendStandardFileFormats( ref Hashtable fileFormats )
        {
            // Same twelve entries as the 2003 table; keys already present in the passed table make
            // Add throw.
            fileFormats.Add((object) 0, (object) "Word Document (doc)");
            fileFormats.Add((object) 1, (object) "Document Template (dot)");
            fileFormats.Add((object) 2, (object) "Plain Text (txt)");
            fileFormats.Add((object) 3, (object) "Text with layout (ans)");
            fileFormats.Add((object) 4, (object) "DOS Text (txt)");
            fileFormats.Add((object) 5, (object) "DOS Text with layout (ans)");
            fileFormats.Add((object) 6, (object) "Rich Text Format (rtf)");
            fileFormats.Add((object) 7, (object) "Encoded Text (txt)");
            fileFormats.Add((object) 8, (object) "Web Page (html)");
            fileFormats.Add((object) 9, (object) "Web Archive (html)");
            fileFormats.Add((object) 10, (object) "Web Page Filtered (html)");
            fileFormats.Add((object) 11, (object) "XML Document (xml)");
        }

        protected internal override string getFileFormatExt( int fileFormat )
        {
            // Same lookup as the 2003 controller: fixed table first, then the last saving
            // converter whose SaveFormat matches, and otherwise an exception.
            string extension = "";
            switch (fileFormat)
            {
                case 0:
                    extension = "doc";
                    break;

                case 1:
                    extension = "dot";
                    break;

                case 2:
                    extension = "txt";
                    break;

                case 3:
                    extension = "ans";
                    break;

                case 4:
                    extension = "txt";
                    break;

                case 5:
                    extension = "ans";
                    break;

                case 6:
                    extension = "rtf";
                    break;

                case 7:
                    extension = "txt";
                    break;

                case 8:
                    extension = "html";
                    break;

                case 9:
                    extension = "html";
                    break;

                case 10:
                    extension = "html";
                    break;

                case 11:
                    extension = "xml";
                    break;
            }
            if (extension.Equals(""))
            {
                foreach (object converter in (IEnumerable) NewLateBinding.LateGet(_wordApplication, null, "FileConverters", new object[0], null, null, null))
                {
                    if ((Conversions.ToBoolean(NewLateBinding.LateGet(converter, null, "CanSave", new object[0], null, null, null)) && Conversions.ToBoolean(RuntimeHelpers.GetObjectValue(Operators.ConditionalCompareObjectEqual(fileFormat, NewLateBinding.LateGet(converter, null, "SaveFormat", new object[0], null, null, null), false)))))
                        extension = Conversions.ToString(NewLateBinding.LateGet(converter, null, "Extensions", new object[0], null, null, null));
                }
            }
            if (extension.Equals(""))
                throw new Exception("No extension exists for reportFormat (" + Conversions.ToString(fileFormat) + ")");
            return extension;
        }
    }
}

namespace IxneLia.WordController2
{
    /// <summary>
    /// Process-wide static cache of the detected Word version and start-up folder; the first read
    /// of either property launches Word once to fill both.
    /// </summary>
    public class WordControllerFactory
    {
        #region Fields and Properties
        /// <summary>
        /// -1 means not yet detected; officeVersionNumber checks this value before starting
        /// detection.
        /// </summary>
        static int _officeVersionNumber = -1;
        /// <summary>
        /// null means not yet read; wordStartUpFolder re-runs detection for as long as it stays
        /// null.
        /// </summary>
        static string _wordStartUpFolder = null;

        /// <summary>
        /// Allow or prevent the use of Microsoft Word 2007.
        /// 
        /// 'true' value is suggested; unless the mandatory assemblies necessary for working with Microsoft Word 2007 aren't installed.
        /// </summary>
        /// <returns></returns>
        public static bool AllowWord2007()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2007", true);
        }

        /// <summary>
        /// Allow or prevent the use of Microsoft Word 2010.
        /// 
        /// 'true' value is suggested; unless the mandatory assemblies necessary for working with Microsoft Word 2010 aren't installed.
        /// </summary>
        /// <returns></returns>
        public static bool AllowWord2010()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2010", true);
        }

        /// <summary>
        /// Allow or prevent the use of Microsoft Word 2013.
        /// 
        /// 'true' value is suggested; unless the mandatory assemblies necessary for working with Microsoft Word 2013 aren't installed.
        /// </summary>
        /// <returns></returns>
        public static bool AllowWord2013()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2013", true);
        }

        /// <summary>
        /// Reads the Word/AllowWord2016 boolean setting, passing true as the third argument;
        /// wordInstalled consults it only when Word 2016 is detected.
        /// </summary>
        public static bool AllowWord2016()
        {
            return SharedCode2.Config.getBooleanSetting("Word", "AllowWord2016", true);
        }

        /// <summary>
        /// Starts Word through CreateObject, stores its version number and a default file path in
        /// the two static fields, then quits it. Both fields are set in one pass, so reaching this
        /// through either property fills the other as well.
        /// </summary>
        static void setWordControllerFactoryProperties()
        {
            // Getting Office Version
            dynamic objWordApp;
            string sOfficeVersion;
            string sSepChar;
            string sCompanyName;
            objWordApp = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application", "");

            // detect word version and find the decimal separator
            sOfficeVersion = "";
            sSepChar = "";
            try
            {
                try
                {
                    sOfficeVersion = (string)objWordApp.Version;
                    // The Version text is rewritten with the user's decimal separator from HKCU
                    // Control Panel\International sDecimal so it converts under the current
                    // culture; e.g. "16.0" with separator "," becomes "16,0", which converts to
                    // 16.
                    sSepChar = SharedCode2.RegistryUtil.GetValue("Control Panel\\International\\", "sDecimal", null, SharedCode2.RegistryUtil.AccessType.HKEY_CURRENT_USER);
                    if ((object)sSepChar != null && !sSepChar.Equals(""))
                        sOfficeVersion = sOfficeVersion.Replace(".", sSepChar);
                    _officeVersionNumber = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(sOfficeVersion);
                }
                catch (Exception ex)
                {
                    // If the registry read or the conversion fails, the raw Version value is
                    // converted directly; a failure here propagates out through the outer finally
                    // to the property getter.
                    SharedCode2.Log.logEvent("Unable to read decimal separator from Registry. " + ex.ToString());
                    _officeVersionNumber = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(objWordApp.Version);
                }
                finally
                {
                    // Logs the raw version, the separator and the converted number whether or not
                    // the fallback ran.
                    SharedCode2.Log.logEvent("Detected MS Word version: " + objWordApp.Version + ", separator=" + sSepChar + ", sOfficeVersion=" + sOfficeVersion + ", _officeVersionNumber=" + _officeVersionNumber);
                }

                // The string "8" is passed to Options.DefaultFilePath, and the result becomes the
                // start-up folder.
                sCompanyName = 8.ToString();
                _wordStartUpFolder = objWordApp.Options.DefaultFilePath(sCompanyName);
            }
            finally
            {
                // Quit(false) closes the automation instance without saving any documents, also
                // when the detection above throws.
                if (objWordApp != null)
                    objWordApp.Quit(false);
            }
            // Drops the reference to the automation object once Quit has run.
            objWordApp = null;
        }

        public static string wordStartUpFolder
        {
            get
            {
                // Lazy load; if DefaultFilePath returned null, Word is started again on every read
                // of this property.
                if (_wordStartUpFolder == null)
                    setWordControllerFactoryProperties();
                return _wordStartUpFolder;
            }
        }

        public static int officeVersionNumber
        {
            get
            {
                // Lazy load on first read; an exception from detection surfaces from this getter.
                if (_officeVersionNumber == -1)
                    setWordControllerFactoryProperties();
                return _officeVersionNumber;
            }
        }

        public static Enumerations.OfficeVersion officeVersion
        {
            get
            {
                // Only the major numbers 9 to 16, except 13, are mapped; anything else, such as 13
                // or 17, gives Unknown.
                switch (officeVersionNumber)
                {
                    case 16:
                        return Enumerations.OfficeVersion.Office2016;
                    case 15:
                        return Enumerations.OfficeVersion.Office2013;
                    case 14:
                        return Enumerations.OfficeVersion.Office2010;
                    case 12:
                        return Enumerations.OfficeVersion.Office2007;
                    case 11:
                        return Enumerations.OfficeVersion.Office2003;
                    case 10:
                        return Enumerations.OfficeVersion.OfficeXP;
                    case 9:
                        return Enumerations.OfficeVersion.Office2000;
                    default:
                        return Enumerations.OfficeVersion.Unknown;
                }
            }
        }

        #endregion




        public static WordController2 getWordController()
        {
            // Office2000 and OfficeXP share WordControllerXP; Unknown falls to the default case
            // and throws, e.g. for a detected major number of 17.
            switch (officeVersion)
            {
                case Enumerations.OfficeVersion.Office2003: return new WordController2003();
                case Enumerations.OfficeVersion.Office2000:
                case Enumerations.OfficeVersion.OfficeXP: return new WordControllerXP();
                case Enumerations.OfficeVersion.Office2007: return new WordController2007();
                case Enumerations.OfficeVersion.Office2010: return new WordController2010();
                case Enumerations.OfficeVersion.Office2013: return new WordController2013();
                case Enumerations.OfficeVersion.Office2016: return new WordController2016();
                default:
                    throw new Exception("Invalid Word Version detected.");
            }
        }

        public static bool wordInstalled()
        {
            bool ret = false;
            // Any exception during detection, such as CreateObject failing, is caught and reported
            // as false rather than thrown.
            try
            {
                // Office 2000, XP and 2003 count as installed outright; 2007 to 2016 also need
                // their Allow setting to be true; Unknown leaves ret false.
                switch (officeVersion)
                {
                    case Enumerations.OfficeVersion.Office2003:
                    case Enumerations.OfficeVersion.Office2000:
                    case Enumerations.OfficeVersion.OfficeXP:
                        ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2007:
                        if (WordControllerFactory.AllowWord2007())
                            ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2010:
                        if (WordControllerFactory.AllowWord2010())
                            ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2013:
                        if (WordControllerFactory.AllowWord2013())
                            ret = true;
                        break;
                    case Enumerations.OfficeVersion.Office2016:
                        if (WordControllerFactory.AllowWord2016())
                            ret = true;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                ret = false;
            }
            return ret;
        }




    }
}
