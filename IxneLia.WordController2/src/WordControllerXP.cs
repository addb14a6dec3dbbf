/*
 * Drives Word through late-bound COM calls for the XP case of WordController2. Here
 * downgradeDocument does nothing, and Documents.Open receives the file name by position. Format
 * codes 0 to 8 are always offered and resolved to extensions. Codes 9 and 10 are added and
 * resolved only when the inherited officeVersion equals OfficeVersion.OfficeXP. Any other code
 * falls back to a search of Word's FileConverters collection, and an Exception is thrown when
 * nothing matches.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;


namespace IxneLia.WordController2
{
    public class WordControllerXP : WordController2
    {
        [DebuggerNonUserCode()]
        public WordControllerXP()
        {
        }

        /// <summary>
        /// Makes no Word calls and leaves the document unchanged.
        /// </summary>
        public override void downgradeDocument(string documentName)
        {
            // NO OP
        }

        /// <summary>
        /// Unlike the 2016 controller, no argument names are passed, so reportName binds to Open's
        /// first parameter by position.
        /// </summary>
        protected override void openCall(string reportName)
        {
            object[] arguments = new object[] { reportName };
            bool[] copyBack = new bool[] { true };
            NewLateBinding.LateCall(NewLateBinding.LateGet(this._wordApplication, (Type)null, "Documents", new object[0], (string[])null, (Type[])null, (bool[])null), (Type)null, "Open", arguments, (string[])null, (Type[])null, copyBack, true);
            if (copyBack[0])
            {
                reportName = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(string));
            }
        }

        /// <summary>
        /// Codes 9 and 10 appear only when officeVersion is OfficeXP, matching the extra cases in
        /// getFileFormatExt. As with any Hashtable.Add, a key already in fileFormats makes this
        /// throw.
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
            if (this.officeVersion == IxneLia.SharedCode2.Enumerations.OfficeVersion.OfficeXP)
            {
                fileFormats.Add(9, "Web Archive (html)");
                fileFormats.Add(10, "Web Page Filtered (html)");
            }

        }

        /// <summary>
        /// Uses the same lookup order as the 2016 controller but with a smaller fixed table. Code
        /// 17 is not listed here, so its extension comes only from a converter, or the method
        /// throws.
        /// </summary>
        internal protected override string getFileFormatExt(int fileFormat)
        {
            string result = "";

            switch (fileFormat)
            {
                case 0: result = "doc";break;
                case 1: result = "dot"; break;
                case 2: result = "txt"; break;
                case 3: result = "ans"; break;
                case 4: result = "txt"; break;
                case 5: result = "ans"; break;
                case 6: result = "rtf"; break;
                case 7: result = "txt"; break;
                case 8: result = "html"; break;
            }

            bool flag = this.officeVersion == IxneLia.SharedCode2.Enumerations.OfficeVersion.OfficeXP;
            if (flag)
            {
                // Subtracting 9 makes case 0 stand for fileFormat 9 and case 1 for fileFormat 10;
                // for example, 10 - 9 = 1 gives html. Under any other officeVersion these codes go
                // on to the converter search.
                switch (fileFormat - 9)
                {
                    case 0:
                        result = "html";
                        break;
                    case 1:
                        result = "html";
                        break;
                }
            }

            if (Operators.CompareString(result, "", false) == 0)
            {
                // Declared outside the try so the finally block can dispose it whatever happens in
                // the loop.
                IEnumerator enumerator = default(IEnumerator);
                try
                {
                    enumerator = ((IEnumerable)NewLateBinding.LateGet(this._wordApplication, (Type)null, "FileConverters", new object[0], (string[])null, (Type[])null, (bool[])null)).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object objectValue = RuntimeHelpers.GetObjectValue(enumerator.Current);
                        // The last matching converter that can save wins, because the loop always
                        // runs to the end.
                        if (Conversions.ToBoolean(NewLateBinding.LateGet(objectValue, (Type)null, "CanSave", new object[0], (string[])null, (Type[])null, (bool[])null)) && Operators.ConditionalCompareObjectEqual(fileFormat, NewLateBinding.LateGet(objectValue, (Type)null, "SaveFormat", new object[0], (string[])null, (Type[])null, (bool[])null), false))
                        {
                            result = Conversions.ToString(NewLateBinding.LateGet(objectValue, (Type)null, "Extensions", new object[0], (string[])null, (Type[])null, (bool[])null));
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
            if (Operators.CompareString(result, "", false) == 0)
            {
                // Thrown, for example, for code 9 when officeVersion is not OfficeXP and no
                // converter that can save reports SaveFormat 9.
                throw new Exception("No extension exists for reportFormat (" + Conversions.ToString(fileFormat) + ")");
            }
            return result;
        }
    }
}
