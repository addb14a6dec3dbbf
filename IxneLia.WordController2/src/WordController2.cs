using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using IxneLia.SharedCode2;
using IxneLia.WordController2.Enumerations;

[assembly: InternalsVisibleTo("WordController2.Tests")]

namespace IxneLia.WordController2
{
    /// <summary>
    /// Drives one Word application through late binding. Documents are named by their file path;
    /// a document that is not open yet is opened by the calls that need it. The subclasses hold
    /// what differs between Word versions.
    /// </summary>
    public abstract class WordController2
    {
        protected object _wordApplication;

        public WordController2()
        {
            _wordApplication = Interaction.CreateObject("Word.Application", "");
        }

        public abstract void downgradeDocument(string documentName);

        protected abstract void openCall(string reportName);

        protected abstract void appendStandardFileFormats(ref Hashtable fileFormats);

        protected internal abstract string getFileFormatExt(int fileFormat);

        /// <summary>
        /// The major version of this controller's Word application, for example 12 for "12.0".
        /// </summary>
        public int officeVersionNumber
        {
            get { return (int) Conversion.Val(NewLateBinding.LateGet(_wordApplication, null, "Version", new object[0], null, null, null)); }
        }

        public IxneLia.SharedCode2.Enumerations.OfficeVersion officeVersion
        {
            get
            {
                switch (officeVersionNumber)
                {
                    case 16: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Office2016;
                    case 15: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Office2013;
                    case 14: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Office2010;
                    case 12: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Office2007;
                    case 11: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Office2003;
                    case 10: return IxneLia.SharedCode2.Enumerations.OfficeVersion.OfficeXP;
                    case 9: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Office2000;
                    default: return IxneLia.SharedCode2.Enumerations.OfficeVersion.Unknown;
                }
            }
        }

        /// <summary>
        /// The save formats of this Word version, code to name: the standard ones and those of the
        /// file converters that can save.
        /// </summary>
        public Hashtable FileFormats
        {
            get
            {
                Hashtable fileFormats = new Hashtable();
                appendStandardFileFormats(ref fileFormats);
                foreach (object converter in (IEnumerable) NewLateBinding.LateGet(_wordApplication, null, "FileConverters", new object[0], null, null, null))
                {
                    if (Conversions.ToBoolean(NewLateBinding.LateGet(converter, null, "CanSave", new object[0], null, null, null)))
                        fileFormats[NewLateBinding.LateGet(converter, null, "SaveFormat", new object[0], null, null, null)] = Conversions.ToString(NewLateBinding.LateGet(converter, null, "FormatName", new object[0], null, null, null)) + " (" + Conversions.ToString(NewLateBinding.LateGet(converter, null, "Extensions", new object[0], null, null, null)) + ")";
                }
                return fileFormats;
            }
        }

        private object documents()
        {
            return NewLateBinding.LateGet(_wordApplication, null, "Documents", new object[0], null, null, null);
        }

        /// <summary>
        /// The open document of that file; the file is opened first if it is not open yet.
        /// </summary>
        protected object getDocument(string documentName)
        {
            openDocument(documentName);
            return NewLateBinding.LateGet(documents(), null, "Item", new object[] { FileUtil.ScrubFileName(documentName) }, null, null, null);
        }

        public bool documentOpen(string documentName)
        {
            string fullName = System.IO.Path.GetFullPath(documentName);
            foreach (object document in (IEnumerable) documents())
            {
                if (string.Compare(Conversions.ToString(NewLateBinding.LateGet(document, null, "FullName", new object[0], null, null, null)), fullName, true) == 0)
                    return true;
            }
            return false;
        }

        public void openDocument(string documentName)
        {
            if (!documentOpen(documentName))
            {
                Log.logEvent("Opening Word document " + documentName);
                openCall(documentName);
            }
        }

        /// <summary>
        /// Creates a document from the template (blank when templateName is "") and saves it as
        /// documentName; it stays open.
        /// </summary>
        public void newDocument(string templateName, string documentName)
        {
            object document;
            if (templateName.Equals(""))
                document = NewLateBinding.LateGet(documents(), null, "Add", new object[0], null, null, null);
            else
                document = NewLateBinding.LateGet(documents(), null, "Add", new object[] { templateName }, new string[] { "Template" }, null, null);
            NewLateBinding.LateCall(document, null, "SaveAs", new object[] { documentName }, new string[] { "FileName" }, null, null, true);
        }

        public void saveDocument(string documentName)
        {
            saveDocument(documentName, false);
        }

        /// <summary>
        /// Saves the document in its own format, and closes it when closeDocument is true.
        /// </summary>
        public void saveDocument(string documentName, bool closeDocument)
        {
            NewLateBinding.LateCall(getDocument(documentName), null, "Save", new object[0], null, null, null, true);
            if (closeDocument)
                this.closeDocument(documentName);
        }

