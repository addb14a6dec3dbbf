// Stand-in for AxSHDocVw.AxWebBrowser, the ActiveX web browser control, written from its one caller,
// 005 WebBrowser/UsrCtrlMiniBrowser2.cs. Mono has no IE, and Mono's own WebBrowser control does not
// render on this machine (it needs a Gecko engine that Debian does not ship), so this control shows
// the HTML AS TEXT: tags are dropped, line-breaking tags become new lines, entities are decoded.
// Document is the page's document object; it answers the calls of the mshtml document interfaces
// (writeln, clear, close, execCommand "Print") by name, through a proxy that casts to any interface
// of namespace mshtml, so the tree's own mshtml.IHTMLDocument2 works on it unchanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, ISupportInitialize
	{
		private TextBox view = new TextBox();
		private AxHost.State ocxState = null;
		private object document = null;

		public AxWebBrowser()
		{
			view.Multiline = true;
			view.ReadOnly = true;
			view.ScrollBars = ScrollBars.Both;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
		}

		/// <summary>
		/// The saved ActiveX state of the designer; kept, not used.
		/// </summary>
		public AxHost.State OcxState
		{
			get { return ocxState; }
			set { ocxState = value; }
		}

		/// <summary>
		/// Null until the first Navigate.
		/// </summary>
		public object Document
		{
			get { return document; }
		}

		/// <summary>
		/// Loads the page at url ("about:blank" is empty; file and http URLs are read). The flags,
		/// target frame, post data and headers are not used.
		/// </summary>
		public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			HtmlDocument page = new HtmlDocument(this);
			if (url != "about:blank")
			{
				using (WebResponse response = WebRequest.Create(url).GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					page.Html.Append(reader.ReadToEnd());
			}
			document = page.GetTransparentProxy();
			page.Show();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal string ShownText
		{
			get { return view.Text; }
			set { view.Text = value; }
		}

		/// <summary>
		/// The page behind Document: the HTML written to it, shown as text on close.
		/// </summary>
		private class HtmlDocument : RealProxy, IRemotingTypeInfo
		{
			private AxWebBrowser browser;
			internal StringBuilder Html = new StringBuilder();

			internal HtmlDocument(AxWebBrowser browser) : base(typeof(MarshalByRefObject))
			{
				this.browser = browser;
			}

			public string TypeName
			{
				get { return "mshtml.HTMLDocument"; }
				set { }
			}

			public bool CanCastTo(Type fromType, object o)
			{
				return fromType.IsInterface && fromType.Namespace == "mshtml";
			}

			public override IMessage Invoke(IMessage msg)
			{
				IMethodCallMessage call = (IMethodCallMessage)msg;
				object result = null;
				switch (call.MethodName)
				{
					case "writeln":
						foreach (object part in (object[])call.Args[0])
							Html.Append(part);
						Html.Append("\n");
						break;
					case "clear":
						Html.Length = 0;
						break;
					case "close":
						Show();
						break;
					case "execCommand":
						result = ExecCommand((string)call.Args[0], (bool)call.Args[1]);
						break;
					default:
						return new ReturnMessage(new NotSupportedException("mshtml stand-in: " + call.MethodName), call);
				}
				return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
			}

			internal void Show()
			{
				string text = Regex.Replace(Html.ToString(), @"\r?\n", " ");
				text = Regex.Replace(text, @"<(br|/p|/div|/tr|/h\d|/li)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
				text = Regex.Replace(text, @"<[^>]*>", "");
				browser.ShownText = System.Web.HttpUtility.HtmlDecode(text);
			}

			/// <summary>
			/// "Print" prints the shown text, after the print dialog when showUI is set; other
			/// commands are not supported and return false.
			/// </summary>
			private bool ExecCommand(string command, bool showUI)
			{
				if (command != "Print")
					return false;
				PrintDocument printDocument = new PrintDocument();
				printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
				if (showUI)
				{
					PrintDialog dialog = new PrintDialog();
					dialog.Document = printDocument;
					if (dialog.ShowDialog() != DialogResult.OK)
						return false;
				}
				printDocument.Print();
				return true;
			}

			private void PrintPage(object sender, PrintPageEventArgs e)
			{
				e.Graphics.DrawString(browser.ShownText, browser.Font, Brushes.Black, e.MarginBounds);
			}
		}
	}
}
