using System;
using System.Collections;
using System.IO;

namespace IxneLia.WordController2.Example
{
    /// <summary>
    /// Gets the Word controller from the factory, creates a report from ReportTemplate.dot, fills
    /// its bookmarks and custom properties, saves and reopens it, and prints what it read back.
    /// The report goes to the path given as argument, or to the temp folder.
    /// </summary>
    public class WordControllerExample
    {
        public static void Main(string[] args)
        {
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplate.dot");
            string report = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(Path.GetTempPath(), "WordControllerExample.doc");

            WordController2 wordController = WordControllerFactory.getWordController();
            Console.WriteLine("Word " + wordController.officeVersionNumber + ", " + wordController.GetType().Name);

            wordController.newDocument(template, report);
            Hashtable bookmarks = wordController.getDocumentBookmarks(report);
            bookmarks["patient"] = "Jane Doe";
            bookmarks["dos"] = DateTime.Today.ToString("MM/dd/yyyy");
            wordController.setDocumentBookmarks(report, bookmarks);
            Hashtable properties = new Hashtable();
            properties["reportId"] = 1001;
            properties["transAccount"] = "Example Clinic";
            wordController.setCustomProperties(report, properties);
            wordController.saveDocument(report, true);

            wordController.openDocument(report);
            Console.WriteLine("Report " + report);
            print("Bookmark", wordController.getDocumentBookmarks(report));
            print("Property", wordController.getCustomProperties(report));
            wordController.closeDocument(report);
        }

        private static void print(string kind, Hashtable values)
        {
            ArrayList names = new ArrayList(values.Keys);
            names.Sort();
            foreach (string name in names)
                Console.WriteLine("  " + kind + " " + name + " = " + values[name]);
        }
    }
}