        /// <summary>
        /// Closes the document without saving it; a document that is not open is left alone.
        /// </summary>
        public void closeDocument(string documentName)
        {
            if (documentOpen(documentName))
                NewLateBinding.LateCall(getDocument(documentName), null, "Close", new object[] { 0 }, new string[] { "SaveChanges" }, null, null, true);
        }

        /// <summary>
        /// Sets the state of the document's window; any state but Minimize also shows Word.
        /// </summary>
        public void setDocumentWindowState(string documentName, WordWindowState windowState)
        {
            // wdWindowStateNormal 0, wdWindowStateMaximize 1, wdWindowStateMinimize 2
            int wdWindowState = 0;
            if (windowState == WordWindowState.Maximized)
                wdWindowState = 1;
            else if (windowState == WordWindowState.Minimize)
                wdWindowState = 2;
            object window = NewLateBinding.LateGet(getDocument(documentName), null, "ActiveWindow", new object[0], null, null, null);
            if (windowState != WordWindowState.Minimize)
                NewLateBinding.LateSet(_wordApplication, null, "Visible", new object[] { true }, null, null);
            NewLateBinding.LateSet(window, null, "WindowState", new object[] { wdWindowState }, null, null);
        }

        public void activateDocument(string documentName)
        {
            NewLateBinding.LateCall(getDocument(documentName), null, "Activate", new object[0], null, null, null, true);
        }

        /// <summary>
        /// The document's bookmarks: name to the text each one holds.
        /// </summary>
        public Hashtable getDocumentBookmarks(string documentName)
        {
            Hashtable bookmarks = new Hashtable();
            foreach (object bookmark in (IEnumerable) NewLateBinding.LateGet(getDocument(documentName), null, "Bookmarks", new object[0], null, null, null))
            {
                object range = NewLateBinding.LateGet(bookmark, null, "Range", new object[0], null, null, null);
                bookmarks[Conversions.ToString(NewLateBinding.LateGet(bookmark, null, "Name", new object[0], null, null, null))] = Conversions.ToString(NewLateBinding.LateGet(range, null, "Text", new object[0], null, null, null));
            }
            return bookmarks;
        }

        /// <summary>
        /// Puts each value in place of the text of the bookmark of that name, and keeps the
        /// bookmark around the new text. Names the document lacks are skipped.
        /// </summary>
        public void setDocumentBookmarks(string documentName, Hashtable bookmarks)
        {
            object documentBookmarks = NewLateBinding.LateGet(getDocument(documentName), null, "Bookmarks", new object[0], null, null, null);
            foreach (DictionaryEntry entry in bookmarks)
            {
                if (!Conversions.ToBoolean(NewLateBinding.LateGet(documentBookmarks, null, "Exists", new object[] { entry.Key }, null, null, null)))
                    continue;
                object range = NewLateBinding.LateGet(NewLateBinding.LateGet(documentBookmarks, null, "Item", new object[] { entry.Key }, null, null, null), null, "Range", new object[0], null, null, null);
                NewLateBinding.LateSet(range, null, "Text", new object[] { Conversions.ToString(entry.Value) }, null, null);
                NewLateBinding.LateCall(documentBookmarks, null, "Add", new object[] { entry.Key, range }, null, null, null, true);
            }
        }

        /// <summary>
        /// The document's custom properties: name to value.
        /// </summary>
        public Hashtable getCustomProperties(string documentName)
        {
            Hashtable properties = new Hashtable();
            foreach (object property in (IEnumerable) NewLateBinding.LateGet(getDocument(documentName), null, "CustomDocumentProperties", new object[0], null, null, null))
                properties[Conversions.ToString(NewLateBinding.LateGet(property, null, "Name", new object[0], null, null, null))] = NewLateBinding.LateGet(property, null, "Value", new object[0], null, null, null);
            return properties;
        }

        /// <summary>
        /// Sets each property as text, adding those the document lacks.
        /// </summary>
        public void setCustomProperties(string documentName, Hashtable properties)
        {
            object documentProperties = NewLateBinding.LateGet(getDocument(documentName), null, "CustomDocumentProperties", new object[0], null, null, null);
            Hashtable existing = getCustomProperties(documentName);
            foreach (DictionaryEntry entry in properties)
            {
                if (existing.ContainsKey(entry.Key))
                    NewLateBinding.LateSet(NewLateBinding.LateGet(documentProperties, null, "Item", new object[] { entry.Key }, null, null, null), null, "Value", new object[] { Conversions.ToString(entry.Value) }, null, null);
                else
                    // msoPropertyTypeString 4
                    NewLateBinding.LateCall(documentProperties, null, "Add", new object[] { entry.Key, false, 4, Conversions.ToString(entry.Value) }, new string[] { "Name", "LinkToContent", "Type", "Value" }, null, null, true);
            }
        }

        public void callApplicationMacro(string macroName)
        {
            NewLateBinding.LateCall(_wordApplication, null, "Run", new object[] { macroName }, null, null, null, true);
        }
    }
}
