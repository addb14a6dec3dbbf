// Stand-in for Microsoft Word's automation object ("Word.Application"), which can't run here.
// The Word controllers of 001 create it with Interaction.CreateObject and reach it by late binding;
// under Mono, CreateObject finds this class by its ProgId in the program's folder. It holds only
// the members the controllers call. Documents are files in a plain format of its own (text,
// bookmarks, custom properties); when the application is made visible, each open document shows
// in a plain window where its text can be typed and saved. As Word does, the windows run in a process
// of their own (this assembly started as a program, DocumentWindow), not on a second UI thread of the
// program, which Mono's Windows Forms is not safe with; the document itself stays in the program.
// The reported version comes from the environment variable WORD_STANDIN_VERSION (default "16.0");
// WORD_STANDIN_WINDOWS=no keeps the documents without windows (the tests).
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WordStandIn
{
	[ProgId("Word.Application")]
	public class Application
	{
		private bool visible;
		private Documents documents;
		internal Document activeDocument;

		public Application()
		{
			documents = new Documents(this);
		}

		public string Version
		{
			get { return Environment.GetEnvironmentVariable("WORD_STANDIN_VERSION") ?? "16.0"; }
		}

		public Documents Documents
		{
			get { return documents; }
		}

		public Options Options
		{
			get { return new Options(); }
		}

		// What the stand-in can save beyond its own format: text only (format 100). Format 101
		// only opens.
		public ArrayList FileConverters
		{
			get
			{
				ArrayList converters = new ArrayList();
				converters.Add(new FileConverter("Text Only (stand-in)", "txt", true, 100));
				converters.Add(new FileConverter("Text Import (stand-in)", "txi", false, 101));
				return converters;
			}
		}

		public Document ActiveDocument
		{
			get { return activeDocument; }
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				foreach (Document document in documents)
					document.ShowWindow(value);
			}
		}

		// The only macro it knows: the one the client runs after filling a report, which puts
		// the caret at the "document_start" bookmark of the active document.
		public void Run(string MacroName)
		{
			if (MacroName != "setDocumentStart")
				throw new ArgumentException("Unable to run the specified macro: " + MacroName);
			if (activeDocument != null && activeDocument.Bookmarks.Exists("document_start"))
				activeDocument.Select(activeDocument.Bookmarks.Item("document_start").Start);
		}

		public void Quit(object SaveChanges = null)
		{
			foreach (Document document in new ArrayList(documents.list))
				document.Close(SaveChanges);
		}
	}

	public class Options
	{
		// Only the startup folder (8) is asked for.
		public string DefaultFilePath(object Path)
		{
			return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordStandIn", "STARTUP");
		}
	}

	public class FileConverter
	{
		public string FormatName;
		public string Extensions;
		public bool CanSave;
		public int SaveFormat;

		public FileConverter(string formatName, string extensions, bool canSave, int saveFormat)
		{
			FormatName = formatName;
			Extensions = extensions;
			CanSave = canSave;
			SaveFormat = saveFormat;
		}
	}

	public class Documents : IEnumerable
	{
		private Application application;
		internal ArrayList list = new ArrayList();
		private int created = 0;

		internal Documents(Application application)
		{
			this.application = application;
		}

		public int Count
		{
			get { return list.Count; }
		}

		// By 1-based index, by name or by full path.
		public Document Item(object Index)
		{
			if (Index is int)
				return (Document) list[(int) Index - 1];
			foreach (Document document in list)
			{
				if (string.Compare(document.Name, Convert.ToString(Index), true) == 0 || string.Compare(document.FullName, Convert.ToString(Index), true) == 0)
					return document;
			}
			throw new ArgumentException("The requested member of the collection does not exist: " + Index);
		}

		public Document Open(string FileName, bool OpenAndRepair = false)
		{
			string fullName = Path.GetFullPath(FileName);
			foreach (Document open in list)
			{
				if (string.Compare(open.FullName, fullName, true) == 0)
					return open;
			}
			Document document = new Document(application, Path.GetFileName(fullName));
			document.Read(fullName);
			document.fullName = fullName;
			return Added(document);
		}

		// A blank document, or one that takes the text, bookmarks and properties of a template.
		public Document Add(object Template = null)
		{
			created++;
			Document document = new Document(application, "Document" + created);
			if (Template != null && Convert.ToString(Template) != "")
				document.Read(Path.GetFullPath(Convert.ToString(Template)));
			return Added(document);
		}

		private Document Added(Document document)
		{
			list.Add(document);
			application.activeDocument = document;
			document.ShowWindow(application.Visible);
			return document;
		}

		public IEnumerator GetEnumerator()
		{
			return new ArrayList(list).GetEnumerator();
		}
	}

	public class Document
	{
		// The header of the plain format. A file without it is read as plain text.
		private const string Header = "WordStandIn document";
		// Saving with no format: this default is zipped, as Word 2007 and later do; older
		// versions save in the plain format (0).
		private const int FormatDefault = 16;
		private const int FormatTextOnly = 100;

		private Application application;
		private string name;
		internal string fullName;
		private int format = 0;
		internal string text = "";
		private Bookmarks bookmarks;
		private DocumentProperties properties = new DocumentProperties();
		private Window window;
		private bool saved = true;

		internal Document(Application application, string name)
		{
			this.application = application;
			this.name = name;
			bookmarks = new Bookmarks(this);
			window = new Window(this);
		}

		public string Name
		{
			get { return name; }
		}

		public string FullName
		{
			get { return fullName ?? name; }
		}

		public bool Saved
		{
			get { return saved; }
		}

		public Bookmarks Bookmarks
		{
			get { return bookmarks; }
		}

		public DocumentProperties CustomDocumentProperties
		{
			get { return properties; }
		}

		public Window ActiveWindow
		{
			get { return window; }
		}

		public Range Content
		{
			get { return new Range(this, 0, text.Length); }
		}

		public void Activate()
		{
			application.activeDocument = this;
			window.Activate();
		}

		public void Save()
		{
			if (fullName == null)
				throw new InvalidOperationException(name + " has no file name yet; use SaveAs.");
			Write();
		}

		public void SaveAs(object FileName = null, object FileFormat = null)
		{
			if (FileName != null)
			{
				fullName = Path.GetFullPath(Convert.ToString(FileName));
				name = Path.GetFileName(fullName);
			}
			if (FileFormat != null)
				format = Convert.ToInt32(FileFormat);
			else
				format = double.Parse(application.Version, System.Globalization.CultureInfo.InvariantCulture) >= 12 ? FormatDefault : 0;
			Write();
		}

		// SaveChanges: true or -1 saves, anything else drops the changes.
		public void Close(object SaveChanges = null)
		{
			if (SaveChanges is bool ? (bool) SaveChanges : SaveChanges != null && Convert.ToInt32(SaveChanges) == -1)
				Save();
			application.Documents.list.Remove(this);
			if (application.activeDocument == this)
				application.activeDocument = null;
			window.Close();
		}

		// Replaces the text from start to end and moves the bookmarks with it: those after the
		// change shift, those that held the replaced text hold the new text.
		internal void Replace(int start, int end, string value)
		{
			text = text.Substring(0, start) + value + text.Substring(end);
			EditedRange(start, end, value.Length);
			window.ShowText();
		}

		internal void EditedRange(int start, int end, int length)
		{
			foreach (Bookmark bookmark in bookmarks)
			{
				bookmark.Start = Moved(bookmark.Start, start, end, length);
				bookmark.End = Moved(bookmark.End, start, end, length);
			}
			saved = false;
		}

		private static int Moved(int position, int start, int end, int length)
		{
			if (position >= end)
				return position + length - (end - start);
			return position > start ? Math.Min(position, start + length) : position;
		}

		internal void Select(int position)
		{
			window.Select(position);
		}

		internal void ShowWindow(bool visible)
		{
			if (visible && Environment.GetEnvironmentVariable("WORD_STANDIN_WINDOWS") != "no")
				window.Show();
		}

		// Reads the plain format, inside a zip when the first bytes say so.
		internal void Read(string path)
		{
			byte[] bytes = File.ReadAllBytes(path);
			string content;
			format = 0;
			if (bytes.Length > 1 && bytes[0] == 'P' && bytes[1] == 'K')
			{
				format = FormatDefault;
				using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes)))
				using (StreamReader reader = new StreamReader(zip.GetEntry("document").Open(), Encoding.UTF8))
					content = reader.ReadToEnd();
			}
			else
				content = Encoding.UTF8.GetString(bytes);
			if (!content.StartsWith(Header + "\n"))
			{
				text = content;
				return;
			}
			int textAt = content.IndexOf("\ntext\n");
			text = content.Substring(textAt + 6);
			foreach (string line in content.Substring(0, textAt).Split('\n'))
			{
				string[] parts = line.Split(' ', '=', ',');
				if (parts[0] == "property")
					properties.Add(Uri.UnescapeDataString(parts[1]), false, 4, Uri.UnescapeDataString(parts[2]));
				else if (parts[0] == "bookmark")
					bookmarks.Add(Uri.UnescapeDataString(parts[1]), new Range(this, int.Parse(parts[2]), int.Parse(parts[3])));
			}
			saved = true;
		}

		private void Write()
		{
			StringBuilder content = new StringBuilder(Header + "\n");
			foreach (DocumentProperty property in properties)
				content.Append("property " + Uri.EscapeDataString(property.Name) + "=" + Uri.EscapeDataString(Convert.ToString(property.Value)) + "\n");
			foreach (Bookmark bookmark in bookmarks)
				content.Append("bookmark " + Uri.EscapeDataString(bookmark.Name) + "=" + bookmark.Start + "," + bookmark.End + "\n");
			content.Append("text\n" + text);
			byte[] bytes = Encoding.UTF8.GetBytes(format == FormatTextOnly ? text : content.ToString());
			if (format == FormatDefault)
			{
				MemoryStream zipped = new MemoryStream();
				using (ZipArchive zip = new ZipArchive(zipped, ZipArchiveMode.Create))
				using (Stream entry = zip.CreateEntry("document").Open())
					entry.Write(bytes, 0, bytes.Length);
				bytes = zipped.ToArray();
			}
			File.WriteAllBytes(fullName, bytes);
			saved = true;
		}
	}

	public class Range
	{
		private Document document;
		public int Start;
		public int End;

		internal Range(Document document, int start, int end)
		{
			this.document = document;
			Start = start;
			End = end;
		}

		public string Text
		{
			get { return document.text.Substring(Start, End - Start); }
			set
			{
				document.Replace(Start, End, value);
				End = Start + value.Length;
			}
		}
	}

	public class Bookmark
	{
		private Document document;
		private string name;
		internal int Start;
		internal int End;

		internal Bookmark(Document document, string name, int start, int end)
		{
			this.document = document;
			this.name = name;
			Start = start;
			End = end;
		}

		public string Name
		{
			get { return name; }
		}

		public Range Range
		{
			get { return new Range(document, Start, End); }
		}
	}

	public class Bookmarks : IEnumerable
	{
		private Document document;
		private ArrayList list = new ArrayList();

		internal Bookmarks(Document document)
		{
			this.document = document;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public bool Exists(string Name)
		{
			return Find(Name) != null;
		}

		public Bookmark Item(object Index)
		{
			Bookmark bookmark = Index is int ? (Bookmark) list[(int) Index - 1] : Find(Convert.ToString(Index));
			if (bookmark == null)
				throw new ArgumentException("The requested member of the collection does not exist: " + Index);
			return bookmark;
		}

		// Adding a name that is there already moves that bookmark to the range.
		public Bookmark Add(string Name, Range Range)
		{
			list.Remove(Find(Name));
			Bookmark bookmark = new Bookmark(document, Name, Range.Start, Range.End);
			list.Add(bookmark);
			return bookmark;
		}

		private Bookmark Find(string name)
		{
			foreach (Bookmark bookmark in list)
			{
				if (string.Compare(bookmark.Name, name, true) == 0)
					return bookmark;
			}
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return new ArrayList(list).GetEnumerator();
		}
	}

	public class DocumentProperty
	{
		public string Name;
		public object Value;
		public int Type;
	}

	public class DocumentProperties : IEnumerable
	{
		private ArrayList list = new ArrayList();

		public int Count
		{
			get { return list.Count; }
		}

		public DocumentProperty Item(object Index)
		{
			if (Index is int)
				return (DocumentProperty) list[(int) Index - 1];
			foreach (DocumentProperty property in list)
			{
				if (string.Compare(property.Name, Convert.ToString(Index), true) == 0)
					return property;
			}
			throw new ArgumentException("Invalid property name: " + Index);
		}

		public DocumentProperty Add(string Name, bool LinkToContent, object Type = null, object Value = null)
		{
			foreach (DocumentProperty property in list)
			{
				if (string.Compare(property.Name, Name, true) == 0)
					throw new ArgumentException("A property named " + Name + " exists already.");
			}
			DocumentProperty added = new DocumentProperty();
			added.Name = Name;
			added.Type = Convert.ToInt32(Type);
			added.Value = Value;
			list.Add(added);
			return added;
		}

		public IEnumerator GetEnumerator()
		{
			return new ArrayList(list).GetEnumerator();
		}
	}

	// A document's window: 0 normal, 1 maximized, 2 minimized. Its form shows only while the
	// application is visible, in a DocumentWindow process that is sent the document's name, text,
	// caret and state as lines and sends back what is typed, and when the user saves or closes.
	public class Window
	{
		private Document document;
		private int windowState = 0;
		private Process process;
		private int caret = 0;

		internal Window(Document document)
		{
			this.document = document;
		}

		public int WindowState
		{
			get { return windowState; }
			set
			{
				windowState = value;
				Send("state", windowState.ToString());
			}
		}

		internal void Show()
		{
			if (process != null)
				return;
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Window).Assembly.Location + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			process = Process.Start(start);
			Thread reader = new Thread(Read);
			reader.IsBackground = true;
			reader.Start(process);
			Send("name", document.Name);
			Send("state", windowState.ToString());
			ShowText();
			Select(caret);
		}

		internal void ShowText()
		{
			Send("text", document.text);
		}

		// The lines of the window's process, until it ends. A save or a close that fails is
		// shown in the window.
		private void Read(object started)
		{
			Process from = (Process) started;
			string line;
			while ((line = from.StandardOutput.ReadLine()) != null)
			{
				string[] parts = line.Split(' ');
				try
				{
					if (parts[0] == "typed")
						Typed(Uri.UnescapeDataString(parts[1]));
					else if (parts[0] == "save")
						document.Save();
					else if (parts[0] == "closing" && document.Saved)
						document.Close(false);
					else if (parts[0] == "closing")
						Send("ask", document.Name);
					else if (parts[0] == "close")
						document.Close(parts[1] == "1");
				}
				catch (Exception ex)
				{
					Send("error", ex.Message);
				}
			}
			lock (this)
			{
				if (process == from)
					process = null;
			}
		}

		// Typing: finds the changed span by the text kept on both sides of it.
		private void Typed(string after)
		{
			string before = document.text;
			int start = 0;
			while (start < before.Length && start < after.Length && before[start] == after[start])
				start++;
			int kept = 0;
			while (kept < before.Length - start && kept < after.Length - start && before[before.Length - 1 - kept] == after[after.Length - 1 - kept])
				kept++;
			document.text = after;
			document.EditedRange(start, before.Length - kept, after.Length - kept - start);
		}

		internal void Activate()
		{
			Send("activate", "");
		}

		// The caret, also for a window shown later.
		internal void Select(int position)
		{
			caret = position;
			Send("select", caret.ToString());
		}

		// The window's process ends with its input.
		internal void Close()
		{
			lock (this)
			{
				if (process != null)
					process.StandardInput.Close();
				process = null;
			}
		}

		// A window that has just ended takes no more lines.
		private void Send(string command, string value)
		{
			lock (this)
			{
				try
				{
					if (process != null)
						process.StandardInput.WriteLine(command + " " + Uri.EscapeDataString(value));
				}
				catch (IOException)
				{
				}
			}
		}
	}

	// The window of a document, in a process of its own: this assembly started as a program. It
	// does what the lines on its input say and writes back, as lines, the text as it is typed, a
	// save, and a close by the user, which the document's side answers (asking when it has changes)
	// by closing the input.
	public class DocumentWindow
	{
		private Form form;
		private TextBox box;
		private bool showing;
		private bool closing;
		private FormWindowState state;
		private System.Windows.Forms.Timer stateTimer = new System.Windows.Forms.Timer();

		public static void Main()
		{
			new DocumentWindow().Run();
		}

		private void Run()
		{
			form = new Form();
			form.Text = "Word stand-in";
			form.Size = new System.Drawing.Size(700, 500);
			box = new TextBox();
			box.Multiline = true;
			box.AcceptsReturn = true;
			box.AcceptsTab = true;
			box.ScrollBars = ScrollBars.Vertical;
			box.Dock = DockStyle.Fill;
			box.TextChanged += new EventHandler(Typed);
			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			ToolStripMenuItem save = new ToolStripMenuItem("&Save", null, new EventHandler(Saving));
			save.ShortcutKeys = Keys.Control | Keys.S;
			file.DropDownItems.Add(save);
			menu.Items.Add(file);
			form.Controls.Add(box);
			form.Controls.Add(menu);
			form.FormClosing += new FormClosingEventHandler(Closing);
			stateTimer.Interval = 300;
			stateTimer.Tick += new EventHandler(StateSettled);
			IntPtr handle = form.Handle;
			Thread reader = new Thread(Read);
			reader.IsBackground = true;
			reader.Start();
			System.Windows.Forms.Application.Run(form);
		}

		// The program's lines; when they end (the document closed or the program ended), the
		// window closes.
		private void Read()
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				string[] parts = line.Split(' ');
				string value = Uri.UnescapeDataString(parts[1]);
				form.BeginInvoke(new MethodInvoker(delegate { Do(parts[0], value); }));
			}
			form.BeginInvoke(new MethodInvoker(delegate { Do("close", ""); }));
		}

		// The box counts a line break as two characters.
		private void Do(string command, string value)
		{
			if (command == "name")
				form.Text = value + " - Word stand-in";
			else if (command == "state")
			{
				state = value == "1" ? FormWindowState.Maximized : value == "2" ? FormWindowState.Minimized : FormWindowState.Normal;
				stateTimer.Stop();
				stateTimer.Start();
			}
			else if (command == "text")
			{
				showing = true;
				box.Text = value.Replace("\r\n", "\n").Replace("\n", "\r\n");
				showing = false;
			}
			else if (command == "select")
			{
				int caret = int.Parse(value);
				box.Select(caret + box.Text.Replace("\r\n", "\n").Substring(0, caret).Split('\n').Length - 1, 0);
			}
			else if (command == "activate")
				form.Activate();
			else if (command == "ask")
				Send("close", MessageBox.Show(form, "Save changes to " + value + "?", "Word stand-in", MessageBoxButtons.YesNo) == DialogResult.Yes ? "1" : "0");
			else if (command == "error")
				MessageBox.Show(form, value, "Word stand-in");
			else if (command == "close")
			{
				closing = true;
				form.Close();
			}
		}

		// The last state asked for, once the program has stopped changing it: Mono's window loses
		// a restore that comes before the window manager has done the minimize before it.
		private void StateSettled(object sender, EventArgs e)
		{
			stateTimer.Stop();
			form.WindowState = state;
		}

		private void Typed(object sender, EventArgs e)
		{
			if (!showing)
				Send("typed", box.Text.Replace("\r\n", "\n"));
		}

		private void Saving(object sender, EventArgs e)
		{
			Send("save", "");
		}

		// Closed by the user: the form stays until the document's side closes it.
		private void Closing(object sender, FormClosingEventArgs e)
		{
			if (closing)
				return;
			e.Cancel = true;
			Send("closing", "");
		}

		private static void Send(string command, string value)
		{
			Console.Out.WriteLine(command + " " + Uri.EscapeDataString(value));
			Console.Out.Flush();
		}
	}
}
