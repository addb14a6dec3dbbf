/*
 * Drives a Word application object through late-bound COM calls for the Word 2016 case of
 * WordController2. It saves a document over itself in the format that appendStandardFileFormats
 * lists as code 0, opens reports through Documents.Open with a named FileName argument, and maps
 * numeric save-format codes to file extensions. downgradeDocument uses documentOpen, openDocument
 * and closeDocument from the base class. Every method except appendStandardFileFormats calls into
 * the inherited _wordApplication, so that field must already reference a Word application.
 * getFileFormatExt checks a fixed table first and asks Word's FileConverters collection only for
 * codes outside that table.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using IxneLia.SharedCode2;


namespace IxneLia.WordController2
{
    public class WordController2016: WordController2
    {
        [DebuggerNonUserCode()]
        public WordController2016()
        {
        }

        /// <summary>
        /// Saves the named document over itself with FileFormat 0, the code listed below as Word
        /// Document (doc). If Word already has the document open, it is saved and left open.
        /// Otherwise it is opened, saved and closed, so the set of open documents ends as it
        /// started.
        /// </summary>
        public override void downgradeDocument(string documentName)
        {
            object strObjectValue;
            Log.logEvent("Begin Word 2016 downconversion...");

            bool flag = this.documentOpen(documentName);
            if (flag)
            {
                // Looks the document up in Word's Documents collection by the name
                // FileUtil.ScrubFileName produces, not by the raw documentName.
                strObjectValue = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(this._wordApplication, (Type)null, "Documents", new object[0], (string[])null, (Type[])null, (bool[])null), (Type)null, "Item", new object[] { FileUtil.ScrubFileName(documentName) }, (string[])null, (Type[])null, (bool[])null));
                // SaveAs is called with named arguments, and these names pair by position with the
                // values below: FileName receives documentName and FileFormat receives 0.
                string[] strArray = new string[] { "FileName", "FileFormat" };
                object[] arguments = new object[] { documentName, 0 };
                // Only FileName is marked for copy-back. If Word changes that by-reference
                // argument, the new value lands in arguments[0] and is then copied into
                // documentName.
                bool[] copyBack = new bool[] { true, false };
                NewLateBinding.LateCall(strObjectValue, null, "SaveAs", arguments, strArray, null, copyBack, true);
                if (copyBack[0])
                {
                    documentName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string));
                }
            }
            else
            {
                // The document is opened here first so that the Documents lookup and SaveAs can
                // find it.
                this.openDocument(documentName);
                strObjectValue = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(NewLateBinding.LateGet(this._wordApplication, (Type)null, "Documents", new object[0], (string[])null, (Type[])null, (bool[])null), (Type)null, "Item", new object[] { FileUtil.ScrubFileName(documentName) }, (string[])null, (Type[])null, (bool[])null));
                string[] argumentNames = new string[] { "FileName", "FileFormat" };
                object[] objArray2 = new object[] { documentName, 0 };
                bool[] flagArray2 = new bool[] { true, false };
                NewLateBinding.LateCall(strObjectValue, null, "SaveAs", objArray2, argumentNames, null, flagArray2, true);
                if (flagArray2[0])
                {
                    documentName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(objArray2[0]), typeof(string));
                }
                // Closes by documentName, which may by now hold the copied-back FileName value
                // from SaveAs.
                this.closeDocument(documentName);
            }


            Log.logEvent("End Word 2016 downconversion.");
        }

        /// <summary>
        /// Passes reportName to Documents.Open as the named FileName argument. The final true tells
        /// LateCall to ignore any return value.
        /// </summary>
        protected override void openCall(string reportName)
        {
            object[] arguments = new object[] { reportName };
            bool[] copyBack = new bool[] { true };
            NewLateBinding.LateCall(NewLateBinding.LateGet(this._wordApplication, (Type)null, "Documents", new object[0], (string[])null, (Type[])null, (bool[])null), (Type)null, "Open", arguments, new string[] { "FileName" }, (Type[])null, copyBack, true);
            if (copyBack[0])
            {
                reportName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string));
            }
        }

        /// <summary>
        /// Adds the known save-format codes and their display labels to the caller's table.
        /// Hashtable.Add throws if a key is already present, so fileFormats must not already hold
        /// any of these codes. Codes 12 to 16 are skipped, and 17 is labelled PDF.
        /// </summary>
        protected override void appendStandardFileFormats(ref Hashtable fileFormats)
        {
            fileFormats.Add(0, "Word Document (doc)");
            fileFormats.Add(1, "Document Template (dot)");
            fileFormats.Add(2, "Plain Text (txt)");
            fileFormats.Add(3, "Text with layout (ans)");
            fileFormats.Add(4, "DOS Text (txt)");
            fileFormats.Add(5, "DOS Text with layout (ans)");
            fileFormats.Add(6, "Rich Text Format (rtf)");
            fileFormats.Add(7, "Encoded Text (txt)");
            fileFormats.Add(8, "Web Page (html)");
            fileFormats.Add(9, "Web Archive (html)");
            fileFormats.Add(10, "Web Page Filtered (html)");
            fileFormats.Add(11, "XML Document (xml)");
            fileFormats.Add(17, "PDF (pdf)");
        }

        /// <summary>
        /// Returns the extension for a save-format code. Codes in the switch resolve directly; for
        /// example, 17 gives pdf, and 2, 4 and 7 all give txt. Any other code is looked up among
        /// Word's file converters, and an Exception is thrown if neither step yields an extension.
        /// </summary>
        internal protected override string getFileFormatExt(int fileFormat)
        {
            // Declared before the try so the finally block can still test and dispose it if
            // LateGet throws before the assignment.
            IEnumerator enumerator = default(IEnumerator);
            string str = "";
            switch (fileFormat)
            {
                case 0:
                    {
                        str = "doc";
                        break;
                    }
                case 1:
                    {
                        str = "dot";
                        break;
                    }
                case 2:
                    {
                        str = "txt";
                        break;
                    }
                case 3:
                    {
                        str = "ans";
                        break;
                    }
                case 4:
                    {
                        str = "txt";
                        break;
                    }
                case 5:
                    {
                        str = "ans";
                        break;
                    }
                case 6:
                    {
                        str = "rtf";
                        break;
                    }
                case 7:
                    {
                        str = "txt";
                        break;
                    }
                case 8:
                    {
                        str = "html";
                        break;
                    }
                case 9:
                    {
                        str = "html";
                        break;
                    }
                case 10:
                    {
                        str = "html";
                        break;
                    }
                case 11:
                    {
                        str = "xml";
                        break;
                    }
                case 17:
                    {
                        str = "pdf";
                        break;
                    }
            }
            // An empty result means the code was not in the switch, so Word's installed converters
            // are searched.
            if (Operators.CompareString(str, "", false) == 0)
            {
                try
                {
                    enumerator = ((IEnumerable)NewLateBinding.LateGet(this._wordApplication, null, "FileConverters", new object[0], null, null, null)).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object objectValue = RuntimeHelpers.GetObjectValue(enumerator.Current);
                        // A converter matches when it can save and its SaveFormat equals
                        // fileFormat. The loop never stops early, so with several matches the last
                        // one's Extensions value wins.
                        if (Conversions.ToBoolean(NewLateBinding.LateGet(objectValue, null, "CanSave", new object[0], null, null, null)) && Operators.ConditionalCompareObjectEqual(fileFormat, NewLateBinding.LateGet(objectValue, null, "SaveFormat", new object[0], null, null, null), false))
                        {
                            // Extensions is taken as Word returns it, converted to a string and
                            // not parsed further.
                            str = Conversions.ToString(NewLateBinding.LateGet(objectValue, null, "Extensions", new object[0], null, null, null));
                        }
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            if (Operators.CompareString(str, "", false) == 0)
            {
                // Reached, for example, when fileFormat is 12 and no converter that can save
                // reports SaveFormat 12.
                throw new Exception("No extension exists for reportFormat (" + Conversions.ToString(fileFormat) + ")");
            }
            return str;
        }
    }
}
