/*
 * Controls Word through late-bound calls for the version its log messages name as Word 2013.
 * downgradeDocument saves a document under its own name as format 0, opening and closing it
 * through the base helpers if it was not already open. The same codes 0 to 11 drive both the
 * display list from appendStandardFileFormats and the extension switch in getFileFormatExt.
 * Unknown codes are resolved through Word's file converters.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using IxneLia.SharedCode2;
using Microsoft.VisualBasic;

namespace IxneLia.WordController2
{
	public class WordController2013 : WordController2
    {
        /// <summary>
        /// Re-saves the named document as format 0, the code listed as Word Document (doc). An open
        /// document stays open; a closed one is opened for the save and then closed.
        /// </summary>
        public override void downgradeDocument(string documentName)
        {
            Log.logEvent("Begin Word 2013 downconversion...");

            bool openDoc = documentOpen(documentName);
            if (openDoc)
            {
                // Item is looked up with the name as returned by FileUtil.ScrubFileName, which
                // must match how Word identifies the open document.
                object doc = NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null);
                object docObject = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(doc, null, "Item", new object[] { FileUtil.ScrubFileName(documentName) }, null, null, null));
                // Arguments go by name. argsOut enables copy-back for FileName only, so Word's
                // by-reference change to the path overwrites documentName.
                object[] args = new object[] { documentName, 0 };
                string[] namedParameters = new string[] { "FileName", "FileFormat" };
                bool[] argsOut = new bool[] { true, false };
                NewLateBinding.LateCall(docObject, null, "SaveAs", args, namedParameters, null, argsOut, true);
                if (argsOut[0])
                {
                    documentName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(string));
                }
            }
            else
            {
                // Opens the document, repeats the save, and closes it by the possibly updated
                // name.
                openDocument(documentName);
                object doc2 = NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null);
                object docObject2 = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(doc2, null, "Item", new object[] { FileUtil.ScrubFileName(documentName) }, null, null, null));
                object[] args2 = new object[] { documentName, 0 };
                string[] namedParameters2 = new string[] { "FileName", "FileFormat" };
                bool[] argsOut2 = new bool[] { true, false };
                NewLateBinding.LateCall(docObject2, null, "SaveAs", args2, namedParameters2, null, argsOut2, true);
                if (argsOut2[0])
                {
                    documentName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args2[0]), typeof(string));
                }
                closeDocument(documentName);
            }

            Log.logEvent("End Word 2013 downconversion.");
        }

        /// <summary>
        /// Calls Documents.Open with the report path as FileName. Any copied-back value only
        /// updates the local reportName.
        /// </summary>
        protected override void openCall(string reportName)
        {
            object doc = NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null);
            object[] args = new object[] { reportName };
            string[] namedParameters = new string[] { "FileName" };
            bool[] argsOut = new bool[] { true };
            NewLateBinding.LateCall(doc, null, "Open", args, namedParameters, null, argsOut, true);
            if (argsOut[0])
                reportName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(string));
        }

        /// <summary>
        /// Registers display names for codes 0 to 11, kept in step with the cases in
        /// getFileFormatExt. Duplicate keys make Hashtable.Add throw, leaving the earlier entries
        /// added.
        /// </summary>
        protected override void appendStandardFileFormats(ref Hashtable fileFormats)
        {
                fileFormats.Add(0, "Word Document (doc)");
                fileFormats.Add(1, "Document Template (dot)");

                fileFormats.Add(2, "Plain Text (txt)"); //wdFormatText
                fileFormats.Add(3, "Text with layout (ans)"); //wdFormatTextLineBreaks
                fileFormats.Add(4, "DOS Text (txt)"); //wdFormatDOSText
                fileFormats.Add(5, "DOS Text with layout (ans)"); //wdFormatDOSTextLineBreaks

                fileFormats.Add(6, "Rich Text Format (rtf)");                
                fileFormats.Add(7, "Encoded Text (txt)"); //wdFormatEncodedText

                fileFormats.Add(8, "Web Page (html)"); //wdFormatHTML
                fileFormats.Add(9, "Web Archive (html)"); //wdFormatWebArchive
                fileFormats.Add(10, "Web Page Filtered (html)"); //wdFormatFilteredHTML

                fileFormats.Add(11, "XML Document (xml)"); //wdFormatXML
        }

        /// <summary>
        /// Returns an extension without a dot. For example, 0 gives doc and 10 gives html; any
        /// other code is looked up in Word's converters.
        /// </summary>
        internal protected override string getFileFormatExt(int fileFormat)
        {
            string extStr = "";

            switch (fileFormat)
            {
                case 0: 
                    extStr = "doc"; 
                    break;
                case 1: 
                    extStr = "dot"; 
                    break;
                case 2: 
                    extStr = "txt"; 
                    break;
                case 3: 
                    extStr = "ans"; 
                    break;
                case 4: 
                    extStr = "txt"; 
                    break;
                case 5: 
                    extStr = "ans"; 
                    break;
                case 6: 
                    extStr = "rtf"; 
                    break;
                case 7: 
                    extStr = "txt"; 
                    break;
                case 8: 
                    extStr = "html"; 
                    break;
                case 9: 
                    extStr = "html"; 
                    break;
                case 10: 
                    extStr = "html"; 
                    break;
                case 11: 
                    extStr = "xml"; 
                    break;
            }

            // Fallback path: every converter in FileConverters is checked, and Extensions is taken
            // from one that can save in exactly this format. A later match overwrites an earlier
            // one.
            if (extStr.Equals(""))
            {
                IEnumerator enumerator = null;
                try
                {
                    enumerator = ((IEnumerable)NewLateBinding.LateGet(_wordApplication, null, "FileConverters", new object[0], null, null, null)).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object fileConverter = RuntimeHelpers.GetObjectValue(enumerator.Current);
                        if (Conversions.ToBoolean(NewLateBinding.LateGet(fileConverter, null, "CanSave", new object[0], null, null, null))
                            && Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(fileFormat, NewLateBinding.LateGet(fileConverter, null, "SaveFormat", new object[0], null, null, null), false)))
                        {
                            // Extensions is converted to a string as a whole, so whatever text the
                            // converter reports becomes the result.
                            extStr = Conversions.ToString(NewLateBinding.LateGet(fileConverter, null, "Extensions", new object[0], null, null, null));
                        }
                    }
                }
                finally
                {
                    // The finally block disposes the enumerator when it is IDisposable, including
                    // after an exception inside the loop.
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }

            // An empty result means no source knew the code. For example, 100 throws "No extension
            // exists for reportFormat (100)".
            if (extStr.Equals(""))
                throw new Exception("No extension exists for reportFormat (" + fileFormat + ")");

            return extStr;
        }

    }
}
